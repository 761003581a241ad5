/*
 * Edits a guard tour's guards, its notification group and the setup of its stop grid inside a
 * tabbed user control. Guards are GuardTourGuards objects held in the tour object's Container: the
 * add button creates them and puts them there, and removal only flags them MarkForDeletion. The
 * grid is rebuilt from the entries that are not flagged, and each row keeps its object in Tag so
 * checkbox edits write straight back to it. InitializeGuardTourGuardsControls and
 * InitializeGuardTourStopControls set up and wire the controls. InitializeGuardTourGuardItems
 * fills the guards tab on its first call and then returns early while _guardsLoaded is set.
 */
namespace LanneDex.NextGen.Client.ClientComponents.GuardTour
{
    using Personnel = LanneDex.NextGen.Common.SecurityObjects.Personnel;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Windows.Forms;

    using LanneDex.CrossFire.Common;
    using LanneDex.CrossFire.Common.DataServiceLayer;
    using LanneDex.CrossFire.Common.Core;
    using LanneDex.CrossFire.Common.Interfaces;
    using LanneDex.CrossFire.Common.Misc;
    using LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary;
    using LanneDex.CrossFire.Client.Core;
    using LanneDex.CrossFire.Common.Shared;
    using LanneDex.CrossFire.Common.ObjectDefinitions;
    using LanneDex.CrossFire.Common.ClientInterfaceLayer;
    using LanneDex.CrossFire.Client.Actions;
    using LanneDex.CrossFire.Common.Objects;
    using LanneDex.CrossFire.Common.Actions;
    using LanneDex.CrossFire.Client.ClientComponentsFramework;
    using LanneDex.NextGen.Common.SecurityObjects;
    using LanneDex.NextGen.Common.SecurityObjectDefinitions;
    using LanneDex.NextGen.Common;
    using LanneDex.NextGen.Client.Actions;
    using LanneDex.NextGen.Common.Actions;

    /// <summary>
    /// The control to modify a GuardTour.
    /// </summary>
    public partial class GuardTourEditControl : UserControl, IClientComponentControlBuilder, IClientComponentControlEvents, ICrossfireUserControl, ISupportedCommonTabs
    {        
        /// <summary>
        /// Column indexes in dataGridViewGuardTourGuard: the guard's name text column and the
        /// run-as-random checkbox column. The handlers below address cells by these positions, so
        /// they must match the designer column order.
        /// </summary>
        private const int GUARD_TOUR_GUARD_GUARD_NAME = 0;
        private const int GUARD_TOUR_GURD_IS_RANDOM = 1;
        /// <summary>
        /// Set once the guards tab has been filled; while true, InitializeGuardTourGuardItems
        /// returns at once, so later calls neither reset the notification selector nor rebuild the
        /// grid.
        /// </summary>
        private bool _guardsLoaded;
        /// <summary>
        /// Column indexes in dataGridViewTourStops, in designer order: order, name, description,
        /// device type, device name, min time, max time, duress and triggers. The radio button
        /// handlers use the min and max time positions.
        /// </summary>
        private const int GUARD_TOUR_STOP_ORDER_COLUMN = 0;
        private const int GUARD_TOUR_STOP_NAME_COLUMN = 1;
        private const int GUARD_TOUR_STOP_DESCRIPTION_COLUMN = 2;
        private const int GUARD_TOUR_STOP_DEVICE_TYPE_COLUMN = 3;
        private const int GUARD_TOUR_STOP_DEVICE_NAME_COLUMN = 4;
        private const int GUARD_TOUR_STOP_MIN_TIME_COLUMN = 5;
        private const int GUARD_TOUR_STOP_MAX_TIME_COLUMN = 6;
        private const int GUARD_TOUR_STOP_DURESS_COLUMN = 7;
        private const int GUARD_TOUR_STOP_TRIGGERS_COLUMN = 8;
        private const int TOTAL_NUMBER_OF_STOPS = 100;
        private bool _stopsLoaded;
        private int _totalStops;
        System.Windows.Forms.DataGridViewCell _lastErrorCell = null;
        private string _baseDoorWhereClause;
        private string _baseInputWhereClause;
        private string _baseElevatorWhereClause;

