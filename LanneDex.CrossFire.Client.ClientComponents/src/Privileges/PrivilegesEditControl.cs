/*
 * Edits one privilege object across a set of tabs, each listing client components with the
 * permissions the privilege gives them. Setting DataObject builds a PrivilegeManager over the
 * privilege, empties every per-privilege cache, copies values from an active template when one is
 * linked, fills the manual-action boxes and rebuilds the defaults tree. FillComponentTree fills
 * each tree from the client component collection: folders come from each component's category
 * levels, and each leaf is keyed by the component's full type name and tagged with the component.
 * Selecting a leaf loads its permission specifier into a grid, where row i shows bit i of Grant.
 * OnLoad reads _thisPrivilege and the component collection, so DataObject must be set before the
 * control loads; Saving later checks priorities and exception group sizes and may cancel the save.
 */
using RM = LanneDex.CrossFire.Client.ClientComponents.Properties.Resources;

using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.Xml.Schema;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Security;
using System.Security.Permissions;

using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Client.ClientComponentsFramework;
using LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary;
using LanneDex.CrossFire.Client.ClientComponents.Privileges;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.Misc;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.EventServer;
using LanneDex.CrossFire.Common.ReportServiceLayer;
using LanneDex.CrossFire.Client.ClientComponents.GroupsUtilities;
using ObjectKey = LanneDex.CrossFire.Common.Core.ObjectKey;
using TreeView = System.Windows.Forms.TreeView;
using DataGridView = LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView;

namespace LanneDex.CrossFire.Client.ClientComponents.Privileges
{
    /////////////////////////////////////////////////////
    /// Class PrivilegesEditControl
    /////////////////////////////////////////////////////
    public partial class PrivilegesEditControl : UserControl, IClientComponentControlBuilder, IClientComponentControlEvents
    {
        /// <summary>
        /// Display text of the referenced objects folder, read from the resources when the instance
        /// is constructed.
        /// </summary>
        internal string _RELATED_FOLDER = RM.ReferencedObjects;

        /// <summary>
        /// Brackets that NumberOfExceptionsOnNode puts around the exception count it appends to a
        /// node's text in the exceptions tree; the left one follows the " - " separator.
        /// </summary>
        private readonly string RIGHT_EXCEPT_DELIM = ")";
        private readonly string LEFT_EXCEPT_DELIM = "(";

        #region Initialized from resources
        #endregion

        #region Member variables

        /// <summary>
        /// Codes 1 to 3 for the three access levels, in rising order of access.
        /// </summary>
        const int SelectionMade_NoAccess = 1;
        const int SelectionMade_ReadOnlyAccess = 2;
        const int SelectionMade_FullAccess = 3;
        /// <summary>
        /// Items of the folder context menu, with texts taken from the resources.
        /// UpdateMenuWithNodeInfo adds them to _mnu and attaches their click handlers on its first
        /// call.
        /// </summary>
        MenuItem _menuItemNoAccess = new MenuItem(RM.PrivilegeNoAccess);
        MenuItem _menuItemReadOnly = new MenuItem(RM.PrivilegeReadOnlyAccess);
        MenuItem _menuItemFullAccess = new MenuItem(RM.PrivilegeFullAccess);
        MenuItem _menuItemAtLeastReadOnly = new MenuItem(RM.PrivilegeAtLeastReadAccess);
        /// <summary>
        /// Context menu for folder nodes of the defaults tree. It stays empty until
        /// UpdateMenuWithNodeInfo first fills it, and that empty check is what keeps the item
        /// handlers from being attached more than once.
        /// </summary>
        ContextMenu _mnu = new ContextMenu();
        /// <summary>
        /// The object being edited; the DataObject setter also makes it the data source of the
        /// binding source.
        /// </summary>
        private IDataServiceObject _dataObject;
        /// <summary>
        /// The edited object seen as an IPrivilege. The as-cast gives null for any other object
        /// type, and most members here dereference it without a check, so a privilege must be set
        /// through DataObject before the control loads or saves.
        /// </summary>
        private IPrivilege _thisPrivilege;
        /// <summary>
        /// Static, yet each constructor replaces it, so it holds the switch made by the most
        /// recently constructed control.
        /// </summary>
        private static TraceSwitch _trace;
        /// <summary>
        /// Static message box options, set by MessageBoxInitialization from the current UI culture;
        /// zero in left-to-right cultures.
        /// </summary>
        private static MessageBoxOptions _rightToLeftReading;

        /// <summary>
        /// Holds the class and exception permission specifiers that the trees and grids read and
        /// change. Each DataObject set disposes the old manager and builds a new one.
        /// </summary>
        private PrivilegeManager _privilegeManager = null;
        /// <summary>
        /// Null until LoadDefaultsTabPage or ShowSystemToolsTabPage reads it from
        /// ClientComponentsManager; OnLoad and FillComponentTree iterate it.
        /// </summary>
        private ICollection<IClientComponent> _clientComponentCollection = null;
        private static IList<IClientComponent> _clientComponentList = new List<IClientComponent>();  //This is used by the tooltips. Needs to be static in order to work correctly.
        /// <summary>
        /// Category information keyed by each level name from a component's CategoryLevel.
        /// FillComponentTree adds an entry the first time it meets a level, so the first component
        /// seen at that level supplies the related categories. Cleared on every DataObject set.
        /// </summary>
        private Dictionary<string, CategoryInfo> _categoryInfoList = new Dictionary<string, CategoryInfo>();
        /// <summary>
        /// Cleared together with the other per-privilege caches whenever a new data object is set.
        /// </summary>
        private Dictionary<string, string> _subCategoryList = new Dictionary<string, string>();
        private Dictionary<string, string> _subCategoryList2 = new Dictionary<string, string>();

        //This dictionary is used to translate the name of the destination class into the 
        //type that inherits from 'DirectoryServiceDestination':
        private Dictionary<string, string> _categoryTranslations = new Dictionary<string, string>();

        //This dictionary is used to list the nodes names to match the associated NodePermissionInfo object.
        private Dictionary<string, NodePermissionInfo> _nodeInfoResources = new Dictionary<string, NodePermissionInfo>();

        //This list is used to keep track of the Related Categories and their parent.
        private IList<OtherRelatedCategoryInfo> _otherRelatedCategories = new List<OtherRelatedCategoryInfo>();

        //This Dictionary contains a list of Referenced Categories / Parents, keyed on their parents.
        private IDictionary<string, IList<OtherRelatedCategoryInfo>> _dictRelatedCategories = new Dictionary<string, IList<OtherRelatedCategoryInfo>>();

        /// <summary>
        /// Values copied from the active template when the DataObject setter finds one. The
        /// template object is disposed right after the copy, so these fields are what remains of
        /// it.
        /// </summary>
        private int _templateDefaultPriority;
        private int _templateMaximumPriority;
        private bool _templateManualActionChallenge;
        private object _templateExcludedClientTypes;
        private int _templateObjectID;
        private string _templateName = string.Empty;
        private string _templateDescription = string.Empty;

