/*
 * Edits a single AssaAbloyDoor in a tabbed form that the client shell hosts through the builder,
 * events and common-tab interfaces. The shell sets DataObject first, which binds the door, looks
 * up its reader and removes tabs that don't apply; the Load handler then builds the triggers
 * control and enables or disables option groups based on that reader. While editing, pressing the
 * reader selector narrows the reader list to the door's controller. Before a save, Saving checks
 * the triggers and cancels the save if they fail.
 */
namespace LanneDex.NextGen.Client.AssaAbloyClient
{
    #region Using References

    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Windows.Forms;
    using CrossFire.Client.ClientComponents.GroupsUtilities;
    using LanneDex.CrossFire.Client.Actions;
    using CrossFire.Client.ClientComponentsFramework;
    using CrossFire.Client.ClientComponentsFramework.ControlLibrary;
    using CrossFire.Client.Core;
    using CrossFire.Common.Actions;
    using CrossFire.Common.ClientInterfaceLayer;
    using CrossFire.Common.Core;
    using CrossFire.Common.DataServiceLayer;
    using CrossFire.Common.Interfaces;
    using CrossFire.Common.Misc;
    using CrossFire.Common.Objects;
    using CrossFire.Common.Shared;
    using NextGen.Common.AssaAbloyObjects;
    using NextGen.Common.SecurityObjects;
    using NextGen.Common.SecurityObjectDefinitions;

