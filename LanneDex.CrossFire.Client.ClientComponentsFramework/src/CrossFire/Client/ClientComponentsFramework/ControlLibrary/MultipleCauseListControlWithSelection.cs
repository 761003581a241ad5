/*
 * Builds one hidden panel per object key, each holding a CauseListControl set up from the same
 * index of several parallel arrays, and lists those panels in a toolbar combobox so that only the
 * selected one is shown. PropertyNames, CauseNames, ManualActionExecutors and StatePropertyNames
 * are read inside the ObjectKeys setter, so they must be assigned first. The selection handler
 * hides the previously chosen panel and shows the new one.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;

namespace LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary
{
	/// <summary>
	/// User control for displaying lists that are caused by different systems property.
	/// The name of the systems can be selected in a combobox.
	/// </summary>
	public class MultipleCauseListControlWithSelection : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Names of the property that contain the aktive alarm state.
		/// The state is represented by a uint value with multiple active bits.
		/// The bits are assigned in the DataServer defines file. 
		/// For access control the alarm bits are stored into version 0 of property AlarmStateBits.
		/// </summary>
		private string[] _propertyNames;
		/// <summary>
		/// Display names for the combobox, indexed in parallel with the object keys.
		/// </summary>
		private string[] _causeNames;
		private System.Windows.Forms.ToolStrip toolStripCauseLists;
		private System.Windows.Forms.ToolStripLabel toolStripLabel1;
		private System.Windows.Forms.ToolStripComboBox toolStripComboBoxCause;
		private System.Windows.Forms.Panel panelContainer;

		/// <summary>
		/// Error tracing here reports keys that the server connection could not resolve.
		/// </summary>
		private static TraceSwitch _trace = new TraceSwitch("Multiple Cause List Control", "Trace Switch for the Multiple Cause List Control");

		private ObjectKey[] _objectKeys;

		private ManualActionExecutor[][] _manualActions;
		private string[][] _statePropertyNames;

		private LabeledItem _lastSelectedItem;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

		public MultipleCauseListControlWithSelection()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		public ObjectKey[] ObjectKeys
		{
			get
			{
				return _objectKeys;
			}
			set
			{
				// Each of the four parallel arrays is indexed by i, so each needs at least as many
				// entries as there are keys. Each assignment appends panels and combo items to any
				// that already exist.
				_objectKeys = value;

				for (int i = 0; i < _objectKeys.Length; i++)
				{
					ObjectKey objectKey = _objectKeys[i];

					Panel panel = new Panel();

					// When a key is not found, no panel and no combo item are created for it, so
					// combo positions can differ from array positions.
					IDataServiceObject dataKey = ClientServerConnection.Instance.FindObject(objectKey) as IDataServiceObject;
					if (dataKey != null)
					{
						// Tag keeps the original array index. For example, if key 1 is not found,
						// key 2 becomes combo item 1 but has the Tag "2".
						panel.Tag = i.ToString();
						panel.Dock = DockStyle.Fill;
						// Panels start hidden, and the selection handler makes one visible.
						panel.Visible = false;
						// anchor top-left, because it is not possible to anchor a single control to every direction 
						panel.Anchor = (AnchorStyles.Top | AnchorStyles.Left);

						panelContainer.Controls.Add(panel);

						LabeledItem labeledItem = new LabeledItem(_causeNames[i], panel);
						toolStripComboBoxCause.Items.Add(labeledItem);

						CauseListControl causeListControl = new CauseListControl();
						causeListControl.Key = objectKey;
						causeListControl.PropertyName = _propertyNames[i];
						causeListControl.ManualActionExecutors = _manualActions[i];
						causeListControl.StatePropertyNames = _statePropertyNames[i];

						causeListControl.Dock = DockStyle.Fill;

						panel.Controls.Add(causeListControl);

						panel.HelpRequested += new HelpEventHandler(panel_HelpRequested);
					}
					else
					{
						if (_trace.TraceError)
						{
							Trace.WriteLine("The object requested was not found");
						}
					}
				}

				// Setting index 0 raises SelectedIndexChanged, and that handler shows the first
				// panel.
				if (toolStripComboBoxCause.Items.Count > 0)
					toolStripComboBoxCause.SelectedIndex = 0;
			}
		}

		private void panel_HelpRequested(object sender, HelpEventArgs hlpevent)
		{

			// The control's own HelpRequested is raised first, so a handler attached to it can
			// mark the event handled. The fixed help topic is shown only when no handler did.
			base.OnHelpRequested(hlpevent);

			if (hlpevent.Handled == false)
			{
				Help.ShowHelp(this, "help\\MainHelp.chm", "MonitoringStation.chm::/Cause_List.htm");
				hlpevent.Handled=true;
			}
		}
		
		
		public string[] PropertyNames
		{
			get
			{
				return _propertyNames;
			}
			set
			{
				_propertyNames = value;
			}
		}

		public string[][] StatePropertyNames
		{
			get
			{
				return _statePropertyNames;
			}
			set
			{
				_statePropertyNames = value;
			}
		}

		public ManualActionExecutor[][] ManualActionExecutors
		{
			get { return _manualActions; }
			set { _manualActions = value; }
		}

		public string[] CauseNames
		{
			get
			{
				return _causeNames;
			}
			set
			{
				_causeNames = value;
			}
		}

		private void toolStripComboBoxCause_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			LabeledItem selectedItem = toolStripComboBoxCause.SelectedItem as LabeledItem;

			// No changes, return directly
			if (selectedItem == null || selectedItem == _lastSelectedItem)
				return;

			// Set the last to invisible
			foreach (LabeledItem item in toolStripComboBoxCause.Items)
			{
				// On the first selection _lastSelectedItem is null, so no item matches and nothing
				// is hidden.
				if (item == _lastSelectedItem)
				{
					Panel lastPanel = item.ItemData as Panel;

					lastPanel.Visible = false;

					break;
				}
			}

			foreach (LabeledItem item in toolStripComboBoxCause.Items)
			{
				if (selectedItem == item)
				{
					Panel selectedPanel = selectedItem.ItemData as Panel;

					// BringToFront places the panel above its docked siblings inside
					// panelContainer.
					selectedPanel.BringToFront();
					selectedPanel.Visible = true;

					break;
				}
			}

			// The choice is remembered so the next change can hide this panel, and picking the
			// same item again returns early.
			_lastSelectedItem = toolStripComboBoxCause.SelectedItem as LabeledItem;
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MultipleCauseListControlWithSelection));
            this.toolStripCauseLists = new System.Windows.Forms.ToolStrip();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripComboBoxCause = new System.Windows.Forms.ToolStripComboBox();
            this.panelContainer = new System.Windows.Forms.Panel();
            this.toolStripCauseLists.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStripCauseLists
            // 
            this.toolStripCauseLists.BackColor = System.Drawing.SystemColors.Control;
            this.toolStripCauseLists.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripCauseLists.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel1,
            this.toolStripComboBoxCause});
            resources.ApplyResources(this.toolStripCauseLists, "toolStripCauseLists");
            this.toolStripCauseLists.Name = "toolStripCauseLists";
            this.toolStripCauseLists.TabStop = true;
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Name = "toolStripLabel1";
            resources.ApplyResources(this.toolStripLabel1, "toolStripLabel1");
            // 
            // toolStripComboBoxCause
            // 
            this.toolStripComboBoxCause.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.toolStripComboBoxCause.Name = "toolStripComboBoxCause";
            resources.ApplyResources(this.toolStripComboBoxCause, "toolStripComboBoxCause");
            this.toolStripComboBoxCause.SelectedIndexChanged += new System.EventHandler(this.toolStripComboBoxCause_SelectedIndexChanged);
            // 
            // panelContainer
            // 
            resources.ApplyResources(this.panelContainer, "panelContainer");
            this.panelContainer.Name = "panelContainer";
            // 
            // MultipleCauseListControlWithSelection
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelContainer);
            this.Controls.Add(this.toolStripCauseLists);
            this.Name = "MultipleCauseListControlWithSelection";
            this.toolStripCauseLists.ResumeLayout(false);
            this.toolStripCauseLists.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

		}

		#endregion
	}
}
