/*
 * Edits one reader object in a tabbed WinForms control that the client component framework drives
 * through IClientComponentControlBuilder and IClientComponentControlEvents. The host sets
 * DataObject before Load. Load then builds the trigger editor, the UDF editors and the message box
 * RTL options, and drops both keypad pages for one PIM485 lock type. The card format grid mirrors
 * the ReaderFormatPair objects in the reader's container: LoadGridView fills it, the Add handler
 * creates pairs and rows, Remove flags pairs for deletion, and Saving cancels when a format needs
 * features the controller lacks. The input and output grids share _configuredPoints, which
 * disables the reader type once any point is configured, and ValidateAllDevices checks their names
 * while ValidateDeviceNames is on.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using LanneDex.CrossFire.Client.ClientComponents;
using LanneDex.CrossFire.Client.ClientComponents.UdfFieldDefs;
using LanneDex.CrossFire.Client.ClientComponentsFramework;
using LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.Actions;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Misc;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using LanneDex.NextGen.Common.SecurityObjects;
using Properties=LanneDex.NextGen.Client.ClientComponents.Properties;
using ControlLibrary = LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary;

using Panel = System.Windows.Forms.Panel;
namespace LanneDex.NextGen.Client.ClientComponents.ReaderComponent
{
    /// <summary>
    /// EditControl - a user interface for editing the reader information in NextGen
    /// This control is broken into multiple tabs to manage the spectrum of information required
    /// 
    /// This control is a client to the NextGen server.  Only client side validation is done in this
    /// control.
    /// </summary>
    public class ReaderEditControl : UserControl, IClientComponentControlBuilder, IClientComponentControlEvents
    {
        #region Protected data & variables & properties

        /// <summary>
        /// The reader being edited, set through DataObject. Load, Saving and most handlers
        /// dereference it, so DataObject has to be set before the control loads.
        /// </summary>
        protected IReader _thisReader;
        /// <summary>
        /// Filled by MessageBoxInitialization during Load and used by the static HandleException.
        /// Because it is static, it holds the value from the most recent Load of any instance.
        /// </summary>
        protected static MessageBoxOptions _rightToLeftReading;
        /// <summary>
        /// Read by the Add handler, which writes a trace line on a lost connection only when this
        /// switch's level includes errors.
        /// </summary>
        protected static TraceSwitch _trace;

        /// <summary>
        /// The trigger editor. It stays null until Load creates it and places it in
        /// groupBoxTriggers.
        /// </summary>
        protected ActionControl _triggers;

        /// <summary>
        /// maximum # of acceptable reader formats.
        /// </summary>
        protected const int MAX_CARD_FORMATS = 10;
        protected const int MAX_CARD_FORMATS_FOR_APC = 8;
        protected const int MAX_CARD_FORMAT_FACILITYCODE_FOR_APC = 55;
        /// <summary>
        /// Facility code limit that the Add handler passes to
        /// CreateInStatementInfoForCardFormatExclusions. Formats with a larger count are left out
        /// of the picker.
        /// </summary>
        protected const int MAX_CARD_FORMAT_FACILITYCODE_FOR_ISTAR = 450;

        protected const int NEVER_SCHEDULE_ID = 1;
        /// <summary>
        /// Schedule id that enableKeypadSchedule writes to KPCommandScheduleID and shows in the
        /// keypad command schedule picker as a TimeSpec key.
        /// </summary>
        protected const int ALWAYS_SCHEDULE_ID = 2;

        // The keypad commands allowed choices, as comboBoxKeypadCommandsAllowed lists them: the
        // third one asks for a PIN and takes a schedule (CC8xReaderEditControl tests index 2 too).
        protected enum KeypadCommands { PIN_REQUIRED = 2 }

        protected const int NUMBER_OF_SPECIAL_INPUTS = 4;

        protected const int NUMBER_OF_OUTPUTS = 2;

        /// <summary>
        /// Size of _configuredPoints. Each point grid must have fewer rows than this.
        /// </summary>
        protected const int MAX_NUMBER_OF_SPECIAL_INPUTS_AND_NUMBER_OF_OUTPUTS = 10;

        protected const int MAX_DISABLE_TIMEOUT = 3600;

        protected const int MAX_TIMEOUT_BOTH_USED = 300;

        /// <summary>
        /// How many bad reads before disabling the reader
        /// </summary>
        protected const int MAX_BAD_READS = 7;

        /// <summary>
        /// "Lockout Level"
        /// </summary>
        protected const int MAX_INVALID_CARD = 7;
        /// <summary>
        /// One flag per grid row index, true while that row's configured box is checked. It is
        /// allocated in Load. dataGridView_CellValueChanged writes it and also scans all of it to
        /// decide whether comboBoxReaderType stays enabled.
        /// </summary>
        protected bool[] _configuredPoints;
        /// <summary>
        /// Column positions shared by the input and output grids: edit button, slot, configured
        /// checkbox and name.
        /// </summary>
        protected const int EDIT_COLUMN_INDEX = 0;
        protected const int SLOT_COLUMN_INDEX = 1;
        protected const int CONFIGURED_COLUMN_INDEX = 2;
        protected const int NAME_COLUMN_INDEX = 3;
        /// <summary>
        /// Indexed by READER_CONTROL_TABS. In this class only Load writes it, and it marks only the
        /// General tab.
        /// </summary>
        protected bool[] _visitedTab = new bool[6];
        protected List<string> _triggerPropertyList;

        //iSTAR Tab Page
        protected enum READER_CONTROL_TABS { GENERAL_TAB = 0, IO_READER_CONTROL_TAB = 1, KEYPAD_TAB = 2, STATUS_TAB = 3, TRIGGER_TAB = 4, GROUPS_TAB = 5 }

        /// <summary>
        /// Backing field of ValidateDeviceNames. While it is false, ValidateAllDevices clears the
        /// cancel flag and returns without checking any grid.
        /// </summary>
        private bool _validateDeviceName;
        #endregion

        #region ReaderEditControl()

        /// <summary>
        /// constructor
        /// </summary>
        public ReaderEditControl()
        {
            // The trace switch is static, so each new instance replaces it for all instances.
            _trace = new TraceSwitch(Name, "Reader Editor");

            // Creates every designer control, so the LiveData settings below and every handler in
            // this class depend on it having run first.
            InitializeComponent();
            if (DesignMode)
                return;

            //the following statement propagates the LiveData property down to child objects
            textBoxCommunicationsOKStatus.LiveData = true;
            // All ten boxes set here sit in groupBoxStatus on the Status page.
            textBoxPinRequiredStatus.LiveData = true;
            textBoxTamperStatus.LiveData = true;
            textBoxKeypadallowStatus.LiveData = true;
            textBoxPIMTamperStatus.LiveData = true;
            textBoxLowBatteryStatus.LiveData = true;
            textBoxMotorStallStatus.LiveData = true;
            textBoxFWVersion.LiveData = true;
            textBoxManualLockOverrideStatus.LiveData = true;
            textBoxPushButtonStatus.LiveData = true;
            // LicenseManager reports design time already in the constructor, so the designer never
            // runs the server calls made in Load.
            if (LicenseManager.UsageMode != LicenseUsageMode.Designtime)
            {
                Load += ReaderEditControl_Load;
            }
        }
        #endregion

        #region IClientComponentControlBuilder Members

        /// <summary>
        /// The get property of this property gives the name of the help file which is associated with the Model.
        /// </summary>
        public string HelpNameSpace
        {
            get
            {
                // Resolves the relative help file path through Utility.GetHelpNameSpace on each
                // read; this class does not cache the result.
                return LanneDex.CrossFire.Common.Misc.Utility.GetHelpNameSpace(@"help\MainHelp.chm");
            }
        }

        /// <summary>
        /// The get property of this property gives the keyword to be looked up in the above help file.
        /// This help file is the main help file and help items are Displayed depending upon the keyword.
        /// </summary>
        public string HelpKeyWord
        {
            get
            {
                // A compiled help topic path. The part before :: names the help file, and the part
                // after it names the page inside that file.
                return @"Hardware.chm::/Reader.htm";
            }
        }

        /// <summary>
        /// The ErrorProvider object displays the error message when the 
        /// data entered on the ReaderEditControl has error.
        /// </summary>
        public System.Windows.Forms.ErrorProvider ComponentErrorProvider
        {
            get
            {
                // Returns the designer-created provider whose ContainerControl is this control.
                return ReaderErrorProvider;
            }
        }

        /// <summary>
        /// The Binding source object provides updation of Controller object with the 
        /// data enetered by the user.
        /// </summary>
        public System.Windows.Forms.BindingSource ComponentBindingSource
        {
            get
            {
                // The designer sets this source's DataSource to the Reader type. The pad digit box
                // binds to it, and Load binds the UDF editors to it.
                return ReaderBindingSource;
            }
        }

        /// <summary>
        /// the HelpProvideer object.
        /// </summary>
        public System.Windows.Forms.HelpProvider ComponentHelpProvider
        {
            get
            {
                // The designer sets ShowHelp for each control against this provider, reading the
                // values from the resource file.
                return ReaderHelpProvider;
            }
        }

        /// <summary>
        /// The instance of the ToolTip component.
        /// </summary>
        public ToolTip ComponentToolTip
        {
            get
            {
                // Created with the components container, so Dispose releases it along with the
                // other components.
                return ReaderToolTip;
            }
        }

        /// <summary>
        /// The property is used to retrieve the behavior of the client control with reference to ClientComponentFormBehavior.
        /// </summary>
        public virtual LanneDex.CrossFire.Client.Core.ClientComponentFormBehavior Behavior
        {
            get
            {
                // Each read returns a new behaviour object.
                ClientComponentFormBehavior cfb = new ClientComponentFormBehavior();

                // The window is resizable and shows the default controls and the tool bar. Save
                // and New is hidden, while partition and maintenance mode are turned on.
                cfb.Sizable = true;
                cfb.ShowDefaultControls = true;
                cfb.ShowToolBar = true;
                cfb.ShowSaveAndNew = false;
                cfb.PartitionEnabled = true;
                cfb.ShowMaintenanceMode = true;
                return cfb;
            }
        }

        /// <summary>
        /// This property is used to set a DataObject using IDataServiceObject interface.
        /// </summary>
        public virtual LanneDex.CrossFire.Common.DataServiceLayer.IDataServiceObject DataObject
        {
            get
            {
                // Returns the reader being edited, or null when nothing was assigned or the value
                // was not an IReader.
                return _thisReader;
            }
            set
            {
                // A value that is not an IReader leaves the reader null.
                _thisReader = value as IReader;
            }
        }

        /// <summary>
        /// This method is inherited from IClientComponentControlEvents interface.
        /// It is invoked after the Save operation has been performed successfully.
        /// </summary>
        public void Saved(object sender, LanneDex.CrossFire.Client.Core.SaveObjectEventArgs args)
        {
        }

        /// <summary>
        /// This method is inherited from IClientComponentControlEvents interface.
        /// This is invoked when the Save operation has been requested but has not yet been completed.
        /// This can be used to do the any validation before Saving the changes.
        /// </summary>
        public virtual void Saving(object sender, LanneDex.CrossFire.Client.Core.SaveObjectEventArgs args)
        {
            IController thisController;
            // The controller's SupportedCardFormatExtraFeatures flags are read here and compared
            // with each row's format below.
            thisController = _thisReader.Controller as IController;
            // When the reader's controller is not an IController, no card format check is made and
            // the save goes ahead.
            if (thisController == null)
                return;
            
            // A row that passes keeps whatever ErrorText it already had, because this loop sets
            // the text only on failure.
            foreach (DataGridViewRow row in dgvCardFormat.Rows)
            {
                // Rows without a Tag are the no-privilege placeholders from LoadGridView, so they
                // are never checked here.
                if (row.Tag != null)
                {
                    // Each tagged row is looked up again on the server, so one save makes one
                    // request per card format row.
                    CardFormat cardFormat = DataUtilities.Downcast<CardFormat>(ClientServerConnection.Instance.FindObject(row.Tag as LanneDex.CrossFire.Common.Core.ObjectKey, false));
                    // The format is allowed only when every feature bit it requires is also among
                    // the controller's supported bits. For example, supported 6 (binary 110) and
                    // required 2 passes because 6 & 2 is 2; required 8 fails because 6 & 8 is 0.
                    // Every failing row gets the error text, because the loop keeps going after
                    // the first failure.
                    if ((thisController.SupportedCardFormatExtraFeatures & cardFormat.RequiredExtraFeatures) != cardFormat.RequiredExtraFeatures)
                    {
                        row.ErrorText = Properties.Resources.CARD_FORMAT_INCORRECT_FOR_READER;
                        // Nothing in this method sets Cancel back to false, so one failing row is
                        // enough to stop the save.
                        args.CancelArgs.Cancel = true;
                    }
                }
            }
        }

        /// <summary>
        /// This method is inherited from IClientComponentControlEvents interface.
        /// It is invoked after the Cancel operation has been requested.
        /// It can be used to perform any clean up activities. 
        /// </summary>
        public void Canceled(object sender, EventArgs args)
        {
        }


        /// <summary>
        /// List of common tabs supported by this managed control
        /// </summary>
        public ICommonTab[] CommonTabs
        {
            get
            {
                // A new array holding one StateImagesPage is built on every read.
                return new ICommonTab[]
                {
                    new StateImagesPage()
                };
            }
        }

        public TabControl CrossfireControlTabControl
        {
            // The page order comes from InitializeComponent, and Load may remove the two keypad
            // pages. Index-based access to this control can therefore shift for some readers.
            get { return tabControlReader; }
        }

        /// <summary>
        /// Turns the blank-name check in ValidateAllDevices on or off. In this class, the setter is
        /// the only place that changes the backing field.
        /// </summary>
        public bool ValidateDeviceNames
        {
            get
            {
                return _validateDeviceName;
            }
            set
            {
                _validateDeviceName = value;
                // Row headers are shown only while name validation is on, because
                // AreDeviceNamesValid shows its errors there.
                if (_validateDeviceName)
                    TurnOnDeviceNameValidation();
                else
                    TurnOffDeviceNameValidation();
            }
        }

        #endregion

        /// <summary>
        /// Empty override: the base method is not called, so this control does not raise its
        /// Invalidated event.
        /// </summary>
        protected override void OnInvalidated(InvalidateEventArgs e)
        {
        }

        /// <summary>
        /// Checks the inputs grid and then the outputs grid for configured rows with blank names.
        /// On the first one found, it selects the IO_READER_CONTROL_TAB index of tabControlReader.
        /// Saving in this class does not call it; a caller passes its save args and reads Cancel
        /// afterwards.
        /// </summary>
        protected void ValidateAllDevices(SaveObjectEventArgs args)
        {
            // Clears any cancel that an earlier check set. After this method returns, only its own
            // findings decide the flag.
            args.CancelArgs.Cancel = false; //No error until proven wrong
            if (!_validateDeviceName)
                return;

            // Each grid is checked only when the field is set; a null grid is skipped without
            // error.
            if (dataGridViewInputs != null)
            {
                // EndEdit commits a cell that is still being edited, so a name the user just typed
                // is the one checked.
                dataGridViewInputs.EndEdit();
                // Inputs are checked first. If an input name fails, the outputs are not checked
                // and keep whatever row error text they had.
                if (!AreDeviceNamesValid(args, dataGridViewInputs, (int)READER_CONTROL_TABS.IO_READER_CONTROL_TAB))
                    return;
            }

            // Reached when the inputs grid is null or every configured input has a name.
            if (dataGridViewOutputs != null)
            {
                dataGridViewOutputs.EndEdit();
                if (!AreDeviceNamesValid(args, dataGridViewOutputs, (int)READER_CONTROL_TABS.IO_READER_CONTROL_TAB))
                    return;
            }

        }

        #region ReaderEditControl_Load()

        /// <summary>
        /// Load the panels, and object related data
        /// </summary>
        private void ReaderEditControl_Load(object sender, EventArgs e)
        {
            // One array serves both point grids, indexed by row index. Row N of the inputs grid
            // and row N of the outputs grid therefore write the same slot, and each grid must have
            // fewer than 10 rows.
            _configuredPoints = new bool[MAX_NUMBER_OF_SPECIAL_INPUTS_AND_NUMBER_OF_OUTPUTS];

            #region initialize trigers for reader
            // Built here rather than in InitializeComponent, so the trigger editor exists only
            // after the control has loaded.
            _triggers = new ActionControl();
            _triggers.Dock = DockStyle.Fill;
            // The action list is filtered to the Control type, and the property value and schedule
            // columns are turned on before the editor is added to the page.
            _triggers.ActionFilterType = ActionFilterTypes.Control;
            _triggers.EnablePropertyValueColumns = true;
            _triggers.EnableScheduleColumn = true;
            _triggers.Resettable = false;

            // Docked Fill inside the Triggers page group box, so the editor fills the whole box.
            groupBoxTriggers.Controls.Add(_triggers);
            #endregion

            // _visitedTab has one slot for each READER_CONTROL_TABS value, six in all.
            _visitedTab[(int)READER_CONTROL_TABS.GENERAL_TAB] = true;

            // The ISC format picker shows no group button.
            selectionControlISCFormat.EnableGroupButton = false;

            // RTL
            MessageBoxInitialization();
            // The pickers change only when this control's RightToLeft is Yes. Otherwise they keep
            // their designer layout.
            if (RightToLeft == RightToLeft.Yes)
            {
                dateTimePickerDisableTimeOut.RightToLeftLayout = true;
                dateTimePickerTimeoutWhenBothUsed.RightToLeftLayout = true;
            }

            // None of the three pickers offers the option to create a new object.
            selectionControlISCFormat.DisableNewOption = true;
            selectionControlKeypadCommandSchedule.DisableNewOption = true;
            selectionControlSchedule.DisableNewOption = true;

            // Runs after the trigger editor is in place and before the keypad pages may be removed
            // below.
            InitializeUdfField();
            // For a PIM485 board with this lock type, both keypad pages are removed. Every page
            // after them moves down two places in the tab index.
            iStarPIM485Board throwaway = _thisReader.Board as iStarPIM485Board;
            // The cast result is used only for this test. For any other board type or lock type,
            // all nine pages stay.
            if (throwaway!=null && throwaway.PIM485LockType == iSTARBoardTypes.Common1sTx1Rx1In)
            {
                // Removing a page from Controls takes it out of the tab strip; the page and its
                // child controls are not disposed here.
                tabControlReader.Controls.Remove(tabPageKeypadISTAR);
                tabControlReader.Controls.Remove(tabPageKeypadISC);
            }
        }

        #endregion

        #region protected void tabPageGroups_Enter(object sender, System.EventArgs e)

        /// <summary>
        /// Need to display the Groups, with on/off values in the datagridview.  This is called when the
        /// tab page is actually used so we can get the proper ID.
        /// </summary>
        protected virtual void tabPageGroups_Enter(object sender, System.EventArgs e)
        {
            // Passes the reader's ObjectID, the Reader type name and the reader's runtime type
            // name. The runtime name differs from Reader when a subtype is edited.
            if (groupBoxGroups != null)
            {
                // Runs each time the tab is entered, because the reader's ObjectID is only
                // reliable once editing has started.
                LanneDex.CrossFire.Client.ClientComponents.GroupsUtilities.GroupsPage.InitializeGroups(_thisReader.ObjectID, groupBoxGroups, typeof(Reader).FullName, _thisReader.GetType().FullName);
            }
        }

        #endregion
        
        #region toolStripButtonAdd_Click / toolStripButtonRemove_Click

        /// <summary>
        /// Returns the distinct ids of card formats that have at least one field matching the
        /// filter. Distinct is needed because one format can have several such fields. A null
        /// collection gives an empty array.
        /// </summary>
        private int[] GetCardFormatObjectIdsWithOffsets()
        {
            // Requests only the CardFormatID column of the CardFormatField rows that match the
            // filter text.
            var table = DataUtilities.Downcast<IDataServiceCollection>(ClientServerConnection.Instance.FindCollection(typeof(CardFormatField), "ParityStart = 0 AND Offset > 0 AND FieldType = 3", null, new string[] { "CardFormatID" }));
            // Example: rows with CardFormatID 3, 3 and 8 give the array {3, 8}.
            return ((!object.ReferenceEquals(null, table)) ? ((from DataRow row in table.DataTable.Rows select (int)row["CardFormatID"]).Distinct()).ToArray() : null) ?? new int[0];
        }

        /// <summary>
        /// Maps card format ObjectID to the facility code count returned by the stored procedure.
        /// No result, or an empty result, gives an empty dictionary. A repeated ObjectID makes Add
        /// throw ArgumentException.
        /// </summary>
        private Dictionary<int, int> GetCardFormatFacilityCountList()
        {
            Dictionary<int, int> dictionary = new Dictionary<int, int>();
            GetCountOfFacilityCodesForCardFormats_SP target = new GetCountOfFacilityCodesForCardFormats_SP();
            // Runs the stored procedure on the server through the data service engine. The same
            // procedure object type carries both the request and the reply.
            ServerResult result = ClientServerConnection.Instance.ServiceRequest(typeof(IDataServiceEngine).FullName, "ExecuteStoredProcedure", new object[] { target });
            // If the reply is not that type, target becomes null and the empty dictionary is
            // returned.
            target = result.OperationResult as GetCountOfFacilityCodesForCardFormats_SP;
            if (((target != null) && (target.DataReturn != null)) && (target.DataReturn.Count > 0))
            {
                for (int i = 0; i < target.DataReturn.Count; i++)
                {
                    // ObjectID is the key and fmtCount the value. Both are unboxed as int, so a
                    // column of another type throws InvalidCastException.
                    dictionary.Add((int)target.DataReturn[i]["ObjectID"], (int)target.DataReturn[i]["fmtCount"]);
                }
            }
            return dictionary;
        }

        /// <summary>
        /// Builds a NOT IN filter of formats whose count is strictly greater than maxValue. With
        /// maxValue 450 and counts {7: 450, 9: 451}, only format 9 is excluded.
        /// </summary>
        private InStatementInfo CreateInStatementInfoForCardFormatExclusions( int maxValue)
        {
            // Makes a server request on every call, so each click of Add fetches fresh counts.
            Dictionary<int, int> formatCountList = GetCardFormatFacilityCountList();
            List<int> list = new List<int>();
            foreach (KeyValuePair<int, int> pair in formatCountList)
            {
                if (pair.Value > maxValue)
                {
                    list.Add(pair.Key);
                }
            }
            // Boxes each id, because InStatementInfo takes an object array.
            object[] values = (from x in list select (object) x).ToArray<object>();
            // When no format is over the limit, the filter carries an empty value array.
            return new InStatementInfo(typeof(CardFormat).FullName, "ObjectID", values, InStatementInfo.InStatmentOperator.NOT_IN);
        }
       

        /// <summary>
        /// This handler will show the object selection form for card formats to be added.
        /// </summary>
        protected void toolStripButtonAdd_Click(object sender, System.EventArgs e)
        {
            // A new picker is built on each click. It is disposed on the no-selection path and
            // after the add loop.
            ObjectSelectionControl osc = new ObjectSelectionControl();
            osc.GroupsButtonEnabled = false;
            // Several formats can be chosen at once; the loop further down adds each one.
            osc.AllowMultiSelect= true;
            osc.GlobalOnlyOverride = true;
            // Template formats are never offered. The feature filter below uses the same subset
            // rule that Saving checks.
            StringBuilder clause = new StringBuilder("Template = 0");
            // iController is null when the reader's controller does not implement IController. In
            // that case no feature filter is appended.
            IController iController = _thisReader.Controller as IController;
            if (iController != null)
            {
                // The flags are cast to int so that the number can be written into the filter
                // text.
                ControllerCardFormatSupport supported = iController !=null ? iController.SupportedCardFormatExtraFeatures : ControllerCardFormatSupport.None;
                // With supported = 6 the clause gains " AND (RequiredExtraFeatures & 6 =
                // RequiredExtraFeatures)".
                clause.Append(string.Format(" AND (RequiredExtraFeatures & {0} = RequiredExtraFeatures)", (int)supported));
            }

            // Reads ControllerOptionsAttribute from the controller class, including inherited
            // attributes. FirstOrDefault yields null when the class has none.
            ControllerOptionsAttribute controlOptions = _thisReader.ControllerClassType.GetCustomAttributes(typeof(ControllerOptionsAttribute), true).FirstOrDefault() as ControllerOptionsAttribute;

            //This is to excempt APC that has limitation of 8 card formats. APC Number is checked in the control
            if (iController == null || controlOptions.IncludeReaderCardFormatsWithOffsets)
            {
                // For ids 3 and 8 this builds " AND (ObjectID!=3) AND (ObjectID!=8)". For no ids
                // it builds an empty string, and the clause is left unchanged.
                string exclusionClause = GetCardFormatObjectIdsWithOffsets().Aggregate<int, string>("", (string current, int id) => current + string.Format(" AND (ObjectID!={0})", id.ToString()));
                // Appended when there is no IController or IncludeReaderCardFormatsWithOffsets is
                // true. In every other case, formats matching the field filter stay in the picker.
                clause.Append(exclusionClause);
            }
            
            osc.GroupsButtonEnabled = false;

            //exclude the existing.
            foreach (DataGridViewRow r in dgvCardFormat.Rows)
            {
                if (r.Tag != null)
                {
                    try
                    {
                        // Each listed format costs one server lookup to recover its ObjectID for
                        // the exclusion.
                        CardFormat format = DataUtilities.Downcast<CardFormat>(ClientServerConnection.Instance.FindObject(r.Tag as ObjectKey));
                        clause.Append(string.Format(" AND ObjectID != {0}", format.ObjectID));
                    }
                    catch (DataServiceException ex)
                    {
                        // On a lookup failure the message is shown and the picker is not opened.
                        HandleException(ex);
                        return;
                    }
                }
            }

            // Example: with supported 6, one existing format 4 and no offset exclusions, the
            // clause reads "Template = 0 AND (RequiredExtraFeatures & 6 = RequiredExtraFeatures)
            // AND ObjectID != 4".
            osc.WhereClause = clause.ToString();
            // Formats with more facility codes than the iSTAR limit of 450 are excluded, whatever
            // the controller type.
            InStatementInfo info = CreateInStatementInfoForCardFormatExclusions(MAX_CARD_FORMAT_FACILITYCODE_FOR_ISTAR);
            // The facility code exclusions travel in Info, separately from WhereClause.
            osc.Info = info;
            // Makes the picker list CardFormat objects.
            osc.SelectedType = typeof(CardFormat);

            // A null or empty result means the user picked nothing. The picker is disposed and
            // nothing changes.
            List<ObjectKey> result = osc.ShowObjectSelectionForm(null);
            if (result == null || result.Count == 0)
            {
                osc.Dispose();
                osc = null; 
                return;
            }
            try
            {
                for(int i = 0; i < result.Count;i ++ )
                {
                    // Keys are processed in the order the picker returns them, and grid rows are
                    // added in that same order.
                    ObjectKey key = result[i];
                    // The pair is added to the container before the format is looked up. If the
                    // lookup below returns null, the pair is kept but no grid row shows it.
                    ReaderFormatPair newReaderFormatPair = (ReaderFormatPair)ClientServerConnection.Instance.CreateObject(typeof(ReaderFormatPair));
                    // The first key value is the card format's ObjectID.
                    newReaderFormatPair.CardFormatID = (int)key.Values[0];
                    // The pair joins the reader's container, which LoadGridView and the Remove
                    // handler walk.
                    _thisReader.Container.Add(newReaderFormatPair);
                    // The chosen key is looked up again to read the name and description shown in
                    // the grid.
                    IDataServiceObject theCF = DataUtilities.Downcast<IDataServiceObject>(ClientServerConnection.Instance.FindObject(key));
                    if (theCF != null)
                    {
                        // Adds one blank row and returns its index.
                        int r = dgvCardFormat.Rows.Add(1);
                        DataGridViewRow row = dgvCardFormat.Rows[r];
                        // Saving, the Add exclusion list and Remove all read back the ObjectKey
                        // stored in this Tag.
                        row.Tag = theCF.ObjectKey;
                        // Cells 0 and 1 are the designer's Name and Description columns. The casts
                        // require both properties to be strings.
                        row.Cells[0].Value = (string)theCF.Property["Name"];
                        row.Cells[1].Value = (string)theCF.Property["Description"];
                    }
                    // The selection is moved back to the first row after each added format.
                    dgvCardFormat.Rows[0].Selected = true;
                }

                // Reached after every chosen key has been handled.
                osc.Dispose();
                osc = null;
            }
            // Lost connection the server or server exceptions.
            catch (System.Runtime.Remoting.RemotingException)
            {
                // Nothing is shown to the user on a lost connection; the loop simply stops at the
                // failing key.
                if (_trace.TraceError)
                    Trace.WriteLine("Lost connection to the server");
            }
            catch (ArgumentException ex)
            {
                // The message box is modal, so the form closes only after the user dismisses it.
                HandleException(ex);
                // An argument or data service failure shows the message and then closes the whole
                // hosting form.
                FindForm().Close();
                return;
            }
            catch (DataServiceException ex)
            {
                // Handled the same way as the ArgumentException case above.
                HandleException(ex);
                FindForm().Close();
                return;
            }

        }


        /// <summary>
        /// This handler will delete a Card Format and reader format pair from the data grid view.
        /// </summary>
        protected void toolStripButtonRemove_Click(object sender, System.EventArgs e)
        {
            // Only rows whose Tag holds a key with at least one value can be removed. Placeholder
            // rows without a Tag stay in the grid.
            foreach (DataGridViewRow row in dgvCardFormat.SelectedRows)
            {
                // In this grid, Tags are ObjectKeys set by LoadGridView or the Add handler, or
                // null for placeholder rows.
                ObjectKey ok = (ObjectKey) row.Tag;
                
                // GetLength(0) is the number of key values; a key with none is skipped.
                if (ok != null && ok.Values.GetLength(0) > 0)
                {   
                    // The first key value is the card format's ObjectID, which matches
                    // CardFormatID on the pairs.
                    int cardFormatID = (int)ok.Values[0];                 
                    // Finds the first pair for this card format that is not yet flagged. The grid
                    // row is removed, and the pair is flagged but left in the container. The break
                    // means only one pair is flagged for each selected row.
                    foreach (IDataServiceObject rfp in _thisReader.Container)
                    {
			            // Matches on the IReaderFormatPair interface and passes over pairs already
			            // flagged. When two rows show the same format, each selected row therefore
			            // flags a different pair.
			            if (rfp is IReaderFormatPair && rfp.MarkForDeletion == false)
			            {
				            IReaderFormatPair irfp = rfp as IReaderFormatPair;
				            if (irfp != null && irfp.CardFormatID == cardFormatID)
				            {
					            dgvCardFormat.Rows.Remove(row);
					            // Flagged pairs are skipped by LoadGridView and by later Remove
					            // clicks.
					            irfp.MarkForDeletion = true;
					            break;
				            }
			            }
                    }
                    
                }
            }
        }
        #endregion


        /// <summary>
        /// Empty virtual hook, raised on every tab change.
        /// </summary>
        protected virtual void tabControlReader_SelectedIndexChanged(object sender,EventArgs e)
        {
            
        }

        #region radioButtonCardandPinRequired_CheckedChanged(object sender, System.EventArgs e)

        /// <summary>
        /// respond to changing if a card and pin is required
        /// </summary>
        protected void radioButtonCardandPinRequired_CheckedChanged(object sender, System.EventArgs e)
        {
            // Unchecking disables only the schedule. The enter-card-number box keeps its current
            // enabled state.
            if (radioButtonCardandPinRequired.Checked)
            {
                labelSchedule.Enabled = true;
                selectionControlSchedule.Enabled = true;
                checkBoxEnterCardNumber.Enabled = true;
            }
            else
            {
                labelSchedule.Enabled = false;
                selectionControlSchedule.Enabled = false;
            }
        }

        #endregion

        #region checkBoxUseDuress_CheckedChanged(object sender, System.EventArgs e)

        /// <summary>
        /// change enabled state
        /// </summary>
        protected void checkBoxUseDuress_CheckedChanged(object sender, System.EventArgs e)
        {
            // The check box only turns the code and pad fields and their labels on or off; their
            // values are left unchanged.
            if (checkBoxISCUseDuress.Checked)
            {
                labelCode.Enabled = true;
                textBoxDuressCode.Enabled = true;
                labelPad.Enabled = true;
                textBoxPadDigit.Enabled = true;
            }
            else
            {
                labelCode.Enabled = false;
                textBoxDuressCode.Enabled = false;
                labelPad.Enabled = false;
                textBoxPadDigit.Enabled = false;
            }
        }

        #endregion

        #region protected void dataGridView_CellContentClick(object sender, DataGridViewCellEventArgs e)

        /// <summary>
        /// I/OpointClicked
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void dataGridView_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Only clicks on the edit column of a data row are handled. A header click has
            // RowIndex -1.
            if (e.ColumnIndex == EDIT_COLUMN_INDEX && e.RowIndex >= 0)
            {
                // The sender is the framework grid, whose SetDataServiceObject refreshes the row
                // after editing.
                LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView dgv = sender as LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView;
                DataGridViewRow row = dgv.Rows[e.RowIndex];
                //if we don't have a tag then the row is empty
                if (row.Tag != null)
                {
                    // In the point grids the Tag holds the data object itself. In the card format
                    // grid it holds an ObjectKey.
                    IDataServiceObject dso = row.Tag as IDataServiceObject;

                    if (dso == null) return;
                    // An object already flagged for deletion is not opened for editing.
                    if (dso.MarkForDeletion) return; //previously deleted, do not allow open

                    // Finds the client component registered for the object's runtime type. When
                    // there is none, the click does nothing.
                    IClientComponent c = ClientComponentsManager.GetComponent(dso.GetType());
                    if (null == c) return;

                    //editing of this object is desired and that we can execute the Edit verb for the client component
                    if (ClientComponentsManager.TheCurrentOperator.CanDo(c.GetType().ToString(), "LanneDex.CrossFire.Client.ClientComponentsFramework.EditExecutor", dso.ObjectKey))
                    {
                        //if the object is new then it was the default so set the parent controller
                        if (dso.State == ObjectState.New)
                        {
                            IInput input = dso as IInput;
                            if (input != null)
                            {
                                // A new input takes the reader's controller before its editor
                                // opens.
                                input.Controller = _thisReader.Controller;

                                // Each negative slot listed here gets a fixed InputTypes value.
                                // Every unlisted slot, including non-negative ones, gets the value
                                // in the default branch.
                                switch (input.SlotIndex)
                                {
                                    // Slots -1 and -28 both become Tamper, and slots -4 and -35
                                    // both become CommFail.
                                    case -1:
                                        input.InputType = InputTypes.Tamper;
                                        break;
                                    case -4:
                                        input.InputType = InputTypes.CommFail;
                                        break;
                                    // Slots -10, -11, -16 and -17 map to General, the same value
                                    // as the default branch.
                                    case -10:
                                        input.InputType = InputTypes.General;
                                        break;
                                    case -11:
                                        input.InputType = InputTypes.General;
                                        break;
                                    case -12:
                                        input.InputType = InputTypes.SchlageWirelessTamper;
                                        break;
                                    case -13:
                                        input.InputType = InputTypes.SchlageWirelessCommFail;
                                        break;
                                    case -14:
                                        input.InputType = InputTypes.SchlageWirelessMotorStall;
                                        break;
                                    case -15:
                                        input.InputType = InputTypes.SchlageWirelessLowBattery;
                                        break;
                                    case -16:
                                    case -17:
                                        input.InputType = InputTypes.General;
                                        break;
                                    case -28:
                                        input.InputType = InputTypes.Tamper;
                                        break;
                                    case -29:
                                        input.InputType = InputTypes.DoorSwitch;
                                        break;
                                    case -30:
                                        input.InputType = InputTypes.RequestToExit;
                                        break;
                                    case -32:
                                        input.InputType = InputTypes.AperioLockStateLocked;
                                        break;
                                    case -34:
                                        input.InputType = InputTypes.BatteryLow;
                                        break;
                                    case -35:
                                        input.InputType = InputTypes.CommFail;
                                        break;
                                    case -36:
                                        input.InputType = InputTypes.AperioLockStateJammed;
                                        break;
                                    // Example: slot 3 and slot -2 both land here and become
                                    // General.
                                    default:
                                        input.InputType = InputTypes.General;
                                        break;
                                }
                            }
                            else
                            {
                                IOutput output = dso as IOutput;
                                if (output != null)
                                {
                                    // A new output also takes the reader's controller before its
                                    // editor opens.
                                    output.Controller = _thisReader.Controller;
                                    // A new output always starts as a reader beeper, whatever its
                                    // slot.
                                    output.OutputType = OutputTypes.READER_BEEPER;
                                }
                            }
                        }
                        // The object is handed to the component before the edit verb runs, so the
                        // editor opens on this object.
                        c.DataObjects.Add(dso);
                        ExecutorEventArgs args = new ExecutorEventArgs();
                        args.ModelessForm = false;
                        // The editor is asked not to save on close. The edited object is saved
                        // through the reader's own save.
                        args.SaveObjectOnClose = false;

                        // The edit verb's return value is compared with DialogResult.OK below.
                        object result = c.ExecuteVerb("LanneDex.CrossFire.Client.ClientComponentsFramework.EditExecutor", args);
                        // The grid row is refreshed only when the editor returns OK. The unboxing
                        // cast requires the result to be a DialogResult.
                        if (result != null && (DialogResult)result == DialogResult.OK)
                        {
                            // Redraws the row from the edited object so the grid shows its new
                            // values.
                            dgv.SetDataServiceObject(dso);
                        }
                    }
                }
            }
        }
        #endregion

        #region dataGridView_CellValueChanged(object sender, DataGridViewCellEventArgs e)

        /* 
         * This event is fired when a check box is checked or unchecked, and also when the slot is changed.
         * 
         * When the check box is checked the value of the corresponding row is set to true in _configuredPoints

        */
        protected void dataGridView_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Changes in the edit and name columns fail both tests and are ignored.
            if (e.ColumnIndex == CONFIGURED_COLUMN_INDEX)
            {
                LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView dgv = sender as LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView;
                // Setting Value on a checkbox cell, from the user or from Select All or Deselect
                // All, lands here and updates the shared array.
                _configuredPoints[e.RowIndex] = (bool)(dgv.Rows[e.RowIndex].Cells[e.ColumnIndex].Value);
                // Example: with rows 0 and 3 checked, the scan finds true and the reader type
                // combo is disabled. Once every slot is false, the combo is enabled again.
                bool enableReaderController = false;

                foreach (bool b in _configuredPoints)
                {
                    if (b)
                    {
                        enableReaderController = true;
                    }
                }
                // enableReaderController == true when at least one box is checked.
                comboBoxReaderType.Enabled = !enableReaderController;
            }
            if (e.ColumnIndex == SLOT_COLUMN_INDEX)
            {
                LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView dgv = sender as LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView;
                // Changing a slot renames the row only when it has no object behind it;
                // SetRowDefaultName checks this.
                SetRowDefaultName(dgv, e.RowIndex);
            }
        }

        #endregion

        #region ReaderNameChanged(object sender, System.EventArgs e)

        //If the reader's name is changed the the name of every input and output without a tag will have to be updated
        protected void ReaderNameChanged(object sender, System.EventArgs e)
        {
            // Only rows without a Tag, meaning not yet backed by an object, get regenerated names.
            // Rows that have an object keep their names.
            for (int i = 0; i < dataGridViewInputs.Rows.Count; i++)
            {
                if (dataGridViewInputs.Rows[i].Tag == null)
                {
                    SetRowDefaultName(dataGridViewInputs, i);
                }
            }

            // Output rows get the same treatment after the input rows.
            for (int i = 0; i < dataGridViewOutputs.Rows.Count; i++)
            {
                if (dataGridViewOutputs.Rows[i].Tag == null)
                {
                    SetRowDefaultName(dataGridViewOutputs, i);
                }
            }

        }

        #endregion


        #region radioButtonISCKeyPadNone_CheckedChanged(object sender, System.EventArgs e)

        /// <summary>
        /// Set enable states for ISC keypad formats
        /// </summary>
        protected void radioButtonISCKeyPadNone_CheckedChanged(object sender, System.EventArgs e)
        {
            // Choosing no keypad disables the format and duress groups before the duress values
            // are cleared.
            groupBoxFormat.Enabled = false;
            groupBoxDuress.Enabled = false;
            // Unchecking raises checkBoxUseDuress_CheckedChanged, which disables the code and pad
            // fields. The text and any error marks are then cleared.
            checkBoxISCUseDuress.Checked = false;
            textBoxDuressCode.Text = string.Empty;
            // FormErrorProvider can be null, for example before the control is placed on a form
            // with a provider, so the null check comes first.
            if (textBoxDuressCode.FormErrorProvider != null)
                textBoxDuressCode.FormErrorProvider.SetError(textBoxDuressCode, string.Empty);
            textBoxPadDigit.Text = string.Empty;
            if (textBoxPadDigit.FormErrorProvider != null)
                textBoxPadDigit.FormErrorProvider.SetError(textBoxPadDigit, string.Empty);
        }

        #endregion

        #region protected void radioButtonISCKeyPadOnly_CheckedChanged(object sender, System.EventArgs e)

        ///<summary>
        /// Set enable states for ISC keypad formats
        ///</summary>
        protected void radioButtonISCKeyPadOnly_CheckedChanged(object sender, System.EventArgs e)
        {
            // Any keypad choice other than None enables the format and duress groups and leaves
            // their values as they were.
            groupBoxFormat.Enabled = true;
            groupBoxDuress.Enabled = true;
        }

        #endregion

        #region protected void radioButtonISCKeyPadBothIntegrated_CheckedChanged(object sender, System.EventArgs e)

        ///<summary>
        /// Set enable states for ISC keypad formats
        ///</summary>
        protected void radioButtonISCKeyPadBothIntegrated_CheckedChanged(object sender, System.EventArgs e)
        {
            // Gives the same enable states as the keypad-only choice.
            groupBoxFormat.Enabled = true;
            groupBoxDuress.Enabled = true;
        }

        #endregion

        #region selectionControlISCFormat_AcceptHandler(object sender, System.EventArgs e)

        /// <summary>
        /// Stub to be overridden by Selection Control in design view.
        /// </summary>
        protected virtual void selectionControlISCFormat_AcceptHandler(object sender, System.EventArgs e)
        {
            //no action, just place holder for derrived classes
        }

        #endregion

        /// <summary>
        /// Stub to be overridden by reader components for the iStarPIM485 readers
        /// </summary>
        protected virtual void radioButtonPINOnly_CheckedChanged(object sender, System.EventArgs e)
        {
            //no actions here
        }

        #region radioButtonISCKeyPadBothSeparate_CheckedChanged(object sender, System.EventArgs e)

        ///<summary>
        /// Set enable states for ISC keypad formats
        ///</summary>
        protected void radioButtonISCKeyPadBothSeparate_CheckedChanged(object sender, System.EventArgs e)
        {
            // Gives the same enable states as the keypad-only and integrated choices.
            groupBoxFormat.Enabled = true;
            groupBoxDuress.Enabled = true;
        }

        #endregion

        #region comboBoxReaderTypeValidation()

        /// <summary>
        /// Check that the reader type is valid
        /// </summary>
        protected void comboBoxReaderTypeValidation()
        {
            // The old error is cleared first, so a valid choice leaves no mark.
            comboBoxReaderType.FormErrorProvider.SetError(comboBoxReaderType, string.Empty);
            // Maps SelectedIndex to a ReaderTypes value by enum declaration order. The combo items
            // must therefore be in that order, and an item must be selected, because index -1
            // makes GetValue throw.
            ReaderTypes readerType = (ReaderTypes)Enum.GetValues(typeof(ReaderTypes)).GetValue(comboBoxReaderType.SelectedIndex);
            // Every other reader type passes, and the combo keeps the cleared error.
            if (readerType == ReaderTypes.UNDEFINED_READER)
            {
                comboBoxReaderType.FormErrorProvider.SetError(comboBoxReaderType, Properties.Resources.NeedValidReader);
            }
        }
        #endregion

        #region toolStripButtonSelectAll_Click(object sender, System.EventArgs e)

        /// <summary>
        /// Handle Selected all events and really doesn't need to care where
        /// it comes from!  ie from the input or outputs
        /// </summary>
        protected void toolStripButtonSelectAll_Click(object sender, System.EventArgs e)
        {
            DataGridViewRowCollection rows;
            // Any sender other than the inputs button is treated as the outputs button.
            if (sender == toolStripButtonAllInputs)
            {
                rows = dataGridViewInputs.Rows;
            }
            else
            {
                rows = dataGridViewOutputs.Rows;
            }

            foreach (DataGridViewRow rowView in rows)
            {
                // The direct cast expects a check box cell in the configured column of both grids.
                DataGridViewCheckBoxCell checkBoxCell = (DataGridViewCheckBoxCell)rowView.Cells[CONFIGURED_COLUMN_INDEX];
                // FormattedValue treats an unset cell as unchecked. Only cells that change get a
                // new Value, so CellValueChanged fires only for those.
                if (!(bool)(checkBoxCell.FormattedValue))
                {
                    // Each changed cell raises CellValueChanged, which sets that row's slot in
                    // _configuredPoints and disables comboBoxReaderType.
                    checkBoxCell.Value = true;

                }
            }
            // Both grids are refreshed, whichever one was changed.
            dataGridViewInputs.RefreshEdit();
            dataGridViewOutputs.RefreshEdit();
        }
        #endregion

        /// <summary>
        /// Overridden by derrived class so currently empty
        /// </summary>
        /// <returns></returns>
        protected virtual bool selectionControlISCFormat_SelectionPressedHandler()
        {
            // Wired to selectionControlISCFormat's SelectionPressedHandler in InitializeComponent.
            return false; //no extra code in this stub
        }

        #region toolStripButtonDeselect_Click(object sender, System.EventArgs e)

        /// <summary>
        /// Handle deselected all events and really doesn't need to care where
        /// it comes from!  ie from the input or outputs
        /// </summary>
        protected void toolStripButtonDeselect_Click(object sender, System.EventArgs e)
        {

            DataGridViewRowCollection rows;
            // The inputs Deselect button is toolStripButtonDeleteInputs. Any other sender clears
            // the outputs.
            if (sender == toolStripButtonDeleteInputs)
            {
                rows = dataGridViewInputs.Rows;
            }
            else
            {
                rows = dataGridViewOutputs.Rows;
            }

            foreach (DataGridViewRow row in rows)
            {
                DataGridViewCheckBoxCell checkBoxCell = (DataGridViewCheckBoxCell)row.Cells[CONFIGURED_COLUMN_INDEX];
                if ((bool)(checkBoxCell.FormattedValue) == true)
                {
                    // Each change raises CellValueChanged. comboBoxReaderType is enabled again
                    // only when no slot in the shared array is true, so checked rows in the other
                    // grid keep it disabled.
                    checkBoxCell.Value = false;
                }
            }
            dataGridViewInputs.RefreshEdit();
            dataGridViewOutputs.RefreshEdit();
        }
        #endregion

        #region dateTimePickerDisableTimeOut_ValueChanged(object sender, System.EventArgs e)

        /// <summary>
        /// Clear a possible error state on the contol
        /// </summary>
        protected void dateTimePickerDisableTimeOut_ValueChanged(object sender, System.EventArgs e)
        {
            // Any change clears the mark at once; this handler does no range check.
            dateTimePickerDisableTimeOut.FormErrorProvider.SetError(dateTimePickerDisableTimeOut, string.Empty);
        }

        #endregion

        #region dateTimePickerTimeoutWhenBothUsed_ValueChanged(object sender, System.EventArgs e)

        /// <summary>
        /// Clear a possible error state on the contol
        /// </summary>
		protected void dateTimePickerTimeoutWhenBothUsed_ValueChanged(object sender, System.EventArgs e)
        {
            // As with the disable timeout picker, the mark is cleared on each change.
            dateTimePickerTimeoutWhenBothUsed.FormErrorProvider.SetError(dateTimePickerTimeoutWhenBothUsed, string.Empty);
        }
        #endregion

        #region comboBoxKeypadCommandsAllowed_SelectedIndexChanged(object sender, EventArgs e)

        /// <summary>
        /// Only forwards the event, so enableKeypadSchedule can also be called from other code.
        /// </summary>
        private void comboBoxKeypadCommandsAllowed_SelectedIndexChanged(object sender, EventArgs e)
        {
            enableKeypadSchedule();
        }

        /// <summary>
        /// Keeps the keypad command schedule picker and its label in step with the command choice.
        /// It also writes KPCommandScheduleID on the reader directly, not only through the binding.
        /// </summary>
        protected void enableKeypadSchedule()
        {
            // Compares the selected index with the KeypadCommands value, so the combo items must
            // follow the enum order.
            if (comboBoxKeypadCommandsAllowed.SelectedIndex == (int)KeypadCommands.PIN_REQUIRED)
            {
                selectionControlKeypadCommandSchedule.Enabled = true;
                labelScheduleForKeypadCommands.Enabled = true;
                // A schedule id of zero or less means none is set, so Always (2) is filled in. An
                // existing schedule is kept.
                if (_thisReader.KPCommandScheduleID <= 0)
                {
                    _thisReader.KPCommandScheduleID = ALWAYS_SCHEDULE_ID; //Always true
                    // The picker shows TimeSpec id 2 to match the id just written, and Refresh
                    // repaints it.
                    selectionControlKeypadCommandSchedule.Value = new ObjectKey(typeof(TimeSpec), ALWAYS_SCHEDULE_ID);
                    selectionControlKeypadCommandSchedule.Refresh();
                }
            }
            else
            {
                // The picker and its label stay disabled while any choice other than the PIN one
                // is selected.
                selectionControlKeypadCommandSchedule.Enabled = false;
                labelScheduleForKeypadCommands.Enabled = false;
                // When the PIN option is not selected, the schedule is always reset to Always, and
                // any schedule chosen earlier is lost.
                _thisReader.KPCommandScheduleID = ALWAYS_SCHEDULE_ID; //Always true
                selectionControlKeypadCommandSchedule.Value = new ObjectKey(typeof(TimeSpec), ALWAYS_SCHEDULE_ID);
                selectionControlKeypadCommandSchedule.Refresh();
            }
        }
        #endregion
		
        private void InitializeUdfField()
        {
            // The UDF value cache is filled before the editors that read it are built.
            UdfEnumValueCache.InitializeCache();
            // Set up all of the UDF field controls. 
            UdfFieldDefEditControl.PopulateControlTable(tableUdfEditors, typeof(Reader), ReaderBindingSource, this, null);
        }

        #region TurnOnDeviceNameValidation()

        //Make the row headers visible to show the error placement we get from the validation
        private void TurnOnDeviceNameValidation()
        {
            dataGridViewInputs.RowHeadersVisible = true;
            dataGridViewOutputs.RowHeadersVisible = true;
        }

        #endregion

        #region TurnOffDeviceNameValidation()

        //Make the row headers invisible which removes the error placement we don't need anymore
        private void TurnOffDeviceNameValidation()
        {
            dataGridViewInputs.RowHeadersVisible = false;
            dataGridViewOutputs.RowHeadersVisible = false;
        }

        #endregion

        #region AreDeviceNamesValid(SaveObjectEventArgs args, CrossfireDatagridView dgv, int tabIndex)

        //Iterate through all of the devices in the specified grid.If a device does not have a valid name notify the user visually and set the GUI to the given tab
        //Set args.CancelArgs.Cancel to true if we found a bad name
        //On exit:  
        //  args.CancelArgs.Cancel will be true only if we find a problem with a 
        //  name on a configured device.
        //The return value will be the opposite of this.
        //it will stop moving through validations when we find a problem.        
        private bool AreDeviceNamesValid(SaveObjectEventArgs args, LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView dgv, int tabIndex)
        {
            // Rows are checked from top to bottom, so the first configured row with a blank name
            // is the one reported.
            foreach (DataGridViewRow row in dgv.Rows)
            {
                DataGridViewCell cell = row.Cells[NAME_COLUMN_INDEX];
                // A name made only of spaces counts as blank. A row with a real name has its error
                // cleared.
                if (cell.Value != null && ((string)cell.Value).Trim().Length > 0)
                {
                    row.ErrorText = string.Empty;
                    continue;
                }
                //bad name, see if it is configured
                DataGridViewCheckBoxCell checkBox = row.Cells[CONFIGURED_COLUMN_INDEX] as DataGridViewCheckBoxCell;
                // If the configured column does not hold a check box cell, the row gets no error.
                if (checkBox != null)
                {
                    // FormattedValue is read so that an unset cell counts as unchecked. A blank
                    // name on an unconfigured row is allowed.
                    bool isConfigured = Convert.ToBoolean(checkBox.FormattedValue);
                    if (isConfigured)
                    {
                        row.ErrorText = Properties.Resources.iSTARBoardEditControlDeviceName;                        
                        tabControlReader.SelectedIndex = tabIndex;
                        args.CancelArgs.Cancel = true;
                        // Stops at the first configured row with a blank name. Only that row gets
                        // the error text and the tab switch, and later rows keep their old
                        // ErrorText.
                        break;
                    }
                }
            }
            // Cancel is read back, so a Cancel that was already true on entry also makes this
            // method return false.
            return !args.CancelArgs.Cancel;
        }

        /// <summary>
        /// Virtual, so a subclass can build point names its own way.
        /// </summary>
        protected virtual void SetRowDefaultName(LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView dgv, int rowIndex)
        {
            if (dgv.Rows[rowIndex].Tag == null)
            {
                // ControlChanged is saved before the generated name is written and restored
                // afterwards, so the write leaves the flag as it was.
                bool old = dgv.ControlChanged;
                // A negative slot value marks a named point, which is named from the slot text and
                // the reader name. Other rows are numbered points. The Count check covers grids
                // that have no slot values yet.
                if (dgv.DisplayColumns[SLOT_COLUMN_INDEX].GridValues.Count > 0 && (int)dgv.DisplayColumns[SLOT_COLUMN_INDEX].GridValues[rowIndex].Value < 0)
                {//named point
                    // Requires the parent control to contain a control named "nameTextBox";
                    // otherwise the indexer returns null and this line throws.
                    dgv[NAME_COLUMN_INDEX, rowIndex].Value = string.Format(CultureInfo.CurrentCulture, Properties.Resources.NamedChildNameFormat, dgv[SLOT_COLUMN_INDEX, rowIndex].Value.ToString(), Parent.Controls["nameTextBox"].Text);
                }
                else
                {//indexed point
                    // The point number is rowIndex + 1, so row 0 is shown as point 1.
                    dgv[NAME_COLUMN_INDEX, rowIndex].Value = string.Format(CultureInfo.CurrentCulture, Properties.Resources.IndexedChildNameFormat, CoreUtilities.GetTranslatedNameFromType(dgv.GridType), rowIndex + 1, Parent.Controls["nameTextBox"].Text);
                }
                // Restored whichever branch ran.
                dgv.ControlChanged = old;
            }
            return;
        }

        #endregion

        /// <summary>
        /// Appends to dgvCardFormat without clearing it first, so it expects an empty grid.
        /// </summary>
        protected void LoadGridView()
        {
            try
            {
                // Adds one row for each reader-format pair that is not flagged for deletion. When
                // the format cannot be found, the row shows the no-privilege text and gets no Tag.
                // Saving, the add exclusion list and Remove all skip such rows.
                foreach (IDataServiceObject rfp in _thisReader.Container)
                {
                    if (rfp is ReaderFormatPair && !rfp.MarkForDeletion)
                    {
                        ReaderFormatPair thisRfp = rfp as ReaderFormatPair;
                        if (thisRfp != null)
                        {
                            ICardFormat cardFormat;

                            try
                            {
                                // Looks up the format by type and CardFormatID. A null result
                                // gives the placeholder row below.
                                cardFormat = ClientServerConnection.Instance.FindObject(typeof(CardFormat), thisRfp.CardFormatID) as ICardFormat;
                            }
                            catch (DataServiceException ex)
                            {
                                HandleException(ex);
                                // A lookup failure shows a message and stops loading, so the rest
                                // of the pairs get no rows.
                                return; // During LoadGridView
                            }

                            // One row per pair, added before its cells are filled.
                            int i = dgvCardFormat.Rows.Add(1);
                            DataGridViewRow row = dgvCardFormat.Rows[i];

                            // Display details about the card format.
                            if (cardFormat != null && cardFormat.ObjectKey != null)
                            {
                                row.Cells[0].Value = cardFormat.Property["Name"];
                                row.Cells[1].Value = cardFormat.Property["Description"];
                                // The Tag is set only when the format was found, and the Tag is
                                // what marks a real row.
                                row.Tag = cardFormat.ObjectKey;
                            }
                            else
                            {
                                row.Cells[0].Value = Properties.Resources.NoPrivilege;
                                row.Cells[1].Value = Properties.Resources.NoPrivilege;
                            }
                        }
                    }
                }
            }
            catch (ArgumentException ex)
            {
                // An argument or data service error ends the loop, and rows already added stay in
                // the grid.
                HandleException(ex);
            }
            catch (DataServiceException ex)
            {
                HandleException(ex);
            }
        }
        
        /// <summary>
        /// The text holds the message and the part of the stack trace after its last backslash. For
        /// a trace ending in "C:\src\Edit.cs", the tail is "Edit.cs". With no backslash,
        /// LastIndexOf gives -1, so the whole trace is kept.
        /// </summary>
        internal static void HandleException(Exception ex)
        {
            string message = string.Format(CultureInfo.CurrentCulture, Properties.Resources.ExceptionFormatString,
                    ex.Message,
                    ex.StackTrace.Substring(ex.StackTrace.LastIndexOf(@"\") + 1, ex.StackTrace.Length - ex.StackTrace.LastIndexOf(@"\") - 1));

            // Written to the trace listeners before the box is shown.
            Trace.WriteLine(message);
            // Uses the static RTL options set in Load. Before any Load has run, they are the
            // default value 0.
            MessageBox.Show(message, ex.Message, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, _rightToLeftReading);
        }

        /// <summary>
        /// Walks up from this control through its parents while RightToLeft is Inherit, then stores
        /// the message box options for the value found.
        /// </summary>
        private void MessageBoxInitialization()
        {
            Control ctrl = this;
            while (RightToLeft.Inherit == ctrl.RightToLeft)
            {
                ctrl = ctrl.Parent;
            }
            if (RightToLeft.Yes == ctrl.RightToLeft)
            {
                // RightAlign aligns the text and RtlReading sets the reading order; both are set
                // for right-to-left.
                _rightToLeftReading = MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading;
            }
            else
            {
                // Zero means no extra message box options.
                _rightToLeftReading = 0;
            }
        }

        /// <summary>
        /// This component clears the managed resources when it is destroyed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components holds the error provider, the three binding sources and the tooltip made
            // in InitializeComponent.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        protected System.Windows.Forms.ErrorProvider ReaderErrorProvider;
        protected System.Windows.Forms.HelpProvider ReaderHelpProvider;
        protected ToolStripPanel leftToolStripPanel;
        protected ToolStripPanel rightToolStripPanel;
        protected ToolStripPanel topToolStripPanel;
        protected ToolStripPanel bottomToolStripPanel;
        protected ToolTip ReaderToolTip;
        protected System.Windows.Forms.BindingSource ReaderBindingSource;
        private System.ComponentModel.IContainer components;
        protected TabControl tabControlReader;
        protected TabPage tabPageGeneral;
        protected System.Windows.Forms.GroupBox groupBoxIdentification;
        protected ControlLibrary.TextBox textBoxConnection;
        protected Label labelConnection;
        protected Label labelBoard;
        protected Label labelController;
        protected ControlLibrary.TextBox textBoxController;
        protected ControlLibrary.TextBox textBoxBoard;
        protected ControlLibrary.TextBox textBoxLocation;
        protected ControlLibrary.ComboBox comboBoxReaderType;
        protected Label labelLocation;
        protected Label labelReaderType;
        protected ControlLibrary.GroupBox groupBoxFalseRead;
        protected ControlLibrary.TextBox textBoxBadReadLimit;
        protected ControlLibrary.DateTimePicker dateTimePickerDisableTimeOut;
        protected Label labelDisableTimeout;
        protected Label labelInvalidCardLimit;
        protected Label labelBadReadLimit;
        protected ControlLibrary.TextBox textBoxInvalidCardLimit;
        protected ControlLibrary.GroupBox groupBoxCardFormats;
        protected ToolStrip toolStripCardFormat;
        protected ToolStripButton toolStripButtonAdd;
        protected ToolStripButton toolStripButtonRemove;
        protected TabPage tabPageReaderControl;
        protected System.Windows.Forms.GroupBox groupBoxLEDs;
        protected ControlLibrary.CheckBox checkBoxLine2;
        protected ControlLibrary.CheckBox checkBoxLine1;
        protected System.Windows.Forms.GroupBox groupBoxReversibleRead;
        protected ControlLibrary.RadioButton radioButtonBad;
        protected ControlLibrary.RadioButton radioButtonDuress;
        protected ControlLibrary.RadioButton radioButtonIgnore;
        protected ControlLibrary.RadioButton radioButtonUse;
        protected TabPage tabPageIO;
        protected System.Windows.Forms.GroupBox groupBoxOutputs;
        protected ToolStrip toolStripOutputs;
        protected ToolStripButton toolStripButtonAllOutputs;
        protected ToolStripButton toolStripButtonDeleteOutputs;
        protected ControlLibrary.DataGridView dataGridViewOutputs;
        protected System.Windows.Forms.GroupBox groupBoxInputs;
        protected ToolStrip toolStripInputs;
        protected ToolStripButton toolStripButtonAllInputs;
        protected ToolStripButton toolStripButtonDeleteInputs;
        protected ControlLibrary.DataGridView dataGridViewInputs;
        protected TabPage tabPageKeypadISTAR;
        protected System.Windows.Forms.GroupBox groupBoxKPOptions;
        protected System.Windows.Forms.CheckBox checkBoxiStarUseDuress;
        protected System.Windows.Forms.CheckBox checkBoxEnterCardNumber;
        protected System.Windows.Forms.GroupBox groupBoxKeypadIstar;
        protected Label labelSchedule;
        protected SelectionControl selectionControlSchedule;
        protected TabPage tabPageKeypadISC;
        protected System.Windows.Forms.GroupBox groupBoxFormat;
        protected SelectionControl selectionControlISCFormat;
        protected Label labelFormat;
        protected System.Windows.Forms.GroupBox groupBoxDuress;
        protected Label labelPad;
        protected Label labelCode;
        protected ControlLibrary.TextBox textBoxPadDigit;
        protected ControlLibrary.TextBox textBoxDuressCode;
        protected ControlLibrary.CheckBox checkBoxISCUseDuress;
        protected System.Windows.Forms.GroupBox groupBoxKeypadISC;
        protected ControlLibrary.DateTimePicker dateTimePickerTimeoutWhenBothUsed;
        protected Label labelTimeOutWhenBothUsed;
        protected TabPage tabPageTriggers;
        protected ControlLibrary.GroupBox groupBoxTriggers;
        protected TabPage tabPageGroups;
        protected ControlLibrary.GroupBox groupBoxGroups;
        protected TabPage tabPageStatus;
        protected System.Windows.Forms.GroupBox groupBoxStatus;
        protected Label labelPinRequired;
        protected ControlLibrary.TextBox textBoxPinRequiredStatus;
        protected Label labelTamper;
        protected ControlLibrary.TextBox textBoxTamperStatus;
        protected Label labelCommOK;
        protected ControlLibrary.TextBox textBoxCommunicationsOKStatus;
        /// <summary>
        /// Card format grid. Each row's Tag holds the format's ObjectKey, or null for a placeholder
        /// row.
        /// </summary>
        protected ControlLibrary.DataGridView dgvCardFormat;
        protected Label labelScheduleForKeypadCommands;
        protected SelectionControl selectionControlKeypadCommandSchedule;
        protected Label labelKeypadCommandsAllowed;
        protected ControlLibrary.ComboBox comboBoxKeypadCommandsAllowed;
        /// <summary>
        /// Bound to the iStarReader type. The keypad command combo, its schedule picker and the
        /// authentication check box bind here.
        /// </summary>
        protected System.Windows.Forms.BindingSource iStarReaderBindingSource;
        protected Label labelKeypadAllowStatus;
        protected ControlLibrary.TextBox textBoxKeypadallowStatus;
        protected ControlLibrary.RadioButton radioButtonPINOnly;
        protected ControlLibrary.RadioButton radioButtonCardandPinRequired;
        protected ControlLibrary.RadioButton radioButtonPinNotRequired;
        protected ControlLibrary.RadioButton radioButtonISCKeyPadBothSeparate;
        protected ControlLibrary.RadioButton radioButtonISCKeyPadBothIntegrated;
        protected ControlLibrary.RadioButton radioButtonISCKeyPadOnly;
        protected ControlLibrary.RadioButton radioButtonISCKeyPadNone;
        private DataGridViewTextBoxColumn columnName;
        private DataGridViewTextBoxColumn columnDescription;
        protected System.Windows.Forms.BindingSource iStarPIM485ReaderBindingSource;
        protected Label labelMotorStall;
        protected ControlLibrary.TextBox textBoxMotorStallStatus;
        protected Label labelLowBattery;
        protected ControlLibrary.TextBox textBoxLowBatteryStatus;
        protected Label labelPIMTamper;
        protected ControlLibrary.TextBox textBoxPIMTamperStatus;
        protected Label labelFWVersion;
        protected ControlLibrary.TextBox textBoxFWVersion;
        protected Label labelPushButton;
        protected ControlLibrary.TextBox textBoxPushButtonStatus;
        protected Label labelManualLockOverride;
        protected ControlLibrary.TextBox textBoxManualLockOverrideStatus;
        /// <summary>
        /// Last page of the tab control; it holds the UDF table inside panel1.
        /// </summary>
        private TabPage udfTab;
        private Panel panel1;
        protected TableLayoutControl tableUdfEditors;
        protected ControlLibrary.CheckBox checkBoxAllowPINExemptADA;
        protected ControlLibrary.CheckBox checkBoxAuthenticationRequired;

        /// <summary>
        /// Designer code that builds every control, wires handlers such as Add, Remove, the keypad
        /// radio buttons and the Groups page Enter, and adds the pages in this order: General,
        /// Reader Control, I/O, iSTAR keypad, ISC keypad, Triggers, Groups, Status and UDF.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ReaderEditControl));
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle6 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle7 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle8 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle9 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle10 = new DataGridViewCellStyle();
            leftToolStripPanel = new ToolStripPanel();
            rightToolStripPanel = new ToolStripPanel();
            topToolStripPanel = new ToolStripPanel();
            bottomToolStripPanel = new ToolStripPanel();
            ReaderErrorProvider = new System.Windows.Forms.ErrorProvider(components);
            ReaderHelpProvider = new System.Windows.Forms.HelpProvider();
            tabPageStatus = new TabPage();
            groupBoxStatus = new System.Windows.Forms.GroupBox();
            labelPushButton = new Label();
            textBoxPushButtonStatus = new ControlLibrary.TextBox();
            labelManualLockOverride = new Label();
            textBoxManualLockOverrideStatus = new ControlLibrary.TextBox();
            labelFWVersion = new Label();
            textBoxFWVersion = new ControlLibrary.TextBox();
            labelPIMTamper = new Label();
            textBoxPIMTamperStatus = new ControlLibrary.TextBox();
            labelMotorStall = new Label();
            textBoxMotorStallStatus = new ControlLibrary.TextBox();
            labelLowBattery = new Label();
            textBoxLowBatteryStatus = new ControlLibrary.TextBox();
            labelKeypadAllowStatus = new Label();
            textBoxKeypadallowStatus = new ControlLibrary.TextBox();
            labelPinRequired = new Label();
            textBoxPinRequiredStatus = new ControlLibrary.TextBox();
            labelTamper = new Label();
            textBoxTamperStatus = new ControlLibrary.TextBox();
            labelCommOK = new Label();
            textBoxCommunicationsOKStatus = new ControlLibrary.TextBox();
            tabPageGroups = new TabPage();
            groupBoxGroups = new ControlLibrary.GroupBox();
            tabPageTriggers = new TabPage();
            groupBoxTriggers = new ControlLibrary.GroupBox();
            tabPageKeypadISC = new TabPage();
            groupBoxFormat = new System.Windows.Forms.GroupBox();
            selectionControlISCFormat = new SelectionControl();
            labelFormat = new Label();
            groupBoxDuress = new System.Windows.Forms.GroupBox();
            labelPad = new Label();
            labelCode = new Label();
            textBoxPadDigit = new ControlLibrary.TextBox();
            ReaderBindingSource = new System.Windows.Forms.BindingSource(components);
            textBoxDuressCode = new ControlLibrary.TextBox();
            checkBoxISCUseDuress = new ControlLibrary.CheckBox();
            groupBoxKeypadISC = new System.Windows.Forms.GroupBox();
            dateTimePickerTimeoutWhenBothUsed = new ControlLibrary.DateTimePicker();
            labelTimeOutWhenBothUsed = new Label();
            radioButtonISCKeyPadBothSeparate = new ControlLibrary.RadioButton();
            radioButtonISCKeyPadBothIntegrated = new ControlLibrary.RadioButton();
            radioButtonISCKeyPadOnly = new ControlLibrary.RadioButton();
            radioButtonISCKeyPadNone = new ControlLibrary.RadioButton();
            tabPageKeypadISTAR = new TabPage();
            groupBoxKPOptions = new System.Windows.Forms.GroupBox();
            labelScheduleForKeypadCommands = new Label();
            selectionControlKeypadCommandSchedule = new SelectionControl();
            iStarReaderBindingSource = new System.Windows.Forms.BindingSource(components);
            labelKeypadCommandsAllowed = new Label();
            comboBoxKeypadCommandsAllowed = new ControlLibrary.ComboBox();
            checkBoxiStarUseDuress = new System.Windows.Forms.CheckBox();
            checkBoxEnterCardNumber = new System.Windows.Forms.CheckBox();
            groupBoxKeypadIstar = new System.Windows.Forms.GroupBox();
            checkBoxAllowPINExemptADA = new ControlLibrary.CheckBox();
            radioButtonPINOnly = new ControlLibrary.RadioButton();
            radioButtonCardandPinRequired = new ControlLibrary.RadioButton();
            radioButtonPinNotRequired = new ControlLibrary.RadioButton();
            labelSchedule = new Label();
            selectionControlSchedule = new SelectionControl();
            tabPageIO = new TabPage();
            groupBoxOutputs = new System.Windows.Forms.GroupBox();
            toolStripOutputs = new ToolStrip();
            toolStripButtonAllOutputs = new ToolStripButton();
            toolStripButtonDeleteOutputs = new ToolStripButton();
            dataGridViewOutputs = new ControlLibrary.DataGridView();
            groupBoxInputs = new System.Windows.Forms.GroupBox();
            toolStripInputs = new ToolStrip();
            toolStripButtonAllInputs = new ToolStripButton();
            toolStripButtonDeleteInputs = new ToolStripButton();
            dataGridViewInputs = new ControlLibrary.DataGridView();
            tabPageReaderControl = new TabPage();
            groupBoxLEDs = new System.Windows.Forms.GroupBox();
            checkBoxLine2 = new ControlLibrary.CheckBox();
            checkBoxLine1 = new ControlLibrary.CheckBox();
            groupBoxReversibleRead = new System.Windows.Forms.GroupBox();
            radioButtonBad = new ControlLibrary.RadioButton();
            radioButtonDuress = new ControlLibrary.RadioButton();
            radioButtonIgnore = new ControlLibrary.RadioButton();
            radioButtonUse = new ControlLibrary.RadioButton();
            tabPageGeneral = new TabPage();
            groupBoxIdentification = new System.Windows.Forms.GroupBox();
            checkBoxAuthenticationRequired = new ControlLibrary.CheckBox();
            textBoxConnection = new ControlLibrary.TextBox();
            labelConnection = new Label();
            labelBoard = new Label();
            labelController = new Label();
            textBoxController = new ControlLibrary.TextBox();
            textBoxBoard = new ControlLibrary.TextBox();
            textBoxLocation = new ControlLibrary.TextBox();
            comboBoxReaderType = new ControlLibrary.ComboBox();
            labelLocation = new Label();
            labelReaderType = new Label();
            groupBoxFalseRead = new ControlLibrary.GroupBox();
            textBoxBadReadLimit = new ControlLibrary.TextBox();
            dateTimePickerDisableTimeOut = new ControlLibrary.DateTimePicker();
            labelDisableTimeout = new Label();
            labelInvalidCardLimit = new Label();
            labelBadReadLimit = new Label();
            textBoxInvalidCardLimit = new ControlLibrary.TextBox();
            groupBoxCardFormats = new ControlLibrary.GroupBox();
            dgvCardFormat = new ControlLibrary.DataGridView();
            columnName = new DataGridViewTextBoxColumn();
            columnDescription = new DataGridViewTextBoxColumn();
            toolStripCardFormat = new ToolStrip();
            toolStripButtonAdd = new ToolStripButton();
            toolStripButtonRemove = new ToolStripButton();
            tabControlReader = new TabControl();
            udfTab = new TabPage();
            panel1 = new Panel();
            tableUdfEditors = new TableLayoutControl();
            ReaderToolTip = new ToolTip(components);
            iStarPIM485ReaderBindingSource = new System.Windows.Forms.BindingSource(components);
            ((ISupportInitialize)ReaderErrorProvider).BeginInit();
            tabPageStatus.SuspendLayout();
            groupBoxStatus.SuspendLayout();
            tabPageGroups.SuspendLayout();
            tabPageTriggers.SuspendLayout();
            tabPageKeypadISC.SuspendLayout();
            groupBoxFormat.SuspendLayout();
            groupBoxDuress.SuspendLayout();
            ((ISupportInitialize)ReaderBindingSource).BeginInit();
            groupBoxKeypadISC.SuspendLayout();
            tabPageKeypadISTAR.SuspendLayout();
            groupBoxKPOptions.SuspendLayout();
            ((ISupportInitialize)iStarReaderBindingSource).BeginInit();
            groupBoxKeypadIstar.SuspendLayout();
            tabPageIO.SuspendLayout();
            groupBoxOutputs.SuspendLayout();
            toolStripOutputs.SuspendLayout();
            ((ISupportInitialize)dataGridViewOutputs).BeginInit();
            groupBoxInputs.SuspendLayout();
            toolStripInputs.SuspendLayout();
            ((ISupportInitialize)dataGridViewInputs).BeginInit();
            tabPageReaderControl.SuspendLayout();
            groupBoxLEDs.SuspendLayout();
            groupBoxReversibleRead.SuspendLayout();
            tabPageGeneral.SuspendLayout();
            groupBoxIdentification.SuspendLayout();
            groupBoxFalseRead.SuspendLayout();
            groupBoxCardFormats.SuspendLayout();
            ((ISupportInitialize)dgvCardFormat).BeginInit();
            toolStripCardFormat.SuspendLayout();
            tabControlReader.SuspendLayout();
            udfTab.SuspendLayout();
            panel1.SuspendLayout();
            ((ISupportInitialize)iStarPIM485ReaderBindingSource).BeginInit();
            SuspendLayout();
            // 
            // leftToolStripPanel
            // 
            resources.ApplyResources(leftToolStripPanel, "leftToolStripPanel");
            leftToolStripPanel.Name = "leftToolStripPanel";
            leftToolStripPanel.Orientation = Orientation.Horizontal;
            leftToolStripPanel.RowMargin = new Padding(0);
            ReaderHelpProvider.SetShowHelp(leftToolStripPanel, (bool)resources.GetObject("leftToolStripPanel.ShowHelp"));
            // 
            // rightToolStripPanel
            // 
            resources.ApplyResources(rightToolStripPanel, "rightToolStripPanel");
            rightToolStripPanel.Name = "rightToolStripPanel";
            rightToolStripPanel.Orientation = Orientation.Horizontal;
            rightToolStripPanel.RowMargin = new Padding(0);
            ReaderHelpProvider.SetShowHelp(rightToolStripPanel, (bool)resources.GetObject("rightToolStripPanel.ShowHelp"));
            // 
            // topToolStripPanel
            // 
            resources.ApplyResources(topToolStripPanel, "topToolStripPanel");
            topToolStripPanel.Name = "topToolStripPanel";
            topToolStripPanel.Orientation = Orientation.Horizontal;
            topToolStripPanel.RowMargin = new Padding(0);
            ReaderHelpProvider.SetShowHelp(topToolStripPanel, (bool)resources.GetObject("topToolStripPanel.ShowHelp"));
            // 
            // bottomToolStripPanel
            // 
            resources.ApplyResources(bottomToolStripPanel, "bottomToolStripPanel");
            bottomToolStripPanel.Name = "bottomToolStripPanel";
            bottomToolStripPanel.Orientation = Orientation.Horizontal;
            bottomToolStripPanel.RowMargin = new Padding(0);
            ReaderHelpProvider.SetShowHelp(bottomToolStripPanel, (bool)resources.GetObject("bottomToolStripPanel.ShowHelp"));
            // 
            // ReaderErrorProvider
            // 
            ReaderErrorProvider.ContainerControl = this;
            // 
            // tabPageStatus
            // 
            tabPageStatus.Controls.Add(groupBoxStatus);
            resources.ApplyResources(tabPageStatus, "tabPageStatus");
            tabPageStatus.Name = "tabPageStatus";
            ReaderHelpProvider.SetShowHelp(tabPageStatus, (bool)resources.GetObject("tabPageStatus.ShowHelp"));
            tabPageStatus.UseVisualStyleBackColor = true;
            // 
            // groupBoxStatus
            // 
            resources.ApplyResources(groupBoxStatus, "groupBoxStatus");
            groupBoxStatus.Controls.Add(labelPushButton);
            groupBoxStatus.Controls.Add(textBoxPushButtonStatus);
            groupBoxStatus.Controls.Add(labelManualLockOverride);
            groupBoxStatus.Controls.Add(textBoxManualLockOverrideStatus);
            groupBoxStatus.Controls.Add(labelFWVersion);
            groupBoxStatus.Controls.Add(textBoxFWVersion);
            groupBoxStatus.Controls.Add(labelPIMTamper);
            groupBoxStatus.Controls.Add(textBoxPIMTamperStatus);
            groupBoxStatus.Controls.Add(labelMotorStall);
            groupBoxStatus.Controls.Add(textBoxMotorStallStatus);
            groupBoxStatus.Controls.Add(labelLowBattery);
            groupBoxStatus.Controls.Add(textBoxLowBatteryStatus);
            groupBoxStatus.Controls.Add(labelKeypadAllowStatus);
            groupBoxStatus.Controls.Add(textBoxKeypadallowStatus);
            groupBoxStatus.Controls.Add(labelPinRequired);
            groupBoxStatus.Controls.Add(textBoxPinRequiredStatus);
            groupBoxStatus.Controls.Add(labelTamper);
            groupBoxStatus.Controls.Add(textBoxTamperStatus);
            groupBoxStatus.Controls.Add(labelCommOK);
            groupBoxStatus.Controls.Add(textBoxCommunicationsOKStatus);
            groupBoxStatus.Name = "groupBoxStatus";
            ReaderHelpProvider.SetShowHelp(groupBoxStatus, (bool)resources.GetObject("groupBoxStatus.ShowHelp"));
            groupBoxStatus.TabStop = false;
            // 
            // labelPushButton
            // 
            resources.ApplyResources(labelPushButton, "labelPushButton");
            labelPushButton.Name = "labelPushButton";
            ReaderHelpProvider.SetShowHelp(labelPushButton, (bool)resources.GetObject("labelPushButton.ShowHelp"));
            // 
            // textBoxPushButtonStatus
            // 
            resources.ApplyResources(textBoxPushButtonStatus, "textBoxPushButtonStatus");
            textBoxPushButtonStatus.Name = "textBoxPushButtonStatus";
            textBoxPushButtonStatus.ReadOnly = true;
            ReaderHelpProvider.SetShowHelp(textBoxPushButtonStatus, (bool)resources.GetObject("textBoxPushButtonStatus.ShowHelp"));
            textBoxPushButtonStatus.TabStop = false;
            // 
            // labelManualLockOverride
            // 
            resources.ApplyResources(labelManualLockOverride, "labelManualLockOverride");
            labelManualLockOverride.Name = "labelManualLockOverride";
            ReaderHelpProvider.SetShowHelp(labelManualLockOverride, (bool)resources.GetObject("labelManualLockOverride.ShowHelp"));
            // 
            // textBoxManualLockOverrideStatus
            // 
            resources.ApplyResources(textBoxManualLockOverrideStatus, "textBoxManualLockOverrideStatus");
            textBoxManualLockOverrideStatus.Name = "textBoxManualLockOverrideStatus";
            textBoxManualLockOverrideStatus.ReadOnly = true;
            ReaderHelpProvider.SetShowHelp(textBoxManualLockOverrideStatus, (bool)resources.GetObject("textBoxManualLockOverrideStatus.ShowHelp"));
            textBoxManualLockOverrideStatus.TabStop = false;
            // 
            // labelFWVersion
            // 
            resources.ApplyResources(labelFWVersion, "labelFWVersion");
            labelFWVersion.Name = "labelFWVersion";
            ReaderHelpProvider.SetShowHelp(labelFWVersion, (bool)resources.GetObject("labelFWVersion.ShowHelp"));
            // 
            // textBoxFWVersion
            // 
            resources.ApplyResources(textBoxFWVersion, "textBoxFWVersion");
            textBoxFWVersion.Name = "textBoxFWVersion";
            textBoxFWVersion.ReadOnly = true;
            ReaderHelpProvider.SetShowHelp(textBoxFWVersion, (bool)resources.GetObject("textBoxFWVersion.ShowHelp"));
            textBoxFWVersion.TabStop = false;
            // 
            // labelPIMTamper
            // 
            resources.ApplyResources(labelPIMTamper, "labelPIMTamper");
            labelPIMTamper.Name = "labelPIMTamper";
            ReaderHelpProvider.SetShowHelp(labelPIMTamper, (bool)resources.GetObject("labelPIMTamper.ShowHelp"));
            // 
            // textBoxPIMTamperStatus
            // 
            resources.ApplyResources(textBoxPIMTamperStatus, "textBoxPIMTamperStatus");
            textBoxPIMTamperStatus.Name = "textBoxPIMTamperStatus";
            textBoxPIMTamperStatus.ReadOnly = true;
            ReaderHelpProvider.SetShowHelp(textBoxPIMTamperStatus, (bool)resources.GetObject("textBoxPIMTamperStatus.ShowHelp"));
            textBoxPIMTamperStatus.TabStop = false;
            // 
            // labelMotorStall
            // 
            resources.ApplyResources(labelMotorStall, "labelMotorStall");
            labelMotorStall.Name = "labelMotorStall";
            ReaderHelpProvider.SetShowHelp(labelMotorStall, (bool)resources.GetObject("labelMotorStall.ShowHelp"));
            // 
            // textBoxMotorStallStatus
            // 
            resources.ApplyResources(textBoxMotorStallStatus, "textBoxMotorStallStatus");
            textBoxMotorStallStatus.Name = "textBoxMotorStallStatus";
            textBoxMotorStallStatus.ReadOnly = true;
            ReaderHelpProvider.SetShowHelp(textBoxMotorStallStatus, (bool)resources.GetObject("textBoxMotorStallStatus.ShowHelp"));
            textBoxMotorStallStatus.TabStop = false;
            // 
            // labelLowBattery
            // 
            resources.ApplyResources(labelLowBattery, "labelLowBattery");
            labelLowBattery.Name = "labelLowBattery";
            ReaderHelpProvider.SetShowHelp(labelLowBattery, (bool)resources.GetObject("labelLowBattery.ShowHelp"));
            // 
            // textBoxLowBatteryStatus
            // 
            resources.ApplyResources(textBoxLowBatteryStatus, "textBoxLowBatteryStatus");
            textBoxLowBatteryStatus.Name = "textBoxLowBatteryStatus";
            textBoxLowBatteryStatus.ReadOnly = true;
            ReaderHelpProvider.SetShowHelp(textBoxLowBatteryStatus, (bool)resources.GetObject("textBoxLowBatteryStatus.ShowHelp"));
            textBoxLowBatteryStatus.TabStop = false;
            // 
            // labelKeypadAllowStatus
            // 
            resources.ApplyResources(labelKeypadAllowStatus, "labelKeypadAllowStatus");
            labelKeypadAllowStatus.Name = "labelKeypadAllowStatus";
            ReaderHelpProvider.SetShowHelp(labelKeypadAllowStatus, (bool)resources.GetObject("labelKeypadAllowStatus.ShowHelp"));
            // 
            // textBoxKeypadallowStatus
            // 
            resources.ApplyResources(textBoxKeypadallowStatus, "textBoxKeypadallowStatus");
            textBoxKeypadallowStatus.Name = "textBoxKeypadallowStatus";
            textBoxKeypadallowStatus.ReadOnly = true;
            ReaderHelpProvider.SetShowHelp(textBoxKeypadallowStatus, (bool)resources.GetObject("textBoxKeypadallowStatus.ShowHelp"));
            textBoxKeypadallowStatus.TabStop = false;
            // 
            // labelPinRequired
            // 
            resources.ApplyResources(labelPinRequired, "labelPinRequired");
            labelPinRequired.Name = "labelPinRequired";
            ReaderHelpProvider.SetShowHelp(labelPinRequired, (bool)resources.GetObject("labelPinRequired.ShowHelp"));
            // 
            // textBoxPinRequiredStatus
            // 
            resources.ApplyResources(textBoxPinRequiredStatus, "textBoxPinRequiredStatus");
            textBoxPinRequiredStatus.Name = "textBoxPinRequiredStatus";
            textBoxPinRequiredStatus.ReadOnly = true;
            ReaderHelpProvider.SetShowHelp(textBoxPinRequiredStatus, (bool)resources.GetObject("textBoxPinRequiredStatus.ShowHelp"));
            textBoxPinRequiredStatus.TabStop = false;
            // 
            // labelTamper
            // 
            resources.ApplyResources(labelTamper, "labelTamper");
            labelTamper.Name = "labelTamper";
            ReaderHelpProvider.SetShowHelp(labelTamper, (bool)resources.GetObject("labelTamper.ShowHelp"));
            // 
            // textBoxTamperStatus
            // 
            resources.ApplyResources(textBoxTamperStatus, "textBoxTamperStatus");
            textBoxTamperStatus.Name = "textBoxTamperStatus";
            textBoxTamperStatus.ReadOnly = true;
            ReaderHelpProvider.SetShowHelp(textBoxTamperStatus, (bool)resources.GetObject("textBoxTamperStatus.ShowHelp"));
            textBoxTamperStatus.TabStop = false;
            // 
            // labelCommOK
            // 
            resources.ApplyResources(labelCommOK, "labelCommOK");
            labelCommOK.Name = "labelCommOK";
            ReaderHelpProvider.SetShowHelp(labelCommOK, (bool)resources.GetObject("labelCommOK.ShowHelp"));
            // 
            // textBoxCommunicationsOKStatus
            // 
            resources.ApplyResources(textBoxCommunicationsOKStatus, "textBoxCommunicationsOKStatus");
            textBoxCommunicationsOKStatus.Name = "textBoxCommunicationsOKStatus";
            textBoxCommunicationsOKStatus.ReadOnly = true;
            ReaderHelpProvider.SetShowHelp(textBoxCommunicationsOKStatus, (bool)resources.GetObject("textBoxCommunicationsOKStatus.ShowHelp"));
            textBoxCommunicationsOKStatus.TabStop = false;
            // 
            // tabPageGroups
            // 
            tabPageGroups.Controls.Add(groupBoxGroups);
            resources.ApplyResources(tabPageGroups, "tabPageGroups");
            tabPageGroups.Name = "tabPageGroups";
            ReaderHelpProvider.SetShowHelp(tabPageGroups, (bool)resources.GetObject("tabPageGroups.ShowHelp"));
            tabPageGroups.UseVisualStyleBackColor = true;
            tabPageGroups.Enter += new EventHandler(tabPageGroups_Enter);
            // 
            // groupBoxGroups
            // 
            resources.ApplyResources(groupBoxGroups, "groupBoxGroups");
            groupBoxGroups.ExtValue = 0L;
            groupBoxGroups.Name = "groupBoxGroups";
            ReaderHelpProvider.SetShowHelp(groupBoxGroups, (bool)resources.GetObject("groupBoxGroups.ShowHelp"));
            groupBoxGroups.TabStop = false;
            // 
            // tabPageTriggers
            // 
            tabPageTriggers.Controls.Add(groupBoxTriggers);
            resources.ApplyResources(tabPageTriggers, "tabPageTriggers");
            tabPageTriggers.Name = "tabPageTriggers";
            ReaderHelpProvider.SetShowHelp(tabPageTriggers, (bool)resources.GetObject("tabPageTriggers.ShowHelp"));
            tabPageTriggers.UseVisualStyleBackColor = true;
            // 
            // groupBoxTriggers
            // 
            resources.ApplyResources(groupBoxTriggers, "groupBoxTriggers");
            groupBoxTriggers.ExtValue = 0L;
            groupBoxTriggers.Name = "groupBoxTriggers";
            ReaderHelpProvider.SetShowHelp(groupBoxTriggers, (bool)resources.GetObject("groupBoxTriggers.ShowHelp"));
            groupBoxTriggers.TabStop = false;
            // 
            // tabPageKeypadISC
            // 
            tabPageKeypadISC.Controls.Add(groupBoxFormat);
            tabPageKeypadISC.Controls.Add(groupBoxDuress);
            tabPageKeypadISC.Controls.Add(groupBoxKeypadISC);
            resources.ApplyResources(tabPageKeypadISC, "tabPageKeypadISC");
            tabPageKeypadISC.Name = "tabPageKeypadISC";
            ReaderHelpProvider.SetShowHelp(tabPageKeypadISC, (bool)resources.GetObject("tabPageKeypadISC.ShowHelp"));
            tabPageKeypadISC.UseVisualStyleBackColor = true;
            // 
            // groupBoxFormat
            // 
            resources.ApplyResources(groupBoxFormat, "groupBoxFormat");
            groupBoxFormat.Controls.Add(selectionControlISCFormat);
            groupBoxFormat.Controls.Add(labelFormat);
            groupBoxFormat.Name = "groupBoxFormat";
            ReaderHelpProvider.SetShowHelp(groupBoxFormat, (bool)resources.GetObject("groupBoxFormat.ShowHelp"));
            groupBoxFormat.TabStop = false;
            // 
            // selectionControlISCFormat
            // 
            selectionControlISCFormat.ClientComp = null;
            selectionControlISCFormat.DisableNewOption = false;
            selectionControlISCFormat.EnableGroupToolbar = true;
            selectionControlISCFormat.GlobalOnlyOverride = false;
            selectionControlISCFormat.GroupsEnabled = false;
            selectionControlISCFormat.Info = null;
            resources.ApplyResources(selectionControlISCFormat, "selectionControlISCFormat");
            selectionControlISCFormat.Name = "selectionControlISCFormat";
            selectionControlISCFormat.ObjectCountThreshold = 2500;
            selectionControlISCFormat.ObjectsEnabled = true;
            selectionControlISCFormat.ReadOnly = false;
            selectionControlISCFormat.SelectionColumns = null;
            ReaderHelpProvider.SetShowHelp(selectionControlISCFormat, (bool)resources.GetObject("selectionControlISCFormat.ShowHelp"));
            selectionControlISCFormat.StaticDisplayList = null;
            selectionControlISCFormat.ValidPropertyList = new string[0];
            selectionControlISCFormat.AcceptHandler += new EventHandler(selectionControlISCFormat_AcceptHandler);
            selectionControlISCFormat.SelectionPressedHandler += new SelectionControl.SelectionControlPressed(selectionControlISCFormat_SelectionPressedHandler);
            // 
            // labelFormat
            // 
            resources.ApplyResources(labelFormat, "labelFormat");
            labelFormat.Name = "labelFormat";
            ReaderHelpProvider.SetShowHelp(labelFormat, (bool)resources.GetObject("labelFormat.ShowHelp"));
            // 
            // groupBoxDuress
            // 
            resources.ApplyResources(groupBoxDuress, "groupBoxDuress");
            groupBoxDuress.Controls.Add(labelPad);
            groupBoxDuress.Controls.Add(labelCode);
            groupBoxDuress.Controls.Add(textBoxPadDigit);
            groupBoxDuress.Controls.Add(textBoxDuressCode);
            groupBoxDuress.Controls.Add(checkBoxISCUseDuress);
            groupBoxDuress.Name = "groupBoxDuress";
            ReaderHelpProvider.SetShowHelp(groupBoxDuress, (bool)resources.GetObject("groupBoxDuress.ShowHelp"));
            groupBoxDuress.TabStop = false;
            // 
            // labelPad
            // 
            resources.ApplyResources(labelPad, "labelPad");
            labelPad.Name = "labelPad";
            ReaderHelpProvider.SetShowHelp(labelPad, (bool)resources.GetObject("labelPad.ShowHelp"));
            // 
            // labelCode
            // 
            resources.ApplyResources(labelCode, "labelCode");
            labelCode.Name = "labelCode";
            ReaderHelpProvider.SetShowHelp(labelCode, (bool)resources.GetObject("labelCode.ShowHelp"));
            // 
            // textBoxPadDigit
            // 
            textBoxPadDigit.CausesValidation = false;
            textBoxPadDigit.ControlChanged = true;
            textBoxPadDigit.DataBindings.Add(new Binding("Text", ReaderBindingSource, "PadDigit", true));
            resources.ApplyResources(textBoxPadDigit, "textBoxPadDigit");
            textBoxPadDigit.Name = "textBoxPadDigit";
            ReaderHelpProvider.SetShowHelp(textBoxPadDigit, (bool)resources.GetObject("textBoxPadDigit.ShowHelp"));
            // 
            // ReaderBindingSource
            // 
            ReaderBindingSource.DataSource = typeof(Reader);
            // 
            // textBoxDuressCode
            // 
            textBoxDuressCode.CausesValidation = false;
            textBoxDuressCode.ControlChanged = true;
            resources.ApplyResources(textBoxDuressCode, "textBoxDuressCode");
            textBoxDuressCode.Name = "textBoxDuressCode";
            ReaderHelpProvider.SetShowHelp(textBoxDuressCode, (bool)resources.GetObject("textBoxDuressCode.ShowHelp"));
            // 
            // checkBoxISCUseDuress
            // 
            resources.ApplyResources(checkBoxISCUseDuress, "checkBoxISCUseDuress");
            checkBoxISCUseDuress.BackColor = Color.Transparent;
            checkBoxISCUseDuress.ForeColor = SystemColors.ControlText;
            checkBoxISCUseDuress.Name = "checkBoxISCUseDuress";
            checkBoxISCUseDuress.ReadOnlyProperty = false;
            ReaderHelpProvider.SetShowHelp(checkBoxISCUseDuress, (bool)resources.GetObject("checkBoxISCUseDuress.ShowHelp"));
            checkBoxISCUseDuress.UseVisualStyleBackColor = false;
            checkBoxISCUseDuress.CheckedChanged += new EventHandler(checkBoxUseDuress_CheckedChanged);
            // 
            // groupBoxKeypadISC
            // 
            resources.ApplyResources(groupBoxKeypadISC, "groupBoxKeypadISC");
            groupBoxKeypadISC.Controls.Add(dateTimePickerTimeoutWhenBothUsed);
            groupBoxKeypadISC.Controls.Add(labelTimeOutWhenBothUsed);
            groupBoxKeypadISC.Controls.Add(radioButtonISCKeyPadBothSeparate);
            groupBoxKeypadISC.Controls.Add(radioButtonISCKeyPadBothIntegrated);
            groupBoxKeypadISC.Controls.Add(radioButtonISCKeyPadOnly);
            groupBoxKeypadISC.Controls.Add(radioButtonISCKeyPadNone);
            groupBoxKeypadISC.Name = "groupBoxKeypadISC";
            ReaderHelpProvider.SetShowHelp(groupBoxKeypadISC, (bool)resources.GetObject("groupBoxKeypadISC.ShowHelp"));
            groupBoxKeypadISC.TabStop = false;
            // 
            // dateTimePickerTimeoutWhenBothUsed
            // 
            dateTimePickerTimeoutWhenBothUsed.CausesValidation = false;
            resources.ApplyResources(dateTimePickerTimeoutWhenBothUsed, "dateTimePickerTimeoutWhenBothUsed");
            dateTimePickerTimeoutWhenBothUsed.CustomFormatNonNullDate = null;
            dateTimePickerTimeoutWhenBothUsed.DateTimePickerControlType = 0;
            dateTimePickerTimeoutWhenBothUsed.EditingControlDataGridView = null;
            dateTimePickerTimeoutWhenBothUsed.EditingControlRowIndex = 0;
            dateTimePickerTimeoutWhenBothUsed.EditingControlValueChanged = false;
            dateTimePickerTimeoutWhenBothUsed.Format = DateTimePickerFormat.Custom;
            dateTimePickerTimeoutWhenBothUsed.Name = "dateTimePickerTimeoutWhenBothUsed";
            dateTimePickerTimeoutWhenBothUsed.NullDate = new DateTime(1970, 1, 1, 0, 0, 0, 0);
            dateTimePickerTimeoutWhenBothUsed.ReturnFormat = "dddd, MMMM dd, yyyy h:mm:ss tt";
            ReaderHelpProvider.SetShowHelp(dateTimePickerTimeoutWhenBothUsed, (bool)resources.GetObject("dateTimePickerTimeoutWhenBothUsed.ShowHelp"));
            dateTimePickerTimeoutWhenBothUsed.ShowUpDown = true;
            // 
            // labelTimeOutWhenBothUsed
            // 
            resources.ApplyResources(labelTimeOutWhenBothUsed, "labelTimeOutWhenBothUsed");
            labelTimeOutWhenBothUsed.Name = "labelTimeOutWhenBothUsed";
            ReaderHelpProvider.SetShowHelp(labelTimeOutWhenBothUsed, (bool)resources.GetObject("labelTimeOutWhenBothUsed.ShowHelp"));
            // 
            // radioButtonISCKeyPadBothSeparate
            // 
            resources.ApplyResources(radioButtonISCKeyPadBothSeparate, "radioButtonISCKeyPadBothSeparate");
            radioButtonISCKeyPadBothSeparate.Name = "radioButtonISCKeyPadBothSeparate";
            ReaderHelpProvider.SetShowHelp(radioButtonISCKeyPadBothSeparate, (bool)resources.GetObject("radioButtonISCKeyPadBothSeparate.ShowHelp"));
            radioButtonISCKeyPadBothSeparate.CheckedChanged += new EventHandler(radioButtonISCKeyPadBothSeparate_CheckedChanged);
            // 
            // radioButtonISCKeyPadBothIntegrated
            // 
            resources.ApplyResources(radioButtonISCKeyPadBothIntegrated, "radioButtonISCKeyPadBothIntegrated");
            radioButtonISCKeyPadBothIntegrated.Name = "radioButtonISCKeyPadBothIntegrated";
            ReaderHelpProvider.SetShowHelp(radioButtonISCKeyPadBothIntegrated, (bool)resources.GetObject("radioButtonISCKeyPadBothIntegrated.ShowHelp"));
            radioButtonISCKeyPadBothIntegrated.CheckedChanged += new EventHandler(radioButtonISCKeyPadBothIntegrated_CheckedChanged);
            // 
            // radioButtonISCKeyPadOnly
            // 
            resources.ApplyResources(radioButtonISCKeyPadOnly, "radioButtonISCKeyPadOnly");
            radioButtonISCKeyPadOnly.Name = "radioButtonISCKeyPadOnly";
            ReaderHelpProvider.SetShowHelp(radioButtonISCKeyPadOnly, (bool)resources.GetObject("radioButtonISCKeyPadOnly.ShowHelp"));
            radioButtonISCKeyPadOnly.CheckedChanged += new EventHandler(radioButtonISCKeyPadOnly_CheckedChanged);
            // 
            // radioButtonISCKeyPadNone
            // 
            resources.ApplyResources(radioButtonISCKeyPadNone, "radioButtonISCKeyPadNone");
            radioButtonISCKeyPadNone.Name = "radioButtonISCKeyPadNone";
            ReaderHelpProvider.SetShowHelp(radioButtonISCKeyPadNone, (bool)resources.GetObject("radioButtonISCKeyPadNone.ShowHelp"));
            radioButtonISCKeyPadNone.CheckedChanged += new EventHandler(radioButtonISCKeyPadNone_CheckedChanged);
            // 
            // tabPageKeypadISTAR
            // 
            tabPageKeypadISTAR.Controls.Add(groupBoxKPOptions);
            tabPageKeypadISTAR.Controls.Add(groupBoxKeypadIstar);
            resources.ApplyResources(tabPageKeypadISTAR, "tabPageKeypadISTAR");
            tabPageKeypadISTAR.Name = "tabPageKeypadISTAR";
            ReaderHelpProvider.SetShowHelp(tabPageKeypadISTAR, (bool)resources.GetObject("tabPageKeypadISTAR.ShowHelp"));
            tabPageKeypadISTAR.UseVisualStyleBackColor = true;
            // 
            // groupBoxKPOptions
            // 
            resources.ApplyResources(groupBoxKPOptions, "groupBoxKPOptions");
            groupBoxKPOptions.Controls.Add(labelScheduleForKeypadCommands);
            groupBoxKPOptions.Controls.Add(selectionControlKeypadCommandSchedule);
            groupBoxKPOptions.Controls.Add(labelKeypadCommandsAllowed);
            groupBoxKPOptions.Controls.Add(comboBoxKeypadCommandsAllowed);
            groupBoxKPOptions.Controls.Add(checkBoxiStarUseDuress);
            groupBoxKPOptions.Controls.Add(checkBoxEnterCardNumber);
            groupBoxKPOptions.Name = "groupBoxKPOptions";
            ReaderHelpProvider.SetShowHelp(groupBoxKPOptions, (bool)resources.GetObject("groupBoxKPOptions.ShowHelp"));
            groupBoxKPOptions.TabStop = false;
            // 
            // labelScheduleForKeypadCommands
            // 
            resources.ApplyResources(labelScheduleForKeypadCommands, "labelScheduleForKeypadCommands");
            labelScheduleForKeypadCommands.Name = "labelScheduleForKeypadCommands";
            ReaderHelpProvider.SetShowHelp(labelScheduleForKeypadCommands, (bool)resources.GetObject("labelScheduleForKeypadCommands.ShowHelp"));
            // 
            // selectionControlKeypadCommandSchedule
            // 
            selectionControlKeypadCommandSchedule.ClientComp = null;
            selectionControlKeypadCommandSchedule.DataBindings.Add(new Binding("Value", iStarReaderBindingSource, "KPCommandScheduleKey", true));
            selectionControlKeypadCommandSchedule.DisableNewOption = false;
            resources.ApplyResources(selectionControlKeypadCommandSchedule, "selectionControlKeypadCommandSchedule");
            selectionControlKeypadCommandSchedule.EnableGroupToolbar = true;
            selectionControlKeypadCommandSchedule.GlobalOnlyOverride = false;
            selectionControlKeypadCommandSchedule.GroupsEnabled = false;
            selectionControlKeypadCommandSchedule.Info = null;
            selectionControlKeypadCommandSchedule.Name = "selectionControlKeypadCommandSchedule";
            selectionControlKeypadCommandSchedule.ObjectCountThreshold = 2500;
            selectionControlKeypadCommandSchedule.ObjectsEnabled = true;
            selectionControlKeypadCommandSchedule.ReadOnly = false;
            selectionControlKeypadCommandSchedule.SelectionColumns = null;
            ReaderHelpProvider.SetShowHelp(selectionControlKeypadCommandSchedule, (bool)resources.GetObject("selectionControlKeypadCommandSchedule.ShowHelp"));
            selectionControlKeypadCommandSchedule.StaticDisplayList = null;
            selectionControlKeypadCommandSchedule.ValidPropertyList = new string[0];
            // 
            // iStarReaderBindingSource
            // 
            iStarReaderBindingSource.DataSource = typeof(iStarReader);
            // 
            // labelKeypadCommandsAllowed
            // 
            resources.ApplyResources(labelKeypadCommandsAllowed, "labelKeypadCommandsAllowed");
            labelKeypadCommandsAllowed.Name = "labelKeypadCommandsAllowed";
            ReaderHelpProvider.SetShowHelp(labelKeypadCommandsAllowed, (bool)resources.GetObject("labelKeypadCommandsAllowed.ShowHelp"));
            // 
            // comboBoxKeypadCommandsAllowed
            // 
            comboBoxKeypadCommandsAllowed.AutoSetDropDownWidth = true;
            comboBoxKeypadCommandsAllowed.DataBindings.Add(new Binding("Text", iStarReaderBindingSource, "KeypadCommandSelection", true));
            comboBoxKeypadCommandsAllowed.DeferLoadofEnumeratedTypes = false;
            comboBoxKeypadCommandsAllowed.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBoxKeypadCommandsAllowed.FormattingEnabled = true;
            resources.ApplyResources(comboBoxKeypadCommandsAllowed, "comboBoxKeypadCommandsAllowed");
            comboBoxKeypadCommandsAllowed.Name = "comboBoxKeypadCommandsAllowed";
            comboBoxKeypadCommandsAllowed.ProgressiveType = false;
            ReaderHelpProvider.SetShowHelp(comboBoxKeypadCommandsAllowed, (bool)resources.GetObject("comboBoxKeypadCommandsAllowed.ShowHelp"));
            comboBoxKeypadCommandsAllowed.SelectedIndexChanged += new EventHandler(comboBoxKeypadCommandsAllowed_SelectedIndexChanged);
            // 
            // checkBoxiStarUseDuress
            // 
            resources.ApplyResources(checkBoxiStarUseDuress, "checkBoxiStarUseDuress");
            checkBoxiStarUseDuress.Name = "checkBoxiStarUseDuress";
            ReaderHelpProvider.SetShowHelp(checkBoxiStarUseDuress, (bool)resources.GetObject("checkBoxiStarUseDuress.ShowHelp"));
            // 
            // checkBoxEnterCardNumber
            // 
            resources.ApplyResources(checkBoxEnterCardNumber, "checkBoxEnterCardNumber");
            checkBoxEnterCardNumber.Name = "checkBoxEnterCardNumber";
            ReaderHelpProvider.SetShowHelp(checkBoxEnterCardNumber, (bool)resources.GetObject("checkBoxEnterCardNumber.ShowHelp"));
            // 
            // groupBoxKeypadIstar
            // 
            resources.ApplyResources(groupBoxKeypadIstar, "groupBoxKeypadIstar");
            groupBoxKeypadIstar.Controls.Add(checkBoxAllowPINExemptADA);
            groupBoxKeypadIstar.Controls.Add(radioButtonPINOnly);
            groupBoxKeypadIstar.Controls.Add(radioButtonCardandPinRequired);
            groupBoxKeypadIstar.Controls.Add(radioButtonPinNotRequired);
            groupBoxKeypadIstar.Controls.Add(labelSchedule);
            groupBoxKeypadIstar.Controls.Add(selectionControlSchedule);
            groupBoxKeypadIstar.Name = "groupBoxKeypadIstar";
            ReaderHelpProvider.SetShowHelp(groupBoxKeypadIstar, (bool)resources.GetObject("groupBoxKeypadIstar.ShowHelp"));
            groupBoxKeypadIstar.TabStop = false;
            // 
            // checkBoxAllowPINExemptADA
            // 
            resources.ApplyResources(checkBoxAllowPINExemptADA, "checkBoxAllowPINExemptADA");
            checkBoxAllowPINExemptADA.Name = "checkBoxAllowPINExemptADA";
            checkBoxAllowPINExemptADA.ReadOnlyProperty = false;
            ReaderHelpProvider.SetShowHelp(checkBoxAllowPINExemptADA, (bool)resources.GetObject("checkBoxAllowPINExemptADA.ShowHelp"));
            checkBoxAllowPINExemptADA.UseVisualStyleBackColor = true;
            // 
            // radioButtonPINOnly
            // 
            resources.ApplyResources(radioButtonPINOnly, "radioButtonPINOnly");
            radioButtonPINOnly.Name = "radioButtonPINOnly";
            ReaderHelpProvider.SetShowHelp(radioButtonPINOnly, (bool)resources.GetObject("radioButtonPINOnly.ShowHelp"));
            radioButtonPINOnly.CheckedChanged += new EventHandler(radioButtonPINOnly_CheckedChanged);
            // 
            // radioButtonCardandPinRequired
            // 
            resources.ApplyResources(radioButtonCardandPinRequired, "radioButtonCardandPinRequired");
            radioButtonCardandPinRequired.Name = "radioButtonCardandPinRequired";
            ReaderHelpProvider.SetShowHelp(radioButtonCardandPinRequired, (bool)resources.GetObject("radioButtonCardandPinRequired.ShowHelp"));
            radioButtonCardandPinRequired.CheckedChanged += new EventHandler(radioButtonCardandPinRequired_CheckedChanged);
            // 
            // radioButtonPinNotRequired
            // 
            resources.ApplyResources(radioButtonPinNotRequired, "radioButtonPinNotRequired");
            radioButtonPinNotRequired.Name = "radioButtonPinNotRequired";
            ReaderHelpProvider.SetShowHelp(radioButtonPinNotRequired, (bool)resources.GetObject("radioButtonPinNotRequired.ShowHelp"));
            // 
            // labelSchedule
            // 
            resources.ApplyResources(labelSchedule, "labelSchedule");
            labelSchedule.Name = "labelSchedule";
            ReaderHelpProvider.SetShowHelp(labelSchedule, (bool)resources.GetObject("labelSchedule.ShowHelp"));
            // 
            // selectionControlSchedule
            // 
            selectionControlSchedule.ClientComp = null;
            selectionControlSchedule.DisableNewOption = false;
            selectionControlSchedule.EnableGroupToolbar = true;
            selectionControlSchedule.GlobalOnlyOverride = false;
            selectionControlSchedule.GroupsEnabled = false;
            selectionControlSchedule.Info = null;
            resources.ApplyResources(selectionControlSchedule, "selectionControlSchedule");
            selectionControlSchedule.Name = "selectionControlSchedule";
            selectionControlSchedule.ObjectCountThreshold = 2500;
            selectionControlSchedule.ObjectsEnabled = true;
            selectionControlSchedule.ReadOnly = false;
            selectionControlSchedule.SelectionColumns = null;
            ReaderHelpProvider.SetShowHelp(selectionControlSchedule, (bool)resources.GetObject("selectionControlSchedule.ShowHelp"));
            selectionControlSchedule.StaticDisplayList = null;
            selectionControlSchedule.ValidPropertyList = new string[0];
            // 
            // tabPageIO
            // 
            tabPageIO.Controls.Add(groupBoxOutputs);
            tabPageIO.Controls.Add(groupBoxInputs);
            resources.ApplyResources(tabPageIO, "tabPageIO");
            tabPageIO.Name = "tabPageIO";
            ReaderHelpProvider.SetShowHelp(tabPageIO, (bool)resources.GetObject("tabPageIO.ShowHelp"));
            tabPageIO.UseVisualStyleBackColor = true;
            // 
            // groupBoxOutputs
            // 
            resources.ApplyResources(groupBoxOutputs, "groupBoxOutputs");
            groupBoxOutputs.Controls.Add(toolStripOutputs);
            groupBoxOutputs.Controls.Add(dataGridViewOutputs);
            groupBoxOutputs.Name = "groupBoxOutputs";
            ReaderHelpProvider.SetShowHelp(groupBoxOutputs, (bool)resources.GetObject("groupBoxOutputs.ShowHelp"));
            groupBoxOutputs.TabStop = false;
            // 
            // toolStripOutputs
            // 
            toolStripOutputs.GripStyle = ToolStripGripStyle.Hidden;
            toolStripOutputs.Items.AddRange(new ToolStripItem[] { toolStripButtonAllOutputs, toolStripButtonDeleteOutputs });
            resources.ApplyResources(toolStripOutputs, "toolStripOutputs");
            toolStripOutputs.Name = "toolStripOutputs";
            ReaderHelpProvider.SetShowHelp(toolStripOutputs, (bool)resources.GetObject("toolStripOutputs.ShowHelp"));
            // 
            // toolStripButtonAllOutputs
            // 
            resources.ApplyResources(toolStripButtonAllOutputs, "toolStripButtonAllOutputs");
            toolStripButtonAllOutputs.Name = "toolStripButtonAllOutputs";
            toolStripButtonAllOutputs.Padding = new Padding(6, 0, 0, 0);
            // 
            // toolStripButtonDeleteOutputs
            // 
            resources.ApplyResources(toolStripButtonDeleteOutputs, "toolStripButtonDeleteOutputs");
            toolStripButtonDeleteOutputs.Name = "toolStripButtonDeleteOutputs";
            // 
            // dataGridViewOutputs
            // 
            resources.ApplyResources(dataGridViewOutputs, "dataGridViewOutputs");
            dataGridViewOutputs.BackgroundColor = SystemColors.Control;
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = SystemColors.Control;
            dataGridViewCellStyle1.Font = new Font("Microsoft Sans Serif", 8.25F);
            dataGridViewCellStyle1.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = DataGridViewTriState.True;
            dataGridViewOutputs.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            dataGridViewOutputs.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = SystemColors.Window;
            dataGridViewCellStyle2.Font = new Font("Microsoft Sans Serif", 8.25F);
            dataGridViewCellStyle2.ForeColor = SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.False;
            dataGridViewOutputs.DefaultCellStyle = dataGridViewCellStyle2;
            dataGridViewOutputs.Name = "dataGridViewOutputs";
            dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = SystemColors.Control;
            dataGridViewCellStyle3.Font = new Font("Microsoft Sans Serif", 8.25F);
            dataGridViewCellStyle3.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = DataGridViewTriState.True;
            dataGridViewOutputs.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            dataGridViewOutputs.RowHeadersVisible = false;
            ReaderHelpProvider.SetShowHelp(dataGridViewOutputs, (bool)resources.GetObject("dataGridViewOutputs.ShowHelp"));
            // 
            // groupBoxInputs
            // 
            resources.ApplyResources(groupBoxInputs, "groupBoxInputs");
            groupBoxInputs.Controls.Add(toolStripInputs);
            groupBoxInputs.Controls.Add(dataGridViewInputs);
            groupBoxInputs.Name = "groupBoxInputs";
            ReaderHelpProvider.SetShowHelp(groupBoxInputs, (bool)resources.GetObject("groupBoxInputs.ShowHelp"));
            groupBoxInputs.TabStop = false;
            // 
            // toolStripInputs
            // 
            toolStripInputs.GripStyle = ToolStripGripStyle.Hidden;
            toolStripInputs.Items.AddRange(new ToolStripItem[] { toolStripButtonAllInputs, toolStripButtonDeleteInputs });
            resources.ApplyResources(toolStripInputs, "toolStripInputs");
            toolStripInputs.Name = "toolStripInputs";
            ReaderHelpProvider.SetShowHelp(toolStripInputs, (bool)resources.GetObject("toolStripInputs.ShowHelp"));
            // 
            // toolStripButtonAllInputs
            // 
            resources.ApplyResources(toolStripButtonAllInputs, "toolStripButtonAllInputs");
            toolStripButtonAllInputs.Name = "toolStripButtonAllInputs";
            toolStripButtonAllInputs.Padding = new Padding(6, 0, 0, 0);
            // 
            // toolStripButtonDeleteInputs
            // 
            resources.ApplyResources(toolStripButtonDeleteInputs, "toolStripButtonDeleteInputs");
            toolStripButtonDeleteInputs.Name = "toolStripButtonDeleteInputs";
            // 
            // dataGridViewInputs
            // 
            resources.ApplyResources(dataGridViewInputs, "dataGridViewInputs");
            dataGridViewInputs.BackgroundColor = SystemColors.Control;
            dataGridViewCellStyle4.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = SystemColors.Control;
            dataGridViewCellStyle4.Font = new Font("Microsoft Sans Serif", 8.25F);
            dataGridViewCellStyle4.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = DataGridViewTriState.True;
            dataGridViewInputs.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle4;
            dataGridViewInputs.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dataGridViewCellStyle5.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = SystemColors.Window;
            dataGridViewCellStyle5.Font = new Font("Microsoft Sans Serif", 8.25F);
            dataGridViewCellStyle5.ForeColor = SystemColors.ControlText;
            dataGridViewCellStyle5.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle5.WrapMode = DataGridViewTriState.False;
            dataGridViewInputs.DefaultCellStyle = dataGridViewCellStyle5;
            dataGridViewInputs.Name = "dataGridViewInputs";
            dataGridViewCellStyle6.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.BackColor = SystemColors.Control;
            dataGridViewCellStyle6.Font = new Font("Microsoft Sans Serif", 8.25F);
            dataGridViewCellStyle6.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle6.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle6.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle6.WrapMode = DataGridViewTriState.True;
            dataGridViewInputs.RowHeadersDefaultCellStyle = dataGridViewCellStyle6;
            dataGridViewInputs.RowHeadersVisible = false;
            ReaderHelpProvider.SetShowHelp(dataGridViewInputs, (bool)resources.GetObject("dataGridViewInputs.ShowHelp"));
            // 
            // tabPageReaderControl
            // 
            tabPageReaderControl.Controls.Add(groupBoxLEDs);
            tabPageReaderControl.Controls.Add(groupBoxReversibleRead);
            resources.ApplyResources(tabPageReaderControl, "tabPageReaderControl");
            tabPageReaderControl.Name = "tabPageReaderControl";
            ReaderHelpProvider.SetShowHelp(tabPageReaderControl, (bool)resources.GetObject("tabPageReaderControl.ShowHelp"));
            tabPageReaderControl.UseVisualStyleBackColor = true;
            // 
            // groupBoxLEDs
            // 
            resources.ApplyResources(groupBoxLEDs, "groupBoxLEDs");
            groupBoxLEDs.Controls.Add(checkBoxLine2);
            groupBoxLEDs.Controls.Add(checkBoxLine1);
            groupBoxLEDs.Name = "groupBoxLEDs";
            ReaderHelpProvider.SetShowHelp(groupBoxLEDs, (bool)resources.GetObject("groupBoxLEDs.ShowHelp"));
            groupBoxLEDs.TabStop = false;
            // 
            // checkBoxLine2
            // 
            resources.ApplyResources(checkBoxLine2, "checkBoxLine2");
            checkBoxLine2.Name = "checkBoxLine2";
            checkBoxLine2.ReadOnlyProperty = false;
            ReaderHelpProvider.SetShowHelp(checkBoxLine2, (bool)resources.GetObject("checkBoxLine2.ShowHelp"));
            // 
            // checkBoxLine1
            // 
            resources.ApplyResources(checkBoxLine1, "checkBoxLine1");
            checkBoxLine1.Name = "checkBoxLine1";
            checkBoxLine1.ReadOnlyProperty = false;
            ReaderHelpProvider.SetShowHelp(checkBoxLine1, (bool)resources.GetObject("checkBoxLine1.ShowHelp"));
            // 
            // groupBoxReversibleRead
            // 
            resources.ApplyResources(groupBoxReversibleRead, "groupBoxReversibleRead");
            groupBoxReversibleRead.Controls.Add(radioButtonBad);
            groupBoxReversibleRead.Controls.Add(radioButtonDuress);
            groupBoxReversibleRead.Controls.Add(radioButtonIgnore);
            groupBoxReversibleRead.Controls.Add(radioButtonUse);
            groupBoxReversibleRead.Name = "groupBoxReversibleRead";
            ReaderHelpProvider.SetShowHelp(groupBoxReversibleRead, (bool)resources.GetObject("groupBoxReversibleRead.ShowHelp"));
            groupBoxReversibleRead.TabStop = false;
            // 
            // radioButtonBad
            // 
            resources.ApplyResources(radioButtonBad, "radioButtonBad");
            radioButtonBad.Name = "radioButtonBad";
            ReaderHelpProvider.SetShowHelp(radioButtonBad, (bool)resources.GetObject("radioButtonBad.ShowHelp"));
            // 
            // radioButtonDuress
            // 
            resources.ApplyResources(radioButtonDuress, "radioButtonDuress");
            radioButtonDuress.Name = "radioButtonDuress";
            ReaderHelpProvider.SetShowHelp(radioButtonDuress, (bool)resources.GetObject("radioButtonDuress.ShowHelp"));
            // 
            // radioButtonIgnore
            // 
            resources.ApplyResources(radioButtonIgnore, "radioButtonIgnore");
            radioButtonIgnore.Name = "radioButtonIgnore";
            ReaderHelpProvider.SetShowHelp(radioButtonIgnore, (bool)resources.GetObject("radioButtonIgnore.ShowHelp"));
            // 
            // radioButtonUse
            // 
            resources.ApplyResources(radioButtonUse, "radioButtonUse");
            radioButtonUse.Name = "radioButtonUse";
            ReaderHelpProvider.SetShowHelp(radioButtonUse, (bool)resources.GetObject("radioButtonUse.ShowHelp"));
            // 
            // tabPageGeneral
            // 
            tabPageGeneral.Controls.Add(groupBoxIdentification);
            tabPageGeneral.Controls.Add(groupBoxFalseRead);
            tabPageGeneral.Controls.Add(groupBoxCardFormats);
            resources.ApplyResources(tabPageGeneral, "tabPageGeneral");
            tabPageGeneral.Name = "tabPageGeneral";
            ReaderHelpProvider.SetShowHelp(tabPageGeneral, (bool)resources.GetObject("tabPageGeneral.ShowHelp"));
            tabPageGeneral.UseVisualStyleBackColor = true;
            // 
            // groupBoxIdentification
            // 
            resources.ApplyResources(groupBoxIdentification, "groupBoxIdentification");
            groupBoxIdentification.Controls.Add(checkBoxAuthenticationRequired);
            groupBoxIdentification.Controls.Add(textBoxConnection);
            groupBoxIdentification.Controls.Add(labelConnection);
            groupBoxIdentification.Controls.Add(labelBoard);
            groupBoxIdentification.Controls.Add(labelController);
            groupBoxIdentification.Controls.Add(textBoxController);
            groupBoxIdentification.Controls.Add(textBoxBoard);
            groupBoxIdentification.Controls.Add(textBoxLocation);
            groupBoxIdentification.Controls.Add(comboBoxReaderType);
            groupBoxIdentification.Controls.Add(labelLocation);
            groupBoxIdentification.Controls.Add(labelReaderType);
            groupBoxIdentification.Name = "groupBoxIdentification";
            ReaderHelpProvider.SetShowHelp(groupBoxIdentification, (bool)resources.GetObject("groupBoxIdentification.ShowHelp"));
            groupBoxIdentification.TabStop = false;
            // 
            // checkBoxAuthenticationRequired
            // 
            checkBoxAuthenticationRequired.DataBindings.Add(new Binding("Checked", iStarReaderBindingSource, "AuthenticationRequired", true));
            resources.ApplyResources(checkBoxAuthenticationRequired, "checkBoxAuthenticationRequired");
            checkBoxAuthenticationRequired.Name = "checkBoxAuthenticationRequired";
            checkBoxAuthenticationRequired.ReadOnlyProperty = false;
            ReaderHelpProvider.SetShowHelp(checkBoxAuthenticationRequired, (bool)resources.GetObject("checkBoxAuthenticationRequired.ShowHelp"));
            checkBoxAuthenticationRequired.UseVisualStyleBackColor = true;
            // 
            // textBoxConnection
            // 
            resources.ApplyResources(textBoxConnection, "textBoxConnection");
            textBoxConnection.Name = "textBoxConnection";
            textBoxConnection.ReadOnly = true;
            ReaderHelpProvider.SetShowHelp(textBoxConnection, (bool)resources.GetObject("textBoxConnection.ShowHelp"));
            textBoxConnection.TabStop = false;
            // 
            // labelConnection
            // 
            resources.ApplyResources(labelConnection, "labelConnection");
            labelConnection.Name = "labelConnection";
            ReaderHelpProvider.SetShowHelp(labelConnection, (bool)resources.GetObject("labelConnection.ShowHelp"));
            // 
            // labelBoard
            // 
            resources.ApplyResources(labelBoard, "labelBoard");
            labelBoard.Name = "labelBoard";
            ReaderHelpProvider.SetShowHelp(labelBoard, (bool)resources.GetObject("labelBoard.ShowHelp"));
            // 
            // labelController
            // 
            resources.ApplyResources(labelController, "labelController");
            labelController.Name = "labelController";
            ReaderHelpProvider.SetShowHelp(labelController, (bool)resources.GetObject("labelController.ShowHelp"));
            // 
            // textBoxController
            // 
            resources.ApplyResources(textBoxController, "textBoxController");
            textBoxController.Name = "textBoxController";
            textBoxController.ReadOnly = true;
            ReaderHelpProvider.SetShowHelp(textBoxController, (bool)resources.GetObject("textBoxController.ShowHelp"));
            textBoxController.TabStop = false;
            // 
            // textBoxBoard
            // 
            resources.ApplyResources(textBoxBoard, "textBoxBoard");
            textBoxBoard.BorderStyle = BorderStyle.FixedSingle;
            textBoxBoard.Name = "textBoxBoard";
            textBoxBoard.ReadOnly = true;
            ReaderHelpProvider.SetShowHelp(textBoxBoard, (bool)resources.GetObject("textBoxBoard.ShowHelp"));
            textBoxBoard.TabStop = false;
            // 
            // textBoxLocation
            // 
            resources.ApplyResources(textBoxLocation, "textBoxLocation");
            textBoxLocation.Name = "textBoxLocation";
            textBoxLocation.ReadOnly = true;
            ReaderHelpProvider.SetShowHelp(textBoxLocation, (bool)resources.GetObject("textBoxLocation.ShowHelp"));
            textBoxLocation.TabStop = false;
            // 
            // comboBoxReaderType
            // 
            resources.ApplyResources(comboBoxReaderType, "comboBoxReaderType");
            comboBoxReaderType.AutoSetDropDownWidth = true;
            comboBoxReaderType.DeferLoadofEnumeratedTypes = false;
            comboBoxReaderType.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBoxReaderType.FormattingEnabled = true;
            comboBoxReaderType.Name = "comboBoxReaderType";
            comboBoxReaderType.ProgressiveType = false;
            ReaderHelpProvider.SetShowHelp(comboBoxReaderType, (bool)resources.GetObject("comboBoxReaderType.ShowHelp"));
            // 
            // labelLocation
            // 
            resources.ApplyResources(labelLocation, "labelLocation");
            labelLocation.Name = "labelLocation";
            ReaderHelpProvider.SetShowHelp(labelLocation, (bool)resources.GetObject("labelLocation.ShowHelp"));
            // 
            // labelReaderType
            // 
            resources.ApplyResources(labelReaderType, "labelReaderType");
            labelReaderType.Name = "labelReaderType";
            ReaderHelpProvider.SetShowHelp(labelReaderType, (bool)resources.GetObject("labelReaderType.ShowHelp"));
            // 
            // groupBoxFalseRead
            // 
            resources.ApplyResources(groupBoxFalseRead, "groupBoxFalseRead");
            groupBoxFalseRead.Controls.Add(textBoxBadReadLimit);
            groupBoxFalseRead.Controls.Add(dateTimePickerDisableTimeOut);
            groupBoxFalseRead.Controls.Add(labelDisableTimeout);
            groupBoxFalseRead.Controls.Add(labelInvalidCardLimit);
            groupBoxFalseRead.Controls.Add(labelBadReadLimit);
            groupBoxFalseRead.Controls.Add(textBoxInvalidCardLimit);
            groupBoxFalseRead.ExtValue = 0L;
            groupBoxFalseRead.Name = "groupBoxFalseRead";
            ReaderHelpProvider.SetShowHelp(groupBoxFalseRead, (bool)resources.GetObject("groupBoxFalseRead.ShowHelp"));
            groupBoxFalseRead.TabStop = false;
            // 
            // textBoxBadReadLimit
            // 
            textBoxBadReadLimit.CausesValidation = false;
            textBoxBadReadLimit.ControlChanged = true;
            resources.ApplyResources(textBoxBadReadLimit, "textBoxBadReadLimit");
            textBoxBadReadLimit.Name = "textBoxBadReadLimit";
            ReaderHelpProvider.SetShowHelp(textBoxBadReadLimit, (bool)resources.GetObject("textBoxBadReadLimit.ShowHelp"));
            // 
            // dateTimePickerDisableTimeOut
            // 
            resources.ApplyResources(dateTimePickerDisableTimeOut, "dateTimePickerDisableTimeOut");
            dateTimePickerDisableTimeOut.CausesValidation = false;
            dateTimePickerDisableTimeOut.CustomFormatNonNullDate = null;
            dateTimePickerDisableTimeOut.DateTimePickerControlType = 0;
            dateTimePickerDisableTimeOut.EditingControlDataGridView = null;
            dateTimePickerDisableTimeOut.EditingControlRowIndex = 0;
            dateTimePickerDisableTimeOut.EditingControlValueChanged = false;
            dateTimePickerDisableTimeOut.Format = DateTimePickerFormat.Custom;
            dateTimePickerDisableTimeOut.Name = "dateTimePickerDisableTimeOut";
            dateTimePickerDisableTimeOut.NullDate = new DateTime(1970, 1, 1, 0, 0, 0, 0);
            dateTimePickerDisableTimeOut.ReturnFormat = "dddd, MMMM dd, yyyy HH:mm:ss";
            ReaderHelpProvider.SetShowHelp(dateTimePickerDisableTimeOut, (bool)resources.GetObject("dateTimePickerDisableTimeOut.ShowHelp"));
            dateTimePickerDisableTimeOut.ShowUpDown = true;
            dateTimePickerDisableTimeOut.Value = new DateTime(2005, 10, 13, 14, 52, 21, 0);
            // 
            // labelDisableTimeout
            // 
            resources.ApplyResources(labelDisableTimeout, "labelDisableTimeout");
            labelDisableTimeout.Name = "labelDisableTimeout";
            ReaderHelpProvider.SetShowHelp(labelDisableTimeout, (bool)resources.GetObject("labelDisableTimeout.ShowHelp"));
            // 
            // labelInvalidCardLimit
            // 
            resources.ApplyResources(labelInvalidCardLimit, "labelInvalidCardLimit");
            labelInvalidCardLimit.Name = "labelInvalidCardLimit";
            ReaderHelpProvider.SetShowHelp(labelInvalidCardLimit, (bool)resources.GetObject("labelInvalidCardLimit.ShowHelp"));
            // 
            // labelBadReadLimit
            // 
            resources.ApplyResources(labelBadReadLimit, "labelBadReadLimit");
            labelBadReadLimit.Name = "labelBadReadLimit";
            ReaderHelpProvider.SetShowHelp(labelBadReadLimit, (bool)resources.GetObject("labelBadReadLimit.ShowHelp"));
            // 
            // textBoxInvalidCardLimit
            // 
            textBoxInvalidCardLimit.CausesValidation = false;
            textBoxInvalidCardLimit.ControlChanged = true;
            resources.ApplyResources(textBoxInvalidCardLimit, "textBoxInvalidCardLimit");
            textBoxInvalidCardLimit.Name = "textBoxInvalidCardLimit";
            ReaderHelpProvider.SetShowHelp(textBoxInvalidCardLimit, (bool)resources.GetObject("textBoxInvalidCardLimit.ShowHelp"));
            // 
            // groupBoxCardFormats
            // 
            resources.ApplyResources(groupBoxCardFormats, "groupBoxCardFormats");
            groupBoxCardFormats.Controls.Add(dgvCardFormat);
            groupBoxCardFormats.Controls.Add(toolStripCardFormat);
            groupBoxCardFormats.ExtValue = 0L;
            groupBoxCardFormats.Name = "groupBoxCardFormats";
            ReaderHelpProvider.SetShowHelp(groupBoxCardFormats, (bool)resources.GetObject("groupBoxCardFormats.ShowHelp"));
            groupBoxCardFormats.TabStop = false;
            // 
            // dgvCardFormat
            // 
            dgvCardFormat.AllowUserToAddRows = false;
            dgvCardFormat.AllowUserToDeleteRows = false;
            dgvCardFormat.AllowUserToResizeRows = false;
            resources.ApplyResources(dgvCardFormat, "dgvCardFormat");
            dgvCardFormat.BackgroundColor = SystemColors.Control;
            dataGridViewCellStyle7.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle7.BackColor = SystemColors.Control;
            dataGridViewCellStyle7.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            dataGridViewCellStyle7.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle7.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle7.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle7.WrapMode = DataGridViewTriState.True;
            dgvCardFormat.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle7;
            dgvCardFormat.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgvCardFormat.Columns.AddRange(new DataGridViewColumn[] { columnName, columnDescription });
            dgvCardFormat.ControlChanged = true;
            dataGridViewCellStyle8.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle8.BackColor = SystemColors.Window;
            dataGridViewCellStyle8.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            dataGridViewCellStyle8.ForeColor = SystemColors.ControlText;
            dataGridViewCellStyle8.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle8.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle8.WrapMode = DataGridViewTriState.False;
            dgvCardFormat.DefaultCellStyle = dataGridViewCellStyle8;
            dgvCardFormat.Name = "dgvCardFormat";
            dataGridViewCellStyle9.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle9.BackColor = SystemColors.Control;
            dataGridViewCellStyle9.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            dataGridViewCellStyle9.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle9.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle9.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle9.WrapMode = DataGridViewTriState.True;
            dgvCardFormat.RowHeadersDefaultCellStyle = dataGridViewCellStyle9;
            dgvCardFormat.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            ReaderHelpProvider.SetShowHelp(dgvCardFormat, (bool)resources.GetObject("dgvCardFormat.ShowHelp"));
            // 
            // columnName
            // 
            dataGridViewCellStyle10.WrapMode = DataGridViewTriState.True;
            columnName.DefaultCellStyle = dataGridViewCellStyle10;
            resources.ApplyResources(columnName, "columnName");
            columnName.Name = "columnName";
            columnName.ReadOnly = true;
            // 
            // columnDescription
            // 
            columnDescription.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(columnDescription, "columnDescription");
            columnDescription.Name = "columnDescription";
            columnDescription.ReadOnly = true;
            // 
            // toolStripCardFormat
            // 
            toolStripCardFormat.GripStyle = ToolStripGripStyle.Hidden;
            toolStripCardFormat.Items.AddRange(new ToolStripItem[] { toolStripButtonAdd, toolStripButtonRemove });
            resources.ApplyResources(toolStripCardFormat, "toolStripCardFormat");
            toolStripCardFormat.Name = "toolStripCardFormat";
            ReaderHelpProvider.SetShowHelp(toolStripCardFormat, (bool)resources.GetObject("toolStripCardFormat.ShowHelp"));
            // 
            // toolStripButtonAdd
            // 
            resources.ApplyResources(toolStripButtonAdd, "toolStripButtonAdd");
            toolStripButtonAdd.Name = "toolStripButtonAdd";
            toolStripButtonAdd.Click += new EventHandler(toolStripButtonAdd_Click);
            // 
            // toolStripButtonRemove
            // 
            resources.ApplyResources(toolStripButtonRemove, "toolStripButtonRemove");
            toolStripButtonRemove.Name = "toolStripButtonRemove";
            toolStripButtonRemove.Click += new EventHandler(toolStripButtonRemove_Click);
            // 
            // tabControlReader
            // 
            resources.ApplyResources(tabControlReader, "tabControlReader");
            tabControlReader.Controls.Add(tabPageGeneral);
            tabControlReader.Controls.Add(tabPageReaderControl);
            tabControlReader.Controls.Add(tabPageIO);
            tabControlReader.Controls.Add(tabPageKeypadISTAR);
            tabControlReader.Controls.Add(tabPageKeypadISC);
            tabControlReader.Controls.Add(tabPageTriggers);
            tabControlReader.Controls.Add(tabPageGroups);
            tabControlReader.Controls.Add(tabPageStatus);
            tabControlReader.Controls.Add(udfTab);
            tabControlReader.Name = "tabControlReader";
            tabControlReader.SelectedIndex = 0;
            ReaderHelpProvider.SetShowHelp(tabControlReader, (bool)resources.GetObject("tabControlReader.ShowHelp"));
            tabControlReader.SelectedIndexChanged += new EventHandler(tabControlReader_SelectedIndexChanged);
            // 
            // udfTab
            // 
            udfTab.Controls.Add(panel1);
            resources.ApplyResources(udfTab, "udfTab");
            udfTab.Name = "udfTab";
            ReaderHelpProvider.SetShowHelp(udfTab, (bool)resources.GetObject("udfTab.ShowHelp"));
            udfTab.UseVisualStyleBackColor = true;
            // 
            // panel1
            // 
            resources.ApplyResources(panel1, "panel1");
            panel1.Controls.Add(tableUdfEditors);
            panel1.Name = "panel1";
            ReaderHelpProvider.SetShowHelp(panel1, (bool)resources.GetObject("panel1.ShowHelp"));
            // 
            // tableUdfEditors
            // 
            resources.ApplyResources(tableUdfEditors, "tableUdfEditors");
            tableUdfEditors.Name = "tableUdfEditors";
            ReaderHelpProvider.SetShowHelp(tableUdfEditors, (bool)resources.GetObject("tableUdfEditors.ShowHelp"));
            // 
            // iStarPIM485ReaderBindingSource
            // 
            iStarPIM485ReaderBindingSource.DataSource = typeof(iStarPIM485Reader);
            // 
            // ReaderEditControl
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(tabControlReader);
            Name = "ReaderEditControl";
            ReaderHelpProvider.SetShowHelp(this, (bool)resources.GetObject("$this.ShowHelp"));
            ((ISupportInitialize)ReaderErrorProvider).EndInit();
            tabPageStatus.ResumeLayout(false);
            groupBoxStatus.ResumeLayout(false);
            groupBoxStatus.PerformLayout();
            tabPageGroups.ResumeLayout(false);
            tabPageTriggers.ResumeLayout(false);
            tabPageKeypadISC.ResumeLayout(false);
            groupBoxFormat.ResumeLayout(false);
            groupBoxDuress.ResumeLayout(false);
            groupBoxDuress.PerformLayout();
            ((ISupportInitialize)ReaderBindingSource).EndInit();
            groupBoxKeypadISC.ResumeLayout(false);
            groupBoxKeypadISC.PerformLayout();
            tabPageKeypadISTAR.ResumeLayout(false);
            groupBoxKPOptions.ResumeLayout(false);
            groupBoxKPOptions.PerformLayout();
            ((ISupportInitialize)iStarReaderBindingSource).EndInit();
            groupBoxKeypadIstar.ResumeLayout(false);
            groupBoxKeypadIstar.PerformLayout();
            tabPageIO.ResumeLayout(false);
            groupBoxOutputs.ResumeLayout(false);
            groupBoxOutputs.PerformLayout();
            toolStripOutputs.ResumeLayout(false);
            toolStripOutputs.PerformLayout();
            ((ISupportInitialize)dataGridViewOutputs).EndInit();
            groupBoxInputs.ResumeLayout(false);
            groupBoxInputs.PerformLayout();
            toolStripInputs.ResumeLayout(false);
            toolStripInputs.PerformLayout();
            ((ISupportInitialize)dataGridViewInputs).EndInit();
            tabPageReaderControl.ResumeLayout(false);
            groupBoxLEDs.ResumeLayout(false);
            groupBoxLEDs.PerformLayout();
            groupBoxReversibleRead.ResumeLayout(false);
            groupBoxReversibleRead.PerformLayout();
            tabPageGeneral.ResumeLayout(false);
            groupBoxIdentification.ResumeLayout(false);
            groupBoxIdentification.PerformLayout();
            groupBoxFalseRead.ResumeLayout(false);
            groupBoxFalseRead.PerformLayout();
            groupBoxCardFormats.ResumeLayout(false);
            groupBoxCardFormats.PerformLayout();
            ((ISupportInitialize)dgvCardFormat).EndInit();
            toolStripCardFormat.ResumeLayout(false);
            toolStripCardFormat.PerformLayout();
            tabControlReader.ResumeLayout(false);
            udfTab.ResumeLayout(false);
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            ((ISupportInitialize)iStarPIM485ReaderBindingSource).EndInit();
            ResumeLayout(false);
        }

        #endregion


        /// <summary>
        /// Holds display text and a ReaderTypes value for one combo box entry.
        /// </summary>
        internal class ReaderTypeComboBoxItem
        {
            string _name;
            public string Name
            {
                get { return _name; }
                set { _name = value; }
            }

            ReaderTypes _readerType;
            public ReaderTypes ReaderType
            {
                get { return _readerType; }
                set { _readerType = value; }
            }

            /// <summary>
            /// The parameter Name hides the property inside this constructor, so the field is set
            /// directly.
            /// </summary>
            public ReaderTypeComboBoxItem(string Name, ReaderTypes t)
            {
                _name = Name;
                _readerType = t;
            }

            /// <summary>
            /// The combo box shows this text for the item.
            /// </summary>
            public override string ToString()
            {
                return _name;
            }
        }
    }
}