        /// <summary>
        /// Names of the document grid columns; they match the names of the columnDocument fields
        /// declared below.
        /// </summary>
        private const string DOCUMENT_COLUMN_NAME = "columnDocumentName";
        private const string DOCUMENT_COLUMN_ORIGIN = "columnDocumentOrigin";
        private const string DOCUMENT_COLUMN_SELECTION = "columnDocumentSelection";
        private const string DOCUMENT_COLUMN_DESCRIPTION = "columnDocumentDescription";
        /// <summary>
        /// Tour ID used by the stops code; InitializeGuardTourStopControls overwrites it only with
        /// a positive ID, so passing zero keeps the existing value.
        /// </summary>
        internal int _tourID = 0;
        private List<int> _includedInputIDs;
        /// <summary>
        /// The tour being edited; its Container holds the GuardTourGuards links that the guard
        /// handlers add, flag and list.
        /// </summary>
        private IGuardTour _guardTourObject;
        private ClientComponentFormBehavior _behavior;
        private ActionControl _tourNotifications;
        private List<string> _notificationsPropertyList; //Security notifications listview list
        private bool _formLoaded;
        private bool _messagesLoaded;
        private int _countDocuments;
        private bool _documentsLoaded;
        private System.Windows.Forms.CheckBox _enabledCheckBox;
        private ToolStrip _formToolStrip;
        /// <summary>
        /// _isReadOnly and _hasPrivEdit together decide whether FillGuardTourGuardsDataGrid enables
        /// the remove-guard button: that needs edit privilege and a form that is not read-only.
        /// </summary>
        private bool _isReadOnly = false;
        private bool _hasPrivEdit = false;
        private bool _canNotEnable = false;
        private GuardTourEditControl.FinishLoadingDelegate _finishLoading;
        private bool _changed;

