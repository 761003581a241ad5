/*
 * Edits one guard tour scheduling record by tying a schedule, a guard tour, a guard from
 * personnel, a notification group and a notify-guard checkbox to it. The host framework passes the
 * record in through DataObject, whose setter calls LoadTheForm to turn each stored ID into an
 * object key for one of four selection controls. Each selection control's accept handler writes
 * the chosen ID back onto the record. Choosing a different tour clears the guard, narrows the
 * guard selector to the guards that a server query lists for that tour, and replaces the notify
 * group with the tour's default. Saving cancels unless schedule, tour and guard are all set, then
 * copies the checkbox onto the record.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Client.ClientComponentsFramework;
using LanneDex.CrossFire.Common.Actions;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Interfaces;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Misc;

namespace LanneDex.NextGen.Client.ClientComponents.GuardTour
{
    /// <summary>
    /// The two implemented interfaces are how the hosting form reaches this control: the builder
    /// members hand over the record, help, error and tooltip providers, and the events members are
    /// called around save and cancel.
    /// </summary>
    public class GuardTourSchedulingEditControl : UserControl, IClientComponentControlBuilder, IClientComponentControlEvents
    {
        /// <summary>
        /// The record under edit, and the only object the handlers and Saving read or write; it is
        /// null when DataObject is given an object of some other type.
        /// </summary>
        private LanneDex.NextGen.Common.SecurityObjects.GuardTourScheduling _guardTourScheduling;
        /// <summary>
        /// The object exactly as handed in, kept so that Behavior can read its State.
        /// </summary>
        private LanneDex.CrossFire.Common.DataServiceLayer.IDataServiceObject _dataObject;
        /// <summary>
        /// Base guard filter; BuildWhereClauseForGuardSelection appends the tour restriction to it,
        /// so the trailing space becomes part of the built clause.
        /// </summary>
        private string _whereClauseforGuards = "Template = 0 and CanPerformGuardTour = 1 " ;

        #region IClientComponentControlBuilder Members
        /// <summary>
        /// The filters are set before any record is loaded, so each selector is already restricted
        /// when LoadTheForm assigns its value.
        /// </summary>
        public GuardTourSchedulingEditControl()
        {
            InitializeComponent();
            // Set any properties you might need prior to loading the form
            selControlSchedule.ObjectType = typeof(ScheduleBase);
            // Leaves out templates and the object whose ID is 2.
            selControlSchedule.WhereClause = "Template = 0 and ObjectID != 2";
            selControlSchedule.EnableGroupButton = false;

            selControlTour.ObjectType = typeof(LanneDex.NextGen.Common.SecurityObjects.GuardTour);
            selControlTour.WhereClause = "Template = 0";
            selControlTour.EnableGroupButton = false;

            selControlGuard.ObjectType = typeof(LanneDex.NextGen.Common.SecurityObjects.Personnel);
            // This first guard filter does not depend on a tour; BuildWhereClauseForGuardSelection
            // replaces it once a tour is known.
            selControlGuard.WhereClause =  "Template = 0 and CanPerformGuardTour = 1";
            selControlGuard.EnableGroupButton = false;

            selControlNotifyGroup.ObjectType = typeof(LanneDex.CrossFire.Common.Objects.Group);
            // The single argument fills the "?" in the where clause, so only groups whose
            // GroupType equals the Personnel type's full name are offered.
            object[] args = new object[] { typeof(LanneDex.NextGen.Common.SecurityObjects.Personnel).FullName};
            selControlNotifyGroup.WhereClause = "Template = 0 and GroupType = ?"; 
            selControlNotifyGroup.SetCollectionArgs(args);
        }

        /// <summary>
        /// LoadTheForm reads _guardTourScheduling directly, so the record must already have been
        /// assigned through DataObject when this runs.
        /// </summary>
        private void GuardTourSchedulingEditControl_Load(object sender, EventArgs e)
        {
            LoadTheForm();
        }

        /// <summary>
        /// Copies the record into the controls, turning each ID into an ObjectKey of the matching
        /// type; IDs at or below zero become 0 on the record itself, so the record is changed as a
        /// side effect.
        /// </summary>
        private void LoadTheForm()
        {
            if (_guardTourScheduling.ScheduleID <= 0) _guardTourScheduling.ScheduleID = 0;     //Just in case it is null
            selControlSchedule.Value = new ObjectKey(typeof(ScheduleBase), _guardTourScheduling.ScheduleID);

            // The guard filter is built from the tour's guards, so without a tour the guard
            // selector stays disabled; with a tour the filter is rebuilt before any guard value is
            // shown.
            if (_guardTourScheduling.GuardTourID <= 0)
            {
                _guardTourScheduling.GuardTourID = 0;   //Just in case it is null
                selControlGuard.Enabled = false; // Disable get selection. 
            }
            else
            {
                BuildWhereClauseForGuardSelection();
                selControlGuard.Enabled = true; // Enable get selection. 
            }
            selControlTour.Value = new ObjectKey(typeof(LanneDex.NextGen.Common.SecurityObjects.GuardTour), _guardTourScheduling.GuardTourID);

            if (_guardTourScheduling.PersonnelID <= 0) _guardTourScheduling.PersonnelID = 0;       //Just in case it is null
            selControlGuard.Value = new ObjectKey(typeof(LanneDex.NextGen.Common.SecurityObjects.Personnel), _guardTourScheduling.PersonnelID);


            // Unlike the other IDs, a non-positive NotifyGroupID is not written back to the
            // record; only the control is given a key of 0.
            if (_guardTourScheduling.NotifyGroupID <= 0 )
            {
                selControlNotifyGroup.Value = new ObjectKey(typeof(LanneDex.CrossFire.Common.Objects.Group), 0);              
            }
            else
            {
                selControlNotifyGroup.Value = new ObjectKey(typeof(LanneDex.CrossFire.Common.Objects.Group), _guardTourScheduling.NotifyGroupID);
            }

            if (_guardTourScheduling.NotifyGuard)
            {
                checkBoxNotifyGuard.Checked = true;
            }
            else
            {
                checkBoxNotifyGuard.Checked = false;
            }
        }

        public string HelpNameSpace
        {
            get { return Utility.GetHelpNameSpace("help\\MainHelp.chm"); }
        }

        public string HelpKeyWord
        {
            get { return "GuardTour.chm::/Guard_Tour_Scheduling_Editor.htm"; }
        }

        /// <summary>
        /// Setting this reloads every control at once; if the value is not a GuardTourScheduling
        /// the cast gives null and LoadTheForm then fails when it reads the record.
        /// </summary>
        public LanneDex.CrossFire.Common.DataServiceLayer.IDataServiceObject DataObject
        {
            get
            {
                return _dataObject;
            }
            set
            {
                _dataObject = value;
                _guardTourScheduling = value as LanneDex.NextGen.Common.SecurityObjects.GuardTourScheduling;
                LoadTheForm();
            }

        }

        /// <summary>
        /// Returns the designer's error provider under its designer-given name.
        /// </summary>
        public ErrorProvider ComponentErrorProvider
        {
            get
            {
                return PersonnelTypeErrorProvider;
            }
        }

        public BindingSource ComponentBindingSource
        {
            get
            {
                return PersonnelTypeBindingSource;
            }
        }

        public HelpProvider ComponentHelpProvider
        {
            get
            {
                return GuardTourSchedulingHelpProvider;
            }
        }

        public ToolTip ComponentToolTip
        {
            get
            {
                return GuardTourSchedulingToolTip;
            }
        }

        /// <summary>
        /// A new behavior object is built on every read; Create Copy is hidden once the handed-in
        /// object's State is Modified, and otherwise offered.
        /// </summary>
        public ClientComponentFormBehavior Behavior
        {
            get
            {
                ClientComponentFormBehavior behavior = new ClientComponentFormBehavior();
                behavior.Sizable = false;
                behavior.ShowDefaultControls = false;
                behavior.ShowToolBar = true;
                behavior.ShowSaveAndNew = false;
                behavior.ShowCreateCopy = true;
                behavior.ShowSaveAndNew = true;

                if (_dataObject.State == ObjectState.Modified)
                {
                    behavior.ShowCreateCopy = false;
                }

                return behavior;
            }
        }

        #endregion

        /// <summary>
        /// Override Invalidate and do nothing
        /// </summary>
        /// <param name="e"></param>
        protected override void OnInvalidated(InvalidateEventArgs e)
        {
        }

        #region Events
        /// <summary>
        /// Clears any error that Saving set on this selector, then takes the first key value as the
        /// new ID; the record is only assigned when the ID actually differs.
        /// </summary>
        private void selControlSchedule_AcceptHandler(object sender, EventArgs e)
        {
            selControlSchedule.FormErrorProvider.SetError(selControlSchedule, string.Empty);
            if (_guardTourScheduling.ScheduleID != (int)((ObjectKey)selControlSchedule.Value).Values[0])
                _guardTourScheduling.ScheduleID = (int)((ObjectKey)selControlSchedule.Value).Values[0];
        }


        /// <summary>
        /// Same pattern as the schedule handler, applied to PersonnelID.
        /// </summary>
        private void selControlGuard_AcceptHandler(object sender, EventArgs e)
        {
            selControlGuard.FormErrorProvider.SetError(selControlGuard, string.Empty);
            if (_guardTourScheduling.PersonnelID != (int)((ObjectKey)selControlGuard.Value).Values[0])
                _guardTourScheduling.PersonnelID = (int)((ObjectKey)selControlGuard.Value).Values[0];
        }

        /// <summary>
        /// The order here matters: the guard is cleared first because the guard list depends on the
        /// tour, and GuardTourID must be stored before BuildWhereClauseForGuardSelection, which
        /// reads it. For example, moving from tour 5 to tour 7 sets PersonnelID to 0, enables the
        /// guard selector, filters it to tour 7's guards and loads tour 7's default notify group.
        /// </summary>
        private void selControlTour_AcceptHandler(object sender, EventArgs e)
        {
            selControlTour.FormErrorProvider.SetError(selControlTour, string.Empty);
   
            int newGuardTourID = (int)((ObjectKey)selControlTour.Value).Values[0];
            if (_guardTourScheduling.GuardTourID != newGuardTourID)
            {
                _guardTourScheduling.PersonnelID = 0;
                selControlGuard.Value = new ObjectKey(typeof(LanneDex.NextGen.Common.SecurityObjects.Personnel), _guardTourScheduling.PersonnelID);           
                // Choosing the empty tour (ID 0) disables guard selection again, as LoadTheForm
                // does.
                if (newGuardTourID > 0)
                {
                    selControlGuard.Enabled = true;
                }
                else
                {
                    selControlGuard.Enabled = false;
                }
                _guardTourScheduling.GuardTourID = (int)((ObjectKey)selControlTour.Value).Values[0];
                BuildWhereClauseForGuardSelection();
                LoadTheNotifyGroupIfNew((ObjectKey)selControlTour.Value);
            }
        }

        /// <summary>
        /// Same pattern as the other accept handlers, applied to NotifyGroupID on the notify group
        /// selector.
        /// </summary>
        private void selControlAdditionalNotify_AcceptHandler(object sender, EventArgs e)
        {
            selControlNotifyGroup.FormErrorProvider.SetError(selControlNotifyGroup, string.Empty);
            if (_guardTourScheduling.NotifyGroupID != (int)((ObjectKey)selControlNotifyGroup.Value).Values[0])
                _guardTourScheduling.NotifyGroupID = (int)((ObjectKey)selControlNotifyGroup.Value).Values[0];
        }

        /// <summary>
        /// Restrict the notify group selection to personnel groups
        /// </summary>
        /// <returns></returns>
        private bool selControlNotifyGroup_SelectionPressedHandler()
        {
            // Applies the same filter and argument as the constructor again, each time the
            // selector button is pressed.
            selControlNotifyGroup.ObjectType = typeof(LanneDex.CrossFire.Common.Objects.Group);
            object[] args = new object[] { typeof(LanneDex.NextGen.Common.SecurityObjects.Personnel).FullName };
            selControlNotifyGroup.WhereClause = "Template = 0 and GroupType = ?"; 
            selControlNotifyGroup.SetCollectionArgs(args);
            return true;
        }
        #endregion

        #region IClientComponentControlEvents Members

        void IClientComponentControlEvents.Canceled(object sender, EventArgs args)
        {
        }

        void IClientComponentControlEvents.Saved(object sender, SaveObjectEventArgs args)
        {
 
        }

        /// <summary>
        /// Checks schedule, then tour, then guard; the first missing one gets its error text, the
        /// save is cancelled and checking stops, so only one error shows at a time. NotifyGuard is
        /// copied only after all three checks pass, and any exception also cancels the save.
        /// </summary>
        public void Saving(object sender, SaveObjectEventArgs args)
        {
            try
            {
                if (args == null)
                    throw new ArgumentNullException("args");

                // Zero and negative IDs both count as not chosen, matching the clamping in
                // LoadTheForm.
                if (_guardTourScheduling.ScheduleID <= 0)
                {
                    selControlSchedule.FormErrorProvider.SetError(selControlSchedule, LanneDex.NextGen.Client.ClientComponents.Properties.Resources.ScheduleRequired);
                    args.CancelArgs.Cancel = true;
                    return;
                }

                if (_guardTourScheduling.GuardTourID <= 0)
                {
                    selControlTour.FormErrorProvider.SetError(selControlTour, LanneDex.NextGen.Client.ClientComponents.Properties.Resources.TourRequired);
                    args.CancelArgs.Cancel = true;
                    return;
                }

                if (_guardTourScheduling.PersonnelID <= 0)
                {
                    selControlGuard.FormErrorProvider.SetError(selControlGuard, LanneDex.NextGen.Client.ClientComponents.Properties.Resources.GuardRequired);
                    args.CancelArgs.Cancel = true;
                    return;
                }

                _guardTourScheduling.NotifyGuard = checkBoxNotifyGuard.Checked;


            }
            catch (Exception)
            {
                // Cancel the save
                args.CancelArgs.Cancel = true;
            }
        }
        #endregion

        /// <summary>
        /// With all the guards try and build a where clase so there is a filter for guard selection. This is really 
        /// done as the schedule do filtering at a  future date based on the personnel id selected. 
        /// </summary>
        private void BuildWhereClauseForGuardSelection()
        {
            // Queries the GuardTourGuards rows for the stored tour and ORs one ObjectID term per
            // row. With rows for personnel 12 and 15 the guard filter becomes the base clause plus
            // " and ( ObjectID = 12 or  ObjectID = 15)"; the parentheses keep the ORs inside the
            // AND with the base conditions.
            var tourGuardWhereClause = "GuardTourID = ? ";
            var args = new object[] { _guardTourScheduling.GuardTourID };
            var tourGuardCollection = ClientServerConnection.Instance.FindCollection(typeof(LanneDex.NextGen.Common.SecurityObjects.GuardTourGuards), tourGuardWhereClause, args) as IDataServiceCollection;
            if (tourGuardCollection != null &&
                tourGuardCollection.Count > 0)
            {
                tourGuardWhereClause = "";
                int index = 0;
                // The collection is enumerated as DataServiceObject and each item is cast to
                // GuardTourGuards to read its PersonnelID.
                foreach (LanneDex.NextGen.Common.SecurityObjects.GuardTourGuards item in (IEnumerable<DataServiceObject>)tourGuardCollection)
                {
                    // The post-increment makes only the first item start the clause without a
                    // leading "or".
                    if (index++ == 0)
                    {
                        tourGuardWhereClause = " ObjectID = " + item.PersonnelID.ToString();
                    }
                    else
                    {
                        tourGuardWhereClause = tourGuardWhereClause + " or  ObjectID = " + item.PersonnelID.ToString();
                    }
                }
                selControlGuard.WhereClause = _whereClauseforGuards + " and (" + tourGuardWhereClause + ")";
            }
            else
            {
                // With no guards listed for the tour, or no collection returned, the selector is
                // limited to ObjectID 0, the same ID that this control uses for an empty
                // selection.
                selControlGuard.WhereClause = _whereClauseforGuards + " and  ObjectID = 0";
            }
        }

        /// <summary>
        /// As the front end is firing the Accept handler before the save has occured the LoadTheNotifyGroup fails.
        /// This is the recommended solution to use the AcceptHanlder. It will be fixed when CrossFire sorts the event out and 
        /// it gets fired on save.
        /// </summary>
        private void LoadTheNotifyGroupIfNew(ObjectKey objectKey)
        {
            // Only load the Notify Group if it does not match the Personnel ID field. 
            // This is due to the Accept Handler firing before the save.
            if (objectKey != null)
            {
                // Looks up the tour by the key taken from the tour selector. If the lookup gives
                // no GuardTour, the current notify group is left unchanged.
                var guardTour = ClientServerConnection.Instance.FindObject(objectKey, false) as LanneDex.NextGen.Common.SecurityObjects.GuardTour;
                if (guardTour is LanneDex.NextGen.Common.SecurityObjects.GuardTour)
                {
                    // Reset first, so a tour without a positive default clears any group that was
                    // chosen before, including one picked by hand.
                    _guardTourScheduling.NotifyGroupID = 0;

                    if (guardTour.DefaultNotifyGroupID > 0)
                    {
                        _guardTourScheduling.NotifyGroupID = guardTour.DefaultNotifyGroupID;
                    }
                    if (_guardTourScheduling.NotifyGroupID <= 0)
                    {
                        selControlNotifyGroup.Value = new ObjectKey(typeof(LanneDex.CrossFire.Common.Objects.Group), 0);
                    }
                    else
                    {
                        selControlNotifyGroup.Value = new ObjectKey(typeof(LanneDex.CrossFire.Common.Objects.Group), _guardTourScheduling.NotifyGroupID);
                    };
                }
            }
        }

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Standard designer disposal: components owns the error provider, tooltip and binding
            // source created with it.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Designer layout: it also wires each selection control's accept handler and the notify
        /// group's selection-pressed handler, and starts the checkbox as checked, which LoadTheForm
        /// then overwrites from the record.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GuardTourSchedulingEditControl));
            this.PersonnelTypeErrorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.GuardTourSchedulingHelpProvider = new System.Windows.Forms.HelpProvider();
            this.selControlTour = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl();
            this.selControlGuard = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl();
            this.selControlSchedule = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl();
            this.labelTour = new System.Windows.Forms.Label();
            this.labelGuard = new System.Windows.Forms.Label();
            this.labelSchedule = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.selControlNotifyGroup = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.checkBoxNotifyGuard = new System.Windows.Forms.CheckBox();
            this.GuardTourSchedulingToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.PersonnelTypeBindingSource = new System.Windows.Forms.BindingSource(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.PersonnelTypeErrorProvider)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PersonnelTypeBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // PersonnelTypeErrorProvider
            // 
            this.PersonnelTypeErrorProvider.ContainerControl = this;
            // 
            // selControlTour
            // 
            this.selControlTour.ClientComp = null;
            this.selControlTour.DisableNewOption = false;
            this.selControlTour.GlobalOnlyOverride = false;
            this.selControlTour.GroupWhereClause = null;
            resources.ApplyResources(this.selControlTour, "selControlTour");
            this.selControlTour.Name = "selControlTour";
            this.selControlTour.ObjectCountThreshold = 2500;
            this.selControlTour.ReadOnly = false;
            this.selControlTour.SelectionColumns = null;
            this.GuardTourSchedulingHelpProvider.SetShowHelp(this.selControlTour, ((bool)(resources.GetObject("selControlTour.ShowHelp"))));
            this.GuardTourSchedulingToolTip.SetToolTip(this.selControlTour, resources.GetString("selControlTour.ToolTip"));
            this.selControlTour.ValidPropertyList = new string[0];
            this.selControlTour.AcceptHandler += new System.EventHandler(this.selControlTour_AcceptHandler);
            // 
            // selControlGuard
            // 
            this.selControlGuard.ClientComp = null;
            this.selControlGuard.DisableNewOption = false;
            this.selControlGuard.GlobalOnlyOverride = false;
            this.selControlGuard.GroupWhereClause = null;
            resources.ApplyResources(this.selControlGuard, "selControlGuard");
            this.selControlGuard.Name = "selControlGuard";
            this.selControlGuard.ObjectCountThreshold = 2500;
            this.selControlGuard.ReadOnly = false;
            this.selControlGuard.SelectionColumns = null;
            this.GuardTourSchedulingHelpProvider.SetShowHelp(this.selControlGuard, ((bool)(resources.GetObject("selControlGuard.ShowHelp"))));
            this.GuardTourSchedulingToolTip.SetToolTip(this.selControlGuard, resources.GetString("selControlGuard.ToolTip"));
            this.selControlGuard.ValidPropertyList = new string[0];
            this.selControlGuard.AcceptHandler += new System.EventHandler(this.selControlGuard_AcceptHandler);
            // 
            // selControlSchedule
            // 
            this.selControlSchedule.ClientComp = null;
            this.selControlSchedule.DisableNewOption = false;
            this.selControlSchedule.GlobalOnlyOverride = false;
            this.selControlSchedule.GroupWhereClause = null;
            resources.ApplyResources(this.selControlSchedule, "selControlSchedule");
            this.selControlSchedule.Name = "selControlSchedule";
            this.selControlSchedule.ObjectCountThreshold = 2500;
            this.selControlSchedule.ReadOnly = false;
            this.selControlSchedule.SelectionColumns = null;
            this.GuardTourSchedulingHelpProvider.SetShowHelp(this.selControlSchedule, ((bool)(resources.GetObject("selControlSchedule.ShowHelp"))));
            this.GuardTourSchedulingToolTip.SetToolTip(this.selControlSchedule, resources.GetString("selControlSchedule.ToolTip"));
            this.selControlSchedule.ValidPropertyList = new string[0];
            this.selControlSchedule.AcceptHandler += new System.EventHandler(this.selControlSchedule_AcceptHandler);
            // 
            // labelTour
            // 
            resources.ApplyResources(this.labelTour, "labelTour");
            this.labelTour.Name = "labelTour";
            this.GuardTourSchedulingHelpProvider.SetShowHelp(this.labelTour, ((bool)(resources.GetObject("labelTour.ShowHelp"))));
            // 
            // labelGuard
            // 
            resources.ApplyResources(this.labelGuard, "labelGuard");
            this.labelGuard.Name = "labelGuard";
            this.GuardTourSchedulingHelpProvider.SetShowHelp(this.labelGuard, ((bool)(resources.GetObject("labelGuard.ShowHelp"))));
            // 
            // labelSchedule
            // 
            resources.ApplyResources(this.labelSchedule, "labelSchedule");
            this.labelSchedule.Name = "labelSchedule";
            this.GuardTourSchedulingHelpProvider.SetShowHelp(this.labelSchedule, ((bool)(resources.GetObject("labelSchedule.ShowHelp"))));
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            this.GuardTourSchedulingHelpProvider.SetShowHelp(this.label1, ((bool)(resources.GetObject("label1.ShowHelp"))));
            this.GuardTourSchedulingToolTip.SetToolTip(this.label1, resources.GetString("label1.ToolTip"));
            // 
            // selControlNotifyGroup
            // 
            this.selControlNotifyGroup.ClientComp = null;
            this.selControlNotifyGroup.DisableNewOption = false;
            this.selControlNotifyGroup.GlobalOnlyOverride = false;
            this.selControlNotifyGroup.GroupWhereClause = null;
            resources.ApplyResources(this.selControlNotifyGroup, "selControlNotifyGroup");
            this.selControlNotifyGroup.Name = "selControlNotifyGroup";
            this.selControlNotifyGroup.ObjectCountThreshold = 2500;
            this.selControlNotifyGroup.ReadOnly = false;
            this.selControlNotifyGroup.SelectionColumns = null;
            this.GuardTourSchedulingHelpProvider.SetShowHelp(this.selControlNotifyGroup, ((bool)(resources.GetObject("selControlNotifyGroup.ShowHelp"))));
            this.GuardTourSchedulingToolTip.SetToolTip(this.selControlNotifyGroup, resources.GetString("selControlNotifyGroup.ToolTip"));
            this.selControlNotifyGroup.ValidPropertyList = new string[0];
            this.selControlNotifyGroup.AcceptHandler += new System.EventHandler(this.selControlAdditionalNotify_AcceptHandler);
            this.selControlNotifyGroup.SelectionPressedHandler += new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl.SelectionControlPressed(this.selControlNotifyGroup_SelectionPressedHandler);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.selControlGuard);
            this.groupBox1.Controls.Add(this.checkBoxNotifyGuard);
            this.groupBox1.Controls.Add(this.selControlTour);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.labelTour);
            this.groupBox1.Controls.Add(this.selControlNotifyGroup);
            this.groupBox1.Controls.Add(this.labelSchedule);
            this.groupBox1.Controls.Add(this.labelGuard);
            this.groupBox1.Controls.Add(this.selControlSchedule);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.GuardTourSchedulingHelpProvider.SetShowHelp(this.groupBox1, ((bool)(resources.GetObject("groupBox1.ShowHelp"))));
            this.groupBox1.TabStop = false;
            // 
            // checkBoxNotifyGuard
            // 
            resources.ApplyResources(this.checkBoxNotifyGuard, "checkBoxNotifyGuard");
            this.checkBoxNotifyGuard.Checked = true;
            this.checkBoxNotifyGuard.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxNotifyGuard.Name = "checkBoxNotifyGuard";
            this.GuardTourSchedulingHelpProvider.SetShowHelp(this.checkBoxNotifyGuard, ((bool)(resources.GetObject("checkBoxNotifyGuard.ShowHelp"))));
            this.GuardTourSchedulingToolTip.SetToolTip(this.checkBoxNotifyGuard, resources.GetString("checkBoxNotifyGuard.ToolTip"));
            this.checkBoxNotifyGuard.UseVisualStyleBackColor = true;
            // 
            // PersonnelTypeBindingSource
            // 
            this.PersonnelTypeBindingSource.DataSource = typeof(LanneDex.NextGen.Common.SecurityObjects.PersonnelType);
            // 
            // GuardTourSchedulingEditControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox1);
            this.Name = "GuardTourSchedulingEditControl";
            this.GuardTourSchedulingHelpProvider.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
            ((System.ComponentModel.ISupportInitialize)(this.PersonnelTypeErrorProvider)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PersonnelTypeBindingSource)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// Designer-created controls and providers; the four selection controls are the ones read
        /// and written by the handlers above.
        /// </summary>
        private System.Windows.Forms.ErrorProvider PersonnelTypeErrorProvider;
        private System.Windows.Forms.HelpProvider GuardTourSchedulingHelpProvider;
        private System.Windows.Forms.ToolTip GuardTourSchedulingToolTip;
        private System.Windows.Forms.BindingSource PersonnelTypeBindingSource;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl selControlTour;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl selControlGuard;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl selControlSchedule;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl selControlNotifyGroup;
        private System.Windows.Forms.Label labelTour;
        private System.Windows.Forms.Label labelGuard;
        private System.Windows.Forms.Label labelSchedule;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.CheckBox checkBoxNotifyGuard;

    }
}
