/*
 * Provides the edit page for one output object inside a parent form. The DataObject setter binds
 * the output to OutputBindingSource. The Load handler then finds the parent form's enabled and
 * maintenance-mode check boxes, works out the controller class from the board, fills the
 * pulse-duration box and hides tabs and fields that do not apply. Saving writes the maintenance
 * flag and the parsed pulse duration back before the save goes ahead. DataObject must be set
 * before Load runs, because nearly every handler dereferences the cast output. Saving also relies
 * on the check box field that Load fills. Invalid pulse input cancels the save and marks the text
 * box through its error provider.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using LanneDex.CrossFire.Client.ClientComponents.UdfFieldDefs;
using LanneDex.CrossFire.Client.ClientComponentsFramework;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Misc;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.ResourceUtility;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.NextGen.Client.ClientComponents.Properties;
using LanneDex.NextGen.Common.Actions;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using LanneDex.NextGen.Common.SecurityObjects;
using DataServiceException = LanneDex.CrossFire.Common.DataServiceLayer.DataServiceException;
using Validation = LanneDex.NextGen.Common.SecurityObjects.Validation;

namespace LanneDex.NextGen.Client.ClientComponents.OutputComponent
{
	/// <summary>
	/// This is the form used to add and configure an output.
	/// </summary>
	public class OutputEditControl : UserControl, IClientComponentControlBuilder, IClientComponentControlEvents, ISupportedCommonTabs
	{
		/// <summary>
		/// Relative help file path, resolved to a namespace by HelpNameSpace; HelpKey names the
		/// topic inside it.
		/// </summary>
		private const string HelpFile = "help\\MainHelp.chm";
		private const string HelpKey = "Hardware.chm::/Output.htm";

		/// <summary>
		/// Shared by every instance; trace calls in the constructor, DataObject setter, Load and
		/// Dispose go through it at Verbose level, and the unknown-controller case at Error level.
		/// </summary>
		private static TraceSwitch _traceSwitch = new TraceSwitch("OutputComponent", "OutputEdit Trace Switch");

		/// <summary>
		/// Holds whatever the host assigned through DataObject, even when it is not an IOutput.
		/// </summary>
		private IDataServiceObject _dataObject;
		/// <summary>
		/// Same object as _dataObject, cast to IOutput; it is null when the assigned object is not
		/// an output, and most methods below dereference it without checking.
		/// </summary>
		private IOutput _output;
		/// <summary>
		/// Found by name among the parent form's top-level controls during Load; it stays null if
		/// no control is named "enabledCheckBox", which makes VisibleChanged do nothing.
		/// </summary>
		private CheckBox _enabledCheckBox;
		/// <summary>
		/// The parent form's maintenance-mode check box, assigned during Load and read back in
		/// Saving.
		/// </summary>
		private CheckBox maintenanceModeCheckBox;
		/// <summary>
		/// Set during Load only when the output's owner is an elevator button whose elevator is
		/// found; otherwise it keeps its default of false.
		/// </summary>
		private bool _ownerIsEnabled;

		/// <summary>
		/// Initializes a new instance of the <see cref="OutputEditControl"/> class.
		/// </summary>
		public OutputEditControl()
		{
			Utilities.XFTrace(_traceSwitch, TraceLevel.Verbose, "In OutputEditControl constructor");
			InitializeComponent();
			// LiveData is set on the four Status-tab text boxes, which are bound to status
			// properties of the output.
			textBoxActiveReason.LiveData = true;
			textBoxActiveStateStatus.LiveData = true;
			textBoxActiveStatus.LiveData = true;
			textBoxMode.LiveData = true;
			// Load and VisibleChanged are hooked here only when not in design mode, so the
			// handlers that dereference _output and ParentForm are not attached in the designer.
			if (!DesignMode)
			{
				Load += OutputEditControl_Load;
				VisibleChanged += OutputEditControl_VisibleChanged;
			}
		}

		#region IClientComponentControlBuilder Members

		/// <summary>
		/// Gets the help name space of the control.
		/// </summary>
		/// <value>The help name space.</value>
		/// <returns>
		/// The name space in which the help is defined.
		/// </returns>
		public string HelpNameSpace
		{
			get
			{
				// Resolves the relative HelpFile path through the shared utility on each get.
				return Utility.GetHelpNameSpace(HelpFile);
			}
		}

		/// <summary>
		/// Gets the help key word of the control.
		/// </summary>
		/// <value>The help key word.</value>
		/// <returns>
		/// The key word which returns the appropriate help file topic.
		/// </returns>
		public string HelpKeyWord
		{
			get
			{
				return HelpKey;
			}
		}

		/// <summary>
		/// Gets or sets the data object the component is associated with.
		/// </summary>
		/// <value>The data object.</value>
		/// <returns>
		/// The component's data object.
		/// </returns>
		public IDataServiceObject DataObject
		{
			get
			{
				return _dataObject;
			}

			set
			{
				Utilities.XFTrace(_traceSwitch, TraceLevel.Verbose, "New Output DataObject Set");
				// Both fields and the binding source are replaced together. Every designer binding
				// (SendToJournal, SendToMonitorStation, NormallyEnergized, OutputType and the
				// status fields) then reads from the new object.
				_dataObject = value;
				_output = value as IOutput;
				this.OutputBindingSource.DataSource = value;
			}
		}

		/// <summary>
		/// Gets the controls error provider.
		/// </summary>
		/// <value>The component error provider.</value>
		/// <returns>
		/// The error provider used within the control.
		/// </returns>
		public ErrorProvider ComponentErrorProvider
		{
			get
			{
				return this.OutputErrorProvider;
			}
		}

		/// <summary>
		/// Gets the components binding source.
		/// </summary>
		/// <value>The component binding source.</value>
		/// <returns>
		/// The binding source used within the control.
		/// </returns>
		public BindingSource ComponentBindingSource
		{
			get
			{
				return this.OutputBindingSource;
			}
		}

		/// <summary>
		/// Gets the help provider used for the control.
		/// </summary>
		/// <value>The component help provider.</value>
		/// <returns>
		/// The help provider used within the control.
		/// </returns>
		public HelpProvider ComponentHelpProvider
		{
			get
			{
				return this.OutputHelpProvider;
			}
		}

		/// <summary>
		/// Gets the tool tip used for the control.
		/// </summary>
		/// <value>The component tool tip.</value>
		/// <returns>
		/// The tool tip used within the control.
		/// </returns>
		public ToolTip ComponentToolTip
		{
			get
			{
				return this.OutputToolTip;
			}
		}

		/// <summary>
		/// Gets the forms Behavior.
		/// </summary>
		/// <value>The behavior.</value>
		/// <returns>
		/// The forms behavior.
		/// </returns>
		public ClientComponentFormBehavior Behavior
		{
			get
			{
				// A new behavior object is built on each get, so callers cannot change a shared
				// instance; ShowMaintenanceMode relates to the parent form check box that Load
				// looks up.
				var behavior = new ClientComponentFormBehavior
					               {
						               Sizable = false,
						               ShowDefaultControls = true,
						               ShowToolBar = true,
									   ShowSaveAndNew = false,
						               PartitionEnabled = true,
						               ShowMaintenanceMode = true
					               };

				return behavior;
			}
		}

		/// <summary>
		/// Event handler called when the object has been saved.
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="args">The <see cref="SaveObjectEventArgs"/> instance containing the event data.</param>
		/// <return>This method does not return a value.</return>
		public void Saved(object sender, SaveObjectEventArgs args)
		{
		}

		/// <summary>
		/// Event handler called when the object is being saved.
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="args">The <see cref="SaveObjectEventArgs"/> instance containing the event data.</param>
		/// <exception cref="System.ArgumentNullException">thrown if args is null</exception>
		public void Saving(object sender, SaveObjectEventArgs args)
		{
			if (args == null)
			{
				throw new ArgumentNullException("args");
			}

			// Copies the parent form's check box into the output before any validation, so this
			// value is written even when the pulse check below cancels the save.
			IMaintenanceMode maintenanceMode = _output;
			maintenanceMode.MaintenanceMode = maintenanceModeCheckBox.Checked;

			// The limit is used only to format the error message. It takes the iStar constant
			// scaled by 1,000,000, unless the template's parent class is ISCBoard or the live
			// controller is an IISCController, in which case it takes the ISC constant scaled by
			// 10,000,000.
			long maximumDuration = Validation.MAXIMUM_PULSE_DURATION_ISTAR / 1000000L;

			if (_output.Template && _output.ParentClassType == typeof(ISCBoard) || !_output.Template && _output.Controller is IISCController)
			{
				maximumDuration = Validation.MAXIMUM_PULSE_DURATION_ISC / 10000000L;
			}

			// Null and empty text are rejected separately with the same message; both set the
			// error and cancel the save without touching MomentaryTime.
			if (textBoxPulseDuration.Text == null)
			{
				string error = string.Format(CultureInfo.CurrentCulture, Resources.InvalidPulseDurationValue, maximumDuration);
				this.textBoxPulseDuration.FormErrorProvider.SetError(textBoxPulseDuration, error);
				args.CancelArgs.Cancel = true;
				return;
			}

			if (textBoxPulseDuration.Text.Length == 0)
			{
				string error = string.Format(CultureInfo.CurrentCulture, Resources.InvalidPulseDurationValue, maximumDuration);
				this.textBoxPulseDuration.FormErrorProvider.SetError(textBoxPulseDuration, error);
				args.CancelArgs.Cancel = true;
				return;
			}

			try
			{
				// The parsed number is multiplied into a long. For ISC controllers each unit is
				// 10,000,000 ticks, so "5" becomes 50,000,000 ticks, or 5 seconds as a TimeSpan.
				// For other controllers each unit is 1,000,000 ticks, so "5" becomes 5,000,000
				// ticks, or 0.5 seconds.
				int outputDurationMilliseconds = int.Parse(textBoxPulseDuration.Text, CultureInfo.CurrentCulture);

				// convert millisecond to ticks
				long timeInTicks = outputDurationMilliseconds * ((_output.ControllerClassType == typeof(ISCController) || (!_output.Template && _output.Controller is ISCController)) ? 10000000L : 1000000L);

				// The tick value is checked by Output.ValidatePulseDuration, and a failing value
				// leaves the output unchanged.
				if (!Output.ValidatePulseDuration(timeInTicks))
				{
					string error = string.Format(CultureInfo.CurrentCulture, Resources.InvalidPulseDurationValue, maximumDuration);
					this.textBoxPulseDuration.FormErrorProvider.SetError(textBoxPulseDuration, error);
					args.CancelArgs.Cancel = true;
					return;
				}

				// The error marker is cleared only after a successful check, so a previous failure
				// stays visible until valid input is saved.
				this.textBoxPulseDuration.FormErrorProvider.SetError(textBoxPulseDuration, null);

				// MomentaryTime is written only once parsing and validation have both passed.
				_output.MomentaryTime = new TimeSpan(timeInTicks);
			}
			catch (Exception)
			{
				// Any exception from parsing, conversion or validation, such as non-numeric or
				// out-of-range text, is reported as the same invalid-duration error and cancels
				// the save.
				string error = string.Format(CultureInfo.CurrentCulture, Resources.InvalidPulseDurationValue, maximumDuration);
				this.textBoxPulseDuration.FormErrorProvider.SetError(textBoxPulseDuration, error);
				args.CancelArgs.Cancel = true;
				return;
			}
		}

		/// <summary>
		/// Event handler called when the form was canceled.
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="args">The <see cref="EventArgs"/> instance containing the event data.</param>
		/// <return>This method does not return a value.</return>
		public void Canceled(object sender, System.EventArgs args)
		{
		}

		#endregion

		#region Overridden Methods

		/// <summary>
		/// When overridden in a derived class, raises the <see cref="E:System.Windows.Forms.UserControl.Invalidated"/> event with the specified event data.
		/// </summary>
		/// <param name="e">A <see cref="T:System.Windows.Forms.InvalidateEventArgs"/> that contains the event data.</param>
		/// <return>This method does not return a value.</return>
		protected override void OnInvalidated(InvalidateEventArgs e)
		{
		}
		#endregion

		#region Event Handlers

		/// <summary>
		/// Initializes the UDF fields.
		/// </summary>
		private void InitializeUdfField()
		{
			// The UDF enum cache is initialised before the editors are built. The table is then
			// filled with editors for the Output type, bound to the same binding source as the
			// rest of the page.
			LanneDex.CrossFire.Common.Objects.UdfEnumValueCache.InitializeCache();
			UdfFieldDefEditControl.PopulateControlTable(this.tableUdfEditors, typeof(Output), this.OutputBindingSource, this, null);
		}

		/// <summary>
		/// Handles the Enter event of the tabPageGroups control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
		/// <return>This method does not return a value.</return>
		private void tabPageGroups_Enter(object sender, EventArgs e)
		{
			// Groups are loaded each time the tab is entered, and only for outputs that already
			// exist; Load also removes this tab for new outputs.
			if (this.groupBoxGroups != null && this._output.State != ObjectState.New)
			{
				LanneDex.CrossFire.Client.ClientComponents.GroupsUtilities.GroupsPage.InitializeGroups(_output.ObjectID, this.groupBoxGroups, typeof(Output).FullName);
			}
		}

		/// <summary>
		/// Handles the Load event of the OutputEdit control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
		/// <return>This method does not return a value.</return>
		private void OutputEditControl_Load(object sender, EventArgs e)
		{
			try
			{
				Utilities.XFTrace(_traceSwitch, TraceLevel.Verbose, "In OutputEditControl.LoadData");

				// Only the parent form's direct children are searched, and the loop stops at the
				// first match.
				foreach (Control ctl in ParentForm.Controls)
				{
					if ("enabledCheckBox" == ctl.Name)
					{
						this._enabledCheckBox = ctl as System.Windows.Forms.CheckBox;
						break;
					}
				}

				// The component registered for the output's class type supplies the permission
				// name used in both CanDo checks below.
				IClientComponent component = ClientComponentsManager.GetComponent(_output.ClassType);
				string componentName = component.GetType().ToString();

				// The maintenance-mode check box is enabled only when the operator may both switch
				// maintenance mode on and switch it off for this object. If either right is
				// missing, the else branch disables it instead.
				if (ClientComponentsManager.TheCurrentOperator.CanDo(component.GetType().ToString(), LanneDex.CrossFire.Client.ClientComponentsFramework.MaintenanceModeOnExecutor.MenuID, _output.ObjectKey) && ClientComponentsManager.TheCurrentOperator.CanDo(component.GetType().ToString(), LanneDex.CrossFire.Client.ClientComponentsFramework.MaintenanceModeOffExecutor.MenuID, _output.ObjectKey))
				{
					maintenanceModeCheckBox = this.ParentForm.Controls["checkBoxMaintenanceMode"] as CheckBox;

					if (maintenanceModeCheckBox != null)
					{
						MaintenanceModeUtilities.EnableCheckBox(maintenanceModeCheckBox);

						this.OutputToolTip.SetToolTip(maintenanceModeCheckBox, Resources.OutputMaintenanceModeToolTipText);

						maintenanceModeCheckBox.Checked = _output.MaintenanceMode;
					}
				}
				else
				{
					// DisableCheckBox is called before the null check, so the utility receives
					// null when the parent form has no such control.
					maintenanceModeCheckBox = this.ParentForm.Controls["checkBoxMaintenanceMode"] as CheckBox;
					MaintenanceModeUtilities.DisableCheckBox(maintenanceModeCheckBox);
					if (maintenanceModeCheckBox != null)
					{
						maintenanceModeCheckBox.Checked = _output.MaintenanceMode;
					}
				}

				// The Triggers tab is removed for every output, template or not.
				this.tabControl1.TabPages.Remove(this.tabPageTriggers);

				// Setup controller and board
				if (_output.Template)
				{
					// Templates have no board or controller, so their controller class comes from
					// the parent class type inside LoadTemplateEditor.
					this.LoadTemplateEditor();
				}
				else
				{
					// For a live output, the partition is taken from its board, and the controller
					// class is derived from the board's type. APC and iStar board or reader types
					// map to fixed controller classes. Other controller boards use their
					// controller's runtime type, and a board that is itself a controller uses its
					// own type.
					_output.PartitionID = ClientUtilities.CommonObjectUtilities.GetPartitionOfDSO(_output.Board);

					if (_output.Board is ApcMainBoard || _output.Board is ApcBoard || _output.Board is ApcReader)
					{
						_output.ControllerClassType = typeof(ApcController);
					}
					else if (_output.Board is iStarGCBoard || _output.Board is iStarBoard || _output.Board is iStarReader)
					{
						_output.ControllerClassType = typeof(iStarController);
					}
					else if (_output.Board is BaseControllerBoard)
					{
						_output.ControllerClassType = ((BaseControllerBoard)_output.Board).Controller.GetType();
					}
					else if (_output.Board is BaseController)
					{
						_output.ControllerClassType = ((BaseController)_output.Board).GetType();
					}
				}

				// Load the pulse duration
				if (_output.ControllerClassType == typeof(ISCController)
					|| (!_output.Template && _output.Controller is ISCController))
				{
					// Reverses the ISC save scaling: for example, 50,000,000 ticks are shown as 5.
					// Integer division drops any remainder.
					long ticks = _output.MomentaryTime.Ticks;
					long currentValue = ticks / 10000000L;

					textBoxPulseDuration.Text = currentValue.ToString(CultureInfo.CurrentCulture);

					this.LoadISCOutput();
				}
				else if (_output.ControllerClassType == typeof(iStarController)
					|| _output.ControllerClassType == typeof(ApcController)
					|| typeof(BaseController).IsAssignableFrom(_output.ControllerClassType))
				{
					// Reverses the 1,000,000-tick scaling for iStar, APC and any
					// BaseController-derived class: for example, 5,000,000 ticks are shown as 5.
					long ticks = _output.MomentaryTime.Ticks;
					long currentValue = ticks / 1000000L;

					textBoxPulseDuration.Text = currentValue.ToString(CultureInfo.CurrentCulture);

					this.LoadIStarOutput();

					// The reason, state and mode status fields and their labels are shown only on
					// the ISC path.
					textBoxActiveReason.Hide();
					textBoxActiveStateStatus.Hide();
					textBoxMode.Hide();

					labelActiveReason.Hide();
					labelActiveState.Hide();
					labelMode.Hide();
				}
				else
				{
					// The thrown exception is caught at the end of this handler, which shows the
					// generic invalid-entry message box and skips every later step of Load.
					Utilities.XFTrace(_traceSwitch, TraceLevel.Error, "Unknown controller type in output load.");
					throw new DataServiceException("Unknown controller type in output load.");
				}

				if (!_output.Template)
				{
					// Board, controller and owner names are filled only for live outputs, and only
					// when each object is present.
					if (_output.Board != null)
					{
						this.textBoxBoard.Text = _output.BoardName;
						this.OutputToolTip.SetToolTip(this.textBoxBoard, _output.BoardName);
					}

					if (_output.Controller != null)
					{
						this.textBoxController.Text = _output.ControllerName;
						this.OutputToolTip.SetToolTip(this.textBoxController, _output.ControllerName);
					}

					if (_output.Owner != null)
					{
						// The owner's Name property is cast to string. A tooltip is added only
						// when the name is non-empty.
						string ownerName = (string)_output.Owner.Property["Name"];
						this.textBoxName.Text = ownerName;
						if (ownerName.Length > 0)
						{
							this.OutputToolTip.SetToolTip(textBoxName, ownerName);
						}

						// output may be an elevator feedback in the APC, set the
						// parent elevator's enabled value
						if (_output.Owner is LanneDex.NextGen.Common.SecurityObjects.Button)
						{
							LanneDex.NextGen.Common.SecurityObjects.Button elevatorButton = _output.Owner as LanneDex.NextGen.Common.SecurityObjects.Button;
							// The elevator is looked up by the button's ElevatorKey; when it is
							// found, its Enabled value decides whether VisibleChanged may lock the
							// enabled check box.
							if (ClientServerConnection.Instance.FindObject(elevatorButton.ElevatorKey, false) is IElevator elevator)
							{
								_ownerIsEnabled = elevator.Enabled;
							}
						}
					}
				}

				if (_output.State == ObjectState.New)
				{
					// New outputs have no object ID yet, so the Groups tab is removed.
					tabControl1.TabPages.Remove(tabPageGroups);
				}

				// Disable the Output/Journal check box if the Output/Monitor Station check box
				// is checked.
				if (_output.SendToMonitorStation)
				{
					// Keeps the rule from the monitor-station handler: journal sending stays
					// locked while monitor-station sending is on.
					this.checkBoxSendToJournal.Enabled = false;
				}

				// Disable the Journal/Monitor check boxes for the event, constant and alarm outputs
				if (_output.OutputType == OutputTypes.Constant
					|| _output.OutputType == OutputTypes.Event
					|| _output.OutputType == OutputTypes.Alarm)
				{
					// Constant, Event and Alarm outputs cannot send to the journal or monitor
					// station, so both boxes are cleared and disabled, overriding the step above.
					this.checkBoxSendToJournal.Enabled = false;
					this.checkBoxSendToJournal.Checked = false;
					this.checkBoxSendToMonitorStation.Enabled = false;
					this.checkBoxSendToMonitorStation.Checked = false;
				}

				// UDF editors are built last, after all earlier steps succeed.
				this.InitializeUdfField();
			}
			catch (Exception)
			{
				// Any failure in the steps above ends Load here with a generic error box; the page
				// stays open in whatever state it reached.
				System.Windows.Forms.MessageBox.Show(Resources.InvalidEntry, Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Runs on every visibility change. Only for an enabled elevator-button owner does it lock
		/// or unlock the parent form's enabled check box. The choice follows the
		/// DisableAssignedButtonOutputs flag of the ControllerOptionsAttribute found on the
		/// controller class, including inherited attributes.
		/// </summary>
		private void OutputEditControl_VisibleChanged(object sender, EventArgs e)
		{
			// only disable feedback enabled check box if button is enabled
			if (_ownerIsEnabled && _enabledCheckBox != null && _output.Owner is LanneDex.NextGen.Common.SecurityObjects.Button)
			{
				var attributes = _output.ControllerClassType.GetCustomAttributes(typeof(ControllerOptionsAttribute), true);
				ControllerOptionsAttribute controllerOptions = attributes.FirstOrDefault() as ControllerOptionsAttribute;
				_enabledCheckBox.Enabled = !controllerOptions.DisableAssignedButtonOutputs;
			}
		}
		#endregion

		#region ISupportedCommonTabs Members

		/// <summary>
		/// Gets the common tabs.
		/// </summary>
		/// <value>The common tabs.</value>
		public ICommonTab[] CommonTabs
		{
			get
			{
				// A new array with a fresh StateImagesPage is built on each get.
				return new ICommonTab[] { new StateImagesPage() };
			}
		}

		/// <summary>
		/// Gets the crossfire control tab control.
		/// </summary>
		/// <value>The crossfire control tab control.</value>
		public System.Windows.Forms.TabControl CrossfireControlTabControl
		{
			// Exposes the page's own tab control, whose tabs Load and LoadTemplateEditor prune.
			get { return this.tabControl1; }
		}

		#endregion

		/// <summary>
		/// Loads the template editor.
		/// </summary>
		/// <return>This method does not return a value.</return>
		private void LoadTemplateEditor()
		{
			// Special case due to fact that templates have no controller or board.
			if (typeof(Controller).IsAssignableFrom(_output.ParentClassType))
			{
				// Only a Controller-derived parent class becomes the controller class. Otherwise
				// ControllerClassType keeps its current value, and Load's pulse step throws unless
				// that value is a known controller type.
				_output.ControllerClassType = _output.ParentClassType;
			}

			// Only an ISCController parent shows the ISC pulse label; every other parent shows the
			// iStar label.
			if (_output.ParentClassType == typeof(ISCController))
			{
				this.labelPulseDurationISC.Visible = true;
				this.labelPulseDurationIStar.Visible = false;
			}
			else
			{
				this.labelPulseDurationISC.Visible = false;
				this.labelPulseDurationIStar.Visible = true;
			}

			// This "0" is later overwritten by Load's pulse-duration step whenever the controller
			// class matches one of its branches.
			textBoxPulseDuration.Text = "0";
			textBoxPulseDuration.InvalidValueText = Resources.InvalidEntry;

			// Templates are detached from any board or controller by zeroing both IDs.
			_output.BoardID = 0;
			_output.ControllerID = 0;

			// Groups, Status and UDF tabs are removed for templates; Triggers was already removed
			// by Load.
			this.tabControl1.TabPages.Remove(this.tabPageGroups);
			this.tabControl1.TabPages.Remove(this.tabPageStatus);
			this.tabControl1.TabPages.Remove(this.udfTab);
		}

		/// <summary>
		/// Loads the i star output.
		/// </summary>
		/// <return>This method does not return a value.</return>
		private void LoadIStarOutput()
		{
			// Set up controls for viewing
			this.labelPulseDurationISC.Visible = false;
			// The iStar label and tooltip are shown for every non-ISC controller class handled in
			// Load, including APC and other BaseController types.
			this.labelPulseDurationIStar.Visible = true;

			this.OutputToolTip.SetToolTip(textBoxPulseDuration, Resources.OutputPulseDurationIStarTooltip);

			// template has no "physical" output
			if (!_output.Template)
			{
				// if opcc then have no physical output
				if (_output.SlotIndex < 0)
				{
					// A negative slot index hides both the connection field and its label;
					// otherwise the slot is shown with the OutputN format.
					textBoxConnection.Visible = false;
					this.labelSlot.Visible = false;
				}
				else
				{
					// The slot index is formatted with the current culture.
					this.textBoxConnection.Text = string.Format(CultureInfo.CurrentCulture, Resources.OutputN, _output.SlotIndex);
				}
			}
		}

		/// <summary>
		/// Loads the isc output.
		/// </summary>
		/// <return>This method does not return a value.</return>
		private void LoadISCOutput()
		{
			// Set up controls for viewing
			if (!_output.Template)
			{
				// Special case - ISC types may have same slot index so
				// we alter the name to reflect the true slot the output
				// refers to.
				switch (_output.SlotIndex)
				{
					// ISC slot indexes -1 and 0 get the two door-lock names; any other index uses
					// the OutputN format. Templates skip this naming.
					case -1:
						this.textBoxConnection.Text = Resources.DoorLock1;
						break;

					case 0:
						this.textBoxConnection.Text = Resources.DoorLock2;
						break;

					default:
						this.textBoxConnection.Text = string.Format(CultureInfo.CurrentCulture, Resources.OutputN, _output.SlotIndex);
						break;
				}
			}

			// The ISC tooltip and label are set for templates and live outputs alike.
			this.OutputToolTip.SetToolTip(textBoxPulseDuration, Resources.OutputPulseDurationISCTooltip);
			this.labelPulseDurationISC.Visible = true;
			this.labelPulseDurationIStar.Visible = false;
		}

		/// <summary>
		/// Event handler for the Checked event on the checkBoxSendToMonitorStation control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
		private void checkBoxSendToMonitorStation_CheckedChanged(object sender, EventArgs e)
		{
			// Turning monitor-station sending on forces journal sending on and locks it. The
			// output is set directly as well as through the bound check box.
			if (checkBoxSendToMonitorStation.Checked)
			{
				this._output.SendToJournal = true;
				checkBoxSendToJournal.Checked = true;
				checkBoxSendToJournal.Enabled = false;
			}
			else
			{
				// Turning monitor-station sending off only unlocks the journal box; journal
				// sending stays as it was.
				checkBoxSendToJournal.Enabled = true;
			}
		}
		#region Private Properties

		/// <summary>
		/// Read-only name box; Load fills it from the owner's Name property.
		/// </summary>
		private global::LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox textBoxName;
		/// <summary>
		/// Bound to SendToMonitorStation; its CheckedChanged handler enforces the journal rule.
		/// </summary>
		private global::LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox checkBoxSendToMonitorStation;
		/// <summary>
		/// Bound to the output's NormallyEnergized property, with no other handling in this
		/// control.
		/// </summary>
		private global::LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox checkBoxNormallyEnergized;
		#endregion

		#region Dispose
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">If true, dispose of the object.</param>
		/// <return>This method does not return a value.</return>
		protected override void Dispose(bool disposing)
		{
			// The components container holds the error provider, binding source and tool tip that
			// were created with it, so disposing it releases all three.
			Utilities.XFTrace(_traceSwitch, TraceLevel.Verbose, "In OutputEditControl Dispose");
			if (disposing && (components != null))
			{
				components.Dispose();
			}

			base.Dispose(disposing);
		}
		#endregion

		#region Windows Forms Designer generated code

		/// <summary>
		/// Container passed to the error provider, binding source and tool tip in
		/// InitializeComponent, and disposed in Dispose.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ErrorProvider OutputErrorProvider;
		private System.Windows.Forms.HelpProvider OutputHelpProvider;
		private System.Windows.Forms.ToolStripPanel leftToolStripPanel;
		private System.Windows.Forms.ToolStripPanel rightToolStripPanel;
		private System.Windows.Forms.ToolStripPanel topToolStripPanel;
		private System.Windows.Forms.ToolStripPanel bottomToolStripPanel;
		private System.Windows.Forms.ToolTip OutputToolTip;
		/// <summary>
		/// Starts with the Output type as data source for design-time bindings; the DataObject
		/// setter replaces it with the real object.
		/// </summary>
		private System.Windows.Forms.BindingSource OutputBindingSource;
		private TabControl tabControl1;
		/// <summary>
		/// Built and added by the designer, then removed in every Load.
		/// </summary>
		private TabPage tabPageTriggers;
		private TabPage tabPageGeneral;
		private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox groupBox2;
		private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox checkBoxSendToJournal;
		private Label labelPulseDurationIStar;
		private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox groupBox1;
		private TabPage tabPageGroups;
		private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox textBoxConnection;
		private Label labelName;
		private Label labelSlot;
		private Label labelType;
		private Label labelBoard;
		private Label labelController;
		private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox textBoxBoard;
		private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox textBoxController;
		private Label labelPulseDurationISC;
		private TabPage tabPageStatus;
		private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox groupBoxStatus;
		private Label labelActiveReason;
		private Label labelMode;
		private Label labelActiveState;
		private Label labelActive;
		private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox textBoxActiveReason;
		private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox textBoxMode;
		private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox textBoxActiveStateStatus;
		private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox textBoxActiveStatus;
		private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox textBoxType;
		private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox groupBoxGroups;
		private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox groupBoxTriggers;
		/// <summary>
		/// Uses the display mask "9999", so at most four digits are entered before Saving scales
		/// them into ticks.
		/// </summary>
		private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.MaskedTextBox textBoxPulseDuration;
		private TabPage udfTab;
		private System.Windows.Forms.Panel panel1;
		/// <summary>
		/// Filled by InitializeUdfField with one editor per user-defined field of the Output type.
		/// </summary>
		private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TableLayoutControl tableUdfEditors;

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		/// <return>This method does not return a value.</return>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Client.ClientComponents.OutputComponent.OutputEditControl));
			this.leftToolStripPanel = new System.Windows.Forms.ToolStripPanel();
			this.rightToolStripPanel = new System.Windows.Forms.ToolStripPanel();
			this.topToolStripPanel = new System.Windows.Forms.ToolStripPanel();
			this.bottomToolStripPanel = new System.Windows.Forms.ToolStripPanel();
			this.OutputErrorProvider = new System.Windows.Forms.ErrorProvider(this.components);
			this.OutputHelpProvider = new System.Windows.Forms.HelpProvider();
			this.textBoxName = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.tabPageGeneral = new System.Windows.Forms.TabPage();
			this.groupBox2 = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox();
			this.checkBoxSendToJournal = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox();
			this.OutputBindingSource = new System.Windows.Forms.BindingSource(this.components);
			this.labelPulseDurationISC = new System.Windows.Forms.Label();
			this.textBoxPulseDuration = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.MaskedTextBox();
			this.labelPulseDurationIStar = new System.Windows.Forms.Label();
			this.checkBoxSendToMonitorStation = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox();
			this.checkBoxNormallyEnergized = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox();
			this.groupBox1 = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox();
			this.textBoxType = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
			this.textBoxConnection = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
			this.labelName = new System.Windows.Forms.Label();
			this.labelSlot = new System.Windows.Forms.Label();
			this.labelType = new System.Windows.Forms.Label();
			this.labelBoard = new System.Windows.Forms.Label();
			this.labelController = new System.Windows.Forms.Label();
			this.textBoxBoard = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
			this.textBoxController = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
			this.tabPageTriggers = new System.Windows.Forms.TabPage();
			this.groupBoxTriggers = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox();
			this.tabPageGroups = new System.Windows.Forms.TabPage();
			this.groupBoxGroups = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox();
			this.tabPageStatus = new System.Windows.Forms.TabPage();
			this.groupBoxStatus = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox();
			this.textBoxActiveReason = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
			this.textBoxMode = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
			this.textBoxActiveStateStatus = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
			this.textBoxActiveStatus = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
			this.labelActiveReason = new System.Windows.Forms.Label();
			this.labelMode = new System.Windows.Forms.Label();
			this.labelActiveState = new System.Windows.Forms.Label();
			this.labelActive = new System.Windows.Forms.Label();
			this.udfTab = new System.Windows.Forms.TabPage();
			this.panel1 = new System.Windows.Forms.Panel();
			this.tableUdfEditors = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TableLayoutControl();
			this.OutputToolTip = new System.Windows.Forms.ToolTip(this.components);
			((System.ComponentModel.ISupportInitialize)(this.OutputErrorProvider)).BeginInit();
			this.tabControl1.SuspendLayout();
			this.tabPageGeneral.SuspendLayout();
			this.groupBox2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.OutputBindingSource)).BeginInit();
			this.groupBox1.SuspendLayout();
			this.tabPageTriggers.SuspendLayout();
			this.tabPageGroups.SuspendLayout();
			this.tabPageStatus.SuspendLayout();
			this.groupBoxStatus.SuspendLayout();
			this.udfTab.SuspendLayout();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// leftToolStripPanel
			// 
			resources.ApplyResources(this.leftToolStripPanel, "leftToolStripPanel");
			this.leftToolStripPanel.Name = "leftToolStripPanel";
			this.leftToolStripPanel.Orientation = System.Windows.Forms.Orientation.Horizontal;
			this.leftToolStripPanel.RowMargin = new System.Windows.Forms.Padding(0);
			this.OutputHelpProvider.SetShowHelp(this.leftToolStripPanel, ((bool)(resources.GetObject("leftToolStripPanel.ShowHelp"))));
			// 
			// rightToolStripPanel
			// 
			resources.ApplyResources(this.rightToolStripPanel, "rightToolStripPanel");
			this.rightToolStripPanel.Name = "rightToolStripPanel";
			this.rightToolStripPanel.Orientation = System.Windows.Forms.Orientation.Horizontal;
			this.rightToolStripPanel.RowMargin = new System.Windows.Forms.Padding(0);
			this.OutputHelpProvider.SetShowHelp(this.rightToolStripPanel, ((bool)(resources.GetObject("rightToolStripPanel.ShowHelp"))));
			// 
			// topToolStripPanel
			// 
			resources.ApplyResources(this.topToolStripPanel, "topToolStripPanel");
			this.topToolStripPanel.Name = "topToolStripPanel";
			this.topToolStripPanel.Orientation = System.Windows.Forms.Orientation.Horizontal;
			this.topToolStripPanel.RowMargin = new System.Windows.Forms.Padding(0);
			this.OutputHelpProvider.SetShowHelp(this.topToolStripPanel, ((bool)(resources.GetObject("topToolStripPanel.ShowHelp"))));
			// 
			// bottomToolStripPanel
			// 
			resources.ApplyResources(this.bottomToolStripPanel, "bottomToolStripPanel");
			this.bottomToolStripPanel.Name = "bottomToolStripPanel";
			this.bottomToolStripPanel.Orientation = System.Windows.Forms.Orientation.Horizontal;
			this.bottomToolStripPanel.RowMargin = new System.Windows.Forms.Padding(0);
			this.OutputHelpProvider.SetShowHelp(this.bottomToolStripPanel, ((bool)(resources.GetObject("bottomToolStripPanel.ShowHelp"))));
			// 
			// OutputErrorProvider
			// 
			this.OutputErrorProvider.ContainerControl = this;
			// 
			// textBoxName
			// 
			resources.ApplyResources(this.textBoxName, "textBoxName");
			this.textBoxName.Name = "textBoxName";
			this.textBoxName.ReadOnly = true;
			this.OutputHelpProvider.SetShowHelp(this.textBoxName, ((bool)(resources.GetObject("textBoxName.ShowHelp"))));
			// 
			// tabControl1
			// 
			this.tabControl1.Controls.Add(this.tabPageGeneral);
			this.tabControl1.Controls.Add(this.tabPageTriggers);
			this.tabControl1.Controls.Add(this.tabPageGroups);
			this.tabControl1.Controls.Add(this.tabPageStatus);
			this.tabControl1.Controls.Add(this.udfTab);
			resources.ApplyResources(this.tabControl1, "tabControl1");
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.OutputHelpProvider.SetShowHelp(this.tabControl1, ((bool)(resources.GetObject("tabControl1.ShowHelp"))));
			// 
			// tabPageGeneral
			// 
			this.tabPageGeneral.Controls.Add(this.groupBox2);
			this.tabPageGeneral.Controls.Add(this.groupBox1);
			resources.ApplyResources(this.tabPageGeneral, "tabPageGeneral");
			this.tabPageGeneral.Name = "tabPageGeneral";
			this.OutputHelpProvider.SetShowHelp(this.tabPageGeneral, ((bool)(resources.GetObject("tabPageGeneral.ShowHelp"))));
			this.tabPageGeneral.UseVisualStyleBackColor = true;
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.checkBoxSendToJournal);
			this.groupBox2.Controls.Add(this.labelPulseDurationISC);
			this.groupBox2.Controls.Add(this.textBoxPulseDuration);
			this.groupBox2.Controls.Add(this.labelPulseDurationIStar);
			this.groupBox2.Controls.Add(this.checkBoxSendToMonitorStation);
			this.groupBox2.Controls.Add(this.checkBoxNormallyEnergized);
			this.groupBox2.ExtValue = 0;
			resources.ApplyResources(this.groupBox2, "groupBox2");
			this.groupBox2.Name = "groupBox2";
			this.OutputHelpProvider.SetShowHelp(this.groupBox2, ((bool)(resources.GetObject("groupBox2.ShowHelp"))));
			this.groupBox2.TabStop = false;
			// 
			// checkBoxSendToJournal
			// 
			resources.ApplyResources(this.checkBoxSendToJournal, "checkBoxSendToJournal");
			this.checkBoxSendToJournal.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.OutputBindingSource, "SendToJournal", true));
			this.checkBoxSendToJournal.Name = "checkBoxSendToJournal";
			this.OutputHelpProvider.SetShowHelp(this.checkBoxSendToJournal, ((bool)(resources.GetObject("checkBoxSendToJournal.ShowHelp"))));
			// 
			// OutputBindingSource
			// 
			this.OutputBindingSource.DataSource = typeof(Output);
			// 
			// labelPulseDurationISC
			// 
			resources.ApplyResources(this.labelPulseDurationISC, "labelPulseDurationISC");
			this.labelPulseDurationISC.Name = "labelPulseDurationISC";
			this.OutputHelpProvider.SetShowHelp(this.labelPulseDurationISC, ((bool)(resources.GetObject("labelPulseDurationISC.ShowHelp"))));
			// 
			// textBoxPulseDuration
			// 
			this.textBoxPulseDuration.AllowPromptAsInput = false;
			this.textBoxPulseDuration.BeepOnError = true;
			this.textBoxPulseDuration.BlankDefaultValue = "";
			this.textBoxPulseDuration.ControlChanged = true;
			this.textBoxPulseDuration.DisplayMask = "9999";
			resources.ApplyResources(this.textBoxPulseDuration, "textBoxPulseDuration");
			this.textBoxPulseDuration.Name = "textBoxPulseDuration";
			this.OutputHelpProvider.SetShowHelp(this.textBoxPulseDuration, ((bool)(resources.GetObject("textBoxPulseDuration.ShowHelp"))));
			// 
			// labelPulseDurationIStar
			// 
			resources.ApplyResources(this.labelPulseDurationIStar, "labelPulseDurationIStar");
			this.labelPulseDurationIStar.Name = "labelPulseDurationIStar";
			this.OutputHelpProvider.SetShowHelp(this.labelPulseDurationIStar, ((bool)(resources.GetObject("labelPulseDurationIStar.ShowHelp"))));
			// 
			// checkBoxSendToMonitorStation
			// 
			resources.ApplyResources(this.checkBoxSendToMonitorStation, "checkBoxSendToMonitorStation");
			this.checkBoxSendToMonitorStation.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.OutputBindingSource, "SendToMonitorStation", true));
			this.checkBoxSendToMonitorStation.Name = "checkBoxSendToMonitorStation";
			this.OutputHelpProvider.SetShowHelp(this.checkBoxSendToMonitorStation, ((bool)(resources.GetObject("checkBoxSendToMonitorStation.ShowHelp"))));
			this.checkBoxSendToMonitorStation.CheckedChanged += new System.EventHandler(this.checkBoxSendToMonitorStation_CheckedChanged);
			// 
			// checkBoxNormallyEnergized
			// 
			resources.ApplyResources(this.checkBoxNormallyEnergized, "checkBoxNormallyEnergized");
			this.checkBoxNormallyEnergized.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.OutputBindingSource, "NormallyEnergized", true));
			this.checkBoxNormallyEnergized.Name = "checkBoxNormallyEnergized";
			this.OutputHelpProvider.SetShowHelp(this.checkBoxNormallyEnergized, ((bool)(resources.GetObject("checkBoxNormallyEnergized.ShowHelp"))));
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.textBoxType);
			this.groupBox1.Controls.Add(this.textBoxName);
			this.groupBox1.Controls.Add(this.textBoxConnection);
			this.groupBox1.Controls.Add(this.labelName);
			this.groupBox1.Controls.Add(this.labelSlot);
			this.groupBox1.Controls.Add(this.labelType);
			this.groupBox1.Controls.Add(this.labelBoard);
			this.groupBox1.Controls.Add(this.labelController);
			this.groupBox1.Controls.Add(this.textBoxBoard);
			this.groupBox1.Controls.Add(this.textBoxController);
			this.groupBox1.ExtValue = 0;
			resources.ApplyResources(this.groupBox1, "groupBox1");
			this.groupBox1.Name = "groupBox1";
			this.OutputHelpProvider.SetShowHelp(this.groupBox1, ((bool)(resources.GetObject("groupBox1.ShowHelp"))));
			this.groupBox1.TabStop = false;
			// 
			// textBoxType
			// 
			this.textBoxType.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.OutputBindingSource, "OutputType", true));
			resources.ApplyResources(this.textBoxType, "textBoxType");
			this.textBoxType.Name = "textBoxType";
			this.textBoxType.ReadOnly = true;
			this.OutputHelpProvider.SetShowHelp(this.textBoxType, ((bool)(resources.GetObject("textBoxType.ShowHelp"))));
			// 
			// textBoxConnection
			// 
			resources.ApplyResources(this.textBoxConnection, "textBoxConnection");
			this.textBoxConnection.Name = "textBoxConnection";
			this.textBoxConnection.ReadOnly = true;
			this.OutputHelpProvider.SetShowHelp(this.textBoxConnection, ((bool)(resources.GetObject("textBoxConnection.ShowHelp"))));
			// 
			// labelName
			// 
			resources.ApplyResources(this.labelName, "labelName");
			this.labelName.Name = "labelName";
			this.OutputHelpProvider.SetShowHelp(this.labelName, ((bool)(resources.GetObject("labelName.ShowHelp"))));
			// 
			// labelSlot
			// 
			resources.ApplyResources(this.labelSlot, "labelSlot");
			this.labelSlot.Name = "labelSlot";
			this.OutputHelpProvider.SetShowHelp(this.labelSlot, ((bool)(resources.GetObject("labelSlot.ShowHelp"))));
			// 
			// labelType
			// 
			resources.ApplyResources(this.labelType, "labelType");
			this.labelType.Name = "labelType";
			this.OutputHelpProvider.SetShowHelp(this.labelType, ((bool)(resources.GetObject("labelType.ShowHelp"))));
			// 
			// labelBoard
			// 
			resources.ApplyResources(this.labelBoard, "labelBoard");
			this.labelBoard.Name = "labelBoard";
			this.OutputHelpProvider.SetShowHelp(this.labelBoard, ((bool)(resources.GetObject("labelBoard.ShowHelp"))));
			// 
			// labelController
			// 
			resources.ApplyResources(this.labelController, "labelController");
			this.labelController.Name = "labelController";
			this.OutputHelpProvider.SetShowHelp(this.labelController, ((bool)(resources.GetObject("labelController.ShowHelp"))));
			// 
			// textBoxBoard
			// 
			resources.ApplyResources(this.textBoxBoard, "textBoxBoard");
			this.textBoxBoard.Name = "textBoxBoard";
			this.textBoxBoard.ReadOnly = true;
			this.OutputHelpProvider.SetShowHelp(this.textBoxBoard, ((bool)(resources.GetObject("textBoxBoard.ShowHelp"))));
			// 
			// textBoxController
			// 
			resources.ApplyResources(this.textBoxController, "textBoxController");
			this.textBoxController.Name = "textBoxController";
			this.textBoxController.ReadOnly = true;
			this.OutputHelpProvider.SetShowHelp(this.textBoxController, ((bool)(resources.GetObject("textBoxController.ShowHelp"))));
			// 
			// tabPageTriggers
			// 
			this.tabPageTriggers.Controls.Add(this.groupBoxTriggers);
			resources.ApplyResources(this.tabPageTriggers, "tabPageTriggers");
			this.tabPageTriggers.Name = "tabPageTriggers";
			this.OutputHelpProvider.SetShowHelp(this.tabPageTriggers, ((bool)(resources.GetObject("tabPageTriggers.ShowHelp"))));
			this.tabPageTriggers.UseVisualStyleBackColor = true;
			// 
			// groupBoxTriggers
			// 
			this.groupBoxTriggers.ExtValue = 0;
			resources.ApplyResources(this.groupBoxTriggers, "groupBoxTriggers");
			this.groupBoxTriggers.Name = "groupBoxTriggers";
			this.OutputHelpProvider.SetShowHelp(this.groupBoxTriggers, ((bool)(resources.GetObject("groupBoxTriggers.ShowHelp"))));
			this.groupBoxTriggers.TabStop = false;
			// 
			// tabPageGroups
			// 
			this.tabPageGroups.Controls.Add(this.groupBoxGroups);
			resources.ApplyResources(this.tabPageGroups, "tabPageGroups");
			this.tabPageGroups.Name = "tabPageGroups";
			this.OutputHelpProvider.SetShowHelp(this.tabPageGroups, ((bool)(resources.GetObject("tabPageGroups.ShowHelp"))));
			this.tabPageGroups.UseVisualStyleBackColor = true;
			this.tabPageGroups.Enter += new System.EventHandler(this.tabPageGroups_Enter);
			// 
			// groupBoxGroups
			// 
			this.groupBoxGroups.ExtValue = 0;
			resources.ApplyResources(this.groupBoxGroups, "groupBoxGroups");
			this.groupBoxGroups.Name = "groupBoxGroups";
			this.OutputHelpProvider.SetShowHelp(this.groupBoxGroups, ((bool)(resources.GetObject("groupBoxGroups.ShowHelp"))));
			this.groupBoxGroups.TabStop = false;
			// 
			// tabPageStatus
			// 
			this.tabPageStatus.BackColor = System.Drawing.Color.Transparent;
			this.tabPageStatus.Controls.Add(this.groupBoxStatus);
			resources.ApplyResources(this.tabPageStatus, "tabPageStatus");
			this.tabPageStatus.Name = "tabPageStatus";
			this.OutputHelpProvider.SetShowHelp(this.tabPageStatus, ((bool)(resources.GetObject("tabPageStatus.ShowHelp"))));
			this.tabPageStatus.UseVisualStyleBackColor = true;
			// 
			// groupBoxStatus
			// 
			this.groupBoxStatus.BackColor = System.Drawing.Color.Transparent;
			this.groupBoxStatus.Controls.Add(this.textBoxActiveReason);
			this.groupBoxStatus.Controls.Add(this.textBoxMode);
			this.groupBoxStatus.Controls.Add(this.textBoxActiveStateStatus);
			this.groupBoxStatus.Controls.Add(this.textBoxActiveStatus);
			this.groupBoxStatus.Controls.Add(this.labelActiveReason);
			this.groupBoxStatus.Controls.Add(this.labelMode);
			this.groupBoxStatus.Controls.Add(this.labelActiveState);
			this.groupBoxStatus.Controls.Add(this.labelActive);
			this.groupBoxStatus.ExtValue = 0;
			resources.ApplyResources(this.groupBoxStatus, "groupBoxStatus");
			this.groupBoxStatus.Name = "groupBoxStatus";
			this.OutputHelpProvider.SetShowHelp(this.groupBoxStatus, ((bool)(resources.GetObject("groupBoxStatus.ShowHelp"))));
			this.groupBoxStatus.TabStop = false;
			// 
			// textBoxActiveReason
			// 
			this.textBoxActiveReason.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.OutputBindingSource, "ActiveReasonStatus", true));
			resources.ApplyResources(this.textBoxActiveReason, "textBoxActiveReason");
			this.textBoxActiveReason.Name = "textBoxActiveReason";
			this.textBoxActiveReason.ReadOnly = true;
			this.OutputHelpProvider.SetShowHelp(this.textBoxActiveReason, ((bool)(resources.GetObject("textBoxActiveReason.ShowHelp"))));
			// 
			// textBoxMode
			// 
			this.textBoxMode.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.OutputBindingSource, "ModeStatus", true));
			resources.ApplyResources(this.textBoxMode, "textBoxMode");
			this.textBoxMode.Name = "textBoxMode";
			this.textBoxMode.ReadOnly = true;
			this.OutputHelpProvider.SetShowHelp(this.textBoxMode, ((bool)(resources.GetObject("textBoxMode.ShowHelp"))));
			// 
			// textBoxActiveStateStatus
			// 
			this.textBoxActiveStateStatus.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.OutputBindingSource, "ActiveStateStatus", true));
			resources.ApplyResources(this.textBoxActiveStateStatus, "textBoxActiveStateStatus");
			this.textBoxActiveStateStatus.Name = "textBoxActiveStateStatus";
			this.textBoxActiveStateStatus.ReadOnly = true;
			this.OutputHelpProvider.SetShowHelp(this.textBoxActiveStateStatus, ((bool)(resources.GetObject("textBoxActiveStateStatus.ShowHelp"))));
			// 
			// textBoxActiveStatus
			// 
			this.textBoxActiveStatus.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.OutputBindingSource, "ActiveStatus", true));
			resources.ApplyResources(this.textBoxActiveStatus, "textBoxActiveStatus");
			this.textBoxActiveStatus.Name = "textBoxActiveStatus";
			this.textBoxActiveStatus.ReadOnly = true;
			this.OutputHelpProvider.SetShowHelp(this.textBoxActiveStatus, ((bool)(resources.GetObject("textBoxActiveStatus.ShowHelp"))));
			// 
			// labelActiveReason
			// 
			resources.ApplyResources(this.labelActiveReason, "labelActiveReason");
			this.labelActiveReason.Name = "labelActiveReason";
			this.OutputHelpProvider.SetShowHelp(this.labelActiveReason, ((bool)(resources.GetObject("labelActiveReason.ShowHelp"))));
			// 
			// labelMode
			// 
			resources.ApplyResources(this.labelMode, "labelMode");
			this.labelMode.Name = "labelMode";
			this.OutputHelpProvider.SetShowHelp(this.labelMode, ((bool)(resources.GetObject("labelMode.ShowHelp"))));
			// 
			// labelActiveState
			// 
			resources.ApplyResources(this.labelActiveState, "labelActiveState");
			this.labelActiveState.Name = "labelActiveState";
			this.OutputHelpProvider.SetShowHelp(this.labelActiveState, ((bool)(resources.GetObject("labelActiveState.ShowHelp"))));
			// 
			// labelActive
			// 
			resources.ApplyResources(this.labelActive, "labelActive");
			this.labelActive.Name = "labelActive";
			this.OutputHelpProvider.SetShowHelp(this.labelActive, ((bool)(resources.GetObject("labelActive.ShowHelp"))));
			// 
			// udfTab
			// 
			this.udfTab.Controls.Add(this.panel1);
			resources.ApplyResources(this.udfTab, "udfTab");
			this.udfTab.Name = "udfTab";
			this.udfTab.UseVisualStyleBackColor = true;
			// 
			// panel1
			// 
			resources.ApplyResources(this.panel1, "panel1");
			this.panel1.Controls.Add(this.tableUdfEditors);
			this.panel1.Name = "panel1";
			// 
			// tableUdfEditors
			// 
			resources.ApplyResources(this.tableUdfEditors, "tableUdfEditors");
			this.tableUdfEditors.Name = "tableUdfEditors";
			this.OutputHelpProvider.SetShowHelp(this.tableUdfEditors, ((bool)(resources.GetObject("tableUdfEditors.ShowHelp"))));
			// 
			// OutputEditControl
			// 
			this.Controls.Add(this.tabControl1);
			this.Name = "OutputEditControl";
			this.OutputHelpProvider.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
			resources.ApplyResources(this, "$this");
			((System.ComponentModel.ISupportInitialize)(this.OutputErrorProvider)).EndInit();
			this.tabControl1.ResumeLayout(false);
			this.tabPageGeneral.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.OutputBindingSource)).EndInit();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.tabPageTriggers.ResumeLayout(false);
			this.tabPageGroups.ResumeLayout(false);
			this.tabPageStatus.ResumeLayout(false);
			this.groupBoxStatus.ResumeLayout(false);
			this.groupBoxStatus.PerformLayout();
			this.udfTab.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.ResumeLayout(false);
		}
		#endregion
	}
}
