/*
 * Edits a group object: a type picker chooses which kind of object the group holds, a grid lists
 * the members, toolbar buttons add and remove members, and a rule combo box appears when the
 * chosen type supports rules. Assigning DataObject clears the screen and calls LoadOurData, which
 * fills the grid from the group's Container and records each shown member's key in
 * _groupMembersTable. The add and remove handlers keep three things in step: the Container of
 * GroupMember objects, the grid rows whose Tag holds the member's ObjectKey, and
 * _groupMembersTable. Saving requires a chosen type, runs the holiday and output checks, cancels
 * if any of them fails, and writes the chosen rule back to the group.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Data;
using System.Diagnostics;
using System.Globalization;
using System.Security.Permissions;
using System.Linq;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;


namespace LanneDex.CrossFire.Client.ClientComponents.Groups
{
    /// <summary>
    /// Produces a control for the editing of groups of an application server.
    /// </summary>
    public class GroupsEditControl : System.Windows.Forms.UserControl, LanneDex.CrossFire.Client.Core.IClientComponentControlBuilder, LanneDex.CrossFire.Client.Core.IClientComponentControlEvents
    {
        /// <summary>
        /// Shared by every instance. Its TraceError level gates the "Lost connection" messages and
        /// the exceptions swallowed while building the add dialog's filters. Its TraceVerbose level
        /// gates the step-by-step output of GetAllowablePartitions.
        /// </summary>
        private static TraceSwitch _trace = new TraceSwitch("Group Edit Control", "The trace switch for Grouip Edit Control");
        private LanneDex.CrossFire.Common.DataServiceLayer.IDataServiceObject _dataObject;
        private LanneDex.CrossFire.Common.ObjectDefinitions.IGroup _thisGroup;
        /// <summary>
        /// Partitions keyed by their ObjectID. CachePartitions fills it only on a partitioned
        /// system and only while it is empty. GetTargetName reads it to add a partition name to
        /// each member's display name.
        /// </summary>
        private IDictionary<int, LanneDex.CrossFire.Common.Objects.Partition> _cachedPartitions = new Dictionary<int, LanneDex.CrossFire.Common.Objects.Partition>();
        /// <summary>
        /// Holds the key of each member that currently has a grid row; each key is also its own
        /// value. LoadOurData creates it lazily, sized to the member count. PerformDoorOutputChecks
        /// walks it at save time, so the add and remove handlers must update it together with the
        /// grid rows. Dictionary.Add throws ArgumentException on a duplicate key.
        /// </summary>
        private IDictionary<LanneDex.CrossFire.Common.Core.ObjectKey, LanneDex.CrossFire.Common.Core.ObjectKey> _groupMembersTable;
        /// <summary>
        /// Passed to every MessageBox.Show in this control. The constructor sets it once through
        /// MessageBoxInitialization: either right-aligned right-to-left reading, or 0 for no extra
        /// options.
        /// </summary>
        private MessageBoxOptions _rightToLeftReading;
        /// <summary>
        /// The group type as it was when DataObject was last assigned.
        /// PerformScheduleHolidayGroupManagerChecks compares it with the current type to tell
        /// whether a modified group has had its type changed.
        /// </summary>
        private Type _originalGroupType;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ErrorProvider GroupsErrorProvider;
        private System.Windows.Forms.HelpProvider GroupsHelpProvider;
        private System.Windows.Forms.ToolTip GroupsToolTip;
        private System.Windows.Forms.TabControl TabControl;
        private System.Windows.Forms.TabPage GeneralPage;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton addToolStripButton;
        private System.Windows.Forms.ToolStripButton deleteToolStripButton;
        private System.Windows.Forms.ToolStripLabel toolStripLabelCount;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl selectionControlGroupType;
        private System.Windows.Forms.BindingSource GroupsBindingSource;
        private System.Windows.Forms.ToolStripButton buttonFilterBy;
        private Infragistics.Win.UltraWinGrid.UltraGrid grid;
        private Infragistics.Win.UltraWinDataSource.UltraDataSource gridDataSource;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox comboBoxGroupRule;
        private System.Windows.Forms.Label label1;

        /// <summary>
        /// Initializes a new instance of <see cref="GroupsEditControl"/>.
        /// </summary>
        public GroupsEditControl()
        {
           
            // InitializeComponent must run first, because every step after it uses the grid, the
            // combo box and the label that it creates. MessageBoxInitialization is called only
            // here, so the message box options it picks stay fixed for the life of the control.
            InitializeComponent();
            MessageBoxInitialization();
            // The grid and combo setup below is skipped when the control is hosted in the
            // designer.
            if (!DesignMode)
            {
                // Setup the header appearances for the grid
                grid.DisplayLayout.Override.HeaderAppearance.ForeColor = Color.Black;
                grid.DisplayLayout.Override.HeaderAppearance.BackColor = Color.LightGray;

                // Setup Infraistics grid resources.
                ClientResources.ResourceMgr.SetupInfragisticsResources();

                // Allow grid to select whole row when clicking a cell.
                grid.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;

                // Use resources for column captions
                this.grid.DisplayLayout.Bands[0].Columns[0].Header.Caption = Properties.Resources.Name;
                // Column 0 holds the name and column 1 the description. SetCellValue in
                // LoadChildObjects and in the add handler uses the same two indexes, so the
                // captions and the cell data must keep this order.
                this.grid.DisplayLayout.Bands[0].Columns[1].Header.Caption = Properties.Resources.Description;

                // Typing in the filter row matches on substrings by default. The filter row itself
                // is shown or hidden by buttonFilterBy_Click.
                grid.DisplayLayout.Override.FilterOperatorDefaultValue = Infragistics.Win.UltraWinGrid.FilterOperatorDefaultValue.Contains;
                // The rule combo and its label stay hidden until ResetGroupRules finds at least
                // one supported rule for the chosen type.
                comboBoxGroupRule.Visible = false;
                label1.Visible = false;
            }
        }

        /// <summary>
        /// The help namespace for the control; called by the help provider.
        /// </summary>
        public string HelpNameSpace
        {
            get
            {
                // The help provider reads this path together with HelpKeyWord, which names a topic
                // inside a compiled help file.
                return Common.Misc.Utility.GetHelpNameSpace(@"help\MainHelp.chm");
            }
        }

        /// <summary>
        /// The help keyword for the control; called by the help provider.
        /// </summary>
        public string HelpKeyWord
        {
            get
            {
                return @"Configuration.chm::/Groups.htm";
            }
        }

        /// <summary>
        /// Gets or sets the data object handled by this component.
        /// </summary>
        [Browsable(false)]
        public virtual LanneDex.CrossFire.Common.DataServiceLayer.IDataServiceObject DataObject
        {
            get
            {
                return _dataObject;
            }

            set
            {
                // The binding source gets the same object, so controls bound through
                // GroupsBindingSource follow the new group.
                _dataObject = value;
                GroupsBindingSource.DataSource = value;

                // The value must implement IGroup. LoadOurData and the last line of this setter
                // use _thisGroup without a null check.
                _thisGroup = _dataObject as LanneDex.CrossFire.Common.ObjectDefinitions.IGroup;
                // The old rows, the type text and the member table are cleared before reloading.
                // Without this, assigning a second group would add its rows after the first
                // group's rows and could hit duplicate keys in _groupMembersTable.
                gridDataSource.Rows.Clear();
                selectionControlGroupType.Text = string.Empty;
                if (_groupMembersTable != null)
                {
                    _groupMembersTable.Clear();
                }

                // arrange the data on screen
                LoadOurData();
                // This is read after LoadOurData has run, so it records the type the object
                // carried when it was loaded.
                _originalGroupType = _thisGroup.GroupType;
            }
        }

        /// <summary>
        /// Gets the error provider from the component.
        /// </summary>
        public ErrorProvider ComponentErrorProvider
        {
            get
            {
                return GroupsErrorProvider;
            }
        }

        /// <summary>
        /// Gets the binding source from the component.
        /// </summary>
        public BindingSource ComponentBindingSource
        {
            get
            {
                return GroupsBindingSource;
            }
        }

        /// <summary>
        /// Gets the help provider from the component.
        /// </summary>
        public HelpProvider ComponentHelpProvider
        {
            get
            {
                return GroupsHelpProvider;
            }
        }

        /// <summary>
        /// Gets the tool tip from the component.
        /// </summary>
        public ToolTip ComponentToolTip
        {
            get
            {
                return GroupsToolTip;
            }
        }

        /// <summary>
        /// Gets the behavior of the form to which this component belongs.
        /// </summary>
        public LanneDex.CrossFire.Client.Core.ClientComponentFormBehavior Behavior
        {
            get
            {
                // A new behavior object is built on every read. The hosting form uses these flags
                // to choose sizing, default controls, the toolbar, the save-and-new action and
                // partition support.
                LanneDex.CrossFire.Client.Core.ClientComponentFormBehavior behavior = new LanneDex.CrossFire.Client.Core.ClientComponentFormBehavior();
                behavior.Sizable = true;
                behavior.ShowDefaultControls = true;
                behavior.ShowToolBar = true;
                behavior.ShowSaveAndNew = true;
                behavior.PartitionEnabled = true;

                return behavior;
            }
        }

        /// <summary>
        /// Performs tasks after the object is saved to the database.
        /// </summary>
        /// <param name="sender">The sender of the event.</param>
        /// <param name="args">The arguments of the event.</param>
        public void Saved(object sender, LanneDex.CrossFire.Client.Core.SaveObjectEventArgs args)
        {
            // Nothing happens after a save apart from checking the argument.
            if (args == null)
            {
                throw new ArgumentNullException("args");
            }
        }

        /// <summary>
        /// Perform tasks before the object is saved to the database.
        /// </summary>
        /// <param name="sender">The sender of the event.</param>
        /// <param name="args">The arguments of the event.</param>
        public virtual void Saving(object sender, LanneDex.CrossFire.Client.Core.SaveObjectEventArgs args)
        {
            if (args == null)
            {
                throw new ArgumentNullException("args");
            }

            // DBNull.Value in the picker means no type was chosen. LoadOurData sets this value for
            // a group that has no data object or no type.
            if (selectionControlGroupType.Value == System.DBNull.Value)
            {
                System.Windows.Forms.MessageBox.Show(LanneDex.CrossFire.Client.ClientComponents.Properties.Resources.NoGroupTypeSelected, LanneDex.CrossFire.Client.ClientComponents.Properties.Resources.NoGroupTypeSelectedTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, _rightToLeftReading);

                // Focus goes back to the picker and the cancel flag stops the save. The rule is
                // still written back further down.
                selectionControlGroupType.Focus();
                args.CancelArgs.Cancel = true;
            }
            else
            {
                // The type is written to the group before the checks, because both checks read
                // _thisGroup.GroupType and not the picker.
                _thisGroup.GroupType = selectionControlGroupType.Value as Type;

                try
                {
                    // The holiday check shows its own message and then rethrows
                    // NotSupportedException. Catching that exception here turns it into a
                    // cancelled save. Any other exception type is not caught here and propagates.
                    PerformScheduleHolidayGroupManagerChecks();
                }
                catch (System.NotSupportedException)
                {
                    args.CancelArgs.Cancel = true;
                }
                // The output check runs even when the holiday check has already cancelled, so the
                // user can see both warnings in one save attempt.
                if (!PerformDoorOutputChecks())
                {
                    args.CancelArgs.Cancel = true;
                }
            }

            // This runs in both branches. SelectedItem is null when the combo was never filled,
            // and the rule is then cleared. The GroupRuleNoRule entry also clears it. Any other
            // rule is stored as its type's name, which ResetGroupRules and
            // addToolStripButton_Click later match or look up again.
            var item = comboBoxGroupRule.SelectedItem as Common.ObjectDefinitions.IGroupRule;

            if (item == null || item.GetType() == typeof(Common.Objects.GroupRuleNoRule))
            {
                _thisGroup.GroupRule = null;
            }
            else
            {
                _thisGroup.GroupRule = item.GetType().ToString();
            }
        }

        /// <summary>
        /// Called when the data changes on the saving screen; lets the control manage itself without saving.
        /// </summary>
        /// <param name="sender">The sender of the event.</param>
        /// <param name="e">The arguments of the event.</param>
        private void comboBoxGroupRule_SelectedValueChanged(object sender, System.EventArgs e)
        {
            // Applies the same rule write-back as Saving, but on every change. This keeps
            // _thisGroup.GroupRule current before saving, because addToolStripButton_Click builds
            // its filter from that property.
            if (sender != null)
            {
                var item = comboBoxGroupRule.SelectedItem as Common.ObjectDefinitions.IGroupRule;

                // SelectedItem can be null while the DataSource is being replaced; the stored
                // rule is then left as it is.
                if (item == null)
                {
                    return;
                }

                // The no-rule entry that ResetGroupRules puts first is stored as null, not as a
                // type name.
                if (item.GetType() == typeof(Common.Objects.GroupRuleNoRule))
                {
                    _thisGroup.GroupRule = null;
                }
                else
                {
                    _thisGroup.GroupRule = item.GetType().ToString();
                }
            }
        }

        /// <summary>
        /// Performs tasks after the object is found to the database.
        /// </summary>
        /// <param name="sender">The sender of the event.</param>
        /// <param name="args">The arguments of the event.</param>
        public void Canceled(object sender, EventArgs args)
        {
            // Do nothing
        }

        /// <summary>
        /// Called when the control is invalidated.
        /// </summary>
        /// <param name="e">Arguments to the event.</param>
        protected override void OnInvalidated(InvalidateEventArgs e)
        {
        }

        /// <summary>
        /// Call when the form that contains the control is loaded.
        /// </summary>
        /// <param name="e">Arguments related to the load event.</param>
        protected override void OnLoad(EventArgs e)
        {
            // The base call comes first so that the Load event is raised before the template
            // wiring below.
            base.OnLoad(e);

            // If part of a template, disable these controls until Shown event. This allows the 
            // controls to load faster, since they were causing the units to draw initially as
            // black.
            FormTemplate template = this.Parent as FormTemplate;
            // The anonymous handler only re-enables groupBox1 and the grid once the template form
            // is shown. A new handler is attached each time OnLoad runs for a template whose
            // ShouldControlsBeDisabled is true.
            if (template != null && template.ShouldControlsBeDisabled)
            {
                template.Shown += delegate(object sender, System.EventArgs e1)
                {
                    this.groupBox1.Enabled = true;
                    this.grid.Enabled = true;
                };
            }
        }

        /// <summary>
        /// Gets the selection control control for the derived groups.
        /// </summary>
        protected LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl SelectionControlGroupType
        {
            get
            {
                // Gives derived classes the type picker. addToolStripButton_Click also reads the
                // chosen type through this property.
                return this.selectionControlGroupType;
            }
        }

        /// <summary>
        /// Shows/Hides the FilterRow of the grid.
        /// </summary>
        /// <param name="sender">Object the sent this event.</param>
        /// <param name="e">Arguments to support the event.</param>
        private void buttonFilterBy_Click(object sender, EventArgs e)
        {
            // Each click switches between the grid's filter row and its default filter UI.
            if (grid.DisplayLayout.Override.FilterUIType != Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow)
            {
                grid.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
            }
            else
            {
                grid.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.Default;
            }
        }

        /// <summary>
        /// Sets the right to left reading option for the MessageBox
        /// </summary>
        private void MessageBoxInitialization()
        {
            // Test Right-To-Left for messagebox
            Control CultureRoot = this;
            // Walks up the parent chain until it reaches a control whose RightToLeft is set to
            // something other than Inherit.
            while (RightToLeft.Inherit == CultureRoot.RightToLeft)
                CultureRoot = CultureRoot.Parent;

            if (RightToLeft.Yes == CultureRoot.RightToLeft)
            {
                // Both flags are set together for right-to-left cultures. In the else branch, 0
                // means MessageBox.Show gets no extra options.
                _rightToLeftReading = MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading;
            }
            else
            {
                _rightToLeftReading = 0;
            }
        }

        /// <summary>
        /// Loads the group control and/or the form with data.
        /// </summary>
        [EnvironmentPermission(SecurityAction.LinkDemand, Unrestricted = true)]
        private void LoadOurData()
        {
            // The table is created on the first load, with the current member count as its initial
            // capacity. On later loads it is emptied.
            if (_groupMembersTable == null)
            {
                _groupMembersTable = new Dictionary<LanneDex.CrossFire.Common.Core.ObjectKey, LanneDex.CrossFire.Common.Core.ObjectKey>(_thisGroup.Container.Count);
            }
            else
            {
                _groupMembersTable.Clear();
            }

            // Grid layout is suspended while rows are added. The catch blocks in LoadFormData also
            // resume it, and the line after the if/else resumes it again.
            grid.SuspendLayout();

            // A group counts as loaded only when there is a data object and the group already has
            // a type. A loaded group in the New state is treated as a template, and LoadFormData
            // clears its name.
            bool initialized = _dataObject != null && _thisGroup.GroupType != null;

            bool isTemplateObject = initialized && _thisGroup.State == LanneDex.CrossFire.Common.DataServiceLayer.ObjectState.New;

            if (initialized)
            {
                LoadFormData(isTemplateObject);
            }
            else
            {
                // A group without a type gets an enabled, empty picker. DBNull.Value is the value
                // that Saving and the add handler treat as "no type chosen".
                this.selectionControlGroupType.Enabled = true;
                this.selectionControlGroupType.Value = System.DBNull.Value;
            }

            grid.ResumeLayout();

            // Enables or disables the remove button depending on whether any rows were loaded.
            EnableRemoveButton();

            // A null GroupRule passes the string.Empty test. For example: GroupRule is null, so
            // ResetGroupRules(null) runs and, if rules exist, selects index 0, the no-rule entry.
            if (initialized && _thisGroup.GroupType != null && _thisGroup.GroupRule != string.Empty)
            {
                ResetGroupRules(_thisGroup.GroupRule);
            }

            // The count comes from Container. LoadChildObjects leaves the members it marks for
            // deletion inside Container, so this count can be higher than the number of grid rows.
            // The add and remove handlers recount from the grid rows instead.
            UpdateGroupMemberDisplayCount(_thisGroup.Container.Count);
        }

        /// <summary>
        /// Updates the display of the count label/entry on bottom right of the grid.
        /// </summary>
        /// <param name="count">The object to be displayed.</param>
        private void UpdateGroupMemberDisplayCount(int count)
        {
            // The number is formatted with the current culture's number format.
            string valueString = count.ToString(System.Globalization.CultureInfo.CurrentCulture.NumberFormat);

            // The label is first set to the resource text followed by a colon, and that text is
            // kept. Example: "Count" becomes "Count:". LastIndexOf returns 5, so the cut-off is 6
            // and the substring is "Count:". With 12 members the label reads "Count:  12", with
            // two spaces.
            string currentCountResource = toolStripLabelCount.Text = LanneDex.CrossFire.Client.ClientComponents.Properties.Resources.Count + ":";


            int cutOff = currentCountResource.LastIndexOf(':') + 1;

            currentCountResource = currentCountResource.Substring(0, cutOff);

            string newCountString = String.Format("{0}  {1}", currentCountResource, valueString);

            this.toolStripLabelCount.Text = newCountString;
        }

        /// <summary>
        /// Called to load the form data into the controls.
        /// </summary>
        /// <param name="isTemplateObject">Indicates if the object is a template object</param>
        private void LoadFormData(bool isTemplateObject)
        {
            try
            {
            
                // The partitions must be cached before LoadChildObjects, because GetTargetName
                // reads the cache to build display names.
                CachePartitions();
                selectionControlGroupType.Value = _thisGroup.GroupType;
                if (isTemplateObject)
                {
                    // A template object's name is cleared so the copy starts without a name.
                    _thisGroup.Name = null;
                }
                // Fills the grid, the member table and each member's key and name from the group's
                // Container.
                LoadChildObjects();
            }
            catch (System.Runtime.Remoting.RemotingException re)
            {
                // A lost connection is only traced and the form stays open. ArgumentException and
                // DataServiceException are shown to the user and then the hosting form is closed.
                // Each handler resumes the grid layout suspended in LoadOurData.
                grid.ResumeLayout();
                if (_trace.TraceError)
                {
                    Trace.WriteLine("Lost connection to the server");
                }
            }
            catch (ArgumentException ae)
            {
                grid.ResumeLayout();
                HandleException(ae);
                this.FindForm().Close();
            }
            catch (LanneDex.CrossFire.Common.DataServiceLayer.DataServiceException dse)
            {
                grid.ResumeLayout();
                HandleException(dse);
                this.FindForm().Close();
            }
        }

        /// <summary>
        /// Called when the component needs to load the children of this group.
        /// </summary>
        private void LoadChildObjects()
        {
            // Each member's key is built from the member's GroupType and target ID, and the target
            // is then fetched. A member is kept if its target was found or if its ID is above 0. A
            // member with neither gets no row and is marked for deletion. If the target is not
            // found but the ID is positive, the row shows the NoPrivilege text and an empty
            // description.
            foreach (LanneDex.CrossFire.Common.Objects.GroupMember gm in _thisGroup.Container)
            {
                LanneDex.CrossFire.Common.Core.ObjectKey gKey = new LanneDex.CrossFire.Common.Core.ObjectKey(gm.GroupType, gm.TargetObjectID);
                LanneDex.CrossFire.Common.DataServiceLayer.IDataServiceObject genericObject = LanneDex.CrossFire.Common.ClientInterfaceLayer.ClientServerConnection.Instance.FindObject(gKey, false) as LanneDex.CrossFire.Common.DataServiceLayer.IDataServiceObject;
                if (genericObject != null || gm.TargetObjectID > 0)
                {
                    if (genericObject != null)
                    {
                        // Name, PartitionID and GUID are copied from the target only when it has
                        // them. The PartitionID goes into the key's Tag and the GUID onto the key
                        // itself.
                        if (genericObject.Property.Contains("Name"))
                        {
                            gm.TargetObjectName = (string)genericObject.Property["Name"];
                        }
                        if (genericObject.Property.Contains("PartitionID"))
                        {
                            gKey.Tag["PartitionID"] = (int)genericObject.Property["PartitionID"];
                        }
                        if (genericObject.Property.Contains("GUID"))
                        {
                            gKey.Guid = (Guid)genericObject.Property["GUID"];
                        }
                    }

                    gm.TargetKey = gKey;

                    // Each row's Tag holds the key. RemoveToolStripButton_Click reads that key to
                    // find the matching member.
                    Infragistics.Win.UltraWinDataSource.UltraDataRow ultraDataRow = gridDataSource.Rows.Add();

                    // Get the GridIndexes that we need
                    ultraDataRow.SetCellValue(0, GetTargetName(genericObject));
                    ultraDataRow.SetCellValue(1, GetTargetDescription(genericObject));

                    ultraDataRow.Tag = gKey;

                    // If two members give keys that the dictionary treats as equal, Add throws
                    // ArgumentException, which LoadFormData catches, reports and answers by
                    // closing the form. After the first row is added, the type picker is disabled.
                    _groupMembersTable.Add(gKey, gKey);

                    // Once this is loaded then lets not allow them to change the type
                    selectionControlGroupType.Enabled = false;
                }
                else
                {
                    gm.MarkForDeletion = true;
                }
            }

            // Sets an ascending sort on the name column. The add handler's finally block
            // re-applies this sort after adding rows.
            grid.DisplayLayout.Bands[0].Columns[0].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Ascending;
        }

        /// <summary>
        /// Gets the full name (including partition if in a partitioned system).
        /// </summary>
        /// <param name="genericObject">The collection of properties for the object to extract the name from.</param>
        /// <returns>String containing the name (and partition).</returns>
        private string GetTargetName(LanneDex.CrossFire.Common.DataServiceLayer.IDataServiceObject genericObject)
        {
            // Starts from the NoPrivilege text, which is returned when the target is null. On a
            // non-partitioned system the result is the plain Name. On a partitioned system the
            // name is formatted together with the cached partition's name. Example: if partition 3
            // is cached as "East", the result is the NameAndPartition format filled with the name
            // and "East".
            string name = LanneDex.CrossFire.Client.ClientComponents.Properties.Resources.NoPrivilege;
            if (genericObject != null)
            {
                if (Common.Misc.Utility.IsPartitionedSystem() == false)
                {
                    name = (string)genericObject.Property["Name"];
                }
                else
                {
                    try
                    {
                        Common.Objects.Partition partition = null;
                        int partitionId = (int)genericObject.Property["PartitionID"];
                        // If the PartitionID is not in the cache, the name stays the NoPrivilege
                        // text even though the object itself was found.
                        if (_cachedPartitions.ContainsKey(partitionId))
                        {
                            partition = _cachedPartitions[partitionId];
                        }
                        if (partition != null)
                        {
                            name = string.Format(ClientComponents.Properties.Resources.NameAndPartition, genericObject.Property["Name"], partition.Name);
                        }
                    }
                    catch (System.ArgumentException)
                    {
                        // If they don't have the privilege to retrieve the partition anyway, just display the Name.
                        name = (string)genericObject.Property["Name"];
                    }
                }
            }

            return name;
        }

        /// <summary>
        /// Gets the description of a member.
        /// </summary>
        /// <param name="genericObject">The description of an object.</param>
        /// <returns>An string containing a description of the object; string.Empty is object was null or had no description property.</returns>
        private string GetTargetDescription(LanneDex.CrossFire.Common.DataServiceLayer.IDataServiceObject genericObject)
        {
            string description = string.Empty;

            // Returns empty for a null target or for one without a Description property.
            if (genericObject != null && genericObject.Property.Contains("Description"))
            {
                description = (string)genericObject.Property["Description"];
            }

            return description;
        }

        /// <summary>
        /// Common exception handling function.
        /// </summary>
        /// <param name="ex">The exception to be handled.</param>
        internal void HandleException(Exception ex)
        {
            // Keeps only the text after the last backslash anywhere in the stack trace. With no
            // backslash, LastIndexOf returns -1, so the start is 0 and the length is the full
            // length, and the whole trace is kept. The text is traced and also shown with the
            // exception message as the title.
            string errorText = string.Format(CultureInfo.CurrentCulture, Properties.Resources.ExceptionFormatString, ex.Message, ex.StackTrace.Substring(ex.StackTrace.LastIndexOf("\\") + 1, ex.StackTrace.Length - ex.StackTrace.LastIndexOf("\\") - 1));
            System.Diagnostics.Trace.WriteLine(errorText);

            System.Windows.Forms.MessageBox.Show(errorText, ex.Message, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, _rightToLeftReading);
        }

        /// <summary>
        /// Removes a member from a group.
        /// </summary>
        /// <param name="sender">The object that initiated the call.</param>
        /// <param name="e">The arguments of the event.</param>
        private void RemoveToolStripButton_Click(object sender, System.EventArgs e)
        {
            // For each selected row, the target ID is the first value of the row's key. The first
            // member in Container with that ID that is not marked for deletion is the one removed.
            // First throws InvalidOperationException when there is none. The finally block still
            // restores the layout and cursor in that case.
            try
            {
                this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

                grid.SuspendLayout();

                foreach (Infragistics.Win.UltraWinGrid.UltraGridRow row in grid.Selected.Rows.All.Cast<Infragistics.Win.UltraWinGrid.UltraGridRow>())
                {
                    Infragistics.Win.UltraWinDataSource.UltraDataRow ultraDataRow = row.ListObject as Infragistics.Win.UltraWinDataSource.UltraDataRow;
                    Common.Core.ObjectKey targetKey = (Common.Core.ObjectKey)ultraDataRow.Tag;
                    // Members are matched by target ID only, not by type.
                    int key = (int)targetKey.Values[0];

                    Common.Objects.GroupMember groupMemberToDelete = _thisGroup.Container.Cast<Common.Objects.GroupMember>().First(c => c.TargetObjectID == key && !c.MarkForDeletion);

                    // The two tests cover opposite states. A member that was saved before is
                    // marked so the save deletes it. A New member was never saved, so it is simply
                    // taken out of Container.
                    if (groupMemberToDelete.State != Common.DataServiceLayer.ObjectState.New)
                        groupMemberToDelete.MarkForDeletion = true;

                    if (groupMemberToDelete.State == Common.DataServiceLayer.ObjectState.New)
                    {
                        _thisGroup.Container.Remove(groupMemberToDelete);
                    }

                    // The member table and the grid row are removed together, so
                    // PerformDoorOutputChecks no longer sees this member.
                    if (_groupMembersTable.ContainsKey(targetKey))
                    {
                        _groupMembersTable.Remove(targetKey);
                    }

                    gridDataSource.Rows.Remove(ultraDataRow);

                    // The type picker is flagged as changed after each removal, as the add handler
                    // does after each add.
                    selectionControlGroupType.ControlChanged = true;
                }
                // The count and the remove button are now based on the rows left in the grid.
                UpdateGroupMemberDisplayCount(gridDataSource.Rows.Count);
                EnableRemoveButton();
            }
            finally
            {
                grid.ResumeLayout();

                this.Cursor = System.Windows.Forms.Cursors.Default;
            }
        }

        /// <summary>
        /// Creates an in statement for the WHERE clause for existing users.
        /// </summary>
        /// <returns>For the WHERE clause for existing users.</returns>
        private Common.Core.InStatementInfo CreateWhereNotInStatement()
        {
            // Collects the target ID of each member not marked for deletion and builds a NOT IN
            // test on ObjectID for the chosen type. Example: members 4 and 9, with 9 marked for
            // deletion, give {4}. The picker's value must be a Type for the cast to work.
            object[] keyArray = _thisGroup.Container.Cast<Common.Objects.GroupMember>().Where(c => !c.MarkForDeletion).Select(c => c.TargetObjectID).Cast<object>().ToArray();
            Common.Core.InStatementInfo info = new Common.Core.InStatementInfo(((Type)this.selectionControlGroupType.Value).FullName, "ObjectID", keyArray, Common.Core.InStatementInfo.InStatmentOperator.NotIn);

            return info;
        }

        /// <summary>
        /// Adds a new group member.
        /// </summary>
        /// <param name="sender">The source of the command.</param>
        /// <param name="e">The arguments of the event.</param>
        private void addToolStripButton_Click(object sender, System.EventArgs e)
        {
            // Adding needs a Type in the picker. Otherwise the same "no group type" message as in
            // Saving is shown.
            if (this.selectionControlGroupType.Value != null && this.selectionControlGroupType.Value is Type)
            {
                LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ObjectSelectionControl selectionControl = new CrossFire.Client.ClientComponentsFramework.ControlLibrary.ObjectSelectionControl();
                //Use a where not in clause to exclude existing objects whose object keys were already added
                if (_thisGroup.Container.Cast<Common.Objects.GroupMember>().Any(c => !c.MarkForDeletion))
                {
                    // The exclusion filter is only set when at least one live member exists, so
                    // its ID list is never empty.
                    selectionControl.Info = CreateWhereNotInStatement();
                }

                selectionControl.AllowMultiSelect = true;
                selectionControl.GlobalOnlyOverride = false;
                selectionControl.ObjectsButtonEnabled = true;
                selectionControl.LocalOnly = false;
                // The dialog offers only the chosen type.
                selectionControl.SetValidTypes(new List<Type>() { (Type)SelectionControlGroupType.Value });


                Type Value = selectionControlGroupType.Value as Type;
                // If the chosen type has a property named Template, only rows whose Template
                // column is 0 are offered.
                if (Value?.GetProperty("Template") != null)
                    selectionControl.WhereClause = "Template = 0";

                // Each type that implements IGroupBehavior is created through its parameterless
                // constructor and may add a filter. The text is combined as the new fragment, "
                // AND ", then the existing clause. Example: "Template = 0" plus fragment X gives
                // "X AND Template = 0". If a behavior throws, the exception is traced and that
                // behavior is skipped.
                Type[] typeGroups = Common.Core.TypeManager.Instance.FindTypesByInterface(typeof(Common.ObjectDefinitions.IGroupBehavior));
                Common.ObjectDefinitions.IGroupBehavior groupBehavior = null;
                string wClause = string.Empty;

                foreach (Type type in typeGroups)
                {
                    try
                    {
                        groupBehavior = type.InvokeMember(type.FullName, BindingFlags.CreateInstance, null, null, null,
                            System.Globalization.CultureInfo.InvariantCulture) as Common.ObjectDefinitions.IGroupBehavior;

                        if (groupBehavior != null)
                        {
                            // wClause is passed by ref and is not reset between behaviors, so each
                            // behavior receives the text left by the one before. Only a behavior
                            // that returns arguments applies its text, and the last one to do so
                            // sets WhereArgs.
                            object[] whereArgs = groupBehavior.WhereClause((Type)this.selectionControlGroupType.Value, ref wClause);

                            if (whereArgs != null && whereArgs.GetLength(0) > 0)
                            {
                                selectionControl.WhereArgs = whereArgs;

                                if (string.IsNullOrEmpty(selectionControl.WhereClause))
                                    selectionControl.WhereClause = wClause;
                                else
                                    selectionControl.WhereClause = wClause + " AND " + selectionControl.WhereClause;

                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        Trace.WriteLineIf(_trace.TraceError, ex.Message);
                    }
                }

                string groupRuleWhereClause = string.Empty;

                // The stored rule name is looked up in the TypeManager and the rule is created
                // through its parameterless constructor. Unlike the behaviors above, its fragment
                // is applied even when it returns no arguments. Only non-empty arguments replace
                // WhereArgs.
                if (_thisGroup.GroupRule != null && _thisGroup.GroupRule != string.Empty)
                {
                    Type groupRuleType = Common.Core.TypeManager.Instance[_thisGroup.GroupRule];

                    if (groupRuleType != null)
                    {
                        Common.ObjectDefinitions.IGroupRule groupRuleInstance = Activator.CreateInstance(groupRuleType) as Common.ObjectDefinitions.IGroupRule;

                        if (groupRuleInstance != null)
                        {

                            try
                            {
                                object[] whereArgs = groupRuleInstance.WhereClause((Type)this.selectionControlGroupType.Value, ref groupRuleWhereClause);

                                if (!string.IsNullOrEmpty(groupRuleWhereClause))
                                {
                                    if (whereArgs != null && whereArgs.GetLength(0) > 0)
                                    {
                                        selectionControl.WhereArgs = whereArgs;
                                    }
                                    if (string.IsNullOrEmpty(selectionControl.WhereClause))
                                        selectionControl.WhereClause = groupRuleWhereClause;
                                    else
                                        selectionControl.WhereClause = groupRuleWhereClause + " AND " + selectionControl.WhereClause;
                                }
                            }
                            catch (Exception ex)
                            {
                                Trace.WriteLineIf(_trace.TraceError, ex.Message);
                            }
                        }
                    }
                }

                // SelectedType is set after all the filters, and the type-specific clauses below
                // read it back.
                selectionControl.SelectedType = selectionControlGroupType.Value as Type;

                // On a multi-server master, picking partitions is limited to the list built by
                // GetAllowablePartitions for this group's partition. That text starts with " And
                // (" and is appended to the existing clause.
                if (TORLEVO.Enterprise.Common.Services.ApplicationServerClient.Instance.IsMultiServerEnvironmentAuthorized && TORLEVO.Enterprise.Common.Services.ApplicationServerClient.Instance.ApplicationServer.IsMasterApplicationServer)
                {
                    if (selectionControl.SelectedType == typeof(LanneDex.CrossFire.Common.Objects.Partition))
                    {
                        string whereList = GetAllowablePartitions(((this._dataObject as Common.Objects.Group).PartitionID));
                        selectionControl.WhereClause += whereList;
                    } 
                }

                // For one door type, matched by its full name, only rows whose ClassType is that
                // exact name are offered. For the base door type, rows of one named subtype are
                // excluded instead.
                if (string.Compare(selectionControl.SelectedType.FullName, "LanneDex.NextGen.Common.SecurityObjects.iStarDoor") == 0)
                {
                    string classTypeStringSQL = String.Format(" and ClassType = '{0}'", selectionControl.SelectedType.FullName);
                    selectionControl.WhereClause = selectionControl.WhereClause + classTypeStringSQL;
                }
                if (string.Compare(selectionControl.SelectedType.FullName, "LanneDex.NextGen.Common.SecurityObjects.Door") == 0)
                {
                    string classTypeStringSQL = String.Format(" and ClassType != '{0}'", "LanneDex.NextGen.Common.SecurityObjects.iStarAperioDoor");
                    selectionControl.WhereClause = selectionControl.WhereClause + classTypeStringSQL;
                }

                // Returns the keys the user picked. A null or empty list leaves the group
                // unchanged.
                List<Common.Core.ObjectKey> returnList = selectionControl.ShowObjectSelectionForm(null);

                //Allow the message loop to process before doing lengthy operation.
                //This allows controls, particularly the grid, to repaint so they are not
                //sent a WM_PAINT message when we're in the middle of adding to the grid.
                //If we didn't call DoEvents(), we would be sending the message about 10
                //frames later.
                Application.DoEvents();
                if (returnList != null && returnList.Count > 0)
                {
                    try
                    {
                        this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

                        grid.SuspendLayout();
                        // Maps each existing member's target ID to the member, so picked objects
                        // already in the group are not added twice. Dictionary.Add throws
                        // ArgumentException on a repeated ID, which the catch below reports before
                        // closing the form.
                        IDictionary<int, Common.Objects.GroupMember> dictionaryWithKeys = new Dictionary<int, Common.Objects.GroupMember>();

                        // If there are any existing children of the Group, build up a dictionary keyed on their
                        // ObjectID so that later we can check wether or not new ones to be added already 
                        // exist in the Group, and disregard them if they do.
                        if (_thisGroup.Container != null && _thisGroup.Container.Count > 0)
                        {
                            foreach (Common.Objects.GroupMember member in _thisGroup.Container)
                            {
                                // Members of an earlier group type, left marked for deletion by a
                                // type change, are not matched: an object of the new type with
                                // the same ID becomes a new member.
                                if (member.GroupType != null && !Value.IsAssignableFrom(member.GroupType))
                                {
                                    // Members whose GroupType is null are not skipped.
                                    continue;
                                }

                                dictionaryWithKeys.Add(member.TargetObjectID, member);
                            }
                        }

                        // The partition cache is needed before GetTargetName builds names for the
                        // new rows.
                        CachePartitions();

                        for (int i = 0; i < returnList.Count; i++)
                        {
                            Common.Core.ObjectKey myKey = returnList[i];
                            
                            // Keys with no values are skipped.
                            if (myKey.Values.Length == 0)
                            {
                                continue;
                            }

                            int key = (int)myKey.ObjectIdentifier.Values[0];

                            // If the object already exists in this Group, 
                            // then check to see if its MarkForDeletion is true.
                            // If true , set to false and add it to the UI
                            if (dictionaryWithKeys.ContainsKey(key))
                            {
                                Common.Objects.GroupMember existingMember = dictionaryWithKeys[key];

                                // Only a member in the MarkedForDeletion state is revived.
                                // Example: saved member 7 was removed and is picked again, so it
                                // is unmarked and its row returns. A live member that is already
                                // shown gets no second row.
                                if (existingMember.State == LanneDex.CrossFire.Common.DataServiceLayer.ObjectState.MarkedForDeletion)
                                {
                                    existingMember.MarkForDeletion = false;
                                    Infragistics.Win.UltraWinDataSource.UltraDataRow ultraDataRow = gridDataSource.Rows.Add();
                                    // Get the GridIndexes that we need
                                    ultraDataRow.SetCellValue(0, existingMember.TargetObjectName);
                                    // The description comes from the member's own properties, not
                                    // from the target object.
                                    ultraDataRow.SetCellValue(1, existingMember.Property.Contains("Description") ? (string)existingMember.Property["Description"] : "");

                                    ultraDataRow.Tag = myKey;

                                    selectionControlGroupType.ControlChanged = true;
                                    // Both the revive path and the new-member path add the key to
                                    // the table, so the table stays in step with the grid rows.
                                    _groupMembersTable.Add(myKey, myKey);
                                }
                            }
                            else
                            {
                                // Build up a new group member object to add to our container
                                Common.Objects.GroupMember gm = ClientServerConnection.Instance.CreateObject(typeof(Common.Objects.GroupMember)) as Common.Objects.GroupMember;
                                // A new member is kept only if it could be created and its target
                                // could be fetched. Otherwise nothing is added to Container or to
                                // the grid.
                                if (gm != null)
                                {
                                    // Set up asome of the needed stuff from the generic object
                                    LanneDex.CrossFire.Common.DataServiceLayer.IDataServiceObject genericObject = ClientServerConnection.Instance.FindObject(myKey, false) as LanneDex.CrossFire.Common.DataServiceLayer.IDataServiceObject;
                                    if (genericObject != null)
                                    {
                                        gm.TargetObjectID = (int)myKey.Values[0];

                                        // The member is added to Container before its name and key
                                        // are filled in.
                                        _thisGroup.Container.Add(gm);

                                        //Need to create Name properties of the newly added GroupMember, so it appears together with the ObjectID in the ObjectSelectionGrid.
                                        gm.TargetObjectName = GetTargetName(genericObject);

                                        gm.TargetKey = myKey;

                                        if (myKey != null)
                                        {
                                            // The member also carries the GUID of the picked key.
                                            gm.TargetObjectGUID = myKey.Guid;
                                        }

                                        // Update the UI.
                                        Infragistics.Win.UltraWinDataSource.UltraDataRow ultraDataRow = gridDataSource.Rows.Add();

                                        // Get the GridIndexes that we need
                                        ultraDataRow.SetCellValue(0, gm.TargetObjectName);
                                        ultraDataRow.SetCellValue(1, GetTargetDescription(genericObject));

                                        ultraDataRow.Tag = myKey;

                                        selectionControlGroupType.ControlChanged = true;
                                        _groupMembersTable.Add(myKey, myKey);
                                    }
                                }
                            }
                        }
                    }
                    catch (System.Runtime.Remoting.RemotingException re)
                    {
                        // Error handling matches LoadFormData. The grid layout is resumed in the
                        // finally block below.
                        if (_trace.TraceError)
                        {
                            Trace.WriteLine("Lost connection to the server");
                        }
                    }
                    catch (ArgumentException ae)
                    {
                        this.HandleException(ae);
                        this.FindForm().Close();
                    }
                    catch (LanneDex.CrossFire.Common.DataServiceLayer.DataServiceException dse)
                    {
                        this.HandleException(dse);
                        this.FindForm().Close();
                    }
                    finally
                    {
                        // Assigning a column's SortIndicator its own value sorts the rows again.
                        // If the name column is not sorted, the description column gets the same
                        // treatment.
                        grid.ResumeLayout();

                        // Resorts the grid if it's sorted.
                        if (grid.DisplayLayout.Bands[0].Columns[0].SortIndicator != Infragistics.Win.UltraWinGrid.SortIndicator.None)
                            grid.DisplayLayout.Bands[0].Columns[0].SortIndicator = grid.DisplayLayout.Bands[0].Columns[0].SortIndicator;
                        else
                            grid.DisplayLayout.Bands[0].Columns[1].SortIndicator = grid.DisplayLayout.Bands[0].Columns[1].SortIndicator;

                        this.Cursor = System.Windows.Forms.Cursors.Default;
                    }
                }
            } //Showing standard info message if no group type was set

            else
            {
                System.Windows.Forms.MessageBox.Show(LanneDex.CrossFire.Client.ClientComponents.Properties.Resources.NoGroupTypeSelected, LanneDex.CrossFire.Client.ClientComponents.Properties.Resources.NoGroupTypeSelectedTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, _rightToLeftReading);
            }

            // These run whether or not anything was added, and also after the "no type" message.
            UpdateGroupMemberDisplayCount(gridDataSource.Rows.Count);
            EnableRemoveButton();
        }

        /// <summary>
        /// Gets the allowable partitions for groups based upon the partition being edited
        /// </summary>
        /// <param name="partitionId">identifier of the partition being added to the group</param>
        /// <returns>m_whereList comma delimited in place suitable for "" where objectId in ("</returns>
        private string GetAllowablePartitions(int partitionId)
        {
            // Builds a clause listing the global partitions first and then the non-global
            // partitions of the server responsible for partitionId. Example: globals {1,2},
            // partition 5, and a server with {1,5,6} give " And ( ObjectID = 1 Or ObjectID = 2 Or
            // ObjectID = 5 Or ObjectID = 6)". If partitionId itself is global, only the globals
            // are listed.
            string whereClause = " And (";
            bool firstGlobal = true;

            foreach (int aGlobal in TORLEVO.Enterprise.Common.Services.CoreAppServerPartitions.GlobalPartitions)
            {
                if (firstGlobal) { whereClause += string.Format(" ObjectID = {0}", aGlobal); }
                else { whereClause += string.Format(" Or ObjectID = {0}", aGlobal); }
                firstGlobal = false;
                if (_trace.TraceVerbose)
                    Trace.WriteLine(string.Format("Global Where: {0}", whereClause));
            }

            if (!TORLEVO.Enterprise.Common.Services.CoreAppServerPartitions.GlobalPartitions.Contains(partitionId))
            {
                TORLEVO.Enterprise.Common.Services.CoreApplicationServer respServer = TORLEVO.Enterprise.Common.Services.ApplicationServerClient.Instance.FindResponsibleApplicationServer(partitionId);
                foreach (int aPartitionId in respServer.PartitionResponsibilities)
                {
                    if (!TORLEVO.Enterprise.Common.Services.CoreAppServerPartitions.GlobalPartitions.Contains(aPartitionId))
                    {
                        whereClause += string.Format(" Or ObjectID = {0}", aPartitionId);
                        if (_trace.TraceVerbose)
                            Trace.WriteLine(string.Format("Adding to whereList:  {0}", whereClause));
                    }
                    else if (_trace.TraceVerbose)
                        Trace.WriteLine(string.Format("Server Not included:   {0}", respServer.ObjectID));
                }
            }
            whereClause += ")";

            if (_trace.TraceVerbose)
                Trace.WriteLine(string.Format("Final where: {0}", whereClause));

            return whereClause;
        }

/// <summary>
        /// PRecurvory chaking value selected for GroupTypes
        /// </summary>
        /// <returns></returns>
        private bool selectionControlGroupType_SelectionPressedHandler()
        {
            // Runs when the type picker is pressed. Returning false stops the picker from
            // continuing. In a multi-server setup, a group in a global partition may only hold the
            // personnel type, which is looked up by its full name.
            List<Type> myListTypes = new List<Type>();

            if (TORLEVO.Enterprise.Common.Services.ApplicationServerClient.Instance.IsMultiServerEnvironmentAuthorized && TORLEVO.Enterprise.Common.Services.CoreAppServerPartitions.GlobalPartitions.Contains(_thisGroup.PartitionID))
            {
                //->> NextGenPersonnel.GlobalPersonnel
                myListTypes.Add(Common.Core.TypeManager.Instance["LanneDex.NextGen.Common.SecurityObjects.Personnel"]);
            }

            //No types passed in, so retrieve all groupable types
            if (myListTypes.Count == 0)
            {
                // Otherwise the picker's own list is filtered. CoreOperator is dropped by name. A
                // type is kept when it has no ConfigurableClassAttribute, or when the first such
                // attribute says IsGroupable.
                foreach (Type type in selectionControlGroupType.TypePickerTypeList)
                {
                    if (!type.Name.Equals("CoreOperator"))
                    {
                        //check the type for IsGroupable
                        bool isGroupable = true;
                        foreach (Attribute attribute in type.GetCustomAttributes(false))
                        {
                            if (attribute is LanneDex.CrossFire.Common.Shared.ConfigurableClassAttribute)
                            {
                                Common.Shared.ConfigurableClassAttribute myAttribute = attribute as Common.Shared.ConfigurableClassAttribute;
                                isGroupable = myAttribute.IsGroupable;
                                break;
                            }
                        }
                        if (isGroupable) { myListTypes.Add(type); }
                    }
                }
            }

            // The picker's list is replaced before the confirmation below, so it stays filtered
            // even if the user cancels.
            selectionControlGroupType.TypePickerTypeList = myListTypes;

            if (gridDataSource.Rows.Count > 0)
            {
                // Changing the type with members present needs confirmation. On OK, the grid and
                // the member table are cleared and every Container member is marked for deletion.
                // New members stay in Container in that marked state.
                if (System.Windows.Forms.MessageBox.Show(LanneDex.CrossFire.Client.ClientComponents.Properties.Resources.ObjectTreeInUse, LanneDex.CrossFire.Client.ClientComponents.Properties.Resources.ObjectTreeInUseTitle, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, _rightToLeftReading) == DialogResult.OK)
                {
                    gridDataSource.Rows.Clear();

                    _groupMembersTable.Clear();

                    foreach (Common.Objects.GroupMember gm in _thisGroup.Container)
                    {
                        gm.MarkForDeletion = true;
                    }
                }
                else
                {
                    return false;
                }
            }

            // With the grid cleared, the remove button is disabled.
            EnableRemoveButton();
            return true;
        }

        /// <summary>
        /// This method is called when the accept button is pressed.
        /// </summary>
        /// <param name="sender">The object that sent this event.</param>
        /// <param name="e">The arguments for this event.</param>
        private void selectionControlGroupType_AcceptHandler(object sender, System.EventArgs e)
        {
            // After a type is accepted, the rules are rebuilt with nothing preselected, which
            // selects the no-rule entry if the new type has any rules.
            ResetGroupRules(null);
        }

        /// <summary>
        /// This method enables the toolbar remove button if there are data in table or disables if table empty
        /// </summary>
        private void EnableRemoveButton()
        {
            this.deleteToolStripButton.Enabled = gridDataSource.Rows.Count > 0;
        }

        /// <summary>
        /// This method resets the group rules selection control
        /// </summary>
        /// <param name="t">This parameter represents the selected value.</param>
        private void ResetGroupRules(string t)
        {
            // Gets the rules supported by the chosen type from the group. If there are any, a
            // GroupRuleNoRule entry is put first and the list is bound to the combo. Example:
            // rules [A, B] become [no rule, A, B], and a stored name matching B selects index 2.
            // If the group is not a Group or there are no rules, the combo and its label are
            // hidden.
            bool display = false;

            List<Common.ObjectDefinitions.IGroupRule> rules = new List<Common.ObjectDefinitions.IGroupRule>();

            if (this.selectionControlGroupType.Value != null && this.selectionControlGroupType.Value is Type)
            {
                Common.Objects.Group g = _thisGroup as Common.Objects.Group;

                if (g != null)
                {
                    rules = g.SupportedRules((Type)this.selectionControlGroupType.Value);
                    if (rules.Count > 0)
                    {
                        Common.ObjectDefinitions.IGroupRule norules = Activator.CreateInstance(typeof(Common.Objects.GroupRuleNoRule)) as Common.ObjectDefinitions.IGroupRule;
                        rules.Insert(0, norules);

                        comboBoxGroupRule.DataSource = rules;
                        comboBoxGroupRule.DisplayMember = "Name";
                        display = true;

                        if (t == null || t == string.Empty)
                        {
                            // With a standard combo box, setting SelectedIndex raises
                            // SelectedValueChanged, whose handler writes the selection back to
                            // _thisGroup.GroupRule.
                            comboBoxGroupRule.SelectedIndex = 0;
                        }
                        else
                        {
                            // Matches on the same type-name string that Saving and the change
                            // handler store. An unknown name falls back to index 0, the no-rule
                            // entry.
                            int index = rules.FindIndex(delegate (Common.ObjectDefinitions.IGroupRule r) { return r.GetType().ToString() == t; });
                            if (index < 0)
                            {
                                index = 0;
                            }

                            comboBoxGroupRule.SelectedIndex = index;
                        }
                    }
                }
            }

            this.comboBoxGroupRule.Visible = display;
            this.label1.Visible = display;
        }

        /// <summary>
        /// If changing or editing a Holiday group type, confirm if a partitioned install that a Holiday group cannot be added to the default empty system partition.
        /// Ensure there is always one specific contextual holiday group to the user add Schedules.
        /// </summary>
        private void PerformScheduleHolidayGroupManagerChecks()
        {
            // Applies only to groups of the Holiday type.
            if (_thisGroup.GroupType == null || _thisGroup.GroupType != typeof(LanneDex.CrossFire.Common.Objects.Holiday))
                return;

            LanneDex.CrossFire.Common.Objects.ScheduleHolidayGroupManager manager = new LanneDex.CrossFire.Common.Objects.ScheduleHolidayGroupManager();

            // only implement this change for NAG partitioned systems
            if (manager.SchedulesRespectAllHolidayGroupsInPartition)
            {
                // Runs for a new group, or for a modified group whose type differs from the type
                // it had when it was loaded.
                if ((DataObject != null && DataObject.State == Common.DataServiceLayer.ObjectState.New) ||
                    (DataObject.State == Common.DataServiceLayer.ObjectState.Modified && _originalGroupType != _thisGroup.GroupType))
                {
                    LanneDex.CrossFire.Common.Objects.Partition partition = manager.GetCurrentPartition(DataObject);

                    // Only a partition that is the manager's default partition or a global
                    // partition is checked further.
                    if (partition != null &&
                        (partition.ObjectID == LanneDex.CrossFire.Common.Objects.ScheduleHolidayGroupManager.DefaultPartitionId ||
                        LanneDex.CrossFire.Common.Objects.ScheduleHolidayGroupManager.IsGlobalPartitionId(partition.ObjectID)))
                    {
                        try
                        {
                            // If adding the group is not allowed, the manager throws
                            // NotSupportedException. Its message is shown and the exception is
                            // rethrown, so Saving cancels the save.
                            manager.CanAddDeleteHolidayGroupInDefaultGlobalPartition();
                        }
                        catch (System.NotSupportedException ex)
                        {
                            System.Windows.Forms.MessageBox.Show(ex.Message, LanneDex.CrossFire.Client.ClientComponents.Properties.Resources.CannotContinue, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, _rightToLeftReading);
                            throw ex;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Call when an output is being added to this group and the owner class is being changed.
        /// </summary>
        private bool PerformDoorOutputChecks()
        {
            // Applies only when the group type is the Output type, looked up by name. For each
            // shown member, the owner type named by its OwnerClassType is compared with the door
            // type and the button type. The first member owned by either one causes a message with
            // that member's name and a false result. Members that cannot be fetched, or that lack
            // the property, pass.
            Type temp = Common.Core.TypeManager.Instance["LanneDex.NextGen.Common.SecurityObjects.Output"];
            if (_thisGroup.GroupType == null || _thisGroup.GroupType != temp)
                return true;

            //Lookup the default inputs for the door that this Reader is being associated with. Display to the user and ask the if they would like to continue.
            foreach (KeyValuePair<LanneDex.CrossFire.Common.Core.ObjectKey, LanneDex.CrossFire.Common.Core.ObjectKey> key in _groupMembersTable)
            {
                Common.Core.ObjectKey newMemberKey = key.Key;

                Common.DataServiceLayer.IDataServiceObject genericObject = ClientServerConnection.Instance.FindObject(newMemberKey, false) as LanneDex.CrossFire.Common.DataServiceLayer.IDataServiceObject;
                if (genericObject != null)
                {
                    //lookup the candidate OwnerClassType and see if it is a Door or an Elevator (Acks child)
                    if (genericObject.Property.Contains("OwnerClassType"))
                    {
                        String candidateOwner = genericObject.Property["OwnerClassType"] as String;
                        Type myCandidateOwnerType = Common.Core.TypeManager.Instance[candidateOwner];
                        if (myCandidateOwnerType != null)
                        {
                            //Ok the item that we are looking at is indeed owned by a specific type
                            //Is that type a Door

                            Type doorTest = Common.Core.TypeManager.Instance["LanneDex.NextGen.Common.SecurityObjects.Door"];
                            // Door ownership and button ownership use different message resources,
                            // and either one blocks the save.
                            if (doorTest.IsAssignableFrom(myCandidateOwnerType))
                            {
                                String message = string.Format(Properties.Resources.GroupValidationOutputError, genericObject.Property["Name"].ToString());
                                System.Windows.Forms.MessageBox.Show(message, Properties.Resources.CantSaveGroup, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning, System.Windows.Forms.MessageBoxDefaultButton.Button1, _rightToLeftReading);
                                return false;
                            }
                            Type buttonTest = Common.Core.TypeManager.Instance["LanneDex.NextGen.Common.SecurityObjects.Button"];
                            if (buttonTest.IsAssignableFrom(myCandidateOwnerType))
                            {
                                String message = string.Format(Properties.Resources.GroupValidationOutputErrorElev, genericObject.Property["Name"].ToString());
                                System.Windows.Forms.MessageBox.Show(message, Properties.Resources.CantSaveGroup, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning, System.Windows.Forms.MessageBoxDefaultButton.Button1, _rightToLeftReading);
                                return false;
                            }
                        }
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// This method caches the system partitions
        /// </summary>
        private void CachePartitions()
        {
            // Does nothing on a non-partitioned system. GetTargetName then never reads the cache.
            if (Common.Misc.Utility.IsPartitionedSystem() == false)
            {
                return;
            }

            // Partitions are loaded only while the cache is empty. If the query returns none, the
            // cache stays empty and the next call tries again.
            if (_cachedPartitions.Count == 0)
            {
                LanneDex.CrossFire.Common.DataServiceLayer.IDataServiceCollection myCollection =
                    ClientServerConnection.Instance.FindCollection(typeof(Common.Objects.Partition), null, null) as
                        LanneDex.CrossFire.Common.DataServiceLayer.IDataServiceCollection;

                if (myCollection != null && myCollection.Count > 0)
                {
                    foreach (LanneDex.CrossFire.Common.DataServiceLayer.DataServiceObject ds in myCollection)
                    {
                        LanneDex.CrossFire.Common.Objects.Partition myPartition = (Common.Objects.Partition)ds;
                        // Dictionary.Add throws ArgumentException if two partitions share an
                        // ObjectID.
                        _cachedPartitions.Add(myPartition.ObjectID, myPartition);
                    }
                }
            }

        }
        
        /// <summary>
        /// Releases the resources used by the control.
        /// </summary>
        /// <param name="disposing">Indicates if managed resources should be released.</param>
        protected override void Dispose(bool disposing)
        {
            // Only a disposing call with a components container does this cleanup. It also
            // disposes the data object the control was given, so callers must not use that object
            // after the control is disposed.
            if (disposing && (components != null))
            {
                _dataObject?.Dispose();

                FormTemplate template = this.Parent as FormTemplate;

                if (template != null && template.ShouldControlsBeDisabled)
                {
                    template.Shown -= delegate (object sender, EventArgs e1) { };
                }

                components.Dispose();
            }
            // The base class releases the control's own handle and child controls after the
            // cleanup above.
            base.Dispose(disposing);
        }

        /// <summary>
        /// This method describes how components to be dispaly on this user control.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GroupsEditControl));
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Name");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Description");
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn1 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Name");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn2 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Description");
            this.GeneralPage = new System.Windows.Forms.TabPage();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.addToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.deleteToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripLabelCount = new System.Windows.Forms.ToolStripLabel();
            this.label4 = new System.Windows.Forms.Label();
            this.TabControl = new System.Windows.Forms.TabControl();
            this.GroupsErrorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.GroupsHelpProvider = new System.Windows.Forms.HelpProvider();
            this.GroupsToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.GroupsBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.comboBoxGroupRule = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.buttonFilterBy = new System.Windows.Forms.ToolStripButton();
            this.grid = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.selectionControlGroupType = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl();
            this.gridDataSource = new Infragistics.Win.UltraWinDataSource.UltraDataSource(this.components);
            this.GeneralPage.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.TabControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GroupsErrorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GroupsBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridDataSource)).BeginInit();
            this.SuspendLayout();
            // 
            // GeneralPage
            // 
            this.GeneralPage.BackColor = System.Drawing.Color.Transparent;
            this.GeneralPage.Controls.Add(this.comboBoxGroupRule);
            this.GeneralPage.Controls.Add(this.label1);
            this.GeneralPage.Controls.Add(this.groupBox1);
            this.GeneralPage.Controls.Add(this.selectionControlGroupType);
            this.GeneralPage.Controls.Add(this.label4);
            resources.ApplyResources(this.GeneralPage, "GeneralPage");
            this.GeneralPage.Name = "GeneralPage";
            this.GroupsHelpProvider.SetShowHelp(this.GeneralPage, ((bool)(resources.GetObject("GeneralPage.ShowHelp"))));
            this.GeneralPage.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.grid);
            this.groupBox1.Controls.Add(this.toolStrip1);
            this.groupBox1.Name = "groupBox1";
            this.GroupsHelpProvider.SetShowHelp(this.groupBox1, ((bool)(resources.GetObject("groupBox1.ShowHelp"))));
            this.groupBox1.TabStop = false;
            // 
            // toolStrip1
            // 
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addToolStripButton,
            this.deleteToolStripButton,
            this.toolStripLabelCount,
            this.buttonFilterBy});
            this.toolStrip1.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            resources.ApplyResources(this.toolStrip1, "toolStrip1");
            this.toolStrip1.Name = "toolStrip1";
            this.GroupsHelpProvider.SetShowHelp(this.toolStrip1, ((bool)(resources.GetObject("toolStrip1.ShowHelp"))));
            this.toolStrip1.TabStop = true;
            // 
            // addToolStripButton
            // 
            this.addToolStripButton.Image = global::LanneDex.CrossFire.Client.ClientComponents.Properties.Resources.Add;
            this.addToolStripButton.Name = "addToolStripButton";
            resources.ApplyResources(this.addToolStripButton, "addToolStripButton");
            this.addToolStripButton.Click += new System.EventHandler(this.addToolStripButton_Click);
            // 
            // deleteToolStripButton
            // 
            this.deleteToolStripButton.Image = global::LanneDex.CrossFire.Client.ClientComponents.Properties.Resources.Remove;
            resources.ApplyResources(this.deleteToolStripButton, "deleteToolStripButton");
            this.deleteToolStripButton.Name = "deleteToolStripButton";
            this.deleteToolStripButton.Click += new System.EventHandler(this.RemoveToolStripButton_Click);
            // 
            // toolStripLabelCount
            // 
            this.toolStripLabelCount.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripLabelCount.Name = "toolStripLabelCount";
            resources.ApplyResources(this.toolStripLabelCount, "toolStripLabelCount");
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            this.GroupsHelpProvider.SetShowHelp(this.label4, ((bool)(resources.GetObject("label4.ShowHelp"))));
            // 
            // TabControl
            // 
            this.TabControl.Controls.Add(this.GeneralPage);
            resources.ApplyResources(this.TabControl, "TabControl");
            this.TabControl.Name = "TabControl";
            this.TabControl.SelectedIndex = 0;
            this.GroupsHelpProvider.SetShowHelp(this.TabControl, ((bool)(resources.GetObject("TabControl.ShowHelp"))));
            // 
            // GroupsErrorProvider
            // 
            this.GroupsErrorProvider.ContainerControl = this;
            // 
            // GroupsBindingSource
            // 
            this.GroupsBindingSource.DataSource = typeof(LanneDex.CrossFire.Common.Objects.Group);
            // 
            // comboBoxGroupRule
            // 
            this.comboBoxGroupRule.AutoSetDropDownWidth = true;
            this.comboBoxGroupRule.DeferLoadofEnumeratedTypes = false;
            this.comboBoxGroupRule.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxGroupRule.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxGroupRule, "comboBoxGroupRule");
            this.comboBoxGroupRule.Name = "comboBoxGroupRule";
            this.comboBoxGroupRule.ProgressiveType = false;
            this.GroupsHelpProvider.SetShowHelp(this.comboBoxGroupRule, ((bool)(resources.GetObject("comboBoxGroupRule.ShowHelp"))));
            this.GroupsToolTip.SetToolTip(this.comboBoxGroupRule, resources.GetString("comboBoxGroupRule.ToolTip"));
            this.comboBoxGroupRule.SelectedValueChanged += new System.EventHandler(this.comboBoxGroupRule_SelectedValueChanged);
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            this.GroupsHelpProvider.SetShowHelp(this.label1, ((bool)(resources.GetObject("label1.ShowHelp"))));
            // 
            // buttonFilterBy
            // 
            this.buttonFilterBy.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.buttonFilterBy.Image = global::LanneDex.CrossFire.Client.ClientComponents.Properties.Resources.FilterView;
            resources.ApplyResources(this.buttonFilterBy, "buttonFilterBy");
            this.buttonFilterBy.Name = "buttonFilterBy";
            this.buttonFilterBy.Click += new System.EventHandler(this.buttonFilterBy_Click);
            // 
            // grid
            // 
            resources.ApplyResources(this.grid, "grid");
            this.grid.Cursor = System.Windows.Forms.Cursors.Hand;
            this.grid.DataSource = this.gridDataSource;
            this.grid.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            ultraGridColumn1.Header.VisiblePosition = 0;
            ultraGridColumn1.Width = 252;
            ultraGridColumn2.Header.VisiblePosition = 1;
            ultraGridColumn2.Width = 251;
            ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn1,
            ultraGridColumn2});
            this.grid.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.grid.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
            this.grid.DisplayLayout.Override.AllowColSwapping = Infragistics.Win.UltraWinGrid.AllowColSwapping.NotAllowed;
            this.grid.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.grid.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.None;
            this.grid.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance1.BackColor = System.Drawing.Color.LightYellow;
            appearance1.ForeColor = System.Drawing.Color.Black;
            this.grid.DisplayLayout.Override.RowAlternateAppearance = appearance1;
            this.grid.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.grid.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.AutoFixed;
            this.grid.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.grid.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Extended;
            this.grid.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.grid.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.grid.Name = "grid";
            this.GroupsHelpProvider.SetShowHelp(this.grid, ((bool)(resources.GetObject("grid.ShowHelp"))));
            // 
            // selectionControlGroupType
            // 
            this.selectionControlGroupType.ClientComp = null;
            this.selectionControlGroupType.DialogType = LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControlType.ObjectTypeSelection;
            this.selectionControlGroupType.EnableToolbar = false;
            this.selectionControlGroupType.GlobalOnlyOverride = false;
            resources.ApplyResources(this.selectionControlGroupType, "selectionControlGroupType");
            this.selectionControlGroupType.Name = "selectionControlGroupType";
            this.selectionControlGroupType.ObjectCountThreshold = 2500;
            this.selectionControlGroupType.ObjectsShown = false;
            this.selectionControlGroupType.ReadOnly = false;
            this.selectionControlGroupType.SelectionColumns = null;
            this.GroupsHelpProvider.SetShowHelp(this.selectionControlGroupType, ((bool)(resources.GetObject("selectionControlGroupType.ShowHelp"))));
            this.GroupsToolTip.SetToolTip(this.selectionControlGroupType, resources.GetString("selectionControlGroupType.ToolTip"));
            this.selectionControlGroupType.ValidPropertyList = new string[0];
            this.selectionControlGroupType.SelectionPressedHandler += new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl.SelectionControlPressed(this.selectionControlGroupType_SelectionPressedHandler);
            this.selectionControlGroupType.AcceptHandler += new System.EventHandler(this.selectionControlGroupType_AcceptHandler);
            // 
            // gridDataSource
            // 
            ultraDataColumn1.ReadOnly = Infragistics.Win.DefaultableBoolean.True;
            ultraDataColumn2.ReadOnly = Infragistics.Win.DefaultableBoolean.True;
            this.gridDataSource.Band.Columns.AddRange(new object[] {
            ultraDataColumn1,
            ultraDataColumn2});
            // 
            // GroupsEditControl
            // 
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.TabControl);
            this.Name = "GroupsEditControl";
            this.GroupsHelpProvider.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
            resources.ApplyResources(this, "$this");
            this.GeneralPage.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.TabControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.GroupsErrorProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GroupsBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridDataSource)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