        private System.Windows.Forms.ErrorProvider GuardTourErrorProvider;
        private System.Windows.Forms.HelpProvider GuardTourHelpProvider;
        private System.Windows.Forms.ToolStripPanel leftToolStripPanel;
        private System.Windows.Forms.ToolStripPanel rightToolStripPanel;
        private System.Windows.Forms.ToolStripPanel topToolStripPanel;
        private System.Windows.Forms.ToolStripPanel bottomToolStripPanel;
        private System.Windows.Forms.TabControl GuardTourTabControl;
        private System.Windows.Forms.TabPage tabPageGeneral;
        private System.Windows.Forms.TabPage tabPageNotifications;
        private System.Windows.Forms.TabPage tabPageStops;
        private System.Windows.Forms.TabPage tabPageDocuments;
        private System.Windows.Forms.GroupBox groupBoxDocuments;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.WebBrowser webBrowser;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView dgvDocuments;
        private System.Windows.Forms.OpenFileDialog importDocumentFile;
        private System.Windows.Forms.BindingSource GuardTourBindingSource;
        private System.Windows.Forms.ToolTip GuardTourToolTip;
        private System.Windows.Forms.GroupBox groupBoxGuardTourErrorHandeling;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox checkBoxCancelOnErrors;
        private System.Windows.Forms.GroupBox groupBoxGuardTourTimers;
        private System.Windows.Forms.Label labelMaxExpectedCompletitionTime;
        private System.Windows.Forms.Label labelMinCompletitionTime;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.NumericUpDown numericUpDownMaxCompleteTimeoutHour;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.NumericUpDown numericUpDownMaxCompleteTimeoutMin;
        private System.Windows.Forms.Label labelMaxCompleteTimeoutUnits;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.NumericUpDown numericUpDownMinCompleteTimeoutHour;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.NumericUpDown numericUpDownMinCompleteTimeoutMin;
        private System.Windows.Forms.Label labelMinCompleteTimeoutUnits;
        private System.Windows.Forms.GroupBox groupBoxGuardTourStops;
        private System.Windows.Forms.Label labelMaxSuspendTimeoutUnits;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.NumericUpDown numericUpDownMaxSuspendTimeoutMin;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.NumericUpDown numericUpDownMaxSuspendTimeoutHour;
        private System.Windows.Forms.Label labelMaxSuspendTime;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox checkBoxLogTourAction;
        private System.Windows.Forms.GroupBox groupBoxTourNotifications;
        private System.Windows.Forms.ToolStrip toolStripTourStops;
        private System.Windows.Forms.ToolStripButton btnAddGuardTourStops;
        private System.Windows.Forms.ToolStripButton btnRemoveGuardTourStops;
        private System.Windows.Forms.ToolStripButton btnUpGuardTourStops;
        private System.Windows.Forms.ToolStripButton btnDownGuardTourStops;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl selectionControl1stStopActive;
        private System.Windows.Forms.Label label1stStopActive;
        private System.Windows.Forms.CheckBox checkBoxTourStopReaderOneInitiates;
        private System.Windows.Forms.GroupBox groupBoxTourStopRandomSettings;
        private System.Windows.Forms.Label labelpTourStopRandomMaxUnits;
        private System.Windows.Forms.Label labelTourStopRandomMaxTime;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.NumericUpDown numericUpTourStopRandomMaxMin;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.NumericUpDown numericUpTourStopRandomMaxHour;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.NumericUpDown numericUpTourStopRandomMinHour;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.NumericUpDown numericUpTourStopRandomMinMin;
        private System.Windows.Forms.Label labelpTourStopRandomMinUnits;
        private System.Windows.Forms.Label labelTourStopRandomMinTime;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView dataGridViewTourStops;
        private System.Windows.Forms.ToolStrip toolStripDocuments;
        private System.Windows.Forms.ToolStripButton BtnAddDocument;
        private System.Windows.Forms.ToolStripButton BtnAddSharedDocument;
        private System.Windows.Forms.ToolStripButton BtnRemoveDocument;
        private System.Windows.Forms.ToolStripButton BtnViewDocuments;
        private System.Windows.Forms.TabPage tabPagePredefinedMessages;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox groupBoxPreDefinedLogMessages;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ListView listViewMessages;
        private System.Windows.Forms.ColumnHeader MessageName;
        private System.Windows.Forms.ColumnHeader columnHeaderGroup;
        private System.Windows.Forms.ToolStrip toolStripMessages;
        private System.Windows.Forms.ToolStripButton toolStripButtonAddMessage;
        private System.Windows.Forms.ToolStripButton toolStripButtonRemoveMessage;
        private System.Windows.Forms.ToolStripButton BtnViewPopupDocument;
        private System.Windows.Forms.GroupBox groupBoxTourStopOptions;
        private System.Windows.Forms.RadioButton radioButtonRandom;
        private System.Windows.Forms.RadioButton radioButtonSequential;
        private System.Windows.Forms.Label labelMethodTourStopCheckIns;
        private System.Windows.Forms.TabPage tabPageGuards;
        private System.Windows.Forms.GroupBox groupBoxGuardTourGuard;
        private System.Windows.Forms.ToolStrip toolStripTourGuards;
        private System.Windows.Forms.ToolStripButton btnAddGuardTourGuards;
        private System.Windows.Forms.ToolStripButton btnRemoveGuardTourGuards;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView dataGridViewGuardTourGuard;
        private System.Windows.Forms.Label labelAdditionalNotifications;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl selectionControlAdditionalNotifications;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnGuardTourGuardsGuardName;
        private System.Windows.Forms.DataGridViewCheckBoxColumn ColumnGuardTourGuardsIsRandom;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnStopOrder;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnStopName;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnStopDescription;
        private System.Windows.Forms.DataGridViewComboBoxColumn ColumnStopDeviceType;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridViewSelectionColumn ColumnStopDeviceName;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridViewCalendarColumn ColumnStopMinTime;
        private LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridViewCalendarColumn ColumnStopMaxTime;
        private System.Windows.Forms.DataGridViewComboBoxColumn ColumnStopDuress;
        private System.Windows.Forms.DataGridViewButtonColumn ColumnStopTriggers;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnDocumentName;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnDocumentOrigin;
        private System.Windows.Forms.DataGridViewButtonColumn columnDocumentSelection;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnDocumentDescription;