    #endregion
    public partial class AssaAbloyDoorEditControl : UserControl, IClientComponentControlBuilder,
        IClientComponentControlEvents, ISupportedCommonTabs
    {
        #region Class Data

        /// <summary>
        /// Current door, set by the DataObject setter; most members dereference it and assume it is
        /// already set.
        /// </summary>
        private AssaAbloyDoor _assaDoor;
        /// <summary>
        /// Reader found from the door's ReaderID when DataObject is set; null if the lookup finds
        /// nothing.
        /// </summary>
        private AssaAbloyReader _assaReader;
        private static TraceSwitch _traceSwitch = new TraceSwitch("AssaAbloyServerComponent", "AssaAbloyDoor EditControl Trace Switch");
        /// <summary>
        /// Created once by LayoutTriggers on Load for non-template doors; it stays null for
        /// templates, so later code must tolerate null.
        /// </summary>
        private ActionControl _triggers;
        /// <summary>
        /// Properties the triggers control may offer, rebuilt on each Load for non-template doors.
        /// </summary>
        private List<string> _triggerPropertyList;
        #endregion

        #region Constructors

        /// <summary>
        /// AssaDoorEditControl
        /// </summary>
        public AssaAbloyDoorEditControl()
        {
            InitializeComponent();

            // The Load handler needs a bound door, so it is attached only outside the designer.
            if (DesignMode == false)
            {
                Load += DoorEditControl_Load;
            }
        }

        #endregion

        #region IClientComponentControlBuilder Members

        /// <summary>
        /// Gets the help name space.
        /// </summary>
        public string HelpNameSpace
        {
            get { return (Utility.GetHelpNameSpace("help\\AssaAbloyIntegration.chm")); }
        }

        /// <summary>
        /// The method that retrieves the help related keyword string for this form
        /// </summary>
        public string HelpKeyWord
        {
            get { return "/BookElements/ConfigDoor.htm"; }
        }

        /// <summary>
        /// The ComponentErrorProvider property.
        /// </summary>
        public ErrorProvider ComponentErrorProvider
        {
            get { return (DoorErrorProvider); }
        }

        /// <summary>
        /// The ComponentHelpProvider property.
        /// </summary>
        public HelpProvider ComponentHelpProvider
        {
            get { return (DoorErrorHelpProvider); }
        }

        /// <summary>
        /// The ComponentBindingSource property.
        /// </summary>
        public BindingSource ComponentBindingSource
        {
            get { return AssaAbloyDoorBindingSource; }
        }

        /// <summary>
        /// The ComponentToolTip property.
        /// </summary>
        public ToolTip ComponentToolTip
        {
            get { return DoorToolTip; }
        }

     
        /// <summary>
        /// The Behavior property.
        /// </summary>
        public ClientComponentFormBehavior Behavior
        {
            // A new behavior object is built on every read, with partitioning enabled.
            get { return new ClientComponentFormBehavior { PartitionEnabled = true }; }
        }

        /// <summary>
        /// The DataObject property.
        /// </summary>
        public IDataServiceObject DataObject
        {
            get
            {
                // Throws if no door has been set yet. A missing controller type is filled with
                // DoorServiceRouter on read, so the returned object always carries one.
                if (_assaDoor.ControllerClassType == null)
                {
                    _assaDoor.ControllerClassType = typeof(DoorServiceRouter);
                }
                return _assaDoor;
            }
            set
            {
                Utilities.XFTrace(_traceSwitch, TraceLevel.Verbose, "New AssaAbloyDoor DataObject Set");
                // When a door is replaced, the new one takes the old one's parent type and ID, so
                // parent links survive reloading the object.
                if (_assaDoor != null)
                {
                    AssaAbloyDoor newDoor = value as AssaAbloyDoor;
                    if (newDoor != null)
                    {
                        newDoor.ParentObjectType = _assaDoor.ParentObjectType;
                        newDoor.ParentObjectID = _assaDoor.ParentObjectID;
                    }
                }
                _assaDoor = value as AssaAbloyDoor;
                // The binding source gets the raw value even when it is not an AssaAbloyDoor, in
                // which case _assaDoor becomes null and the method stops below.
                AssaAbloyDoorBindingSource.DataSource = value;

                if (_assaDoor == null)
                {
                    return;
                }
                // ReaderID 0 or a deleted reader gives null here; the Load handler checks for
                // that.
                _assaReader = ClientServerConnection.Instance
                    .FindObject(new ObjectKey(typeof(AssaAbloyReader), _assaDoor.ReaderID)) as AssaAbloyReader;

                // Templates can't be edited: the user is told and the hosting parent is disposed.
                // Execution still continues to the state check below.
                if (_assaDoor.Template)
                {
                    MessageBox.Show(Properties.Resources.TemplateIsNotSupported ?? "", Properties.Resources.Information,
                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    this.Parent.Dispose();
                }

                // A door not yet saved has no ObjectID to attach groups to, so the Groups tab is
                // removed.
                if (_assaDoor.State == ObjectState.New)
                {
                    tabControlAAbDoor.TabPages.Remove(tabPageGroups);
                }
            }
        }

        /// <summary>
        /// The Saved method.
        /// </summary>
        /// <param name="sender">the object raising the event</param>
        /// <param name="args">instance containing the arguments to the event.</param>
        public void Saved(object sender, SaveObjectEventArgs args)
        {
           
        }

        /// <summary>
        /// The Saving method.
        /// </summary>
        /// <param name="sender">the object raising the event</param>
        /// <param name="args">instance containing the arguments to the event.</param>
        public void Saving(object sender, SaveObjectEventArgs args)
        {
            // Any exception, including the null-argument checks, is caught and shown in a message
            // box rather than cancelling the save.
            try
            {
                if (sender == null)
                {
                    throw (new ArgumentNullException("sender"));
                }
                if (args == null)
                {
                    throw (new ArgumentNullException("args"));
                }
                // On failed validation the Triggers tab is shown and the save is cancelled; the
                // value-changing handler stays attached so the user can keep editing triggers.
                if (!ValidateTriggers())
                {
                    tabControlAAbDoor.SelectedTab = tabPageTriggers;
                    args.CancelArgs.Cancel = true;
                    return;
                }
                // Only after validation passes is the handler detached, so the control stops
                // reacting to trigger edits once the save proceeds.
                if (_triggers != null)
                {
                    _triggers.SelectedPropertyValueChanging -=
                        _triggers_SelectedPropertyValueChanging;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// The Canceled method.
        /// </summary>
        /// <param name="sender">the object raising the event</param>
        /// <param name="args">instance containing the arguments to the event.</param>
        public void Canceled(object sender, EventArgs args)
        {
        }

        #endregion


        #region ISupportedCommonTabs Members

        /// <summary>
        /// Gets CommonTabs.
        /// </summary>
        public ICommonTab[] CommonTabs
        {
            get
            {
                // A new array holding one state-images page is returned on each read.
                return new ICommonTab[] { new StateImagesPage() };
            }
        }

        #endregion

        /// <summary>
        /// Crossfire control tab. Used for adding tabs to the tab control by the
        /// shell.
        /// </summary>
        public TabControl CrossfireControlTabControl
        {
            get
            {
                return tabControlAAbDoor;
            }
        }

        #region Methods
        /// <summary>
        /// Add the Triggers control to the form.
        /// </summary>
        private void AddTriggers()
        {

            // Builds a triggers control like LayoutTriggers but without the schedule column, the
            // ActivateEvent constraint or the value-changing handler, and without checking whether
            // one already exists.
            _triggers = new ActionControl
            {
                Dock = DockStyle.Fill,
                ActionFilterType = ActionFilterTypes.AllActions,
                EnablePropertyValueColumns = true,
                Resettable = false,
                DataObject = DataObject
            };


            groupBoxTriggers.Controls.Add(_triggers);
        }

        /// <summary>
        /// Event called when the Edit Door Form is loaded.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void DoorEditControl_Load(object sender, EventArgs e)
        {
            // Template doors only lose the Triggers tab; they skip trigger setup, so _triggers
            // stays null.
            if (_assaDoor.Template)
            {
                LoadTemplateEditor();
            }
            else
            { 
                LayoutTriggers();
                _triggerPropertyList = new List<string>();
                // The Status tab is removed for every non-template door, yet the status text boxes
                // are still filled at the end.
                tabControlAAbDoor.TabPages.Remove(tabPageStatus);

                // For a saved door the status-message group is enabled only when the reader's
                // serial number has A, B, J or K at index 15; this needs a serial number of at
                // least 16 characters. A new door always has the group enabled.
                if (_assaDoor.State != ObjectState.New)
                {
                    if (_assaReader!=null && (_assaReader.SerialNumber[15] == 'A' || _assaReader.SerialNumber[15] == 'B' || _assaReader.SerialNumber[15] == 'J' || _assaReader.SerialNumber[15] == 'K'))
                    {
                        groupBoxDBStatusMessage.Enabled = true; 
                    }
                    else
                    {
                        groupBoxDBStatusMessage.Enabled = false;
                    }

                }
                else
                {
                    groupBoxDBStatusMessage.Enabled = true;
                }

                // With no reader, neither the alarm group's state nor the extra trigger properties
                // change, and only AlarmStateStatus ends up in the list.
                if(_assaReader!=null)
                {
                    if (_assaReader.IsBatteries)
                    {
                        groupBoxAlarmConfiguration.Enabled = true;
                    }
                    else
                    {
                        // Without batteries the admit and mode statuses become trigger properties
                        // and the alarm configuration group is disabled; with batteries the list
                        // stays at AlarmStateStatus alone.
                        _triggerPropertyList.Add("AdmitStatus");
                        _triggerPropertyList.Add("ModeStatus");
                        groupBoxAlarmConfiguration.Enabled = false;

                    }
                }


                _triggerPropertyList.Add("AlarmStateStatus");
                // The triggers control exists here because LayoutTriggers ran above.
                _triggers.ValidProperties = _triggerPropertyList;
            }

            // Enum.GetName returns null for a value with no named member, which leaves the text
            // box empty.
            textBoxAdmitStatus.Text = (Enum.GetName(typeof(DoorAdmitStatus), _assaDoor.AdmitStatus));
            textBoxAlarmState.Text = (Enum.GetName(typeof(DoorAlarmStateStatus), _assaDoor.AlarmStateStatus));
            textBoxModeStatus.Text = (Enum.GetName(typeof(DoorModeStatus), _assaDoor.ModeStatus));
            textBoxOpenStatus.Text = (Enum.GetName(typeof(DoorOpenStatus), _assaDoor.OpenStatus));

        }



        /// <summary>
        /// Runs when the reader selector is pressed and sets its filter before the list is queried;
        /// returning true lets the selection go ahead.
        /// </summary>
        private bool selectionControlReader_SelectionPressedHandler()
        {
            ClearErrorProvider(selectionControlReader);
            // If ReaderID was changed during this edit, its value before the change is kept so
            // that reader stays selectable.
            object oldReaderID = null;
            PropertyChangedEventArgs propertyChangedEventArgs;
            if (_assaDoor.ChangedPropertyDictionary.TryGetValue("ReaderID", out propertyChangedEventArgs))
            {
                oldReaderID = propertyChangedEventArgs.OldValue;
            }
            // A ControllerID of 0 falls back to ParentID: ControllerID 0 with ParentID 7 filters
            // on ControllerID = 7.
            int controllerId = _assaDoor?.ControllerID == 0 ? _assaDoor.ParentID : _assaDoor.ControllerID;
            // Only readers on the same controller and class type are listed, and only those with
            // an unknown direction or whose ID matches one of the two placeholders.
            selectionControlReader.WhereClause =
                string.Format("ControllerID = {0} AND ", controllerId) +
                string.Format("ControllerClassType= '{0}' AND Template = ? AND ", _assaDoor?.ControllerClassType) +
                string.Format("(ReaderDirection = {0} OR ObjectID = ? OR ObjectID = ?)",
                    (int)ReaderDirectionValue.Unknown);
            // The values fill the ? placeholders in order: Template = false, the current ReaderID,
            // then the earlier ReaderID or 0 when there is none.
            object[] collectionArgs =
            {
                false,
                _assaDoor?.ReaderID,
                oldReaderID ?? 0
            };
            selectionControlReader.SetCollectionArgs(collectionArgs);
            return true;

           
        }



        /// <summary>
        /// Clears the error provider.
        /// </summary>
        /// <param name="control">The control.</param>
        private void ClearErrorProvider(Control control)
        {
            ((ICrossfireUserControl)control).FormErrorProvider?.Clear();
        }

        /// <summary>
        /// Layout triggers control onto the form.
        /// </summary>
        private void LayoutTriggers()
        {
            // Guards against adding a second triggers control if Load runs again.
            if (_triggers != null)
            {
                return;
            }
            
            // Reads DataObject, so it also fills in a missing controller type on the door.
            _triggers = new ActionControl
            {
                Dock = DockStyle.Fill,
                ActionFilterType = ActionFilterTypes.AllActions,
                EnablePropertyValueColumns = true,
                EnableScheduleColumn = true,
                Resettable = false,
                DataObject = DataObject
            };

            // Add ActionConstraint for ActivateEvent for connectible only
            _triggers.AddActionConstraint(typeof(LanneDex.CrossFire.Client.Actions.ActivateEvent), true, null, new object[0], false);

            //Added the Selected change value event.
            _triggers.SelectedPropertyValueChanging += _triggers_SelectedPropertyValueChanging;
            groupBoxTriggers.Controls.Add(_triggers);
        }

        /// <summary>
        /// Restricts the value choices when a trigger property is picked: AdmitStatus gets the
        /// twelve listed admit values, and ModeStatus gets only Shunt.
        /// </summary>
        private void _triggers_SelectedPropertyValueChanging(object sender, ActionControlEventArgs e)
        {
            if (e.PropertyName.Equals("AdmitStatus"))
            {
                _triggers.AddEnumFilterValue(DoorAdmitStatus.AccessDenied);
                _triggers.AddEnumFilterValue(DoorAdmitStatus.AccessGranted);
                _triggers.AddEnumFilterValue(DoorAdmitStatus.BioBypass);
                _triggers.AddEnumFilterValue(DoorAdmitStatus.CardBypass);
                _triggers.AddEnumFilterValue(DoorAdmitStatus.CardPinBypass);
                _triggers.AddEnumFilterValue(DoorAdmitStatus.CardPinNotReq);
                _triggers.AddEnumFilterValue(DoorAdmitStatus.CardPinReq);
                _triggers.AddEnumFilterValue(DoorAdmitStatus.PinBypass);
                _triggers.AddEnumFilterValue(DoorAdmitStatus.PinNotReq);
                _triggers.AddEnumFilterValue(DoorAdmitStatus.PinReq);
                _triggers.AddEnumFilterValue(DoorAdmitStatus.EgressOpen);
                _triggers.AddEnumFilterValue(DoorAdmitStatus.Unknown);
            }
            if (e.PropertyName.Equals("ModeStatus"))
            {
                _triggers.AddEnumFilterValue(DoorModeStatus.Shunt);
            }
        }
        /// <summary>
        /// Get the groups on the form.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void tabPageGroups_Enter(object sender, EventArgs e)
        {
            // Groups are loaded each time the tab is entered, and only for saved doors, since they
            // are keyed by ObjectID.
            if (groupBoxGroups != null)
            {
                if (_assaDoor.State != ObjectState.New)
                {
                    GroupsPage.InitializeGroups(_assaDoor.ObjectID, this.groupBoxGroups, typeof(AssaAbloyDoor).FullName);
                }
            }
        }

        private void LoadTemplateEditor()
        {
            tabControlAAbDoor.TabPages.Remove(tabPageTriggers);
        }

        /// <summary>
        /// Event handlers are detached only when disposing with a non-null components container,
        /// before the container itself is disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                selectionControlReader.SelectionPressedHandler -= selectionControlReader_SelectionPressedHandler;
                Load -= DoorEditControl_Load;
                tabPageGroups.Enter -= tabPageGroups_Enter;
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
        /// <summary>
        /// Checks the triggers before a save (see TriggerValidation).
        /// </summary>
        private bool ValidateTriggers()
        {
            // TriggerValidation receives _triggers, which is null for template doors.
            return TriggerValidation.ValidateTriggers(_assaDoor, _triggers);
        }

    }
}
