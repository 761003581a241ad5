/*
 * Provides the editor for an Aperio reader on an iSTAR controller, layered on the CC8x reader
 * editor. The DataObject setter must run before the Load event, because Load reads the stored
 * reader. It stores the reader, gives new readers their defaults and points the binding sources at
 * it. At runtime, Load borrows the name box and enabled checkbox from the parent form and
 * rearranges the General and Status tabs. InitializeTriggerProperties limits which trigger actions
 * and targets are offered. Saving checks the device ID, name length, operator permission and
 * reader license, and cancels the save on the first failure.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.NextGen.Client.Actions;
using LanneDex.NextGen.Common.SecurityObjects;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using LanneDex.NextGen.Client.ClientComponents.ClientUtilities;
using LanneDex.CrossFire.Common.Shared;

namespace LanneDex.NextGen.Client.ClientComponents.ReaderComponent
{
	public class iSTARAperioReaderEditControl : CC8xReaderEditControl
	{
		/// <summary>
		/// Set by the DataObject setter and read by Load, the trigger setup and Saving, so those
		/// all depend on the setter having run first.
		/// </summary>
		protected IiSTARAperioReader _thisAperioReader;

		/// <summary>
		/// Filled by GetControllerType only when the reader's controller is an iStarController;
		/// otherwise it keeps its earlier value.
		/// </summary>
		private ControllerTypes _controllerType;

		/// <summary>
		/// Not created here; Load takes it from the parent form by the control name "nameTextBox",
		/// so the name handler and Saving rely on Load having run.
		/// </summary>
		private System.Windows.Forms.TextBox nameTextBox;

		/// <summary>
		/// Also looked up on the parent form during Load; Saving reads its Checked state to decide
		/// which checks apply.
		/// </summary>
		private CheckBox enabledCheckBox;

		private IContainer components;

		private System.Windows.Forms.BindingSource AperioReaderBindingSource;

		private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox textBoxDeviceID;

		private Label labelDeviceID;

		public iSTARAperioReaderEditControl()
		{
			this.InitializeComponent();
			// DesignMode is usually still false inside a constructor because the control has no
			// site yet, so the LicenseManager check below is what actually keeps the Load hookup
			// out of the designer.
			if (base.DesignMode)
			{
				return;
			}
			if (LicenseManager.UsageMode != LicenseUsageMode.Designtime)
			{
				this.Load += new EventHandler(this.iSTARAperioReaderEditControl_Load);
			}
		}

		private void iSTARAperioReaderEditControl_Load(object sender, EventArgs e)
		{
			this.textBoxLowBatteryStatus.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.AperioReaderBindingSource, "AperioLowBattery", true));
			this.textBoxController.Text = this._thisAperioReader.ControllerName;
			// Caps typed names so that DoorText can still be added within 100 characters; for
			// example, a 5-character DoorText gives a limit of 95.
			this.nameTextBox = base.ParentForm.Controls["nameTextBox"] as System.Windows.Forms.TextBox;
			this.nameTextBox.MaxLength = 100 - Client.ClientComponents.Properties.Resources.DoorText.Length;
			// Re-labels the hub name column in the inputs grid once the name has been validated.
			this.nameTextBox.Validated += new EventHandler(this.AperioReaderNameChanged);
			this.enabledCheckBox = (base.ParentForm.Controls["enabledCheckBox"] as CheckBox);
			// New readers start disabled; the DataObject setter does the same for new readers of
			// the exact Aperio class.
			if (this._thisAperioReader.State == ObjectState.New)
			{
				this._thisAperioReader.Enabled = false;
			}
			this.InitializeGeneralTab();
			this.InitializeStatusTab();
		}

		/// <summary>
		/// Shows triggers on six status properties, loads the base, shared and iStar actions, then
		/// strips the Aperio-specific ones. It also replaces the ActivateOutput constraint and
		/// limits each remaining action to non-template targets on the same controller class.
		/// </summary>
		protected override void InitializeTriggerProperties()
		{
			this._triggerPropertyList = new System.Collections.Generic.List<string>();
			this._triggerPropertyList.Add("CommunicationOkStatus");
			this._triggerPropertyList.Add("AperioLowBattery");
			this._triggerPropertyList.Add("AperioKeyCylinderOverride");
			this._triggerPropertyList.Add("AperioLockStateLocked");
			this._triggerPropertyList.Add("AperioLockStateJammed");
			this._triggerPropertyList.Add("TamperStatus");
			this._triggers.ValidProperties = this._triggerPropertyList;
			string fullName = this._thisAperioReader.ControllerClassType.FullName;
			TriggerUtilities.GetBaseTriggerActions(this._triggers, fullName, false);
			TriggerUtilities.GetSharedTriggerActions(this._triggers, fullName, true);
			TriggerUtilities.GetIStarTriggerActions(this._triggers, fullName, true);
			TriggerUtilities.RemoveAperioTriggerActions(this._triggers);
			this._triggers.RemoveActionConstraint(typeof(ActivateOutput));
			// Offers output groups of the Output type plus the one object with this ID.
			string outputGroupFilter = "GroupType = '" + typeof(Output).FullName + "' or ObjectID = 1665";
			// ActivateOutput targets are limited to non-template outputs of OutputType 5 on the
			// same controller class.
			this._triggers.AddActionConstraint(typeof(ActivateOutput), true, string.Format("ControllerClassType = '{0}' AND OutputType = {1} AND Template = 0", this._thisCC8xReader.ControllerClassType.FullName, 5), new object[0], true, outputGroupFilter, new object[0], false, typeof(Output).FullName);
			string doorGroupFilter = string.Concat(new string[]
			{
				"GroupType = '",
				typeof(iStarDoor).FullName,
				"' or GroupType = '",
				typeof(ApcDoor).FullName,
				"' or ObjectID = 1663"
			});
			// Door actions are limited to non-template iStarDoor or ApcDoor doors on the same
			// controller class. doorGroupFilter sets the group filter for those doors.
			this._triggers.AddActionConstraint(typeof(LockDoor), true, string.Concat(new string[]
			{
				"ControllerClassType = '",
				this._thisCC8xReader.ControllerClassType.FullName,
				"' AND Template = 0 AND (ClassType = '",
				typeof(iStarDoor).FullName,
				"' or ClassType = '",
				typeof(ApcDoor).FullName,
				"')"
			}), new object[0], doorGroupFilter, new object[0], true, typeof(Door).FullName);
			this._triggers.AddActionConstraint(typeof(UnLockDoor), true, string.Concat(new string[]
			{
				"ControllerClassType = '",
				this._thisCC8xReader.ControllerClassType.FullName,
				"' AND Template = 0 AND (ClassType = '",
				typeof(iStarDoor).FullName,
				"' or ClassType = '",
				typeof(ApcDoor).FullName,
				"')"
			}), new object[0], doorGroupFilter, new object[0], true, typeof(Door).FullName);
			this._triggers.AddActionConstraint(typeof(SecureDoor), true, string.Concat(new string[]
			{
				"ControllerClassType = '",
				this._thisCC8xReader.ControllerClassType.FullName,
				"' AND Template = 0 AND (ClassType = '",
				typeof(iStarDoor).FullName,
				"' or ClassType = '",
				typeof(ApcDoor).FullName,
				"')"
			}), new object[0], doorGroupFilter, new object[0], true, typeof(Door).FullName);
			this._triggers.AddActionConstraint(typeof(MomentaryUnLockDoor), true, string.Concat(new string[]
			{
				"ControllerClassType = '",
				this._thisCC8xReader.ControllerClassType.FullName,
				"' AND Template = 0 AND (ClassType = '",
				typeof(iStarDoor).FullName,
				"' or ClassType = '",
				typeof(ApcDoor).FullName,
				"')"
			}), new object[0], doorGroupFilter, new object[0], true, typeof(Door).FullName);
			// Access control actions get only the controller-class and non-template filter, with
			// no class-type or group filter.
			this._triggers.AddActionConstraint(typeof(ControlAccess), true, "ControllerClassType = '" + this._thisCC8xReader.ControllerClassType + "' AND Template = 0", new object[0], true);
			this._triggers.AddActionConstraint(typeof(UncontrolAccess), true, "ControllerClassType = '" + this._thisCC8xReader.ControllerClassType + "' AND Template = 0", new object[0], true);
			// PIN actions may target either plain iStar readers or Aperio readers.
			this._triggers.AddActionConstraint(typeof(EnablePin), true, string.Concat(new string[]
			{
				"Template = 0 AND ControllerClassType = '",
				fullName,
				"' and (ClassType = '",
				typeof(iStarReader).FullName,
				"' or ClassType = '",
				typeof(iSTARAperioReader).FullName,
				"')"
			}), new object[0], true, typeof(iStarReader).FullName);
			this._triggers.AddActionConstraint(typeof(DisablePin), true, string.Concat(new string[]
			{
				"Template = 0 AND ControllerClassType = '",
				fullName,
				"' and (ClassType = '",
				typeof(iStarReader).FullName,
				"' or ClassType = '",
				typeof(iSTARAperioReader).FullName,
				"')"
			}), new object[0], true, typeof(iStarReader).FullName);
			// Arming and disarming are limited to non-template inputs of InputType 6.
			this._triggers.AddActionConstraint(typeof(ArmInput), true, string.Format("ControllerClassType = '{0}' AND InputType = {1} AND Template = 0", fullName, 6), new object[0], true, typeof(iStarInput).FullName);
			this._triggers.AddActionConstraint(typeof(DisarmInput), true, string.Format("ControllerClassType = '{0}' AND InputType = {1} AND Template = 0", fullName, 6), new object[0], true, typeof(iStarInput).FullName);
			// Keypad command actions exclude Aperio readers but allow other readers on the same
			// controller class.
			this._triggers.AddActionConstraint(typeof(EnableKeypadCommand), true, "ControllerClassType = '" + fullName + "' AND Template = 0 and ClassType != '" + typeof(iSTARAperioReader).FullName + "'", new object[0], true, typeof(iStarReader).FullName);
			this._triggers.AddActionConstraint(typeof(DisableKeypadCommand), true, "ControllerClassType = '" + fullName + "' AND Template = 0 and ClassType != '" + typeof(iSTARAperioReader).FullName + "'", new object[0], true, typeof(iStarReader).FullName);
		}

		private void AperioReaderNameChanged(object sender, EventArgs e)
		{
			HardwareGridUtilities.ResetHubNameColumn(this.dataGridViewInputs, this.nameTextBox.Text);
		}

		/// <summary>
		/// Swaps the Device ID row with the Reader Type row, saving both original locations first
		/// so neither is lost. The reader type combo is locked once the reader is enabled.
		/// </summary>
		private void InitializeGeneralTab()
		{
			Point deviceIdLabelLocation = this.labelDeviceID.Location;
			Point deviceIdBoxLocation = this.textBoxDeviceID.Location;
			this.labelDeviceID.Location = this.labelReaderType.Location;
			this.textBoxDeviceID.Location = this.comboBoxReaderType.Location;
			this.labelReaderType.Location = deviceIdLabelLocation;
			this.comboBoxReaderType.Location = deviceIdBoxLocation;
			if (this._thisAperioReader.Enabled)
			{
				this.comboBoxReaderType.Enabled = false;
			}
		}

		/// <summary>
		/// Hides the PIN, keypad-allow and firmware rows. Tamper moves up into the PIN slot, and
		/// low battery takes tamper's old slot, closing the gap. Tamper's location is read before
		/// it moves because low battery reuses it.
		/// </summary>
		private void InitializeStatusTab()
		{
			this.textBoxPinRequiredStatus.Visible = false;
			this.labelPinRequired.Visible = false;
			this.textBoxKeypadallowStatus.Visible = false;
			this.labelKeypadAllowStatus.Visible = false;
			this.labelFWVersion.Visible = false;
			this.textBoxFWVersion.Visible = false;
			Point pinLabelLocation = this.labelPinRequired.Location;
			Point pinBoxLocation = this.textBoxPinRequiredStatus.Location;
			Point tamperLabelLocation = this.labelTamper.Location;
			Point tamperBoxLocation = this.textBoxTamperStatus.Location;
			this.labelTamper.Location = pinLabelLocation;
			this.textBoxTamperStatus.Location = pinBoxLocation;
			this.labelLowBattery.Location = tamperLabelLocation;
			this.textBoxLowBatteryStatus.Location = tamperBoxLocation;
		}

		public override IDataServiceObject DataObject
		{
			get
			{
				return this._thisAperioReader;
			}
			set
			{
				Trace.WriteLineIf(ReaderEditControl._trace.TraceInfo, "New Reader DataObject Set");
				// The 'as' cast gives null for a value without the Aperio interface;
				// base.DataObject is set next so the base editor sees the same object.
				this._thisAperioReader = (value as IiSTARAperioReader);
				base.DataObject = value;
				this.GetControllerType();
				// The exact type test skips subclasses, so only a brand-new Aperio reader gets the
				// iStar controller and Aperio hub board types and starts disabled.
				if (this._thisAperioReader.State == ObjectState.New && this._thisAperioReader.ClassType == typeof(iSTARAperioReader))
				{
					this._thisAperioReader.ControllerClassType = typeof(iStarController);
					this._thisAperioReader.BoardClassType = typeof(iStarAperioHubBoard);
					this._thisAperioReader.Enabled = false;
				}
				// Three binding sources cover the iStar, Aperio and generic reader fields of one
				// object.
				this.iStarReaderBindingSource.DataSource = (this._thisAperioReader as iStarReader);
				this.AperioReaderBindingSource.DataSource = this._thisAperioReader;
				this.ReaderBindingSource.DataSource = value;
			}
		}

		public override void Saving(object sender, SaveObjectEventArgs args)
		{
			// Clears errors from an earlier attempt so stale messages do not stay after a fix.
			this.textBoxDeviceID.FormErrorProvider.SetError(this.textBoxDeviceID, string.Empty);
			this.textBoxDeviceID.FormErrorProvider.SetError(this.nameTextBox, string.Empty);
			string fullName = "LanneDex.CrossFire.Client.ClientComponentsFramework.NewExecutor";
			// Maintenance mode is copied before base.Saving, but the device ID is copied from its
			// box only after base.Saving.
			this._thisAperioReader.MaintenanceMode = this.maintenanceModeCheckBox.Checked;
			base.Saving(sender, args);
			this._thisAperioReader.DeviceID = this.textBoxDeviceID.Text;
			// Runs only when Enabled is checked. The pattern is anchored only at the end, so any
			// value whose last 16 characters are hex digits passes. For example,
			// "00112233AABBCCDD" passes, while "0011" or null fails.
			if (this.enabledCheckBox.Checked && (this._thisAperioReader.DeviceID == null || !Regex.IsMatch(this._thisAperioReader.DeviceID, "[A-F0-9]{16}$", RegexOptions.IgnoreCase)))
			{
				this.textBoxDeviceID.FormErrorProvider.SetError(this.textBoxDeviceID, Client.ClientComponents.Properties.Resources.InvalidAperioReaderDeviceID);
				this.tabControlReader.SelectedTab = this.tabPageGeneral;
				args.CancelArgs.Cancel = true;
				return;
			}
			// Applies the same limit as the name box's MaxLength, catching names set by other
			// paths; on failure it also disables the reader.
			if (this._thisAperioReader.Name.Length > 100 - Client.ClientComponents.Properties.Resources.DoorText.Length)
			{
				this.textBoxDeviceID.FormErrorProvider.SetError(this.nameTextBox, string.Format(Client.ClientComponents.Properties.Resources.AperioReaderNameTooLong, 100 - Client.ClientComponents.Properties.Resources.DoorText.Length));
				this.tabControlReader.SelectedTab = this.tabPageGeneral;
				this._thisAperioReader.Enabled = false;
				args.CancelArgs.Cancel = true;
				return;
			}
			// Blocks enabling a new reader when the operator lacks the right for that executor on
			// the iStarAperioDoor type in the reader's partition.
			if (!ClientComponentsManager.TheCurrentOperator.CanDoType(typeof(iStarAperioDoor).FullName, fullName, this._thisAperioReader.PartitionID) && this._thisAperioReader.State == ObjectState.New && this.enabledCheckBox.Checked)
			{
				this.textBoxDeviceID.FormErrorProvider.SetError(this.nameTextBox, Client.ClientComponents.Properties.Resources.CannotCreateiStarAperioDoor);
				this.tabControlReader.SelectedTab = this.tabPageGeneral;
				this._thisAperioReader.Enabled = false;
				args.CancelArgs.Cancel = true;
				return;
			}
			// The license check applies only to new, enabled readers. A fault or null result skips
			// it, and the save goes ahead.
			if (this._thisAperioReader.State == ObjectState.New && this.enabledCheckBox.Checked)
			{
				ServerResult serverResult = ClientServerConnection.Instance.ServiceRequest(typeof(IConsentAuthority).FullName, "GetLicenseItem", new object[]
				{
					"Readers"
				});
				if (serverResult.Fault == null && serverResult.OperationResult != null)
				{
					LanneDex.CrossFire.Common.Objects.LicenseItem licenseItem = (LanneDex.CrossFire.Common.Objects.LicenseItem)serverResult.OperationResult;
					// Used equal to or above licensed counts as full; for example, 50 used of 50
					// blocks the save.
					if (licenseItem != null && licenseItem.UserValue >= licenseItem.LicenseValue)
					{
						DialogResult dialogResult = MessageBox.Show(Client.ClientComponents.Properties.Resources.OverLicenseLimitofReaders, Client.ClientComponents.Properties.Resources.Warning, MessageBoxButtons.OK);
						// OK is the only button, so the reader is always disabled and the save
						// cancelled here.
						if (dialogResult == DialogResult.OK)
						{
							this.tabControlReader.SelectedTab = this.tabPageGeneral;
							this._thisAperioReader.Enabled = false;
							args.CancelArgs.Cancel = true;
						}
					}
				}
			}
		}

		private void GetControllerType()
		{
			iStarController iStarController = this._thisAperioReader.Controller as iStarController;
			if (iStarController != null)
			{
				this._controllerType = iStarController.ControllerType;
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Adds the Device ID box and label to the base identification group and binds the box to
		/// DeviceID. Layout of the inherited panels is suspended during these changes and resumed
		/// in the same order afterwards.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new Container();
			System.ComponentModel.ComponentResourceManager componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(iSTARAperioReaderEditControl));
			this.AperioReaderBindingSource = new System.Windows.Forms.BindingSource(this.components);
			this.textBoxDeviceID = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
			this.labelDeviceID = new Label();
			((ISupportInitialize)base.ReaderErrorProvider).BeginInit();
			((ISupportInitialize)base.ReaderBindingSource).BeginInit();
			this.tabControlReader.SuspendLayout();
			this.tabPageGeneral.SuspendLayout();
			this.groupBoxIdentification.SuspendLayout();
			this.groupBoxFalseRead.SuspendLayout();
			this.tabPageReaderControl.SuspendLayout();
			this.groupBoxLEDs.SuspendLayout();
			this.groupBoxReversibleRead.SuspendLayout();
			this.tabPageIO.SuspendLayout();
			this.tabPageKeypadISTAR.SuspendLayout();
			this.groupBoxKPOptions.SuspendLayout();
			this.groupBoxKeypadIstar.SuspendLayout();
			this.tabPageKeypadISC.SuspendLayout();
			this.groupBoxFormat.SuspendLayout();
			this.groupBoxDuress.SuspendLayout();
			this.groupBoxKeypadISC.SuspendLayout();
			this.tabPageTriggers.SuspendLayout();
			this.tabPageGroups.SuspendLayout();
			this.tabPageStatus.SuspendLayout();
			this.groupBoxStatus.SuspendLayout();
			((ISupportInitialize)this.iStarReaderBindingSource).BeginInit();
			((ISupportInitialize)this.iStarPIM485ReaderBindingSource).BeginInit();
			((ISupportInitialize)this.AperioReaderBindingSource).BeginInit();
			base.SuspendLayout();
			this.groupBoxIdentification.Controls.Add(this.textBoxDeviceID);
			this.groupBoxIdentification.Controls.Add(this.labelDeviceID);
			componentResourceManager.ApplyResources(this.groupBoxIdentification, "groupBoxIdentification");
			this.groupBoxIdentification.Controls.SetChildIndex(this.labelDeviceID, 0);
			this.groupBoxIdentification.Controls.SetChildIndex(this.textBoxDeviceID, 0);
			this.groupBoxIdentification.Controls.SetChildIndex(this.labelReaderType, 0);
			this.groupBoxIdentification.Controls.SetChildIndex(this.labelLocation, 0);
			this.groupBoxIdentification.Controls.SetChildIndex(this.comboBoxReaderType, 0);
			this.groupBoxIdentification.Controls.SetChildIndex(this.textBoxLocation, 0);
			this.groupBoxIdentification.Controls.SetChildIndex(this.textBoxBoard, 0);
			this.groupBoxIdentification.Controls.SetChildIndex(this.textBoxController, 0);
			this.groupBoxIdentification.Controls.SetChildIndex(this.labelController, 0);
			this.groupBoxIdentification.Controls.SetChildIndex(this.labelBoard, 0);
			this.groupBoxIdentification.Controls.SetChildIndex(this.labelConnection, 0);
			this.groupBoxIdentification.Controls.SetChildIndex(this.textBoxConnection, 0);
			componentResourceManager.ApplyResources(this.groupBoxCardFormats, "groupBoxCardFormats");
			this.selectionControlSchedule.ValidPropertyList = new string[0];
			this.selectionControlISCFormat.ValidPropertyList = new string[0];
			this.selectionControlKeypadCommandSchedule.ValidPropertyList = new string[0];
			this.AperioReaderBindingSource.DataSource = typeof(iSTARAperioReader);
			this.textBoxDeviceID.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.AperioReaderBindingSource, "DeviceID", true));
			componentResourceManager.ApplyResources(this.textBoxDeviceID, "textBoxDeviceID");
			this.textBoxDeviceID.Name = "textBoxDeviceID";
			componentResourceManager.ApplyResources(this.labelDeviceID, "labelDeviceID");
			this.labelDeviceID.Name = "labelDeviceID";
			componentResourceManager.ApplyResources(this, "$this");
			base.AutoScaleMode = AutoScaleMode.Font;
			this.Name = "iSTARAperioReaderEditControl";
			base.ReaderHelpProvider.SetShowHelp(this, (bool)componentResourceManager.GetObject("$this.ShowHelp"));
			((ISupportInitialize)base.ReaderErrorProvider).EndInit();
			((ISupportInitialize)base.ReaderBindingSource).EndInit();
			this.tabControlReader.ResumeLayout(false);
			this.tabPageGeneral.ResumeLayout(false);
			this.groupBoxIdentification.ResumeLayout(false);
			this.groupBoxIdentification.PerformLayout();
			this.groupBoxFalseRead.ResumeLayout(false);
			this.groupBoxFalseRead.PerformLayout();
			this.tabPageReaderControl.ResumeLayout(false);
			this.groupBoxLEDs.ResumeLayout(false);
			this.groupBoxLEDs.PerformLayout();
			this.groupBoxReversibleRead.ResumeLayout(false);
			this.groupBoxReversibleRead.PerformLayout();
			this.tabPageIO.ResumeLayout(false);
			this.tabPageKeypadISTAR.ResumeLayout(false);
			this.groupBoxKPOptions.ResumeLayout(false);
			this.groupBoxKPOptions.PerformLayout();
			this.groupBoxKeypadIstar.ResumeLayout(false);
			this.groupBoxKeypadIstar.PerformLayout();
			this.tabPageKeypadISC.ResumeLayout(false);
			this.groupBoxFormat.ResumeLayout(false);
			this.groupBoxDuress.ResumeLayout(false);
			this.groupBoxDuress.PerformLayout();
			this.groupBoxKeypadISC.ResumeLayout(false);
			this.groupBoxKeypadISC.PerformLayout();
			this.tabPageTriggers.ResumeLayout(false);
			this.tabPageGroups.ResumeLayout(false);
			this.tabPageStatus.ResumeLayout(false);
			this.groupBoxStatus.ResumeLayout(false);
			this.groupBoxStatus.PerformLayout();
			((ISupportInitialize)this.iStarReaderBindingSource).EndInit();
			((ISupportInitialize)this.iStarPIM485ReaderBindingSource).EndInit();
			((ISupportInitialize)this.AperioReaderBindingSource).EndInit();
			base.ResumeLayout(false);
		}
	}
}
