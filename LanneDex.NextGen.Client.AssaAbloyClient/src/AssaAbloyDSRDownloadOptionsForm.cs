/*
 * Shows a modal dialog where the user picks DSR download options and reads the choices back as
 * AssaAbloyDSRDownloadOptions flags. The constructor stores the router's download status, builds
 * the controls, and runs both checkbox handlers once. The handlers keep the boxes consistent:
 * delete forces a full download and turns off the door-cause boxes, and an in-progress status
 * locks the cause boxes and allows OK only for delete. The caller reads Result after ShowDialog
 * returns OK.
 */
namespace LanneDex.NextGen.Client.AssaAbloyClient;

using LanneDex.NextGen.Common.AssaAbloyObjects;
using System;
using System.ComponentModel;
using System.Windows.Forms;

public class AssaAbloyDSRDownloadOptionsForm : Form
{
	/// <summary>
	/// Set once in the constructor, so both handlers see the status the dialog was opened with,
	/// even if the router's status changes later.
	/// </summary>
	private DSRDownloadStatus dsrDownloadStatusInitialValue;

	private IContainer components;

	private Button _okButton;

	private Button _cancelButton;

	private CheckBox _downloadAllProvisioningDataCheckBox;

	private CheckBox _deleteAllProvisioningDataCheckBox;

	private Label _labelNoteForDownloadInProgress;

	private CheckBox _downloadActiveDoorLockedCausesCheckBox;

	private CheckBox _downloadDefaultDoorLockedCausesCheckBox;

	/// <summary>
	/// Reads the boxes at call time. For example, when not in progress, checking only the
	/// default-causes box also checks the active box, so the result is DownloadAll, ActiveCauses
	/// and DefaultCauses.
	/// </summary>
	public AssaAbloyDSRDownloadOptions Result
	{
		get
		{
			AssaAbloyDSRDownloadOptions result = AssaAbloyDSRDownloadOptions.None;
			// Returns None only when every box is clear. Download-all starts checked, so OK
			// without changes asks for a full provisioning download.
			if (_deleteAllProvisioningDataCheckBox.Checked)
			{
				// Delete always carries DownloadProvisioningData along with it.
				result |= AssaAbloyDSRDownloadOptions.DeleteAllProvisioningData | AssaAbloyDSRDownloadOptions.DownloadAllProvisioningData;
			}
			// OR-ing this flag again after a delete leaves the value unchanged.
			if (_downloadAllProvisioningDataCheckBox.Checked)
			{
				result |= AssaAbloyDSRDownloadOptions.DownloadAllProvisioningData;
			}
			if (_downloadActiveDoorLockedCausesCheckBox.Checked)
			{
				result |= AssaAbloyDSRDownloadOptions.DownloadActiveDoorCauses;
			}
			if (_downloadDefaultDoorLockedCausesCheckBox.Checked)
			{
				result |= AssaAbloyDSRDownloadOptions.DownloadDefaultDoorCauses;
			}
			return result;
		}
	}

	public AssaAbloyDSRDownloadOptionsForm(DSRDownloadStatus dsrDownloadStatus)
	{
		// Must be set before the handler calls below, which read it.
		dsrDownloadStatusInitialValue = dsrDownloadStatus;
		InitializeComponent();
		// Runs both handlers once so the initial state from the download status applies before the
		// first user click. Setting Checked in the designer does not raise these handlers. The
		// delete handler must run first because the second handler reads its result.
		_deleteAllProvisioningDataCheckBox_CheckedChanged(sender: null, e: null);
		_downloadDefaultDoorLockedCausesCheckBox_CheckedChanged(sender: null, e: null);
	}

	private void _okButton_Click(object sender, EventArgs e)
	{
		// ShowDialog returns this value to the caller.
		base.DialogResult = DialogResult.OK;
		Close();
	}

	private void _cancelButton_Click(object sender, EventArgs e)
	{
		base.DialogResult = DialogResult.Cancel;
		Close();
	}

	private void _deleteAllProvisioningDataCheckBox_CheckedChanged(object sender, EventArgs e)
	{
		if (_deleteAllProvisioningDataCheckBox.Checked)
		{
			_downloadAllProvisioningDataCheckBox.Checked = true;
			_downloadAllProvisioningDataCheckBox.Enabled = false;
		}
		else
		{
			_downloadAllProvisioningDataCheckBox.Enabled = true;
		}
		// While a download is in progress, or when delete is chosen, both door-locked cause
		// options are forced off and locked.
		if (_deleteAllProvisioningDataCheckBox.Checked || dsrDownloadStatusInitialValue == DSRDownloadStatus.InProgress)
		{
			_downloadActiveDoorLockedCausesCheckBox.Checked = false;
			_downloadActiveDoorLockedCausesCheckBox.Enabled = false;
			// If this changes the value, it raises the default-causes handler, which does nothing
			// here because delete is checked or a download is in progress.
			_downloadDefaultDoorLockedCausesCheckBox.Checked = false;
			_downloadDefaultDoorLockedCausesCheckBox.Enabled = false;
		}
		else
		{
			_downloadActiveDoorLockedCausesCheckBox.Enabled = true;
			_downloadDefaultDoorLockedCausesCheckBox.Enabled = true;
		}
		// During an in-progress download, OK is enabled only for delete, and the note explains
		// why.
		if (dsrDownloadStatusInitialValue == DSRDownloadStatus.InProgress)
		{
			if (_deleteAllProvisioningDataCheckBox.Checked)
			{
				_labelNoteForDownloadInProgress.Visible = false;
				_okButton.Enabled = true;
			}
			else
			{
				_labelNoteForDownloadInProgress.Visible = true;
				// Cancel stays enabled, and checking delete enables OK again.
				_okButton.Enabled = false;
			}
		}
	}

