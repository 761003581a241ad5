namespace LanneDex.NextGen.Client.ClientComponents.InputComponent
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using System.ComponentModel;
    using LanneDex.CrossFire.Client.ClientComponentsFramework;
    using LanneDex.NextGen.Client.ClientComponents.Properties;
    using LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary;

    public class InputEditControl : System.Windows.Forms.UserControl
    {
        private System.Windows.Forms.CheckBox _enabledCheckBox;
        #region Consts
        protected const int MinimumDebounceISC = 0;
        protected const int MaximumDebounceISC = 60;
        protected const int MinimumDebounceIStar = 0;
        protected const int MaximumDebounceIStar = 1000;
        #endregion

        protected LanneDex.CrossFire.Common.DataServiceLayer.IDataServiceObject _dataObject = null;

        protected LanneDex.NextGen.Common.SecurityObjectDefinitions.IInput _input = null;
        protected LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ActionControl _triggers = null;
        protected System.Collections.Generic.List<string> _triggerPropertyList;

        private System.Windows.Forms.CheckBox maintenanceModeCheckBox;
        protected ErrorProvider InputErrorProvider;
        protected HelpProvider InputHelpProvider;
        protected ToolStripPanel leftToolStripPanel;
        protected ToolStripPanel rightToolStripPanel;
        protected ToolStripPanel topToolStripPanel;
        protected ToolStripPanel bottomToolStripPanel;
        protected ToolTip InputToolTip;
        protected BindingSource InputBindingSource;
        protected TabControl tabControl1;
        protected TabPage tabPageTriggers;
        protected TabPage tabPageGeneral;
        protected TabPage tabPageGroups;
        protected LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox groupBoxOptions;
        protected LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox groupBoxIdentification;
        protected LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox textBoxController;
        protected LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox textBoxBoard;
        protected Label labelController;
        protected Label labelBoard;
        protected Label labelType;
        protected Label labelSlot;
        protected Label labelName;
        protected LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox checkBoxActivateOnSupervisionError;
        protected LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox checkBoxSupervised;
        protected LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox textBoxName;
        protected LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox textBoxConnection;
        protected LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox textBoxType;
        protected LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox checkBoxReverseSense;
        protected Label labelDebounceISC;
        protected LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox textBoxDebounce;
        protected LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox groupBoxNormalMode;
        protected LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.RadioButton radioButtonClosed;
        protected LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.RadioButton radioButtonOpen;
        protected TabPage tabPageStatus;
        protected Label labelArmed;
        protected Label labelActive;
        protected Label labelShunted;
        protected Label labelHardwareStatus;
        protected Label labelSupervision;
        protected LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox textBoxShuntedStatus;
        protected LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox textBoxArmedStatus;
        protected LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox textBoxSupervisionStatus;
        protected LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox textBoxHardwareStatus;
        protected LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox textBoxActive;
        protected LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox checkBoxArmedByDefault;
        protected LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox groupBoxGroups;
        protected LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox groupBoxTriggers;
        protected LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox groupBoxDefaultState;
        protected Label labelDebounceIStar;
        private IContainer components;
        protected LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox checkBoxSendToJournal;
        protected LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox checkBoxSendToMonitorStation;
        protected TabPage tabPageIntrusionZone;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox groupBoxIntrusionZone;
        private Label labelDisplayName;
        private Label labelIntrusionZone;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox textBoxIZDisplayName;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox textBoxIntrusionZone;
        protected LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox comboBoxSupervisingResistor;
        protected Label labelSupervisingResistor;
        private System.Windows.Forms.TabPage udfTab;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        protected LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TableLayoutControl tableUdfEditors;
        protected static System.Diagnostics.TraceSwitch _traceSwitch = new System.Diagnostics.TraceSwitch("InputComponent", "InputEdit Trace Switch");

        public InputEditControl()
        {
            this.InitializeComponent();
            this.textBoxActive.LiveData = true;
            this.textBoxArmedStatus.LiveData = true;
            this.textBoxHardwareStatus.LiveData = true;
            this.textBoxShuntedStatus.LiveData = true;
            this.textBoxSupervisionStatus.LiveData = true;

            if (LicenseManager.UsageMode != LicenseUsageMode.Designtime)
            {
                this.Load += new EventHandler(InputEditControl_Load);
            }
        }

        #region Properties

        public string HelpNameSpace
        {
            get
            {
                return LanneDex.CrossFire.Common.Misc.Utility.GetHelpNameSpace(@"help\MainHelp.chm");
            }
        }

        public string HelpKeyWord {  get { return @"Hardware.chm::/Input.htm"; } }

        public ErrorProvider ComponentErrorProvider {get { return this.InputErrorProvider;}}
        public BindingSource ComponentBindingSource {get { return this.InputBindingSource;}}
        public HelpProvider ComponentHelpProvider { get { return this.InputHelpProvider; } }
        public ToolTip ComponentToolTip { get { return this.InputToolTip; } }




        #endregion

        public virtual LanneDex.CrossFire.Client.Core.ClientComponentFormBehavior Behavior
        {
            get
            {
                LanneDex.CrossFire.Client.Core.ClientComponentFormBehavior b = new LanneDex.CrossFire.Client.Core.ClientComponentFormBehavior();
                b.Sizable = false;
                b.ShowDefaultControls = true;
                b.ShowToolBar = true;
                b.ShowSaveAndNew = false;
                b.PartitionEnabled = true;
                b.ShowMaintenanceMode = true;
                return b;
            }
        }

        public void Saved(object sender, LanneDex.CrossFire.Client.Core.SaveObjectEventArgs args)
        {
        }

        #region Save()
        public virtual void Saving(object sender, LanneDex.CrossFire.Client.Core.SaveObjectEventArgs args)
        {
            ((LanneDex.CrossFire.Common.ObjectDefinitions.IMaintenanceMode)_input).MaintenanceMode = this.maintenanceModeCheckBox.Checked;
        }
        #endregion

        #region Utilities
        public void SetNormalMode()
        {
            if (this.radioButtonOpen.Checked)
            {
                _input.NormalMode = LanneDex.NextGen.Common.SecurityObjectDefinitions.InputModes.Open;
            }
            else
            {
                _input.NormalMode = LanneDex.NextGen.Common.SecurityObjectDefinitions.InputModes.Closed;
            }
        }
        #endregion
        
        #region Cancel()
        public void Canceled(object sender, System.EventArgs args)
        {
        }
        #endregion

        #region OnInvalidated()
        protected override void OnInvalidated(System.Windows.Forms.InvalidateEventArgs e)
        {
        }
        #endregion

        protected void InputEditControl_Load(object sender, System.EventArgs e)
        {
            this.VisibleChanged += new EventHandler(InputEditControl_VisibleChanged);

            _triggers = new ActionControl();
            _triggers.Dock = DockStyle.Fill;
            _triggers.ActionFilterType = (LanneDex.CrossFire.Common.Actions.ActionFilterTypes.DIRECT | LanneDex.CrossFire.Common.Actions.ActionFilterTypes.POINTER
                                                                 | LanneDex.CrossFire.Common.Actions.ActionFilterTypes.CONFIRMED);
            _triggers.EnablePropertyValueColumns = true;
            _triggers.EnableScheduleColumn = true;
            _triggers.Resettable = false;
            this.groupBoxTriggers.Controls.Add(_triggers);

            foreach (System.Windows.Forms.Control c in this.ParentForm.Controls)
            {
                if (c.Name == "enabledCheckBox")
                {
                    _enabledCheckBox = c as System.Windows.Forms.CheckBox;
                    break;
                }
            }

            LanneDex.CrossFire.Client.Core.IClientComponent clientComponent = LanneDex.CrossFire.Client.Core.ClientComponentsManager.GetComponent(_input.ClassType);
            string curClassName = clientComponent.GetType().ToString();

            if (LanneDex.CrossFire.Client.Core.ClientComponentsManager.TheCurrentOperator.CanDo(clientComponent.GetType().ToString(), LanneDex.CrossFire.Client.ClientComponentsFramework.MaintenanceModeOnExecutor.MenuID, _input.ObjectKey)
                &&
               LanneDex.CrossFire.Client.Core.ClientComponentsManager.TheCurrentOperator.CanDo(clientComponent.GetType().ToString(), LanneDex.CrossFire.Client.ClientComponentsFramework.MaintenanceModeOffExecutor.MenuID, _input.ObjectKey)
            )
            {

                this.maintenanceModeCheckBox = (this.ParentForm.Controls["checkBoxMaintenanceMode"]) as System.Windows.Forms.CheckBox;

                if (this.maintenanceModeCheckBox!=null)
                {
                    LanneDex.CrossFire.Client.Core.MaintenanceModeUtilities.EnableCheckBox(this.maintenanceModeCheckBox);
                    this.InputToolTip.SetToolTip(this.maintenanceModeCheckBox, LanneDex.NextGen.Client.ClientComponents.Properties.Resources.InputMaintenanceModeToolTipText);
                    this.maintenanceModeCheckBox.Checked = _input.MaintenanceMode;
                }

            }
            else
            {
                this.maintenanceModeCheckBox = (this.ParentForm.Controls["checkBoxMaintenanceMode"]) as System.Windows.Forms.CheckBox;
                LanneDex.CrossFire.Client.Core.MaintenanceModeUtilities.DisableCheckBox(this.maintenanceModeCheckBox);
                if (this.maintenanceModeCheckBox != null)
                {
                    this.maintenanceModeCheckBox.Checked = _input.MaintenanceMode;
                }
            }




            // We might need data not remotable so do this in load event
            if (_input.Controller != null)
            {
                this.textBoxController.Text = _input.ControllerName;
                this.InputToolTip.SetToolTip(this.textBoxController, _input.ControllerName);
            }

            if (_input.Owner != null)
            {
                string name = (string)_input.Owner.Property["Name"];
                this.textBoxName.Text = name;
                if (name.Length > 0)
                {
                    this.InputToolTip.SetToolTip(this.textBoxName, name);
                }
            }

            if (_input.Board != null)
            {
                this.textBoxBoard.Text = _input.BoardName;
                this.InputToolTip.SetToolTip(this.textBoxBoard, _input.BoardName);

                // we initialize the PartitionID with the partition df our board
                _input.PartitionID = LanneDex.NextGen.Client.ClientComponents.ClientUtilities.CommonObjectUtilities.GetPartitionOfDSO(_input.Board);
            }


            _triggerPropertyList = new System.Collections.Generic.List<string>();
            _triggers.ValidProperties = _triggerPropertyList;




            if (_input.State == LanneDex.CrossFire.Common.DataServiceLayer.ObjectState.New)
            {
                this.tabControl1.TabPages.Remove(this.tabPageGroups);
                this.checkBoxSendToJournal.Enabled = false;
            }
            else
            {
                if (_input.SendToMonitorStation == true)
                {
                    this.checkBoxSendToJournal.Enabled = false;
                }
            }
            // If the controller is not an istar controller or is an istarController and its input type is Input Unassigned,
            // then do not show the IntrusionZone Tab
            if (_input.ControllerClassType != typeof(LanneDex.NextGen.Common.SecurityObjects.iStarController) ||
                _input.ControllerClassType == typeof(LanneDex.NextGen.Common.SecurityObjects.iStarController) && 
                _input.InputType == LanneDex.NextGen.Common.SecurityObjectDefinitions.InputTypes.InputUnassigned)
            {
                this.tabControl1.TabPages.Remove(this.tabPageIntrusionZone);
            }
            else
            {
                this.textBoxIntrusionZone.Text = RetrieveIntrusionNameForThisInput();
                LanneDex.NextGen.Common.SecurityObjects.iStarInput iStarInput = _input as LanneDex.NextGen.Common.SecurityObjects.iStarInput;
                if (iStarInput != null)
                {
                    this.textBoxIZDisplayName.Text = iStarInput.ReaderDisplayName;
                }
            }
        }

        protected void checkBoxSendToMonitorStation_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxSendToMonitorStation.Checked)
            {
                if (_input.ClassType == typeof(LanneDex.NextGen.Common.SecurityObjects.iStarInput))
                {
                    if (_input.InputType == LanneDex.NextGen.Common.SecurityObjectDefinitions.InputTypes.Request_to_Exit_Push_Bar_Bottom_Push_Bar_Bottom ||
                        _input.InputType == LanneDex.NextGen.Common.SecurityObjectDefinitions.InputTypes.Request_to_Exit_Push_Bar_Sensor_Top_Push_Bar_Top ||
                        _input.InputType == LanneDex.NextGen.Common.SecurityObjectDefinitions.InputTypes.Motion_Detector_1 ||
                        _input.InputType == LanneDex.NextGen.Common.SecurityObjectDefinitions.InputTypes.Request_to_Exit_Break_Glass_1 ||
                        _input.InputType == LanneDex.NextGen.Common.SecurityObjectDefinitions.InputTypes.Request_to_Exit_Break_Glass_2 )
                    {
                        _input.SendToJournal = false;
                        this.checkBoxSendToJournal.Enabled = false;
                        this.checkBoxSendToJournal.Checked = false;
                        return;
                    }
                }
                _input.SendToJournal = true;
                this.checkBoxSendToJournal.Checked = true;
                this.checkBoxSendToJournal.Enabled = false;
                return;
            }
            
            this.checkBoxSendToJournal.Enabled = true;
        }

        protected bool ActivatePanelEventOnActiveTriggersIsValid()
        {
            int panelEventActivateEveryTimeID = 0;
            int panelEventOutsideTimeID = 0;
            bool isAllSchedulesSet = false;
            int activateEventCount = 0;
            int activateEventOutsideCount = 0;

            foreach (LanneDex.CrossFire.Common.DataServiceLayer.IDataServiceObject obj in _input.Container)
            {
                LanneDex.CrossFire.Common.ObjectDefinitions.IActionItem action = obj as LanneDex.CrossFire.Common.ObjectDefinitions.IActionItem;
                if (action == null || action.MarkForDeletion == true) { continue; }

                if (action.ActionObject.GetType() == typeof(LanneDex.CrossFire.Common.Actions.ActivateEvent) && IsPanelEventAction(action))
                {
                    // Determin if trigger parameters are correct
                    if (!ValidatePanelEventTriggerValues(action))
                    {
                        return false;
                    }
                    else
                    {
                        if (action.PropertyName.Equals("ActiveStatus"))
                        {
                            if (action.PropertyValue.Equals(string.Format("{0:D}", Enum.Parse(typeof(LanneDex.NextGen.Common.SecurityObjectDefinitions.InputStateStatus), @"Active"))))
                            {
                                // iStar can only have one active event action
                                activateEventCount++;
                                if (panelEventActivateEveryTimeID != 0 || activateEventCount > 1)
                                {
                                    _triggers.SetErrorInGrid(action, LanneDex.NextGen.Client.ClientComponents.Properties.Resources.SinglePanelEvent);
                                    return false;
                                }
                                panelEventActivateEveryTimeID = action.ScheduleID;
                            }
                            else if (action.PropertyValue.Equals(string.Format("{0:D}", Enum.Parse(typeof(LanneDex.NextGen.Common.SecurityObjectDefinitions.InputStateStatus), @"Inactive"))))
                            {
                                if (isAllSchedulesSet == true)
                                {
                                    _triggers.SetErrorInGrid(action, LanneDex.NextGen.Client.ClientComponents.Properties.Resources.IstarSingleEventOnly);
                                    return false;
                                }

                                if (action.ScheduleID != ((int)LanneDex.CrossFire.Common.ObjectDefinitions.ScheduleExtra.ALWAYS))
                                {
                                    _triggers.SetErrorInGrid(action, LanneDex.NextGen.Client.ClientComponents.Properties.Resources.ScheduleAlways);
                                    return false;
                                }
                            }
                        }

                    }
                }
                else if (action.ActionObject.GetType() == typeof(LanneDex.CrossFire.Common.Actions.ActivateEventOutsideTimespec) && IsPanelEventAction(action))
                {
                    // Determin if trigger parameters are correct
                    if (!this.ValidatePanelEventTriggerValues(action))
                    {
                        return false;
                    }
                    else
                    {
                        if (action.PropertyName.Equals("ActiveStatus") && action.PropertyValue.Equals(string.Format("{0:D}", Enum.Parse(typeof(LanneDex.NextGen.Common.SecurityObjectDefinitions.InputStateStatus), @"Active"))))
                        {
                            activateEventOutsideCount++;
                            // iStar can only have one active event action
                            if (panelEventOutsideTimeID != 0 || activateEventOutsideCount > 1)
                            {
                                _triggers.SetErrorInGrid(action, LanneDex.NextGen.Client.ClientComponents.Properties.Resources.SinglePanelEvent);
                                return false;
                            }
                            panelEventOutsideTimeID = action.ScheduleID;
                        }
                    }
                    
                }
                if (panelEventOutsideTimeID != 0 && panelEventActivateEveryTimeID != 0)
                {
                    if (panelEventOutsideTimeID != panelEventActivateEveryTimeID)
                    {
                        _triggers.SetErrorInGrid(action, LanneDex.NextGen.Client.ClientComponents.Properties.Resources.NeedSameSchedule);
                        return false;
                    }
                }

            }
            return true;
        }
        protected bool ValidateDebounce(LanneDex.CrossFire.Client.Core.SaveObjectEventArgs args)
        {
            if (this.textBoxDebounce.Text == null || this.textBoxDebounce.Text == String.Empty)
            {
                string errorString = LanneDex.NextGen.Client.ClientComponents.Properties.Resources.InvalidDebounceValueIStar;
                textBoxDebounce.FormErrorProvider.SetError(this.textBoxDebounce, errorString);
                args.CancelArgs.Cancel = true;
                this.tabControl1.SelectedTab = tabPageGeneral;
                return false;
            }
            return true;
        }

        protected bool IsPanelEventAction(LanneDex.CrossFire.Common.ObjectDefinitions.IActionItem action)
        {
            int panelEventID = 0;
            if (action.ActionObject.GetType() == typeof(LanneDex.CrossFire.Common.Actions.ActivateEvent))
            {
                LanneDex.CrossFire.Common.Actions.ActivateEvent actionObj = action.ActionObject as LanneDex.CrossFire.Common.Actions.ActivateEvent;
                // Group can fire for any controllers
                if (actionObj.TargetType.Equals(typeof(LanneDex.CrossFire.Common.Objects.Group).ToString()))
                {
                    return true;
                }
                panelEventID = actionObj.TargetId; 
            }
            else if (action.ActionObject.GetType() == typeof(LanneDex.CrossFire.Common.Actions.ActivateEventOutsideTimespec)) 
            {
                LanneDex.CrossFire.Common.Actions.ActivateEventOutsideTimespec actionObj = action.ActionObject as LanneDex.CrossFire.Common.Actions.ActivateEventOutsideTimespec;
                if (actionObj.TargetType.Equals(typeof(LanneDex.CrossFire.Common.Objects.Group).ToString()))
                {
                    return true;
                }
                panelEventID = actionObj.TargetId; 
            }

            LanneDex.CrossFire.Common.Core.ObjectKey objKey = new LanneDex.CrossFire.Common.Core.ObjectKey(typeof(LanneDex.CrossFire.Common.Objects.XFEvent), panelEventID);
            LanneDex.CrossFire.Common.Objects.XFEvent xfEvent = LanneDex.CrossFire.Common.Shared.DataUtilities.Downcast<LanneDex.CrossFire.Common.Objects.XFEvent>(LanneDex.CrossFire.Common.ClientInterfaceLayer.ClientServerConnection.Instance.FindObject(objKey));

            if (xfEvent != null && xfEvent.ControllerID > 0)
            {
                return true;
            }

            return false;
        }

        protected bool ValidatePanelEventTriggerValues(LanneDex.CrossFire.Common.ObjectDefinitions.IActionItem action)
        {
            // Bad activate event value
            if (action.ActionObject.GetType() == typeof(LanneDex.CrossFire.Common.Actions.ActivateEventOutsideTimespec))
            {
                if (action.PropertyName.Equals("ActiveStatus"))
                {
                    if (action.PropertyValue.Equals(string.Format("{0:D}", Enum.Parse(typeof(LanneDex.NextGen.Common.SecurityObjectDefinitions.InputStateStatus), @"Active"))))
                    {
                        // ok
                    }
                    else
                    {
                        _triggers.SetErrorInGrid(action, LanneDex.NextGen.Client.ClientComponents.Properties.Resources.BadTriggerActionValue);
                        return false;
                    }
                }
                else
                {
                    _triggers.SetErrorInGrid(action, LanneDex.NextGen.Client.ClientComponents.Properties.Resources.BadTriggerActionProperty);
                    return false;
                }
                return true;
            }

            if (action.PropertyName.Equals("SupervisionErrorStatus"))
            {
                if (action.PropertyValue.Equals(string.Format("{0:D}", Enum.Parse(typeof(LanneDex.NextGen.Common.SecurityObjectDefinitions.InputSupervisionErrorStatus), @"Error"))))
                {
                    // ok
                }
                else
                {
                    _triggers.SetErrorInGrid(action, LanneDex.NextGen.Client.ClientComponents.Properties.Resources.InputValueMustBeError);
                    return false;
                }
            }
            else if (action.PropertyName.Equals("ActiveStatus"))
            {
                if (action.PropertyValue.Equals(string.Format("{0:D}", Enum.Parse(typeof(LanneDex.NextGen.Common.SecurityObjectDefinitions.InputStateStatus), @"Unknown"))))
                {
                    _triggers.SetErrorInGrid(action, LanneDex.NextGen.Client.ClientComponents.Properties.Resources.BadTriggerActionValue);
                    return false;
                }
            }
            else if (action.PropertyName.Equals("ArmedStatus"))
            {
                if (action.PropertyValue.Equals(string.Format("{0:D}", Enum.Parse(typeof(LanneDex.NextGen.Common.SecurityObjectDefinitions.InputArmedStatus), @"Unknown"))))
                {
                    _triggers.SetErrorInGrid(action, LanneDex.NextGen.Client.ClientComponents.Properties.Resources.BadTriggerActionValue);
                    return false;
                }
            }
            else if (action.PropertyName.Equals("iStarInputHWStatus"))
            {
                if (action.PropertyValue.Equals(string.Format("{0:D}", Enum.Parse(typeof(LanneDex.NextGen.Common.SecurityObjectDefinitions.ApcInputHWStatusValue), @"Unknown"))))
                {
                    _triggers.SetErrorInGrid(action, LanneDex.NextGen.Client.ClientComponents.Properties.Resources.BadTriggerActionValue);
                    return false;
                }
            }
            else
            {
                _triggers.SetErrorInGrid(action, LanneDex.NextGen.Client.ClientComponents.Properties.Resources.BadTriggerActionProperty);
                return false;
            }
            return true;
        }


        protected void tabPageGroups_Enter(object sender, EventArgs e)
        {
            if ((this.groupBoxGroups != null) && (_input.State != CrossFire.Common.DataServiceLayer.ObjectState.New))
            {
                LanneDex.CrossFire.Client.ClientComponents.GroupsUtilities.GroupsPage.InitializeGroups(_input.ObjectID, this.groupBoxGroups, typeof(LanneDex.NextGen.Common.SecurityObjects.Input).FullName, _input.GetType().FullName);
            }
        }

        private void InputEditControl_VisibleChanged(object sender, EventArgs e)
        {
            if (_enabledCheckBox != null)
            {
                if (_input.InputType == LanneDex.NextGen.Common.SecurityObjectDefinitions.InputTypes.DOOR_MONITOR
                    || _input.InputType == LanneDex.NextGen.Common.SecurityObjectDefinitions.InputTypes.DURESS_ALARM
                    || _input.InputType == LanneDex.NextGen.Common.SecurityObjectDefinitions.InputTypes.Tamper
                    || _input.InputType == LanneDex.NextGen.Common.SecurityObjectDefinitions.InputTypes.CHANGE
                    || _input.InputType == LanneDex.NextGen.Common.SecurityObjectDefinitions.InputTypes.XSGLASS)
                {
                    _enabledCheckBox.Enabled = false;
                }
            }

            if (checkBoxArmedByDefault != null)
            {
                if (_input.InputType == LanneDex.NextGen.Common.SecurityObjectDefinitions.InputTypes.INTRUSION
                    || _input.InputType == LanneDex.NextGen.Common.SecurityObjectDefinitions.InputTypes.REX
                    || _input.InputType == LanneDex.NextGen.Common.SecurityObjectDefinitions.InputTypes.CHANGE
                    || _input.InputType == LanneDex.NextGen.Common.SecurityObjectDefinitions.InputTypes.XSGLASS
                    || _input.InputType == LanneDex.NextGen.Common.SecurityObjectDefinitions.InputTypes.Request_to_Exit_Push_Bar_Bottom_Push_Bar_Bottom
                    || _input.InputType == LanneDex.NextGen.Common.SecurityObjectDefinitions.InputTypes.Request_to_Exit_Push_Bar_Sensor_Top_Push_Bar_Top
                    || _input.InputType == LanneDex.NextGen.Common.SecurityObjectDefinitions.InputTypes.Motion_Detector_1
                    || _input.InputType == LanneDex.NextGen.Common.SecurityObjectDefinitions.InputTypes.Request_to_Exit_Break_Glass_1
                    || _input.InputType == LanneDex.NextGen.Common.SecurityObjectDefinitions.InputTypes.Request_to_Exit_Break_Glass_2 )
                {
                    checkBoxArmedByDefault.Enabled = false;
                }
            }
        }

        private String RetrieveIntrusionNameForThisInput()
        {
            String strFilter = "InputID = ?";
            Object[] list = { _input.ObjectID };
            String name = String.Empty;

            try
            {
                LanneDex.NextGen.Common.SecurityObjectDefinitions.IIntrusionZoneInputLink intrusionZoneInputLink = LanneDex.CrossFire.Common.ClientInterfaceLayer.ClientServerConnection.Instance.FindObject(typeof(LanneDex.NextGen.Common.SecurityObjectDefinitions.IIntrusionZoneInputLink), strFilter, list) as LanneDex.NextGen.Common.SecurityObjectDefinitions.IIntrusionZoneInputLink;
                if (intrusionZoneInputLink != null)
                {
                    LanneDex.CrossFire.Common.Core.ObjectKey ikey = new LanneDex.CrossFire.Common.Core.ObjectKey(typeof(LanneDex.NextGen.Common.SecurityObjectDefinitions.IiStarIntrusionZone), intrusionZoneInputLink.IntrusionZoneID);
                    LanneDex.NextGen.Common.SecurityObjectDefinitions.IiStarIntrusionZone intrusionZone = LanneDex.CrossFire.Common.ClientInterfaceLayer.ClientServerConnection.Instance.FindObject(ikey, false) as LanneDex.NextGen.Common.SecurityObjectDefinitions.IiStarIntrusionZone;
                    if (intrusionZone != null)
                    {
                        name = intrusionZone.Name;
                        intrusionZone.Dispose();
                    }
                    else
                    {
                        name = LanneDex.NextGen.Client.ClientComponents.Properties.Resources.NoPrivilege;
                    }
                    intrusionZoneInputLink.Dispose();
                }
            }
            catch (System.Exception ex)
            {
                System.Diagnostics.Trace.WriteLine("Unable to retrieve Intrusion Zone name for this door" + ex.Message);
            }
            return name;
        }
        public LanneDex.CrossFire.Client.Core.ICommonTab[] CommonTabs
        {
            get
            {
                LanneDex.CrossFire.Client.Core.ICommonTab[] tabs = new LanneDex.CrossFire.Client.Core.ICommonTab[1]
                {
                    new LanneDex.CrossFire.Client.ClientComponentsFramework.StateImagesPage(),
                };
                return tabs;
            }
        }

        public TabControl CrossfireControlTabControl
        {
            get
            {
                return this.tabControl1;
            }
        }
        protected bool PromptWarningIfContinueToSave(String warningMessage)
        {
            MessageBoxOptions mbOptions = (MessageBoxOptions)0;
            if (this.RightToLeft == RightToLeft.Yes)
            {
                mbOptions = MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading;
            }
            DialogResult result = MessageBox.Show(warningMessage, LanneDex.NextGen.Client.ClientComponents.Properties.Resources.Warning,
                MessageBoxButtons.OKCancel, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, mbOptions);

            return (result == DialogResult.OK);
        }

        #region Local Traces

        protected static void XFFormattedTrace(System.Diagnostics.TraceLevel level, string format, params object[] args)
        {
            bool printRequired = false;
            switch (level)
            {
                case System.Diagnostics.TraceLevel.Info:
                    printRequired = _traceSwitch.TraceInfo;
                    break;
                case System.Diagnostics.TraceLevel.Warning:
                    printRequired = _traceSwitch.TraceWarning;
                    break;
                case System.Diagnostics.TraceLevel.Error:
                    printRequired = _traceSwitch.TraceError;
                    break;
                case System.Diagnostics.TraceLevel.Verbose:
                    printRequired = _traceSwitch.TraceVerbose;
                    break;
            }
            if (printRequired)
            {
                string msg = string.Format(System.Globalization.CultureInfo.InvariantCulture, format, args);
                System.Diagnostics.Trace.WriteLine(msg);
            }
        }

        // print out the content of the array of objects, in raw format
        protected static void XFTrace(System.Diagnostics.TraceLevel level, params object[] source)
        {
            bool printRequired = false;
            switch (level)
            {
                case System.Diagnostics.TraceLevel.Info:
                    printRequired = _traceSwitch.TraceInfo;
                    break;
                case System.Diagnostics.TraceLevel.Warning:
                    printRequired = _traceSwitch.TraceWarning;
                    break;
                case System.Diagnostics.TraceLevel.Error:
                    printRequired = _traceSwitch.TraceError;
                    break;
                case System.Diagnostics.TraceLevel.Verbose:
                    printRequired = _traceSwitch.TraceVerbose;
                    break;
            }
            if (printRequired)
            {
                System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder();
                foreach (object o in source)
                {
                    stringBuilder.Append(o.ToString());
                }
                System.Diagnostics.Trace.WriteLine(stringBuilder.ToString());
            }
        }
        
        #endregion Local Traces

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            XFTrace(System.Diagnostics.TraceLevel.Verbose, "In InputEditControl Dispose");
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        protected void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InputEditControl));
            this.leftToolStripPanel = new System.Windows.Forms.ToolStripPanel();
            this.rightToolStripPanel = new System.Windows.Forms.ToolStripPanel();
            this.topToolStripPanel = new System.Windows.Forms.ToolStripPanel();
            this.bottomToolStripPanel = new System.Windows.Forms.ToolStripPanel();
            this.InputErrorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.InputHelpProvider = new System.Windows.Forms.HelpProvider();
            this.textBoxHardwareStatus = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.textBoxSupervisionStatus = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.textBoxArmedStatus = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.textBoxShuntedStatus = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.checkBoxArmedByDefault = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox();
            this.labelDebounceIStar = new System.Windows.Forms.Label();
            this.labelDebounceISC = new System.Windows.Forms.Label();
            this.checkBoxSendToMonitorStation = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox();
            this.InputBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.checkBoxSendToJournal = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox();
            this.textBoxIntrusionZone = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.labelSupervisingResistor = new System.Windows.Forms.Label();
            this.tableUdfEditors = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TableLayoutControl();
            this.InputToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.checkBoxReverseSense = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPageGeneral = new System.Windows.Forms.TabPage();
            this.groupBoxDefaultState = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox();
            this.groupBoxOptions = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox();
            this.comboBoxSupervisingResistor = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox();
            this.textBoxDebounce = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.checkBoxActivateOnSupervisionError = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox();
            this.checkBoxSupervised = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox();
            this.groupBoxIdentification = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox();
            this.textBoxType = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.textBoxName = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.textBoxConnection = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.labelName = new System.Windows.Forms.Label();
            this.labelSlot = new System.Windows.Forms.Label();
            this.labelType = new System.Windows.Forms.Label();
            this.labelBoard = new System.Windows.Forms.Label();
            this.labelController = new System.Windows.Forms.Label();
            this.textBoxBoard = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.textBoxController = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.groupBoxNormalMode = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox();
            this.radioButtonClosed = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.RadioButton();
            this.radioButtonOpen = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.RadioButton();
            this.tabPageIntrusionZone = new System.Windows.Forms.TabPage();
            this.groupBoxIntrusionZone = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox();
            this.labelDisplayName = new System.Windows.Forms.Label();
            this.labelIntrusionZone = new System.Windows.Forms.Label();
            this.textBoxIZDisplayName = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.tabPageTriggers = new System.Windows.Forms.TabPage();
            this.groupBoxTriggers = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox();
            this.tabPageGroups = new System.Windows.Forms.TabPage();
            this.groupBoxGroups = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox();
            this.tabPageStatus = new System.Windows.Forms.TabPage();
            this.textBoxActive = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox();
            this.labelShunted = new System.Windows.Forms.Label();
            this.labelHardwareStatus = new System.Windows.Forms.Label();
            this.labelSupervision = new System.Windows.Forms.Label();
            this.labelArmed = new System.Windows.Forms.Label();
            this.labelActive = new System.Windows.Forms.Label();
            this.udfTab = new System.Windows.Forms.TabPage();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.InputErrorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.InputBindingSource)).BeginInit();
            this.tabControl1.SuspendLayout();
            this.tabPageGeneral.SuspendLayout();
            this.groupBoxDefaultState.SuspendLayout();
            this.groupBoxOptions.SuspendLayout();
            this.groupBoxIdentification.SuspendLayout();
            this.groupBoxNormalMode.SuspendLayout();
            this.tabPageIntrusionZone.SuspendLayout();
            this.groupBoxIntrusionZone.SuspendLayout();
            this.tabPageTriggers.SuspendLayout();
            this.tabPageGroups.SuspendLayout();
            this.tabPageStatus.SuspendLayout();
            this.udfTab.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // leftToolStripPanel
            // 
            resources.ApplyResources(this.leftToolStripPanel, "leftToolStripPanel");
            this.leftToolStripPanel.Name = "leftToolStripPanel";
            this.leftToolStripPanel.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.leftToolStripPanel.RowMargin = new System.Windows.Forms.Padding(0);
            // 
            // rightToolStripPanel
            // 
            resources.ApplyResources(this.rightToolStripPanel, "rightToolStripPanel");
            this.rightToolStripPanel.Name = "rightToolStripPanel";
            this.rightToolStripPanel.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.rightToolStripPanel.RowMargin = new System.Windows.Forms.Padding(0);
            // 
            // topToolStripPanel
            // 
            resources.ApplyResources(this.topToolStripPanel, "topToolStripPanel");
            this.topToolStripPanel.Name = "topToolStripPanel";
            this.topToolStripPanel.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.topToolStripPanel.RowMargin = new System.Windows.Forms.Padding(0);
            // 
            // bottomToolStripPanel
            // 
            resources.ApplyResources(this.bottomToolStripPanel, "bottomToolStripPanel");
            this.bottomToolStripPanel.Name = "bottomToolStripPanel";
            this.bottomToolStripPanel.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.bottomToolStripPanel.RowMargin = new System.Windows.Forms.Padding(0);
            // 
            // InputErrorProvider
            // 
            this.InputErrorProvider.ContainerControl = this;
            // 
            // textBoxHardwareStatus
            // 
            resources.ApplyResources(this.textBoxHardwareStatus, "textBoxHardwareStatus");
            this.textBoxHardwareStatus.Name = "textBoxHardwareStatus";
            this.textBoxHardwareStatus.ReadOnly = true;
            this.InputHelpProvider.SetShowHelp(this.textBoxHardwareStatus, ((bool)(resources.GetObject("textBoxHardwareStatus.ShowHelp"))));
            // 
            // textBoxSupervisionStatus
            // 
            resources.ApplyResources(this.textBoxSupervisionStatus, "textBoxSupervisionStatus");
            this.textBoxSupervisionStatus.Name = "textBoxSupervisionStatus";
            this.textBoxSupervisionStatus.ReadOnly = true;
            this.InputHelpProvider.SetShowHelp(this.textBoxSupervisionStatus, ((bool)(resources.GetObject("textBoxSupervisionStatus.ShowHelp"))));
            // 
            // textBoxArmedStatus
            // 
            resources.ApplyResources(this.textBoxArmedStatus, "textBoxArmedStatus");
            this.textBoxArmedStatus.Name = "textBoxArmedStatus";
            this.textBoxArmedStatus.ReadOnly = true;
            this.InputHelpProvider.SetShowHelp(this.textBoxArmedStatus, ((bool)(resources.GetObject("textBoxArmedStatus.ShowHelp"))));
            // 
            // textBoxShuntedStatus
            // 
            resources.ApplyResources(this.textBoxShuntedStatus, "textBoxShuntedStatus");
            this.textBoxShuntedStatus.Name = "textBoxShuntedStatus";
            this.textBoxShuntedStatus.ReadOnly = true;
            this.InputHelpProvider.SetShowHelp(this.textBoxShuntedStatus, ((bool)(resources.GetObject("textBoxShuntedStatus.ShowHelp"))));
            // 
            // checkBoxArmedByDefault
            // 
            resources.ApplyResources(this.checkBoxArmedByDefault, "checkBoxArmedByDefault");
            this.checkBoxArmedByDefault.Name = "checkBoxArmedByDefault";
            this.InputHelpProvider.SetShowHelp(this.checkBoxArmedByDefault, ((bool)(resources.GetObject("checkBoxArmedByDefault.ShowHelp"))));
            // 
            // labelDebounceIStar
            // 
            resources.ApplyResources(this.labelDebounceIStar, "labelDebounceIStar");
            this.labelDebounceIStar.Name = "labelDebounceIStar";
            this.InputHelpProvider.SetShowHelp(this.labelDebounceIStar, ((bool)(resources.GetObject("labelDebounceIStar.ShowHelp"))));
            // 
            // labelDebounceISC
            // 
            resources.ApplyResources(this.labelDebounceISC, "labelDebounceISC");
            this.labelDebounceISC.Name = "labelDebounceISC";
            this.InputHelpProvider.SetShowHelp(this.labelDebounceISC, ((bool)(resources.GetObject("labelDebounceISC.ShowHelp"))));
            // 
            // checkBoxSendToMonitorStation
            // 
            resources.ApplyResources(this.checkBoxSendToMonitorStation, "checkBoxSendToMonitorStation");
            this.checkBoxSendToMonitorStation.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.InputBindingSource, "SendToMonitorStation", true));
            this.checkBoxSendToMonitorStation.Name = "checkBoxSendToMonitorStation";
            this.InputHelpProvider.SetShowHelp(this.checkBoxSendToMonitorStation, ((bool)(resources.GetObject("checkBoxSendToMonitorStation.ShowHelp"))));
            this.checkBoxSendToMonitorStation.CheckedChanged += new System.EventHandler(this.checkBoxSendToMonitorStation_CheckedChanged);
            // 
            // InputBindingSource
            // 
            this.InputBindingSource.DataSource = typeof(LanneDex.NextGen.Common.SecurityObjects.Input);
            // 
            // checkBoxSendToJournal
            // 
            resources.ApplyResources(this.checkBoxSendToJournal, "checkBoxSendToJournal");
            this.checkBoxSendToJournal.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.InputBindingSource, "SendToJournal", true));
            this.checkBoxSendToJournal.Name = "checkBoxSendToJournal";
            this.InputHelpProvider.SetShowHelp(this.checkBoxSendToJournal, ((bool)(resources.GetObject("checkBoxSendToJournal.ShowHelp"))));
            // 
            // textBoxIntrusionZone
            // 
            resources.ApplyResources(this.textBoxIntrusionZone, "textBoxIntrusionZone");
            this.textBoxIntrusionZone.Name = "textBoxIntrusionZone";
            this.textBoxIntrusionZone.ReadOnly = true;
            this.InputHelpProvider.SetShowHelp(this.textBoxIntrusionZone, ((bool)(resources.GetObject("textBoxIntrusionZone.ShowHelp"))));
            // 
            // labelSupervisingResistor
            // 
            resources.ApplyResources(this.labelSupervisingResistor, "labelSupervisingResistor");
            this.labelSupervisingResistor.Name = "labelSupervisingResistor";
            this.InputHelpProvider.SetShowHelp(this.labelSupervisingResistor, ((bool)(resources.GetObject("labelSupervisingResistor.ShowHelp"))));
            // 
            // tableUdfEditors
            // 
            resources.ApplyResources(this.tableUdfEditors, "tableUdfEditors");
            this.tableUdfEditors.Name = "tableUdfEditors";
            this.InputHelpProvider.SetShowHelp(this.tableUdfEditors, ((bool)(resources.GetObject("tableUdfEditors.ShowHelp"))));
            // 
            // checkBoxReverseSense
            // 
            resources.ApplyResources(this.checkBoxReverseSense, "checkBoxReverseSense");
            this.checkBoxReverseSense.Name = "checkBoxReverseSense";
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPageGeneral);
            this.tabControl1.Controls.Add(this.tabPageIntrusionZone);
            this.tabControl1.Controls.Add(this.tabPageTriggers);
            this.tabControl1.Controls.Add(this.tabPageGroups);
            this.tabControl1.Controls.Add(this.tabPageStatus);
            this.tabControl1.Controls.Add(this.udfTab);
            resources.ApplyResources(this.tabControl1, "tabControl1");
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            // 
            // tabPageGeneral
            // 
            this.tabPageGeneral.BackColor = System.Drawing.Color.Transparent;
            this.tabPageGeneral.Controls.Add(this.groupBoxDefaultState);
            this.tabPageGeneral.Controls.Add(this.groupBoxOptions);
            this.tabPageGeneral.Controls.Add(this.groupBoxIdentification);
            this.tabPageGeneral.Controls.Add(this.groupBoxNormalMode);
            resources.ApplyResources(this.tabPageGeneral, "tabPageGeneral");
            this.tabPageGeneral.Name = "tabPageGeneral";
            this.tabPageGeneral.UseVisualStyleBackColor = true;
            // 
            // groupBoxDefaultState
            // 
            this.groupBoxDefaultState.Controls.Add(this.checkBoxArmedByDefault);
            this.groupBoxDefaultState.ExtValue = ((long)(0));
            resources.ApplyResources(this.groupBoxDefaultState, "groupBoxDefaultState");
            this.groupBoxDefaultState.Name = "groupBoxDefaultState";
            this.groupBoxDefaultState.TabStop = false;
            // 
            // groupBoxOptions
            // 
            this.groupBoxOptions.Controls.Add(this.labelSupervisingResistor);
            this.groupBoxOptions.Controls.Add(this.comboBoxSupervisingResistor);
            this.groupBoxOptions.Controls.Add(this.checkBoxSendToJournal);
            this.groupBoxOptions.Controls.Add(this.checkBoxSendToMonitorStation);
            this.groupBoxOptions.Controls.Add(this.labelDebounceIStar);
            this.groupBoxOptions.Controls.Add(this.textBoxDebounce);
            this.groupBoxOptions.Controls.Add(this.labelDebounceISC);
            this.groupBoxOptions.Controls.Add(this.checkBoxActivateOnSupervisionError);
            this.groupBoxOptions.Controls.Add(this.checkBoxSupervised);
            this.groupBoxOptions.Controls.Add(this.checkBoxReverseSense);
            this.groupBoxOptions.ExtValue = ((long)(0));
            resources.ApplyResources(this.groupBoxOptions, "groupBoxOptions");
            this.groupBoxOptions.Name = "groupBoxOptions";
            this.groupBoxOptions.TabStop = false;
            // 
            // comboBoxSupervisingResistor
            // 
            this.comboBoxSupervisingResistor.AutoSetDropDownWidth = true;
            this.comboBoxSupervisingResistor.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxSupervisingResistor, "comboBoxSupervisingResistor");
            this.comboBoxSupervisingResistor.Name = "comboBoxSupervisingResistor";
            this.comboBoxSupervisingResistor.ProgressiveType = false;
            // 
            // textBoxDebounce
            // 
            this.textBoxDebounce.ControlChanged = true;
            this.textBoxDebounce.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.InputBindingSource, "Debounce", true));
            resources.ApplyResources(this.textBoxDebounce, "textBoxDebounce");
            this.textBoxDebounce.Name = "textBoxDebounce";
            // 
            // checkBoxActivateOnSupervisionError
            // 
            resources.ApplyResources(this.checkBoxActivateOnSupervisionError, "checkBoxActivateOnSupervisionError");
            this.checkBoxActivateOnSupervisionError.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.InputBindingSource, "ActivateOnSupervision", true));
            this.checkBoxActivateOnSupervisionError.Name = "checkBoxActivateOnSupervisionError";
            // 
            // checkBoxSupervised
            // 
            resources.ApplyResources(this.checkBoxSupervised, "checkBoxSupervised");
            this.checkBoxSupervised.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.InputBindingSource, "Supervised", true));
            this.checkBoxSupervised.Name = "checkBoxSupervised";
            // 
            // groupBoxIdentification
            // 
            this.groupBoxIdentification.BackColor = System.Drawing.Color.Transparent;
            this.groupBoxIdentification.Controls.Add(this.textBoxType);
            this.groupBoxIdentification.Controls.Add(this.textBoxName);
            this.groupBoxIdentification.Controls.Add(this.textBoxConnection);
            this.groupBoxIdentification.Controls.Add(this.labelName);
            this.groupBoxIdentification.Controls.Add(this.labelSlot);
            this.groupBoxIdentification.Controls.Add(this.labelType);
            this.groupBoxIdentification.Controls.Add(this.labelBoard);
            this.groupBoxIdentification.Controls.Add(this.labelController);
            this.groupBoxIdentification.Controls.Add(this.textBoxBoard);
            this.groupBoxIdentification.Controls.Add(this.textBoxController);
            this.groupBoxIdentification.ExtValue = ((long)(0));
            resources.ApplyResources(this.groupBoxIdentification, "groupBoxIdentification");
            this.groupBoxIdentification.Name = "groupBoxIdentification";
            this.groupBoxIdentification.TabStop = false;
            // 
            // textBoxType
            // 
            this.textBoxType.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.InputBindingSource, "InputType", true));
            resources.ApplyResources(this.textBoxType, "textBoxType");
            this.textBoxType.Name = "textBoxType";
            this.textBoxType.ReadOnly = true;
            // 
            // textBoxName
            // 
            resources.ApplyResources(this.textBoxName, "textBoxName");
            this.textBoxName.Name = "textBoxName";
            this.textBoxName.ReadOnly = true;
            // 
            // textBoxConnection
            // 
            resources.ApplyResources(this.textBoxConnection, "textBoxConnection");
            this.textBoxConnection.Name = "textBoxConnection";
            this.textBoxConnection.ReadOnly = true;
            // 
            // labelName
            // 
            resources.ApplyResources(this.labelName, "labelName");
            this.labelName.Name = "labelName";
            // 
            // labelSlot
            // 
            resources.ApplyResources(this.labelSlot, "labelSlot");
            this.labelSlot.Name = "labelSlot";
            // 
            // labelType
            // 
            resources.ApplyResources(this.labelType, "labelType");
            this.labelType.Name = "labelType";
            // 
            // labelBoard
            // 
            resources.ApplyResources(this.labelBoard, "labelBoard");
            this.labelBoard.Name = "labelBoard";
            // 
            // labelController
            // 
            resources.ApplyResources(this.labelController, "labelController");
            this.labelController.Name = "labelController";
            // 
            // textBoxBoard
            // 
            resources.ApplyResources(this.textBoxBoard, "textBoxBoard");
            this.textBoxBoard.Name = "textBoxBoard";
            this.textBoxBoard.ReadOnly = true;
            // 
            // textBoxController
            // 
            resources.ApplyResources(this.textBoxController, "textBoxController");
            this.textBoxController.Name = "textBoxController";
            this.textBoxController.ReadOnly = true;
            // 
            // groupBoxNormalMode
            // 
            this.groupBoxNormalMode.Controls.Add(this.radioButtonClosed);
            this.groupBoxNormalMode.Controls.Add(this.radioButtonOpen);
            this.groupBoxNormalMode.ExtValue = ((long)(0));
            resources.ApplyResources(this.groupBoxNormalMode, "groupBoxNormalMode");
            this.groupBoxNormalMode.Name = "groupBoxNormalMode";
            this.groupBoxNormalMode.TabStop = false;
            // 
            // radioButtonClosed
            // 
            resources.ApplyResources(this.radioButtonClosed, "radioButtonClosed");
            this.radioButtonClosed.Name = "radioButtonClosed";
            // 
            // radioButtonOpen
            // 
            resources.ApplyResources(this.radioButtonOpen, "radioButtonOpen");
            this.radioButtonOpen.Checked = true;
            this.radioButtonOpen.Name = "radioButtonOpen";
            this.radioButtonOpen.TabStop = true;
            // 
            // tabPageIntrusionZone
            // 
            this.tabPageIntrusionZone.Controls.Add(this.groupBoxIntrusionZone);
            resources.ApplyResources(this.tabPageIntrusionZone, "tabPageIntrusionZone");
            this.tabPageIntrusionZone.Name = "tabPageIntrusionZone";
            this.tabPageIntrusionZone.UseVisualStyleBackColor = true;
            // 
            // groupBoxIntrusionZone
            // 
            this.groupBoxIntrusionZone.Controls.Add(this.labelDisplayName);
            this.groupBoxIntrusionZone.Controls.Add(this.labelIntrusionZone);
            this.groupBoxIntrusionZone.Controls.Add(this.textBoxIZDisplayName);
            this.groupBoxIntrusionZone.Controls.Add(this.textBoxIntrusionZone);
            this.groupBoxIntrusionZone.ExtValue = ((long)(0));
            resources.ApplyResources(this.groupBoxIntrusionZone, "groupBoxIntrusionZone");
            this.groupBoxIntrusionZone.Name = "groupBoxIntrusionZone";
            this.groupBoxIntrusionZone.TabStop = false;
            // 
            // labelDisplayName
            // 
            resources.ApplyResources(this.labelDisplayName, "labelDisplayName");
            this.labelDisplayName.Name = "labelDisplayName";
            // 
            // labelIntrusionZone
            // 
            resources.ApplyResources(this.labelIntrusionZone, "labelIntrusionZone");
            this.labelIntrusionZone.Name = "labelIntrusionZone";
            // 
            // textBoxIZDisplayName
            // 
            resources.ApplyResources(this.textBoxIZDisplayName, "textBoxIZDisplayName");
            this.textBoxIZDisplayName.Name = "textBoxIZDisplayName";
            this.textBoxIZDisplayName.ReadOnly = true;
            // 
            // tabPageTriggers
            // 
            this.tabPageTriggers.Controls.Add(this.groupBoxTriggers);
            resources.ApplyResources(this.tabPageTriggers, "tabPageTriggers");
            this.tabPageTriggers.Name = "tabPageTriggers";
            this.tabPageTriggers.UseVisualStyleBackColor = true;
            // 
            // groupBoxTriggers
            // 
            this.groupBoxTriggers.ExtValue = ((long)(0));
            resources.ApplyResources(this.groupBoxTriggers, "groupBoxTriggers");
            this.groupBoxTriggers.Name = "groupBoxTriggers";
            this.groupBoxTriggers.TabStop = false;
            // 
            // tabPageGroups
            // 
            this.tabPageGroups.BackColor = System.Drawing.Color.Transparent;
            this.tabPageGroups.Controls.Add(this.groupBoxGroups);
            resources.ApplyResources(this.tabPageGroups, "tabPageGroups");
            this.tabPageGroups.Name = "tabPageGroups";
            this.tabPageGroups.UseVisualStyleBackColor = true;
            this.tabPageGroups.Enter += new System.EventHandler(this.tabPageGroups_Enter);
            // 
            // groupBoxGroups
            // 
            this.groupBoxGroups.ExtValue = ((long)(0));
            resources.ApplyResources(this.groupBoxGroups, "groupBoxGroups");
            this.groupBoxGroups.Name = "groupBoxGroups";
            this.groupBoxGroups.TabStop = false;
            // 
            // tabPageStatus
            // 
            this.tabPageStatus.BackColor = System.Drawing.Color.Transparent;
            this.tabPageStatus.Controls.Add(this.textBoxShuntedStatus);
            this.tabPageStatus.Controls.Add(this.textBoxArmedStatus);
            this.tabPageStatus.Controls.Add(this.textBoxSupervisionStatus);
            this.tabPageStatus.Controls.Add(this.textBoxHardwareStatus);
            this.tabPageStatus.Controls.Add(this.textBoxActive);
            this.tabPageStatus.Controls.Add(this.labelShunted);
            this.tabPageStatus.Controls.Add(this.labelHardwareStatus);
            this.tabPageStatus.Controls.Add(this.labelSupervision);
            this.tabPageStatus.Controls.Add(this.labelArmed);
            this.tabPageStatus.Controls.Add(this.labelActive);
            resources.ApplyResources(this.tabPageStatus, "tabPageStatus");
            this.tabPageStatus.Name = "tabPageStatus";
            this.tabPageStatus.UseVisualStyleBackColor = true;
            // 
            // textBoxActive
            // 
            this.textBoxActive.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.InputBindingSource, "ActiveStatus", true));
            resources.ApplyResources(this.textBoxActive, "textBoxActive");
            this.textBoxActive.Name = "textBoxActive";
            this.textBoxActive.ReadOnly = true;
            // 
            // labelShunted
            // 
            resources.ApplyResources(this.labelShunted, "labelShunted");
            this.labelShunted.Name = "labelShunted";
            // 
            // labelHardwareStatus
            // 
            resources.ApplyResources(this.labelHardwareStatus, "labelHardwareStatus");
            this.labelHardwareStatus.Name = "labelHardwareStatus";
            // 
            // labelSupervision
            // 
            resources.ApplyResources(this.labelSupervision, "labelSupervision");
            this.labelSupervision.Name = "labelSupervision";
            // 
            // labelArmed
            // 
            resources.ApplyResources(this.labelArmed, "labelArmed");
            this.labelArmed.Name = "labelArmed";
            // 
            // labelActive
            // 
            resources.ApplyResources(this.labelActive, "labelActive");
            this.labelActive.Name = "labelActive";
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
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Name = "panel1";
            // 
            // panel2
            // 
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Controls.Add(this.tableUdfEditors);
            this.panel2.Name = "panel2";
            // 
            // InputEditControl
            // 
            this.Controls.Add(this.tabControl1);
            this.Name = "InputEditControl";
            resources.ApplyResources(this, "$this");
            ((System.ComponentModel.ISupportInitialize)(this.InputErrorProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.InputBindingSource)).EndInit();
            this.tabControl1.ResumeLayout(false);
            this.tabPageGeneral.ResumeLayout(false);
            this.groupBoxDefaultState.ResumeLayout(false);
            this.groupBoxDefaultState.PerformLayout();
            this.groupBoxOptions.ResumeLayout(false);
            this.groupBoxOptions.PerformLayout();
            this.groupBoxIdentification.ResumeLayout(false);
            this.groupBoxIdentification.PerformLayout();
            this.groupBoxNormalMode.ResumeLayout(false);
            this.groupBoxNormalMode.PerformLayout();
            this.tabPageIntrusionZone.ResumeLayout(false);
            this.groupBoxIntrusionZone.ResumeLayout(false);
            this.groupBoxIntrusionZone.PerformLayout();
            this.tabPageTriggers.ResumeLayout(false);
            this.tabPageGroups.ResumeLayout(false);
            this.tabPageStatus.ResumeLayout(false);
            this.tabPageStatus.PerformLayout();
            this.udfTab.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