        /// <summary>
        /// Prepares the guards tab. EditOnEnter puts a cell into edit mode as soon as it is
        /// entered, so a single click toggles the random checkbox. The notification selector is
        /// limited to Group objects that are not templates and whose GroupType equals the full type
        /// name of Personnel, and its group button is turned off.
        /// </summary>
        private void InitializeGuardTourGuardsControls()
        {
            dataGridViewGuardTourGuard.EditMode = DataGridViewEditMode.EditOnEnter;

            selectionControlAdditionalNotifications.ObjectType = typeof(Group);

            selectionControlAdditionalNotifications.WhereClause = "Template = 0 and GroupType = '" + typeof(Personnel).FullName + "'";
            selectionControlAdditionalNotifications.EnableGroupButton = false;
        }

        /// <summary>
        /// Loads the guards tab from the tour object: the notification selector gets an ObjectKey
        /// built from DefaultNotifyGroupID, and the grid is rebuilt from the Container. Because of
        /// the early return, later calls leave both controls as the user left them.
        /// </summary>
        private void InitializeGuardTourGuardItems()
        {
            if (_guardsLoaded)
                return;

            selectionControlAdditionalNotifications.Value = new ObjectKey(typeof(Group), _guardTourObject.DefaultNotifyGroupID);

            FillGuardTourGuardsDataGrid();

            _guardsLoaded = true;
        }

        /// <summary>
        /// Lets the user pick one or more personnel and adds each one as a new GuardTourGuards
        /// link. The picker shows only non-template personnel with CanPerFormGuardTour set, and it
        /// leaves out everyone already linked. A selected person who cannot be found is skipped
        /// without a row.
        /// </summary>
        private void btnAddGuardTourGuards_Click(object sender, EventArgs e)
        {
            var objectSelectionControl = new LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ObjectSelectionControl();
            if (null != objectSelectionControl)
            {
                objectSelectionControl.AllowMultiSelect = true;
                objectSelectionControl.GlobalOnlyOverride = false;
                objectSelectionControl.LocalOnly = false;
                objectSelectionControl.GroupsButtonEnabled = false;
                objectSelectionControl.WhereClause = "Template = 0 AND CanPerFormGuardTour = 1";
                objectSelectionControl.SelectedType = typeof(Personnel);
                objectSelectionControl.SetValidTypes(new Type[] { typeof(Personnel) });

                List<int> guardsIDs = new List<int>();
                GuardTourGuards
                    guardtourguard = null;
                // Collects the PersonnelIDs of links not flagged for deletion. Example: links for
                // IDs 4 and 9, with 9 flagged, give {4}. ID 4 is then hidden from the picker,
                // while 9, removed earlier in this session, can be picked again.
                foreach (object obj in _guardTourObject.Container)
                {
                    guardtourguard = (obj as LanneDex.NextGen.Common.SecurityObjects.GuardTourGuards);
                    if (null != guardtourguard && false == guardtourguard.MarkForDeletion)
                    {
                        guardsIDs.Add(guardtourguard.PersonnelID);
                    }
                }

                // The IDs go to InStatementInfo as an object array, so they are copied element by
                // element; with no current guards the array is empty.
                object[] values = new object[guardsIDs.Count];
                for (int i = 0; i < guardsIDs.Count; ++i)
                    values[i] = guardsIDs[i];

                InStatementInfo inClause = new InStatementInfo(typeof(Personnel).FullName, "ObjectID", values, InStatementInfo.InStatmentOperator.NotIn);
                objectSelectionControl.Info = inClause;

                // The check below treats both a null result and an empty list as nothing selected,
                // and then nothing is added.
                List<ObjectKey>
                selectedPersonnels
                    = objectSelectionControl.ShowObjectSelectionForm(null);

                if (null != selectedPersonnels
                    && 0 < selectedPersonnels.Count)
                {
                    ObjectKey
                        personnelKey
                        = null;
                    for (int i = 0; i < selectedPersonnels.Count; ++i)
                    {
                        personnelKey = selectedPersonnels[i];
                        if (personnelKey != null)
                        {
                            Personnel
                            personnel = ClientServerConnection.Instance.FindObject(personnelKey, false) as Personnel;
                            if (null != personnel)
                            {
                                // The link object is created first. A grid row is then added and
                                // tagged with it, so the row's checkbox handler and the remove
                                // button can reach it later.
                                LanneDex.NextGen.Common.SecurityObjects.GuardTourGuards
                                    gtGuard = ClientServerConnection.Instance.CreateObject(typeof(LanneDex.NextGen.Common.SecurityObjects.GuardTourGuards)) as LanneDex.NextGen.Common.SecurityObjects.GuardTourGuards;

                                int newRow = dataGridViewGuardTourGuard.Rows.Add();
                                DataGridViewRow
                                row = dataGridViewGuardTourGuard.Rows[newRow];

                                row.Cells[GUARD_TOUR_GUARD_GUARD_NAME].Value = personnel.Name;

                                // The first value of the key is taken as the integer personnel ID.
                                // The random checkbox cell is left unset for new rows.
                                gtGuard.PersonnelID = (int)personnelKey.Values[0];
                                row.Tag = gtGuard;

                                // Adding the link to the Container makes it visible to the
                                // exclusion scan above and to FillGuardTourGuardsDataGrid on a
                                // later rebuild.
                                _guardTourObject.Container.Add(gtGuard);

                                btnRemoveGuardTourGuards.Enabled = true;
                            }
                        }
                    }                    
                }
            }
        }