	private void _downloadDefaultDoorLockedCausesCheckBox_CheckedChanged(object sender, EventArgs e)
	{
		// Default causes imply active causes. This applies only while those boxes are editable, so
		// the lockout above is not undone.
		if (!_deleteAllProvisioningDataCheckBox.Checked && dsrDownloadStatusInitialValue != DSRDownloadStatus.InProgress)
		{
			if (_downloadDefaultDoorLockedCausesCheckBox.Checked)
			{
				_downloadActiveDoorLockedCausesCheckBox.Checked = true;
				_downloadActiveDoorLockedCausesCheckBox.Enabled = false;
			}
			else
			{
				_downloadActiveDoorLockedCausesCheckBox.Enabled = true;
			}
		}
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	/// <summary>
	/// Text, size and position come from the resource file. Only the delete and default-causes
	/// boxes have handlers, so changing the other boxes sets off no other changes.
	/// </summary>
	private void InitializeComponent()
	{
		ComponentResourceManager resources = new ComponentResourceManager(typeof(AssaAbloyDSRDownloadOptionsForm));
		_okButton = new Button();
		_cancelButton = new Button();
		_downloadAllProvisioningDataCheckBox = new CheckBox();
		_deleteAllProvisioningDataCheckBox = new CheckBox();
		_labelNoteForDownloadInProgress = new Label();
		_downloadActiveDoorLockedCausesCheckBox = new CheckBox();
		_downloadDefaultDoorLockedCausesCheckBox = new CheckBox();
		SuspendLayout();
		resources.ApplyResources(_okButton, "_okButton");
		_okButton.Name = "_okButton";
		_okButton.UseVisualStyleBackColor = true;
		_okButton.Click += _okButton_Click;
		resources.ApplyResources(_cancelButton, "_cancelButton");
		_cancelButton.Name = "_cancelButton";
		_cancelButton.UseVisualStyleBackColor = true;
		_cancelButton.Click += _cancelButton_Click;
		resources.ApplyResources(_downloadAllProvisioningDataCheckBox, "_downloadAllProvisioningDataCheckBox");
		_downloadAllProvisioningDataCheckBox.Checked = true;
		_downloadAllProvisioningDataCheckBox.CheckState = CheckState.Checked;
		_downloadAllProvisioningDataCheckBox.Name = "_downloadAllProvisioningDataCheckBox";
		_downloadAllProvisioningDataCheckBox.UseVisualStyleBackColor = true;
		resources.ApplyResources(_deleteAllProvisioningDataCheckBox, "_deleteAllProvisioningDataCheckBox");
		_deleteAllProvisioningDataCheckBox.Name = "_deleteAllProvisioningDataCheckBox";
		_deleteAllProvisioningDataCheckBox.UseVisualStyleBackColor = true;
		_deleteAllProvisioningDataCheckBox.CheckedChanged += _deleteAllProvisioningDataCheckBox_CheckedChanged;
		resources.ApplyResources(_labelNoteForDownloadInProgress, "_labelNoteForDownloadInProgress");
		_labelNoteForDownloadInProgress.Name = "_labelNoteForDownloadInProgress";
		resources.ApplyResources(_downloadActiveDoorLockedCausesCheckBox, "_downloadActiveDoorLockedCausesCheckBox");
		_downloadActiveDoorLockedCausesCheckBox.Name = "_downloadActiveDoorLockedCausesCheckBox";
		_downloadActiveDoorLockedCausesCheckBox.UseVisualStyleBackColor = true;
		resources.ApplyResources(_downloadDefaultDoorLockedCausesCheckBox, "_downloadDefaultDoorLockedCausesCheckBox");
		_downloadDefaultDoorLockedCausesCheckBox.Name = "_downloadDefaultDoorLockedCausesCheckBox";
		_downloadDefaultDoorLockedCausesCheckBox.UseVisualStyleBackColor = true;
		_downloadDefaultDoorLockedCausesCheckBox.CheckedChanged += _downloadDefaultDoorLockedCausesCheckBox_CheckedChanged;
		resources.ApplyResources(this, "$this");
		base.AutoScaleMode = AutoScaleMode.Font;
		Controls.Add(_downloadDefaultDoorLockedCausesCheckBox);
		Controls.Add(_downloadActiveDoorLockedCausesCheckBox);
		Controls.Add(_labelNoteForDownloadInProgress);
		Controls.Add(_downloadAllProvisioningDataCheckBox);
		Controls.Add(_deleteAllProvisioningDataCheckBox);
		Controls.Add(_cancelButton);
		Controls.Add(_okButton);
		base.FormBorderStyle = FormBorderStyle.FixedSingle;
		base.MaximizeBox = false;
		base.MinimizeBox = false;
		base.Name = "AssaAbloyDSRDownloadOptionsForm";
		ResumeLayout(performLayout: false);
		PerformLayout();
	}
}