        /// <summary>
        /// Reset to false and then set to true by the DataObject setter around LoadDefaultsTabPage,
        /// so the defaults tree is rebuilt for every new data object.
        /// </summary>
        private bool _defaultsTabPageInit;
        /// <summary>
        /// Captured in OnLoad from the exception permission group box before anything changes that
        /// text.
        /// </summary>
        private string _initialExceptionPermissionGroupBoxText = string.Empty;

        /// <summary>
        /// Saving warns when any exception group has more members than this.
        /// </summary>
        private readonly int NUMBER_OF_GROUP_MEMBERS_PER_GROUP = 1000;

        /// <summary>
        /// Set by the DataObject setter only on a partitioned system, to the resource text
        /// formatted with the privilege's partition name.
        /// </summary>
        private string _partitionInfoString = "";

        //There are 10 categories.
        private bool[] _visitedTab = new bool[10];

        //Used by advance select
        private int[] _treeIndexes = new int[4];
        /// <summary>
        /// Start values for the advanced select state; both search flags begin true so the first
        /// search of each kind is treated as the first.
        /// </summary>
        private int _indexLevel = 2;
        private bool _bSearchFirstTime = true;
        private bool _bSearchExceptionsFirstTime = true;
        #endregion

        #region Designer fields
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Its selected index is cast to PRIVILEGE_CONTROL_TABS in the tree click handler. Saving
        /// selects index 5 to show the priority error and index 1 when the user declines the group
        /// size warning, so the pages must keep these positions.
        /// </summary>
        private System.Windows.Forms.TabControl tabControlPrivs;
        private System.Windows.Forms.TabPage tabPageDefaults;
        private System.Windows.Forms.TabPage tabPageExceptions;
        private System.Windows.Forms.ErrorProvider PrivilegesErrorProvider;
        private System.Windows.Forms.BindingSource PrivilegesBindingSource;
        private System.Windows.Forms.HelpProvider PrivilegesHelpProvider;
        private System.Windows.Forms.ToolTip PrivilegesToolTip;
        private System.Windows.Forms.TabPage tabPageOperators;
        private System.Windows.Forms.ImageList imageListTreeView;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.GroupBox groupBoxClasses;
        private System.Windows.Forms.GroupBox groupBoxPermissions;
        private System.Windows.Forms.ListView listViewOperators;
        private System.Windows.Forms.ToolStrip toolStripGridDefaults;
        private System.Windows.Forms.TreeView treeViewDefaults;
        private ClientComponentsFramework.ControlLibrary.DataGridView dataGridViewDefaults;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.GroupBox groupBoxTreeWithClasses;
        private System.Windows.Forms.TreeView treeViewExceptions;
        private System.Windows.Forms.SplitContainer splitContainer3;
        private System.Windows.Forms.GroupBox groupBoxExceptions;
        private System.Windows.Forms.ListView listViewExceptionObjects;
        private System.Windows.Forms.ToolStrip toolStripExceptionObjects;
        private System.Windows.Forms.ToolStripButton toolStripAddButton;
        private System.Windows.Forms.ToolStripButton toolStripRemoveButton;
        private System.Windows.Forms.GroupBox groupBoxExceptionPermission;
        private ClientComponentsFramework.ControlLibrary.DataGridView dataGridViewExceptions;
        private System.Windows.Forms.ToolStrip toolStripGridExceptions;
        private System.Windows.Forms.TabPage tabPageSystemActions;
        private System.Windows.Forms.TabPage tabPageViewableMessageTypes;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.TabPage tabPageManualActions;
        private System.Windows.Forms.GroupBox groupBoxManualActionsPriorities;
        private System.Windows.Forms.TrackBar trackBarDefaultPriority;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TrackBar trackBarMaximumPriority;
        private System.Windows.Forms.SplitContainer splitContainer4;
        private System.Windows.Forms.GroupBox groupBoxTools;
        private System.Windows.Forms.TreeView treeViewSystemTools;
        private System.Windows.Forms.GroupBox groupBox2;
        private ClientComponentsFramework.ControlLibrary.DataGridView dataGridViewSystemTools;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private System.Windows.Forms.ToolStrip toolStripViewableMessages;
        private System.Windows.Forms.ToolStripButton toolStripButtonSelectAllViewableMessages;
        private System.Windows.Forms.ListView listViewMessageTypes;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ToolStripButton toolStripButtonDeselectAllViewableMessages;
        private System.Windows.Forms.ColumnHeader columnName;
        private System.Windows.Forms.ColumnHeader columnDescription;
        private ClientComponentsFramework.ControlLibrary.MaskedTextBox textBoxMaximumPriority;
        private ClientComponentsFramework.ControlLibrary.MaskedTextBox textBoxDefaultPriority;
        private System.Windows.Forms.TabPage tabPageGroups;
        private ClientComponentsFramework.ControlLibrary.GroupBox groupBoxGroups;
        private System.Windows.Forms.ToolStrip toolStripClasses;
        private System.Windows.Forms.ToolStrip toolStripTools;
        private System.Windows.Forms.ToolStripLabel toolStripLabelCount;
        private System.Windows.Forms.ToolStripDropDownButton toolStripDropDownButtonDefAllClass;
        private System.Windows.Forms.ToolStripMenuItem toNoAccessToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toReadOnlyAccessToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toFullAccessToolStripMenuItem;
        private System.Windows.Forms.ToolStripDropDownButton toolStripDropDownButtonAllTools;
        private System.Windows.Forms.ToolStripMenuItem toHideToolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem toShowToolStripMenuItem;
        private System.Windows.Forms.ToolStripDropDownButton toolStripDropDownButtonDefPerm;
        private System.Windows.Forms.ToolStripMenuItem toNoAccessToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem toReadOnlyAccessToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem toFullAccessToolStripMenuItem1;
        private System.Windows.Forms.ToolStripDropDownButton toolStripDropDownButtonAllExObj;
        private System.Windows.Forms.ToolStripMenuItem toNoAccessToolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem toReadOnlyAccessToolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem toFullAccessToolStripMenuItem2;
        private System.Windows.Forms.ToolStripDropDownButton toolStripDropDownButtonSelectedExObj;
        private System.Windows.Forms.ToolStripMenuItem toNToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toReadOnlyAccessToolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem toFullAccessToolStripMenuItem3;
        private System.Windows.Forms.GroupBox groupBoxChallenge;
        private ClientComponentsFramework.ControlLibrary.CheckBox checkBoxReqManActChall;
        private System.Windows.Forms.GroupBox groupBoxPermissionExplain;
        private System.Windows.Forms.TextBox textBoxEplanation;
        private System.Windows.Forms.ToolStripButton toolStripButtonSearch;
        private System.Windows.Forms.ToolStrip toolStripExceptions;
        private System.Windows.Forms.ToolStripDropDownButton toolStripDropDownButtonExceptions;
        private System.Windows.Forms.ToolStripMenuItem forTypeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem nodesWithExceptionsToolStripMenuItem;
        private System.Windows.Forms.TabPage tabPageClients;
        private System.Windows.Forms.ListView listViewClients;
        private System.Windows.Forms.ColumnHeader ListViewClientsColumn;
        private System.Windows.Forms.ToolStrip toolStripClients;
        private System.Windows.Forms.ToolStripButton toolStripButtonSelectAllClients;
        private System.Windows.Forms.ToolStripButton toolStripButtonDeselectAllClients;
        private System.Windows.Forms.TabPage tabPagePartitions;
        private System.Windows.Forms.ListView listViewPartitions;
        private System.Windows.Forms.ColumnHeader columnHeaderName;
        private System.Windows.Forms.ColumnHeader columnHeaderDescription;
        private System.Windows.Forms.ToolStrip toolStripAddPartition;
        private System.Windows.Forms.ToolStripButton toolStripButtonAddPartition;
        private System.Windows.Forms.ToolStripButton toolStripButtonRemovePartition;
        private System.Windows.Forms.TabPage tabPageActiveTemplate;
        private System.Windows.Forms.ListView listViewActiveTemplates;
        private System.Windows.Forms.ToolStripLabel toolStripLabelPartitionCount;
        #endregion