        /// <summary>
        /// Removes the selected guard row; without a current row nothing happens. The link stays in
        /// the Container and is only flagged MarkForDeletion, which both the add picker and the
        /// grid fill skip. The remove button turns off when no rows remain.
        /// </summary>
        private void btnRemoveGuardTourGuards_Click(object sender, EventArgs e)
        {
            if (null == dataGridViewGuardTourGuard.CurrentRow)
                return;

            DataGridViewRow
            currentRow = dataGridViewGuardTourGuard.CurrentRow;
            LanneDex.NextGen.Common.SecurityObjects.GuardTourGuards
            gtGuard = currentRow.Tag as LanneDex.NextGen.Common.SecurityObjects.GuardTourGuards;

            gtGuard.MarkForDeletion = true;

            dataGridViewGuardTourGuard.Rows.Remove(currentRow);

            if (0 >= dataGridViewGuardTourGuard.Rows.Count)
                btnRemoveGuardTourGuards.Enabled = false;
        }

        /// <summary>
        /// Checkbox cells keep a new value uncommitted until the cell is left. Committing on every
        /// dirty change makes CellValueChanged fire as soon as the box is clicked, so RunAsRandom
        /// follows each click.
        /// </summary>
        private void dataGridViewGuardTourGuard_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            if (dataGridViewGuardTourGuard.IsCurrentCellDirty)
                dataGridViewGuardTourGuard.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }

        /// <summary>
        /// Copies a change to the run-as-random checkbox onto the row's GuardTourGuards link. It
        /// reads the current cell, not the event's indexes, so only a change in the cell under the
        /// cursor is written; a null cell value is ignored.
        /// </summary>
        private void dataGridViewGuardTourGuard_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (null != dataGridViewGuardTourGuard.CurrentCell
                && GUARD_TOUR_GURD_IS_RANDOM == dataGridViewGuardTourGuard.CurrentCell.ColumnIndex)
            {
                DataGridViewCheckBoxCell cell = dataGridViewGuardTourGuard.CurrentCell as DataGridViewCheckBoxCell;
                if (null != cell.Value)
                {
                    DataGridViewRow
                    row = dataGridViewGuardTourGuard.CurrentRow;

                    LanneDex.NextGen.Common.SecurityObjects.GuardTourGuards
                    gtGuard = row.Tag as LanneDex.NextGen.Common.SecurityObjects.GuardTourGuards;

                    gtGuard.RunAsRandom = (bool)cell.Value;
                }
            }
        }

        /// <summary>
        /// Reads the chosen group's ID as the first value of the selected ObjectKey, cast to int.
        /// It writes that ID to DefaultNotifyGroupID only when it differs from the current value.
        /// </summary>
        private void selectionControlAdditionalNotifications_AcceptHandler(object sender, EventArgs e)
        {
            if (_guardTourObject.DefaultNotifyGroupID != (int) ((ObjectKey) selectionControlAdditionalNotifications.Value).Values[0])
            {
                _guardTourObject.DefaultNotifyGroupID = (int) ((ObjectKey) selectionControlAdditionalNotifications.Value).Values[0];
            }
        }

        private bool ValidateGuards()
        {
            return true;
        }
            
        /// <summary>
        /// Rebuilds the guards grid from the tour's Container and returns how many rows it added.
        /// Each link not flagged for deletion gets a row tagged with it. The row shows the person's
        /// name, or the NoPrivilege resource text when Person is null, plus its RunAsRandom value.
        /// Example: three links with one flagged give two rows and a return of 2.
        /// </summary>
        private int FillGuardTourGuardsDataGrid()
        {
            // The grid is cleared and the remove button disabled first, so an empty Container
            // leaves an empty grid with nothing to remove.
            dataGridViewGuardTourGuard.Rows.Clear();
            btnRemoveGuardTourGuards.Enabled = false;

            LanneDex.NextGen.Common.SecurityObjects.GuardTourGuards
            gtGuard = null;

            int
            countGuards = 0;

            foreach (object obj in _guardTourObject.Container)
            {
                // Only GuardTourGuards entries are listed; any other object in the Container is
                // passed over.
                if (obj is LanneDex.NextGen.Common.SecurityObjects.GuardTourGuards
                    && false == (obj as LanneDex.CrossFire.Common.DataServiceLayer.DataServiceObject).MarkForDeletion)
                {
                    int newRow = dataGridViewGuardTourGuard.Rows.Add();
                    gtGuard = (obj as LanneDex.NextGen.Common.SecurityObjects.GuardTourGuards);
                    DataGridViewRow row = dataGridViewGuardTourGuard.Rows[newRow];

                    row.Tag = gtGuard;

                    string guardName = Properties.Resources.NoPrivilege;
                    object
                    runAsRandom = null;

                    if (null != gtGuard)
                    {
                        if (null != gtGuard.Person)
                        {
                            guardName = gtGuard.Person.Name;
                        }

                        runAsRandom = gtGuard.RunAsRandom;
                    }

                    row.Cells[GUARD_TOUR_GUARD_GUARD_NAME].Value = guardName;
                    row.Cells[GUARD_TOUR_GURD_IS_RANDOM].Value = runAsRandom;

                    ++countGuards;
                    
                }
            }

            // The remove button comes back on only when rows exist and the user has edit privilege
            // on a form that is not read-only.
            if (0 < countGuards)
            {
                btnRemoveGuardTourGuards.Enabled = (_hasPrivEdit && ! _isReadOnly);
            }

            // The rows added here come from stored data, so the grid's ControlChanged flag is
            // reset after filling.
            this.dataGridViewGuardTourGuard.ControlChanged = false;

            return countGuards;
        }

        /// <summary>
        /// Prepares the stops grid and its random-time controls, and subscribes the stop buttons
        /// and grid events. Handlers are added with += and combo items are appended, so a second
        /// call would subscribe each handler twice and list every device type twice.
        /// </summary>
        private void InitializeGuardTourStopControls(int tourID)
        {
            dataGridViewTourStops.EditMode = DataGridViewEditMode.EditOnEnter;

            if(tourID > 0)
            {
                _tourID = tourID;
            }

            Type guardTourStopType = typeof(IGuardTourStop);
            string resourceId = "";
            string deviceTypeString = "";
            int deviceTypeIndex = 0;

            // Every device type except Unknown and InputDuress gets a translated name, looked up
            // on IGuardTourStop by the resource id GuardTourStopDeviceType_ plus the enum name.
            // deviceTypeIndex counts only the names added, so _deviceTypes holds them in the same
            // order as the combo items, with no gaps for skipped values.
            foreach(GuardTourStopDeviceType deviceType in Enum.GetValues(typeof(GuardTourStopDeviceType)))
            {
                if(deviceType != GuardTourStopDeviceType.Unknown && deviceType != GuardTourStopDeviceType.InputDuress)
                {
                    resourceId = "GuardTourStopDeviceType_" + deviceType.ToString();
                    deviceTypeString = CoreUtilities.GetTranslatedStringFromResourceId(guardTourStopType, resourceId);
                    ColumnStopDeviceType.Items.Add(deviceTypeString);
                    _deviceTypes[deviceTypeIndex++] = deviceTypeString;
                }
            }

            ColumnStopDeviceName.DialogType = (CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControlType)5;

            // Min and max stop times are edited as a time of day only, shown in 24-hour HH:mm form
            // such as 07:05 or 18:30.
            ColumnStopMinTime.CellFormat = "HH:mm";
            ColumnStopMinTime.TimeOnly = true;
            ColumnStopMaxTime.CellFormat = "HH:mm";
            ColumnStopMaxTime.TimeOnly = true;

            btnAddGuardTourStops.Click += new EventHandler(btnAddGuardTourStops_Click);
            btnRemoveGuardTourStops.Click += new EventHandler(btnRemoveGuardTourStops_Click);
            btnUpGuardTourStops.Click += new EventHandler(btnUpGuardTourStops_Click);
            btnDownGuardTourStops.Click += new EventHandler(btnDownGuardTourStops_Click);
            dataGridViewTourStops.EditingControlShowing += new DataGridViewEditingControlShowingEventHandler(dataGridViewTourStops_EditingControlShowing);
            dataGridViewTourStops.CellClick += new DataGridViewCellEventHandler(dataGridViewTourStops_CellClick);
            dataGridViewTourStops.CellLeave += new DataGridViewCellEventHandler(dataGridViewTourStops_CellLeave);

            // Random check-in bounds are limited to valid clock values: hours 0 to 23 and minutes
            // 0 to 59.
            numericUpTourStopRandomMaxHour.Maximum = 23;
            numericUpTourStopRandomMaxMin.Maximum = 59;

            numericUpTourStopRandomMinHour.Maximum = 23;
            numericUpTourStopRandomMinMin.Maximum = 59;

            numericUpTourStopRandomMaxHour.Minimum = 0;
            numericUpTourStopRandomMaxMin.Minimum = 0;
            numericUpTourStopRandomMinHour.Minimum = 0;
            numericUpTourStopRandomMinMin.Minimum = 0;

            dataGridViewTourStops.CellParsing += dataGridViewTourStops_CellParsing;
        }

        /// <summary>
        /// Each radio button raises CheckedChanged both when it is checked and when it is cleared,
        /// so each handler acts only when its own button is checked. With no stop rows there is
        /// nothing to update. In sequential mode, every row's min and max time cells are passed to
        /// DisableCell with false.
        /// </summary>
        private void radioButtonSequential_CheckedChanged(object sender, EventArgs e)
        {
            if (dataGridViewTourStops.Rows.Count <= 0)
                return;

            if (radioButtonSequential.Checked)
            {
                foreach (DataGridViewRow row in dataGridViewTourStops.Rows)
                {
                    DisableCell(row.Cells[GUARD_TOUR_STOP_MIN_TIME_COLUMN], false);
                    DisableCell(row.Cells[GUARD_TOUR_STOP_MAX_TIME_COLUMN], false);
                }
            }            
        }

        /// <summary>
        /// In random mode, each row and its tagged GuardTourStop go to SetupCompletitionTime. The
        /// as cast gives null for a row whose Tag is not a GuardTourStop.
        /// </summary>
        private void radioButtonRandom_CheckedChanged(object sender, EventArgs e)
        {
            if (dataGridViewTourStops.Rows.Count <= 0)
                return;

            if (radioButtonRandom.Checked)
            {                
                GuardTourStop
                row = null;
                foreach (DataGridViewRow r in dataGridViewTourStops.Rows)
                {
                    row = r.Tag as GuardTourStop;
                    SetupCompletitionTime(row, r);
                }
            }
        }
    }
}
