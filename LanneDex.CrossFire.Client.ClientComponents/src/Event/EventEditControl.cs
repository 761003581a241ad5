/*
 * A Windows Forms user control that edits a single event object through EventBindingSource, and
 * gives its host form the error, help and tooltip providers, form behaviour and extra tabs through
 * the builder interfaces. Assigning DataObject does most of the setup: it casts the object, picks
 * the controller class type, decides whether the controller selector can be edited, rebinds the
 * map selector, then hands the object to the binding source and calls ResetDataObject. The
 * constructor hooks the Load and text-changed handlers only at run time, but prepares the
 * assessment grid and clears the message grid in every mode. The remaining fields hold state for
 * actions, priorities, predefined-message exclusions and the time zone, plus the designer-created
 * controls.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Client.CustomControlClientFramework;
using LanneDex.CrossFire.Client.ClientComponentsFramework;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.Misc;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Workflow;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary;
using ComboBox=LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox;
using DataGridView=LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView;
using GroupBox=LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.GroupBox;
using TextBox=LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox;
using CheckBox=LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox;
using NumericUpDown=LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.NumericUpDown;
using RadioButton=LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.RadioButton;
using Panel=System.Windows.Forms.Panel;

namespace LanneDex.CrossFire.Client.ClientComponents.Event
{
    // the object classes, not the client components' namespaces of the same name
    using ApplicationLayout = LanneDex.CrossFire.Common.Objects.ApplicationLayout;
    using ApplicationServer = LanneDex.CrossFire.Common.Objects.ApplicationServer;
    public partial class EventEditControl : UserControl, IClientComponentControlBuilder, IClientComponentControlEvents, ISupportedCommonTabs
    {
        private bool _firstTimeSettingOverdue = true;
        private IXFEvent _dataObject = null;
        private ActionControl _actionCtrl = null;
        private AggregateCollection _acts;
        /// <summary>
        /// A fixed array of eight slots; its length never changes, because the field is readonly
        /// and sized here.
        /// </summary>
        private readonly ObjectMaxMin[] _arrayPriority = new ObjectMaxMin[8];
        private bool _bFromComboBoxChange = true;

        private EventAssessLink _eventAssessApplicationLayoutLink;
        private bool _initializedPredefinedMessageTab;
        private bool _modifiedPredefinedMessageInSession;
        /// <summary>
        /// Field initializers can only read static members, so these start from the class-level
        /// base where clauses and are replaced later per object.
        /// </summary>
        private string _excludeMessageWhereClause = _baseMessageWhereClause;
        private string _excludeMessageGroupWhereClause = _baseMessageGroupWhereClause;
        /// <summary>
        /// The fields are readonly, so these list objects stay the same for the control's lifetime,
        /// though their contents can change.
        /// </summary>
        private readonly List<int> _excludedPredefinedMessages = new List<int>();
        private readonly List<int> _excludedPredefinedMessageGroups = new List<int>();
        private int _oldTimeZone;

        /// <summary>
        /// Must equal the number of rows in the initializer below; C# rejects a sized array
        /// initializer whose row count differs from the declared size.
        /// </summary>
        const int itemspairs = 26;

        /// <summary>
        /// Each row pairs two fully qualified action type names. A name can appear in several rows,
        /// so a lookup by one name can match more than one partner; ArmLocalIntrusionZoneCommand,
        /// for example, appears in four rows.
        /// </summary>
        private readonly string[,] oppositeItems = new string[itemspairs,2] {
            {"LanneDex.NextGen.Common.Actions.LockDoor", "LanneDex.NextGen.Common.Actions.UnLockDoor"},
            {"LanneDex.NextGen.Common.Actions.ActivateOutput", "LanneDex.NextGen.Common.Actions.DeactivateOutput"},
            {"LanneDex.NextGen.Common.Actions.ArmInput", "LanneDex.NextGen.Common.Actions.DisarmInput"},
            {"LanneDex.NextGen.Common.Actions.ShuntInput", "LanneDex.NextGen.Common.Actions.UnshuntInput"},
            {"LanneDex.CrossFire.Common.Actions.ActivateEvent", "LanneDex.CrossFire.Common.Actions.DeactivateEvent"},
            {"LanneDex.CrossFire.Common.Actions.ArmEvent", "LanneDex.CrossFire.Common.Actions.DisarmEvent"},
            {"LanneDex.NextGen.Common.Actions.ArmLocalIntrusionZoneCommand", "LanneDex.NextGen.Common.Actions.DisarmLocalIntrusionZoneCommand"},
            {"LanneDex.NextGen.Common.Actions.ArmLocalIntrusionZoneCommand", "LanneDex.NextGen.Common.Actions.ToggleLocalIntrusionZoneModeCommand"},
            {"LanneDex.NextGen.Common.Actions.DisarmLocalIntrusionZoneCommand", "LanneDex.NextGen.Common.Actions.ToggleLocalIntrusionZoneModeCommand"},
            {"LanneDex.NextGen.Common.Actions.ArmIntrusionZoneCommand", "LanneDex.NextGen.Common.Actions.DisarmIntrusionZoneCommand"},
            {"LanneDex.NextGen.Common.Actions.ArmIntrusionZoneCommand", "LanneDex.NextGen.Common.Actions.ToggleIntrusionZoneModeCommand"},
            {"LanneDex.NextGen.Common.Actions.DisarmIntrusionZoneCommand", "LanneDex.NextGen.Common.Actions.ToggleIntrusionZoneModeCommand"},
            {"LanneDex.NextGen.Common.Actions.LockLocalDoorCommand", "LanneDex.NextGen.Common.Actions.UnlockLocalDoorCommand"},
            {"LanneDex.NextGen.Common.Actions.LockLocalDoorCommand", "LanneDex.NextGen.Common.Actions.SecureLocalDoorCommand"},
            {"LanneDex.NextGen.Common.Actions.SecureLocalDoorCommand", "LanneDex.NextGen.Common.Actions.UnlockLocalDoorCommand"},
            {"LanneDex.NextGen.Common.Actions.ArmLocalIntrusionZoneCommand", "LanneDex.NextGen.Common.Actions.ForceArmLocalIntrusionZoneCommand"},
            {"LanneDex.NextGen.Common.Actions.DisarmLocalIntrusionZoneCommand", "LanneDex.NextGen.Common.Actions.ForceArmLocalIntrusionZoneCommand"},
            {"LanneDex.NextGen.Common.Actions.ToggleLocalIntrusionZoneModeCommand", "LanneDex.NextGen.Common.Actions.ForceArmLocalIntrusionZoneCommand"},
            {"LanneDex.NextGen.Common.Actions.ArmIntrusionZoneCommand", "LanneDex.NextGen.Common.Actions.ForceArmIntrusionZoneCommand"},
            {"LanneDex.NextGen.Common.Actions.DisarmIntrusionZoneCommand", "LanneDex.NextGen.Common.Actions.ForceArmIntrusionZoneCommand"},
            {"LanneDex.NextGen.Common.Actions.ToggleIntrusionZoneModeCommand", "LanneDex.NextGen.Common.Actions.ForceArmIntrusionZoneCommand"},
            {"LanneDex.NextGen.Common.Actions.ShowIntrusionZoneStatusCommand", "LanneDex.NextGen.Common.Actions.ShowIntrusionZoneOffnormalPointsCommand"},
            {"LanneDex.NextGen.Common.Actions.ShowLocalIntrusionZoneStatusCommand", "LanneDex.NextGen.Common.Actions.ShowLocalIntrusionZoneOffnormalPointsCommand"},
            {"LanneDex.CrossFire.Common.Actions.LatchEvent", "LanneDex.CrossFire.Common.Actions.UnlatchEvent"},
            {"LanneDex.CrossFire.Common.Actions.LatchEvent", "LanneDex.CrossFire.Common.Actions.ToggleEvent"},
            {"LanneDex.CrossFire.Common.Actions.UnlatchEvent", "LanneDex.CrossFire.Common.Actions.ToggleEvent"}
        };

        /// <summary>
        /// Builds the designer layout first, so every control exists before handlers are attached
        /// or grids are set up.
        /// </summary>
        public EventEditControl()
        {
            InitializeComponent();

            // The Visual Studio designer also runs this constructor; skipping the Load and
            // TextChanged hookups there keeps data loading out of design mode.
            if (LicenseManager.UsageMode != LicenseUsageMode.Designtime)
            {
                Load += LoadData;
                tbActivationDelay.TextChanged += tbActivationDelay_TextChanged;
                tbMinActivationTime.TextChanged += tbMinActivationTime_TextChanged;
            }

            // Runs in both modes, so the grid columns and click handler are in place even in the
            // designer.
            SetupDataGridView();
            dgvEventAssessParameters.CellContentClick += dgvEventAssessParameters_CellContentClick;
            // An ApplicationLayout key with ID 0 gives the selector a typed value before any
            // object is loaded.
            selectionControlAssessLayout.Value = new ObjectKey(typeof(ApplicationLayout), 0);
            // Only non-template layouts with AppLayoutType 1 can be picked in the assessment
            // layout selector.
            selectionControlAssessLayout.WhereClause = "Template = 0 and AppLayoutType = 1";
            dataGridMessages.Rows.Clear();
            UpdateEnableOfRemoveMessageButton();
        }

        public string HelpNameSpace
        {
            // Resolves a relative path to the main help file each time the property is read; the
            // result is not cached.
            get { return Utility.GetHelpNameSpace(@"help\MainHelp.chm"); }
        }

        public string HelpKeyWord
        {
            get { return @"Configuration.chm::/Event.htm"; }
        }

        public IDataServiceObject DataObject
        {
            // The setter casts to IXFEvent, so members such as Template, ControllerID and MapID
            // are read through the event interface rather than the raw value.
            set
            {
                _dataObject = value as IXFEvent;
                // The controller type is looked up by its full name at run time; a null result
                // means that type is not registered.
                Type controller = TypeManager.Instance["LanneDex.NextGen.Common.SecurityObjects.iStarController"];
                if(controller == null)
                {
                    // With no controller type, non-template events lock the controller selector;
                    // templates leave its Enabled state as it was.
                    if(!_dataObject.Template)
                    {
                        controllerSelectionControl.Enabled = false;
                    }

                    _dataObject.ControllerClassType = typeof (XFEvent);
                }
                else
                {
                    _dataObject.ControllerClassType = controller;
                    // A non-template event that already has a controller (ControllerID > 0) keeps
                    // it locked; templates and unassigned events ask CanEnableControllerSelection.
                    if (!_dataObject.Template && _dataObject.ControllerID > 0)
                    {
                        controllerSelectionControl.Enabled = false;
                    }
                    else
                    {
                        controllerSelectionControl.Enabled = CanEnableControllerSelection();
                    }
                }

                // A positive MapID binds the selector to MapKey, and any other value binds it to
                // UnifiedMapKey. Earlier bindings are cleared, so each object gets its own key.
                selectionControl3.DataBindings.Clear();
                if(_dataObject.MapID > 0)
                {
                    if(selectionControl3.DataBindings.Count == 0)
                    {
                        selectionControl3.DataBindings.Add(new Binding("Value", EventBindingSource, "MapKey", true));
                    }
                }
                else
                {
                    if (selectionControl3.DataBindings.Count == 0)
                    {
                        selectionControl3.DataBindings.Add(new Binding("Value", EventBindingSource, "UnifiedMapKey", true));
                    }
                }
                // The binding source gets the original value, not the cast result, so all bindings
                // on EventBindingSource, including the map binding added above, now read from this
                // object.
                EventBindingSource.DataSource = value;
                // Runs after the new data source is set, so it works on the newly bound object.
                ResetDataObject();
            }
            get { return _dataObject; }
        }

        /// <summary>
        /// Fetches the ActionItems that target this event from a source other than an event, and
        /// returns true only if each source can run on the registered controller type. A source
        /// fails if it is an ApplicationServer, cannot be loaded, has no ControllerClassType
        /// property, or names another controller type. For example, one item from an object whose
        /// ControllerClassType is iStarController gives true; adding one from an ApplicationServer
        /// gives false. No matching items also gives true.
        /// </summary>
        private bool CanEnableControllerSelection()
        {
            // The single ? placeholder is filled from param with this event's ObjectID.
            string whereClause = "TargetID = ? and TargetType = 'LanneDex.CrossFire.Common.Objects.XFEvent' and SourceType != 'LanneDex.CrossFire.Common.Objects.XFEvent'";
            object[] param = { _dataObject.ObjectID };
            IDataServiceCollection actionCollection = ClientServerConnection.Instance.FindCollection(typeof(ActionItem), whereClause, param) as IDataServiceCollection;
            if (actionCollection != null && actionCollection.Count > 0)
            {
                foreach (ActionItem item in actionCollection)
                {
                    // Repeats the query's source-type filter on each item, so event sources are
                    // skipped even if the query returned them.
                    if (item.SourceType != typeof(XFEvent))
                    {
                        if (item.SourceType == typeof(ApplicationServer))
                        {
                            return false;
                        }

                        ObjectKey key = new ObjectKey(item.SourceType, item.SourceID);
                        DataServiceObject sourceObject = ClientServerConnection.Instance.FindObject(key, false) as DataServiceObject;
                        // The cast to Type assumes the stored property value is a Type; the full
                        // name is then compared against the same controller name used in
                        // DataObject.
                        if (sourceObject == null || !sourceObject.Property.Contains("ControllerClassType") || ((Type)(sourceObject.Property["ControllerClassType"])).FullName != "LanneDex.NextGen.Common.SecurityObjects.iStarController")
                        {
                            return false;
                        }
                    }
                }
            }

            return true;
        }

        public ErrorProvider ComponentErrorProvider
        {
            get { return EventErrorProvider; }
        }

        public BindingSource ComponentBindingSource
        {
            get { return EventBindingSource; }
        }

        public HelpProvider ComponentHelpProvider
        {
            get { return EventHelpProvider; }
        }

        public ToolTip ComponentToolTip
        {
            get { return EventToolTip; }
        }

        public ClientComponentFormBehavior Behavior
        {
            get
            {
                // A new behaviour object is built on every read, so changes made by a caller are
                // not kept.
                ClientComponentFormBehavior behavior = new ClientComponentFormBehavior();
                behavior.Sizable = true;
                behavior.PartitionEnabled = true;
                behavior.ShowCreateCopy = true;
                behavior.ShowMaintenanceMode = true;
                return behavior;
            }
        }

        public ICommonTab[] CommonTabs
        {
            // Returns a fresh array holding one StateImagesPage each time it is read.
            get { return new ICommonTab[] { new StateImagesPage() }; }
        }

        public TabControl CrossfireControlTabControl
        {
            get { return TabControl; }
        }

        public void Saved(object sender, SaveObjectEventArgs args)
        {
        }

        private DataGridViewRow _errorRow;
        const int MEDIUM_LOW_PRIORITY = 3; //Medium - Low Priority
        const int ALWAYS_SCHEDULE_ID = 2; // Always

        /// <summary>
        /// Group ID held as a named constant.
        /// </summary>
        const int ALL_EVENT_GROUP = 1668;
        /// <summary>
        /// Priority values run from MIN_PRIORITY_VALUE to MAX_PRIORITY_VALUE, 0 to 200 inclusive.
        /// </summary>
        private const int MAX_PRIORITY_VALUE = 200;
        private const int MIN_PRIORITY_VALUE = 0;
        /// <summary>
        /// Cell indexes within a message-link row: name, group flag, use when acknowledging, use
        /// when clearing.
        /// </summary>
        private const int MSG_LINK_CELL_NAME = 0;
        private const int MSG_LINK_CELL_GROUP = 1;
        private const int MSG_LINK_CELL_USE_FOR_ACK = 2;
        private const int MSG_LINK_CELL_USE_FOR_CLEAR = 3;
        /// <summary>
        /// The short action name; it matches the last segment of the ActivateOutput full name in
        /// the pair table.
        /// </summary>
        private const string ACTIVATE_OUTPUT = "ActivateOutput";

        /// <summary>
        /// The fields below are the controls and components that InitializeComponent creates and
        /// lays out.
        /// </summary>
        private System.Windows.Forms.CheckBox maintenanceModeCheckBox;
        /// <summary>
        /// Holds the non-visual components, such as the providers and binding source, so they can
        /// be disposed with the control.
        /// </summary>
        private IContainer components;
        private ErrorProvider EventErrorProvider;
        private HelpProvider EventHelpProvider;
        private ToolTip EventToolTip;
        private TabControl TabControl;
        private TabPage GeneralPage;
        private System.Windows.Forms.GroupBox gbPriority;
        private System.Windows.Forms.GroupBox gbDefaultState;
        private TabPage PageOptions;
        private TabPage tabAction;
        private System.Windows.Forms.GroupBox groupBox3;
        private Label label6;
        private Label label1;
        private BindingSource EventBindingSource;
        private SelectionControl selectionControlArmSched;
        private SelectionControl selectionControlActSchedule;
        private ComboBox comboPriority;
        private TextBox textBoxPriority;
        private TabPage MessagesPage;
        private System.Windows.Forms.GroupBox groupBox5;
        private TextBox textBox1;
        private System.Windows.Forms.GroupBox groupBox4;
        private TextBox tbDeactivatedMessage;
        private TextBox tbActivatedMessage;
        private Label label14;
        private Label label13;
        private System.Windows.Forms.GroupBox groupBox1;
        private CheckBox cbAnnunciate;
        private CheckBox breakthrough;
        private TabPage GroupsPage;
        private GroupBox groupBoxGroups;
        private System.Windows.Forms.GroupBox gbTiming;
        private Label label18;
        private Label label17;
        /// <summary>
        /// Hour, minute and second spinners that sit beside the activation delay and minimum
        /// activation time text boxes; the text boxes' TextChanged handlers are attached in the
        /// constructor.
        /// </summary>
        private NumericUpDown tbMinActHour;
        private NumericUpDown tbDelayHour;
        private NumericUpDown tbMinActMin;
        private NumericUpDown tbDelayMin;
        private Label label12;
        private Label label9;
        private TextBox tbMinActivationTime;
        private TextBox tbActivationDelay;
        private NumericUpDown tbMinActSec;
        private Label label11;
        private Label label10;
        private NumericUpDown tbDelaySec;
        private Label label8;
        private Label label7;
        private CheckBox cbSendToJournal;
        private GroupBox groupBox6;
        private CheckBox cbArmed;
        private Label label19;
        private SelectionControl selectionControl3;
        private TabPage tabPage1;
        private System.Windows.Forms.GroupBox groupBoxAssessmentParameters;
        private DataGridView dgvEventAssessParameters;
        private ToolStrip toolStripAssessParameters;
        private ToolStripButton toolStripButtonAdd;
        private ToolStripButton toolStripButtonRemove;
        private Label labelAssessLayout;
        private SelectionControl selectionControlAssessLayout;
        private TabPage tabPagePredefinedMessages;
        private GroupBox groupBox8;
        private ToolStrip toolStripMessages;
        private ToolStripButton toolStripButtonAddMessage;
        private ToolStripButton toolStripButtonRemoveMessage;
        private SelectionColumn selectionColumnMessage;
        private Label labelInTZ;
        private SelectionControl selectionControlTZ;
        private TabPage tabPageOverdue;
        private GroupBox groupBox7;
        private GroupBox groupBoxController;
        private SelectionControl controllerSelectionControl;
        private Label label15;
        private CheckBox checkBoxRemainSilent;
        private CheckBox checkBoxAckOperatorCantClear;
        private CheckBox checkBoxRequireAckAgain;
        private CheckBox checkBoxAllowClearWhileActive;
        private CheckBox checkBoxClearRequiresMessage;
        private CheckBox checkBoxRequireClear;
        private CheckBox cbAllowAck;
        private CheckBox cbClearEvent;
        private CheckBox cbReqLogMsg;
        private CheckBox cbRequireAck;
        private System.Windows.Forms.GroupBox groupBox10;
        /// <summary>
        /// Hour, minute and second spinners that pair with textBoxUnClearedTime in the same way
        /// that tbUnAckHours, tbUnAckMins and tbUnAckSecs pair with tbUnAckTime.
        /// </summary>
        private NumericUpDown numericUpDownUnClearedSecs;
        private Label label25;
        private NumericUpDown numericUpDownUnClearedMins;
        private SelectionControl selectionControlClearingEvent;
        private NumericUpDown numericUpDownUnClearedHrs;
        private Label label26;
        private Label label27;
        private Label label28;
        private Label label29;
        private TextBox textBoxUnClearedTime;
        private System.Windows.Forms.GroupBox groupBox2;
        private NumericUpDown tbUnAckSecs;
        private Label label16;
        private NumericUpDown tbUnAckMins;
        private SelectionControl selectionCtrlEvent;
        private NumericUpDown tbUnAckHours;
        private Label label5;
        private Label label4;
        private Label label3;
        private Label labelUnackedTime;
        private TextBox tbUnAckTime;
        /// <summary>
        /// The grid that the MSG_LINK_CELL_* indexes address; the constructor clears its rows.
        /// </summary>
        private DataGridView dataGridMessages;
        private DataGridViewTextBoxColumn msgLinkColumnName;
        private DataGridViewTextBoxColumn msgLinkColumnIsGroup;
        private DataGridViewCheckBoxColumn msgLinkColumnWhenAcking;
        private DataGridViewCheckBoxColumn msgLinkColumnWhenClearing;
        private CheckBox checkBoxLogCausesToJournal;
        private GroupBox groupBoxDialup;
        /// <summary>
        /// Three radio buttons inside groupBoxDialup for the dial-up options: activation and
        /// deactivation, activation only, or never.
        /// </summary>
        private RadioButton radioButtonActivationAndDeactivation;
        private RadioButton radioButtonActivationOnly;
        private RadioButton radioButtonNever;
        private TabPage udfTab;
        private Panel panel1;
        private TableLayoutControl tableUdfEditors;
    }
}