        #region Local Constants
        #endregion

        #region Local Enums
        #endregion

        #region Class Construction
        /// <summary>
        /// Static constructor: fills the list of client components used by the tooltips.
        /// </summary>
        static PrivilegesEditControl()
        {
            // Any exception is swallowed so that type initialization never fails; the tooltip list
            // then keeps whatever components were added before the failure.
            try
            {
                // Runs once per process, so every instance shares this copy of the collection as
                // it stood at first use of the type.
                foreach (IClientComponent component in ClientComponentsManager.ClientComponentsCollection)
                {
                    _clientComponentList.Add(component);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Class Constructor
        /// </summary>
        public PrivilegesEditControl()
        {
            // Must run first: LoadImages uses the designer's image list and trees, and _trace
            // reads this.Name, which the designer code sets.
            InitializeComponent();

            //Ensure that the Arabic languages display the message box options correctly:
            MessageBoxInitialization();

            //Load the images:
            LoadImages();

            //Turn on the debug switch:
            _trace = new TraceSwitch(this.Name, "Privilege Editor");
        }
        #endregion

        #region Class Properties
        /// <summary>
        /// Gets the HelpPage
        /// </summary>
        public string HelpNameSpace
        {
            get
            {
                // The help file path is relative; Utility.GetHelpNameSpace turns it into the
                // namespace the help provider uses.
                return Utility.GetHelpNameSpace("help\\MainHelp.chm");
            }
        }

        /// <summary>
        /// Gets the HelpKeyword
        /// </summary>
        public string HelpKeyWord
        {
            get
            {
                return @"Configuration.chm::/Privilege.htm";
            }
        }

        /// <summary>
        /// Sets the dataobject from the application layer.
        /// </summary>
        public IDataServiceObject DataObject
        {
            get
            {
                return _dataObject;
            }
            set
            {
                // The order of the steps below matters: the manager must exist before the caches
                // are cleared and the template is applied, and the template must be applied before
                // the manual actions page and the defaults tree are loaded.
                _dataObject = value;
                // Binding the new object lets the framework's bound controls show its properties.
                PrivilegesBindingSource.DataSource = value;

                //Connect a new privilege to the dataobject:
                _thisPrivilege = _dataObject as IPrivilege;

                //Create a new privilege manager to manage the privileges:
                if (_privilegeManager != null)
                    _privilegeManager.Dispose();
                // The manager is built from the cast privilege. If the data object is not an
                // IPrivilege it receives null, and the later reads of _thisPrivilege in this
                // setter would throw.
                _privilegeManager = new PrivilegeManager(_thisPrivilege);

                //Clear the categoryInfoList if it is not empty:
                if (_categoryInfoList != null)
                    _categoryInfoList.Clear();

                //Clear the subCategoryList if it is not empty:
                if (_subCategoryList != null)
                    _subCategoryList.Clear();

                //Clear the subCategoryList2 if it is not empty:
                if (_subCategoryList2 != null)
                    _subCategoryList2.Clear();

                //Clear the categoryTranslation list if it is not empty:
                if (_categoryTranslations != null)
                    _categoryTranslations.Clear();

                // These caches are keyed by class and category names taken from the previous
                // privilege's trees, so they are emptied before the trees are filled again.
                if (_nodeInfoResources != null)
                    _nodeInfoResources.Clear();

                if (_otherRelatedCategories != null)
                    _otherRelatedCategories.Clear();

                if (_dictRelatedCategories != null)
                    _dictRelatedCategories.Clear();

                // Marks every tab as not yet visited, so each tab loads afresh for the new object.
                for (int xx = 0; xx < _visitedTab.Length; xx++)
                    _visitedTab[xx] = false;

                // Returns to the first page, the defaults tab that is rebuilt below.
                tabControlPrivs.SelectedIndex = 0;

                // Forces the reload check at the end of the setter to run.
                _defaultsTabPageInit = false;

                // Only partitioned systems carry partition text; elsewhere the string keeps its
                // earlier value.
                if (Utility.IsPartitionedSystem())
                {
                    _partitionInfoString = String.Format(RM.InPartition, Utility.GetPartitionName(_thisPrivilege.PartitionID));
                }

                //Template Related
                if (_thisPrivilege.State != ObjectState.New && _thisPrivilege.ActiveTemplateID > int.MinValue)
                {
                    // int.MinValue in ActiveTemplateID means no template. For example, a stored
                    // privilege with ActiveTemplateID 12 loads privilege 12 as its template, while
                    // a new privilege never triggers the lookup.
                    Privilege template = ClientServerConnection.Instance.FindObject(typeof(Privilege), _thisPrivilege.ActiveTemplateID, true) as Privilege;
                    if (template != null && _privilegeManager != null)
                    {
                        // Passes the template to the manager's class permission tables before its
                        // scalar values are copied into the template fields.
                        _privilegeManager.ModifyClassPermissionSpecHashes(template);
                        _templateDefaultPriority = template.ManualActionsDefaultPriority;
                        _templateMaximumPriority = template.ManualActionsMaximumPriority;
                        _templateManualActionChallenge = template.RequiresManualActionChallenge;
                        _templateExcludedClientTypes = template.ApplicationClientsXML;
                        _templateName = template.Name;
                        _templateDescription = template.Description;
                        _templateObjectID = template.ObjectID;
                        
                        // The template is disposed once it has been copied, so nothing below may
                        // use the object itself.
                        template.Dispose();
                    }
                }

                // Shows the privilege's own priorities; the template priorities copied above are
                // kept only in fields.
                UpdateManualActionsPage();

                // Always true at this point because the flag was just reset, so the defaults tree
                // is built on every data object change.
                if (!_defaultsTabPageInit)
                {
                    LoadDefaultsTabPage();
                    _defaultsTabPageInit = true;
                }
            }
        }

        /// <summary>
        /// Gets the ErrorProvider from the form.
        /// </summary>
        public ErrorProvider ComponentErrorProvider
        {
            get
            {
                return PrivilegesErrorProvider;
            }
        }

        /// <summary>
        /// Gets the BindingSource from the form.
        /// </summary>
        public BindingSource ComponentBindingSource
        {
            get
            {
                return PrivilegesBindingSource;
            }
        }

        /// <summary>
        /// Gets the HelpProvider.
        /// </summary>
        public HelpProvider ComponentHelpProvider
        {
            get
            {
                return PrivilegesHelpProvider;
            }
        }

        /// <summary>
        /// Gets the ToolTiption
        /// </summary>
        public ToolTip ComponentToolTip
        {
            get { return PrivilegesToolTip; }
        }

        /// <summary>
        /// Get Behavior
        /// </summary>
        public ClientComponentFormBehavior Behavior
        {
            get
            {
                // Builds a new behavior on every read. For example, a protected privilege shows
                // Create Copy but not Save and New; a non-protected template shows neither but
                // does show Save As Active Template; a non-protected active template shows none of
                // the three.
                ClientComponentFormBehavior behavior = new ClientComponentFormBehavior();
                behavior.Sizable = true;
                behavior.ShowDefaultControls = true;
                behavior.ShowToolBar = true;
                if (_thisPrivilege != null)
                {
                    if (_thisPrivilege.Protected)
                    {
                        behavior.ShowSaveAndNew = false;
                        behavior.ShowCreateCopy = true;
                    }
                    else
                    {
                        behavior.ShowCreateCopy = true;
                        behavior.ShowSaveAndNew = true;
                        // A Tag that converts to true is treated like a template for these
                        // buttons.
                        if (_thisPrivilege.ActiveTemplate || _thisPrivilege.Template || (Tag != null && Convert.ToBoolean(Tag)))
                        {
                            behavior.ShowCreateCopy = false;
                            behavior.ShowSaveAndNew = false;
                            if (_thisPrivilege.Template || (Tag != null && Convert.ToBoolean(Tag)))
                            {
                                behavior.ShowSaveAsActiveTemplate = true;
                            }
                        }
                    }
                }

                // Save As Template and partitions are offered for every privilege, whatever the
                // branches above decided.
                behavior.ShowSaveAsTemplate = true;
                behavior.PartitionEnabled = true;
                return behavior;
            }
        }

        /// <summary>
        /// Implementation for interface
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        public void Saved(object sender, SaveObjectEventArgs args)
        {
        }
        #endregion

        #region Interface IComponentControlEvents implementation
        /// <summary>
        /// Interface item
        /// </summary>
        public void Saving(object sender, SaveObjectEventArgs args)
        {
            // For example, default priority 7 with maximum 5 shows the error on tab 5 and cancels
            // the save. The group check below still runs after this cancel.
            if (_thisPrivilege.ManualActionsDefaultPriority > _thisPrivilege.ManualActionsMaximumPriority)
            {
                tabControlPrivs.SelectedIndex = 5;
                textBoxDefaultPriority.FormErrorProvider.SetError(textBoxDefaultPriority, RM.PRIVILEGE_DEFAULT_MUST_BE_ONE_LESS);
                args.CancelArgs.Cancel = true;
            }

            //Check that the number of members of each of the groups selected is not greater 
            // than NUMBER_OF_GROUP_MEMBERS_PER_GROUP. It it is, warn the user that the application may run more slowly.
            ICollection groupIDs;

            // IDs of the groups added as exceptions to this privilege; the loop expects each
            // element to unbox as an int.
            groupIDs = _thisPrivilege.ExceptionGroupListIDs;

            foreach (int i in groupIDs)
            {
                // Parameterized filter; DataUtilities.CountObjects counts the GroupMember rows
                // with that group ID.
                string filter = "GroupID = ?";
                object[] filterParams = { i };
                int numberOfGroupMembers = DataUtilities.CountObjects(typeof(GroupMember), filter, filterParams);
                // For example, with a limit of 1000, a group of 1500 members triggers the prompt.
                // Only the first group over the limit prompts: Yes stops the loop through the
                // break, and No cancels the save.
                if (numberOfGroupMembers > NUMBER_OF_GROUP_MEMBERS_PER_GROUP )
                {
                    string message = String.Format(RM.PrivilegeExceptionGroupMembersExceeded, numberOfGroupMembers.ToString(CultureInfo.CurrentCulture.NumberFormat), NUMBER_OF_GROUP_MEMBERS_PER_GROUP.ToString(CultureInfo.CurrentCulture.NumberFormat));
                    DialogResult result = MessageBox.Show(message, RM.Warning, MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);
                    if (result == DialogResult.No)
                    {
                        // Returning here means SaveExcludedClients does not run for a save the
                        // user declined.
                        tabControlPrivs.SelectedIndex = 1;
                        args.CancelArgs.Cancel = true;
                        return;
                    }
                    break;
                }
            }

            // Runs even when the priority check above has already cancelled the save; only a No
            // answer to the group warning skips it.
            SaveExcludedClients();

        }

        /// <summary>
        /// Interface item
        /// </summary>
        public void Canceled(object sender, EventArgs args)
        {
        }

        #endregion

        #region Windows.Forms Events


        /// <summary>
        /// Window invalidation
        /// </summary>
        /// <param name="e"></param>
        protected override void OnInvalidated(InvalidateEventArgs e)
        {
            // Passes the event straight to the base class.
            base.OnInvalidated(e);
        }

        /// <summary>
        /// Window load
        /// </summary>
        /// <param name="e"></param>
        protected override void OnLoad(EventArgs e)
        {
            //If its a template, then disable all tabs, and leave the exceptions (they are not active unless enabled).
            // - This must be done because we can't get the privilege manager to initialize properly in 'Read Only' mode.
            FormTemplate template = this.Parent as FormTemplate;
            // A privilege derived from an active template, shown inside a FormTemplate, gets
            // read-only defaults, system actions, viewable messages, manual actions and clients
            // pages. The class toolstrip stays enabled so search still works, but its
            // set-all-classes dropdown is disabled.
            if (_thisPrivilege.ActiveTemplateID > int.MinValue && template != null)
            {
                template.MakeReadOnly(tabPageDefaults);
                template.MakeReadOnly(tabPageSystemActions);
                template.MakeReadOnly(tabPageViewableMessageTypes);
                template.MakeReadOnly(tabPageManualActions);
                template.MakeReadOnly(tabPageClients);
                if (dataGridViewSystemTools != null)
                    dataGridViewSystemTools.ReadOnly = true;
                toolStripClasses.Enabled = true;
                toolStripDropDownButtonDefAllClass.Enabled = false;
            }
            else if (!_thisPrivilege.ActiveTemplate)
            {
                // When neither branch applies, the privilege is neither derived from a template
                // (in a FormTemplate) nor an active template, so its active template page has no
                // content and is removed. A derived privilege whose parent is not a FormTemplate
                // also falls into this branch when it is not itself an active template.
                tabControlPrivs.TabPages.Remove(tabPageActiveTemplate);
            }
            else
            {
                // This branch runs only for active templates. Here 'template' may be null if the
                // parent is not a FormTemplate, and the exceptions page is then left as it is.
                if (template != null)
                    template.MakeReadOnly(tabPageExceptions);
                // The exceptions toolstrip is enabled after the page may have been made read-only,
                // so its menu stays usable.
                toolStripExceptions.Enabled = true;
            }

            //Call the framework:
            base.OnLoad(e);
            // Column headers are sized after base.OnLoad, once the grid has its final layout, and
            // then follow their text from here on.
            dataGridViewDefaults.AutoResizeColumnHeadersHeight();
            dataGridViewDefaults.ColumnHeadersHeightSizeMode =
                DataGridViewColumnHeadersHeightSizeMode.AutoSize;

			//Set all the nodes to FullAccess if the privilege is a 'Super-privilege':
			if (_thisPrivilege != null && _thisPrivilege.PartitionAll)
			{
				// A privilege that applies to all partitions gets full access on every node of the
				// defaults tree.
				SetPermissionAllNodes(ref treeViewDefaults, ref dataGridViewDefaults,
					PermissionSetting.FullAccess);

                // System tools are not in the defaults tree, so their class specifiers are set
                // here directly from the component collection filled when DataObject was set.
                foreach (ClientComponentBase cc in _clientComponentCollection)
                {
                    if (cc.ComponentType.Contains("SYSTEM_TOOLS_CLIENT_COMPONENT"))
                    {
                        // The specifier is looked up by the component's full type name, the key
                        // every specifier uses; a tool with no specifier is skipped.
                        IPermissionSpecifier spec = _privilegeManager.GetClassPermissionSpecHashItem(cc.GetType().ToString());
                        if (spec != null)
                        {
                            // 2L is 1 shifted left by 1, so only verb bit 1 is set; in
                            // LoadGridView's layout only the second row would be checked.
                            spec.Grant = 2L;
                        }                                                      
                    }
                }
			}

            // Saved after the load so that later code can put the group box's original text back.
            _initialExceptionPermissionGroupBoxText = groupBoxExceptionPermission.Text;
        }
        #endregion

        #region MenuItems
        /// <summary>
        /// menuItem "No Access"
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void menuItemNoAccess_Click(object sender, EventArgs e)
        {
            // Applies the choice to the selected folder's classes, then flags the grid as changed
            // so the form counts it as an edit.
            PermissionSetting permission = PermissionSetting.NoAccess;
            UpdateTheNodePermissions(permission);
            dataGridViewDefaults.ControlChanged = true;
        }

        /// <summary>
        /// menuItem "Read Only"
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void menuItemReadOnly_Click(object sender, EventArgs e)
        {
            // Same as the no access item, with read only access.
            PermissionSetting permission = PermissionSetting.ReadOnlyAccess;
            UpdateTheNodePermissions(permission);
            dataGridViewDefaults.ControlChanged = true;
        }

        /// <summary>
        /// menuItem "Full Access"
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void menuItemFullAccess_Click(object sender, EventArgs e)
        {
            // Same as the no access item, with full access. The item is hidden for
            // referenced-object folders.
            PermissionSetting permission = PermissionSetting.FullAccess;
            UpdateTheNodePermissions(permission);
            dataGridViewDefaults.ControlChanged = true;
        }

        /// <summary>
        /// Shown only for referenced-object folders, where it takes the place of full access.
        /// </summary>
        private void menuItemAtLeastReadOnly_Click(object sender, EventArgs e)
        {
            PermissionSetting permission = PermissionSetting.AtLeastReadOnlyAccess;
            UpdateTheNodePermissions(permission);
            dataGridViewDefaults.ControlChanged = true;
        }
        #endregion

        private void treeView_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // Assumes the tab order matches PRIVILEGE_CONTROL_TABS; the menu appears only on the
            // defaults tab.
            PRIVILEGE_CONTROL_TABS selectedTabIndex = (PRIVILEGE_CONTROL_TABS)tabControlPrivs.SelectedIndex;

            //Enable the right mouse button click to select options
            if (e.Button == MouseButtons.Right && selectedTabIndex == PRIVILEGE_CONTROL_TABS.DEFAULTS_TAB)
            {
                string nodeName = e.Node.Name;
                // The clicked node is selected first because the menu handlers act on
                // treeViewDefaults.SelectedNode, not on the node under the mouse.
                treeViewDefaults.SelectedNode = e.Node;

                // Reads the node back from the tree, so it is the clicked node just selected.
                TreeNode node = treeViewDefaults.SelectedNode;
                bool bReferencedEvents = false;

                //Do not allow access to the Other Objects References if it has a parent.
                if (node.Level > 0)
                {
                   // Only top-level nodes can be referenced-object folders; nested nodes never
                   // count as one.
                   bReferencedEvents = false;
                }
                else if (_dictRelatedCategories.ContainsKey(node.Name))
                { 
                    // A top-level node counts as a referenced-object folder when its name is a key
                    // of _dictRelatedCategories.
                    bReferencedEvents = true;
                }

                //The node with the children is the folder, so we need it to show the
                //current permissions based upon the children:
                if (node.Nodes.Count >= 1)
                {
                    //This method checks only the top node children to determine what the permissions are:
                    this.UpdateMenuWithNodeInfo(node.Text, bReferencedEvents);
                    // Folders are the only nodes with children, so leaf classes get no menu; the
                    // menu opens at the click point in tree coordinates.
                    _mnu.Show(this.treeViewDefaults, e.Location);
                }
            }
        }

        #region Tab pages, trees and permission grids

        /// <summary>
        /// Key of the folder image of category nodes in the trees' image list.
        /// </summary>
        private const string FOLDER_IMAGE_KEY = "folder";

        /// <summary>
        /// Message boxes read from the right in right-to-left cultures.
        /// </summary>
        private void MessageBoxInitialization()
        {
            // Both options are needed for right-to-left cultures; zero adds nothing to a message
            // box elsewhere.
            _rightToLeftReading = CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft
                ? MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading
                : 0;
        }

        /// <summary>
        /// Gives the three trees their image list (a folder for categories; each component's image
        /// is added as its node is made) and their sort order.
        /// </summary>
        private void LoadImages()
        {
            // Checking the key first keeps the folder image from being added twice.
            if (!imageListTreeView.Images.ContainsKey(FOLDER_IMAGE_KEY))
            {
                imageListTreeView.Images.Add(FOLDER_IMAGE_KEY, RM.folder);
            }

            // All three trees share one image list, so an image added for a component in one tree
            // is found by key in the others.
            foreach (TreeView tree in new TreeView[] { treeViewDefaults, treeViewExceptions, treeViewSystemTools })
            {
                tree.ImageList = imageListTreeView;
                tree.TreeViewNodeSorter = new NodeSorter();
            }
        }

        /// <summary>
        /// The system tools have a tab of their own; the other components are classes.
        /// </summary>
        private static bool IsSystemTool(IClientComponent component)
        {
            // A component with no ComponentType counts as a class rather than a system tool.
            return component.ComponentType != null && component.ComponentType.Contains("SYSTEM_TOOLS_CLIENT_COMPONENT");
        }

        /// <summary>
        /// Makes sure the privilege holds a class permission for the component, brought up to date
        /// with its verbs.
        /// </summary>
        /// <returns>False for a component that takes no permission (a viewer).</returns>
        private bool EnsureClassPermission(IClientComponent component)
        {
            // Specifiers are keyed by the component's full type name. An existing one is brought
            // up to date with the component; otherwise one is added with int.MinValue and
            // Guid.Empty.
            string className = component.GetType().ToString();
            if (_privilegeManager.DoesClassPermissionSpecifierExist(className))
            {
                _privilegeManager.UpdatePermissionSpecifier(component);
            }
            else
            {
                _privilegeManager.AddPermissionSpecifier(component, int.MinValue, Guid.Empty);
            }
            // Checked again because the add may not create a specifier, and the caller uses the
            // result to leave such components out of the tree.
            return _privilegeManager.DoesClassPermissionSpecifierExist(className);
        }

        /// <summary>
        /// Fills a tree with the components chosen, each under the folders its category names
        /// ("Hardware|apCAndiStar|apC"), keyed by its type name and tagged with the component.
        /// </summary>
        private void FillComponentTree(TreeView tree, bool systemTools)
        {
            // BeginUpdate and EndUpdate keep the tree from redrawing for every node added.
            tree.BeginUpdate();
            tree.Nodes.Clear();
            foreach (IClientComponent component in _clientComponentCollection)
            {
                ClientComponentBase componentBase = component as ClientComponentBase;
                // The checks short-circuit, so EnsureClassPermission runs only for components of
                // the kind this tree shows; system tools get their specifiers only when the system
                // tools tree is filled.
                if (componentBase == null || IsSystemTool(component) != systemTools || !EnsureClassPermission(component))
                {
                    continue;
                }

                // Starts at the top level and moves one folder down per category level.
                TreeNodeCollection parent = tree.Nodes;
                ClientComponentAttribute attribute = (ClientComponentAttribute)Attribute.GetCustomAttribute(component.GetType(), typeof(ClientComponentAttribute));
                if (attribute != null && !string.IsNullOrEmpty(attribute.CategoryLevel))
                {
                    // For example, "A|B" puts the component in folder B inside top-level folder A,
                    // and creates either folder the first time it is needed.
                    foreach (string level in attribute.CategoryLevel.Split('|'))
                    {
                        if (!_categoryInfoList.ContainsKey(level))
                        {
                            // The level name doubles as a resource key; a name with no resource is
                            // shown as it stands.
                            string translatedName = RM.ResourceManager.GetString(level) ?? level;
                            _categoryInfoList.Add(level, new CategoryInfo(level, translatedName, imageListTreeView.Images.IndexOfKey(FOLDER_IMAGE_KEY), attribute.OtherRelatedCategories));
                        }

                        // The key indexer of TreeNodeCollection returns null when no node has that
                        // name, which is how a missing folder is detected.
                        TreeNode folder = parent[level];
                        if (folder == null)
                        {
                            // The folder is keyed by the level name and uses the folder image
                            // whether selected or not.
                            folder = parent.Add(level, _categoryInfoList[level].CategoryTranslatedName, FOLDER_IMAGE_KEY, FOLDER_IMAGE_KEY);
                        }
                        parent = folder.Nodes;
                    }
                }

                string className = component.GetType().ToString();
                // A component's image is cached under its type name the first time it appears; a
                // component without an image falls back to the folder image.
                if (!imageListTreeView.Images.ContainsKey(className) && component.DisplayImage != null)
                {
                    imageListTreeView.Images.Add(className, component.DisplayImage);
                }
                string imageKey = imageListTreeView.Images.ContainsKey(className) ? className : FOLDER_IMAGE_KEY;

                // The node's key is the full type name, which lookups by name rely on; its text is
                // the component's ObjectClassName.
                TreeNode node = parent.Add(className, componentBase.ObjectClassName, imageKey, imageKey);
                node.Tag = component;
                node.ToolTipText = component.DisplayName;
                // Added once per class, however many trees are filled.
                if (!_nodeInfoResources.ContainsKey(className))
                {
                    _nodeInfoResources.Add(className, new NodePermissionInfo(className, component.GetType()));
                }
            }
            tree.EndUpdate();
        }

        /// <summary>
        /// The defaults tab: every class with its permissions.
        /// </summary>
        private void LoadDefaultsTabPage()
        {
            // Reads the collection again on every call, so a later change in the manager's
            // collection shows after the next data object set.
            _clientComponentCollection = ClientComponentsManager.ClientComponentsCollection;
            FillComponentTree(treeViewDefaults, false);

            // Removing before adding keeps exactly one subscription, even though this runs on
            // every data object set.
            treeViewDefaults.NodeMouseClick -= treeView_NodeMouseClick;
            treeViewDefaults.NodeMouseClick += treeView_NodeMouseClick;

            // A null Tag means no specifier is shown, which the permission dropdowns use to
            // disable their items.
            dataGridViewDefaults.Rows.Clear();
            dataGridViewDefaults.Tag = null;
            if (treeViewDefaults.Nodes.Count > 0)
            {
                // Selects the first top-level node once the tree is filled.
                treeViewDefaults.SelectedNode = treeViewDefaults.Nodes[0];
            }
        }

        /// <summary>
        /// The exceptions tab: the same classes, each with the number of its exception objects.
        /// </summary>
        private void ShowExceptionsTabPage()
        {
            // Refilling clears the tree first, so the count suffixes below are never appended
            // twice.
            FillComponentTree(treeViewExceptions, false);
            foreach (TreeNode topNode in treeViewExceptions.Nodes)
            {
                // Top-level nodes are the roots; ShowExceptionCounts walks down from each of them.
                ShowExceptionCounts(topNode);
            }
            if (treeViewExceptions.Nodes.Count > 0)
            {
                treeViewExceptions.SelectedNode = treeViewExceptions.Nodes[0];
            }
        }

        private void ShowExceptionCounts(TreeNode node)
        {
            foreach (TreeNode child in node.Nodes)
            {
                // Children are labelled first; each node's count comes from specifiers, not from
                // text, so the order does not affect the numbers.
                ShowExceptionCounts(child);
            }
            node.Text = node.Text + NumberOfExceptionsOnNode(node);
        }

        /// <summary>
        /// The number of exception objects of the node's class, or of all classes under a folder,
        /// as the suffix the exceptions tree shows (" - (3)"); empty when there are none.
        /// </summary>
        private string NumberOfExceptionsOnNode(TreeNode node)
        {
            // For example, a count of 3 gives " - (3)" and a count of zero gives an empty string,
            // so nodes without exceptions keep their plain text.
            int count = CountExceptions(node);
            return count > 0 ? " - " + LEFT_EXCEPT_DELIM + count.ToString(CultureInfo.CurrentCulture.NumberFormat) + RIGHT_EXCEPT_DELIM : string.Empty;
        }

        private int CountExceptions(TreeNode node)
        {
            // A leaf counts its own class's exception specifiers; a folder has no component tag
            // and sums its children. For example, a folder over classes with 2 and 1 exceptions
            // counts 3.
            ClientComponentBase component = node.Tag as ClientComponentBase;
            if (component != null)
            {
                IDictionary<string, IPermissionSpecifier> exceptions = _privilegeManager.GetExceptionPermissionSpecDictionary(component.GetType().ToString());
                return exceptions == null ? 0 : exceptions.Count;
            }

            int count = 0;
            foreach (TreeNode child in node.Nodes)
            {
                count += CountExceptions(child);
            }
            return count;
        }

        /// <summary>
        /// The system tools tab: the tools this privilege may run.
        /// </summary>
        private void ShowSystemToolsTabPage()
        {
            // Reads the collection only when no earlier call has read it.
            if (_clientComponentCollection == null)
            {
                _clientComponentCollection = ClientComponentsManager.ClientComponentsCollection;
            }
            FillComponentTree(treeViewSystemTools, true);
            if (treeViewSystemTools.Nodes.Count > 0)
            {
                treeViewSystemTools.SelectedNode = treeViewSystemTools.Nodes[0];
            }
        }

        /// <summary>
        /// The partitions tab: the partitions the privilege applies in.
        /// </summary>
        private void ShowPartitionsTabPage()
        {
            // A null or empty ID array leaves the list empty, but the count label is still
            // updated.
            listViewPartitions.Items.Clear();
            object[] partitionIDs = _privilegeManager.ApplicablePartitionIDs;
            if (partitionIDs != null && partitionIDs.Length > 0)
            {
                FillPartitionListView(partitionIDs);
            }
            UpdatePartitionCount();
        }

        /// <summary>
        /// The operators tab: the operators the privilege is assigned to.
        /// </summary>
        private void ShowAllOperators()
        {
            listViewOperators.BeginUpdate();
            listViewOperators.Items.Clear();
            // The column is added only once; width -2 makes it fit its header text.
            if (listViewOperators.Columns.Count == 0)
            {
                listViewOperators.Columns.Add(RM.Name, -2);
            }

            // A new privilege has no stored operator pairs, so no query is made.
            if (_thisPrivilege.State != ObjectState.New && _thisPrivilege.State != ObjectState.New)
            {
                // Each operator item is tagged with a key built from the operator's ID for later
                // use.
                IDataServiceCollection pairs = ClientServerConnection.Instance.FindCollection(typeof(OperatorPrivilegePair), "PrivilegeID = ?", _thisPrivilege.ObjectID) as IDataServiceCollection;
                if (pairs != null)
                {
                    foreach (OperatorPrivilegePair pair in pairs)
                    {
                        ListViewItem item = listViewOperators.Items.Add(pair.OperatorName);
                        item.Tag = new ObjectKey(typeof(LanneDex.CrossFire.Common.Objects.Operator), pair.OperatorID);
                    }
                    // The collection is disposed after its items have been copied into the list.
                    pairs.Dispose();
                }
            }
            listViewOperators.EndUpdate();
        }

        /// <summary>
        /// The active template tab: the privileges this active template is applied to.
        /// </summary>
        private void ShowActiveTemplateInformation()
        {
            listViewActiveTemplates.BeginUpdate();
            listViewActiveTemplates.Items.Clear();
            if (listViewActiveTemplates.Columns.Count == 0)
            {
                // Columns are added once: a fixed 200 for the name, and -2 to fit the description
                // header.
                listViewActiveTemplates.Columns.Add(RM.Name, 200);
                listViewActiveTemplates.Columns.Add(RM.Description, -2);
            }

            if (_thisPrivilege.State != ObjectState.New && _thisPrivilege.State != ObjectState.New)
            {
                // Finds the privileges whose ActiveTemplateID is this privilege's ID, that is,
                // those this template is applied to.
                IDataServiceCollection privileges = ClientServerConnection.Instance.FindCollection(typeof(Privilege), "ActiveTemplateID = ?", _thisPrivilege.ObjectID) as IDataServiceCollection;
                if (privileges != null)
                {
                    foreach (Privilege privilege in privileges)
                    {
                        ListViewItem item = listViewActiveTemplates.Items.Add(privilege.Name);
                        item.SubItems.Add(privilege.Description ?? string.Empty);
                        item.Tag = privilege.ObjectKey;
                    }
                    privileges.Dispose();
                }
            }
            listViewActiveTemplates.EndUpdate();
        }

        /// <summary>
        /// The manual actions tab shows the privilege's priorities (the track bars follow the
        /// boxes).
        /// </summary>
        private void UpdateManualActionsPage()
        {
            // Shown in the current culture's number format; the track bars follow these boxes.
            textBoxDefaultPriority.Text = _thisPrivilege.ManualActionsDefaultPriority.ToString(CultureInfo.CurrentCulture.NumberFormat);
            textBoxMaximumPriority.Text = _thisPrivilege.ManualActionsMaximumPriority.ToString(CultureInfo.CurrentCulture.NumberFormat);
            // Cleared so that loading the values does not count as a user edit.
            textBoxDefaultPriority.ControlChanged = false;
            textBoxMaximumPriority.ControlChanged = false;
        }

        /// <summary>
        /// Shows the permissions of the node's class, or of one exception object of it, one row a
        /// verb with its check box (row i is bit i of the grant; see dgView_CellValueChanged).
        /// The key's first value int.MinValue names the class itself.
        /// </summary>
        private void LoadGridView(ref DataGridView dgv, TreeNode node, ObjectKey key)
        {
            // Handlers are detached while the rows are rebuilt, so clearing and adding rows never
            // writes back into a specifier; they are attached again at the end, never twice.
            dgv.CellValueChanged -= new DataGridViewCellEventHandler(dgView_CellValueChanged);
            dgv.CurrentCellDirtyStateChanged -= new EventHandler(dgView_CurrentCellDirtyStateChanged);
            dgv.Rows.Clear();
            dgv.Tag = null;

            // Folder nodes carry no component, so selecting one leaves the grid empty with a null
            // Tag.
            ClientComponentBase component = node == null ? null : node.Tag as ClientComponentBase;
            if (component == null)
            {
                return;
            }

            string className = component.GetType().ToString();
            // For example, UpdateSelectedNode passes a key whose first value is int.MinValue and
            // gets the class specifier; an exception object's own key selects that object's
            // exception specifier.
            bool classDefaults = key == null || (int)key.Values[0] == int.MinValue;
            IPermissionSpecifier pSpec = classDefaults
                ? _privilegeManager.GetClassPermissionSpecHashItem(className)
                : _privilegeManager.GetExceptionPermissionSpecifier(className, key);
            if (pSpec == null)
            {
                return;
            }

            // The designer's first column holds verb names and is made read-only; the check column
            // is added only on the first load.
            if (dgv.Columns.Count < 2)
            {
                dgv.Columns[0].ReadOnly = true;
                DataGridViewCheckBoxColumn checkColumn = new DataGridViewCheckBoxColumn();
                checkColumn.HeaderText = RM.Permissions;
                checkColumn.Width = 80;
                dgv.Columns.Add(checkColumn);
            }

            // For example, a Grant of 5 (binary 101) checks rows 0 and 2 and leaves row 1
            // unchecked.
            for (int i = 0; i < pSpec.VerbNames.Count; i++)
            {
                dgv.Rows.Add(VerbDisplayName(pSpec.VerbNames[i], component), (pSpec.Grant & (1L << i)) != 0);
            }

            // The specifier is stored in the grid's Tag so the cell handlers and the permission
            // dropdowns can reach it.
            dgv.Tag = pSpec;
            dgv.CellValueChanged += new DataGridViewCellEventHandler(dgView_CellValueChanged);
            dgv.CurrentCellDirtyStateChanged += new EventHandler(dgView_CurrentCellDirtyStateChanged);
        }

        /// <summary>
        /// The text of a verb: no access and read only by their names, an executor by its display
        /// name.
        /// </summary>
        private static string VerbDisplayName(string verbName, ClientComponentBase component)
        {
            // Matched by ordinal suffix, so only verb names ending exactly in ".NoAccess" or
            // ".ReadOnly" use the resource texts.
            if (verbName.EndsWith(".NoAccess", StringComparison.Ordinal))
            {
                return RM.PrivilegeNoAccess;
            }
            if (verbName.EndsWith(".ReadOnly", StringComparison.Ordinal))
            {
                return RM.PrivilegeReadOnlyAccess;
            }

            // The first executor whose full type name equals the verb name and that has a display
            // name supplies the text.
            foreach (IExecutor executor in component.Executors.Values)
            {
                if (executor.GetType().ToString() == verbName && !string.IsNullOrEmpty(executor.DisplayName))
                {
                    return executor.DisplayName;
                }
            }
            // For example, "A.B.Run" gives "Run"; a name without a dot gives LastIndexOf -1, so
            // the whole name is kept.
            return verbName.Substring(verbName.LastIndexOf('.') + 1);
        }

        /// <summary>
        /// The grid of the exception object selected in the list.
        /// </summary>
        private void LoadExceptionsGridView()
        {
            // Only the first selected item is used, and its Tag must be an ObjectKey.
            ObjectKey selectedObjectKey = listViewExceptionObjects.SelectedItems.Count > 0
                ? listViewExceptionObjects.SelectedItems[0].Tag as ObjectKey
                : null;
            // With no object selected, the grid is emptied and its Tag cleared so the permission
            // dropdowns disable their items.
            if (selectedObjectKey == null)
            {
                dataGridViewExceptions.Rows.Clear();
                dataGridViewExceptions.Tag = null;
                return;
            }
            // The class comes from the exceptions tree's selected node and the object from the
            // list's selected item.
            LoadGridView(ref dataGridViewExceptions, treeViewExceptions.SelectedNode, selectedObjectKey);
        }

        /// <summary>
        /// Shows again what the selected node holds, which another editor may have changed.
        /// </summary>
        private void UpdateSelectedNode(TreeView tree)
        {
            if (tree.SelectedNode == null)
            {
                return;
            }

            // The exceptions tree reloads its object list; the other two trees reload their class
            // grid.
            if (tree == treeViewExceptions)
            {
                LoadExceptionsListView(tree.SelectedNode);
            }
            else
            {
                DataGridView dgv = tree == treeViewSystemTools ? dataGridViewSystemTools : dataGridViewDefaults;
                // The int.MinValue key makes LoadGridView show the class specifier.
                LoadGridView(ref dgv, tree.SelectedNode, new ObjectKey(this.GetType(), int.MinValue));
            }
        }

        /// <summary>
        /// Gives every class under the folder chosen with the tree's menu the permission picked.
        /// </summary>
        private void UpdateTheNodePermissions(PermissionSetting permission)
        {
            // The right-click handler selects the clicked folder before the menu opens, so this
            // acts on that folder.
            TreeNode node = treeViewDefaults.SelectedNode;
            if (node == null)
            {
                return;
            }

            UpdateChildNodes(node, permission);
            // The selected node is normally a folder, which has no component, so this reload
            // leaves the grid empty with a null Tag.
            LoadGridView(ref dataGridViewDefaults, node, new ObjectKey(this.GetType(), int.MinValue));
        }

        /// <summary>
        /// Builds the folder menu, its check mark on the permission all the folder's classes share.
        /// A referenced objects folder offers at least read only access instead of full access.
        /// </summary>
        private void UpdateMenuWithNodeInfo(string nodeText, bool bReferencedEvents)
        {
            // The first call builds the menu and attaches the item handlers, and later calls find
            // it filled.
            if (_mnu.MenuItems.Count == 0)
            {
                _menuItemNoAccess.Click += new EventHandler(menuItemNoAccess_Click);
                _menuItemReadOnly.Click += new EventHandler(menuItemReadOnly_Click);
                _menuItemFullAccess.Click += new EventHandler(menuItemFullAccess_Click);
                _menuItemAtLeastReadOnly.Click += new EventHandler(menuItemAtLeastReadOnly_Click);
                _mnu.MenuItems.AddRange(new MenuItem[] { _menuItemNoAccess, _menuItemReadOnly, _menuItemFullAccess, _menuItemAtLeastReadOnly });
            }

            // Referenced-object folders swap full access for at-least-read-only; the two are never
            // shown together.
            _menuItemFullAccess.Visible = !bReferencedEvents;
            _menuItemAtLeastReadOnly.Visible = bReferencedEvents;

            bool allNoAccess = true;
            bool allReadOnly = true;
            bool any = false;
            // Find searches every level by key, so every node named like the selected folder is
            // included; the passed text is used only when nothing is selected.
            TreeNode[] folders = treeViewDefaults.Nodes.Find(treeViewDefaults.SelectedNode != null ? treeViewDefaults.SelectedNode.Name : nodeText, true);
            foreach (TreeNode folder in folders)
            {
                // Only direct children are examined; nested folders have no component tag and are
                // skipped.
                foreach (TreeNode child in folder.Nodes)
                {
                    ClientComponentBase component = child.Tag as ClientComponentBase;
                    IPermissionSpecifier pSpec = component == null ? null : _privilegeManager.GetClassPermissionSpecHashItem(component.GetType().ToString());
                    if (pSpec == null)
                    {
                        continue;
                    }
                    // Tracks whether any class was found, so an empty folder shows no check mark.
                    any = true;
                    allNoAccess &= pSpec.IsNoAccess;
                    allReadOnly &= pSpec.IsReadOnly;
                }
            }

            // For example, three classes all at no access check that item, while a mix of levels
            // checks nothing; full and at-least-read-only access are never checked.
            _menuItemNoAccess.Checked = any && allNoAccess;
            _menuItemReadOnly.Checked = any && allReadOnly;
            _menuItemFullAccess.Checked = false;
            _menuItemAtLeastReadOnly.Checked = false;
        }

        /// <summary>
        /// The permission menus act on the grid shown; without a class in it there is nothing to
        /// change.
        /// </summary>
        private void toolStripDropDownButtonDefPerm_DropDownOpening(object sender, EventArgs e)
        {
            // Only dropdown buttons are handled; any other sender returns without changes.
            ToolStripDropDownButton button = sender as ToolStripDropDownButton;
            if (button == null)
            {
                return;
            }

            // The all-exception-objects dropdown needs items in the list, and the other dropdowns
            // need a specifier in the grid that VisibleGridView returns.
            bool enable = sender == toolStripDropDownButtonAllExObj
                ? listViewExceptionObjects.Items.Count > 0
                : VisibleGridView().Tag != null;
            foreach (ToolStripItem item in button.DropDownItems)
            {
                item.Enabled = enable;
            }
        }

        #endregion

        /// <summary>
        /// Searches the exceptions tree by type.
        /// </summary>
        private void forTypeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SearchTree(treeViewExceptions);
        }

        private void toolStripButtonSearch_Click(object sender, EventArgs e)
        {
            // Searches the defaults tree.
            SearchTree(treeViewDefaults);
        }

        private void tabPageGroups_Enter(object sender, EventArgs e)
        {
            // Runs on every entry to the page, once the privilege has been saved; a new privilege
            // is skipped and the groups are not loaded.
            if (groupBoxGroups != null && _thisPrivilege.State != ObjectState.New)
            {
                GroupsPage.InitializeGroups(_thisPrivilege.ObjectID, groupBoxGroups, typeof(LanneDex.CrossFire.Common.Objects.Privilege).FullName);
            }
        }
    }
}
