/*
 * Shows a live feed of card admit and reject swipes at chosen doors and elevators, each with the
 * cardholder's photo, as a grid of tiles or as a carousel. Initialize reads settings, starts two
 * WinForms timers and a background thread that fills the Doors lookup, then hands view setup to
 * the dispatcher. Server callbacks filter each journal message and queue it in _swipes.
 * paintTimer_Tick picks up new nodes, and UpdateSwipe, ProcessDataObject and DisplayImage turn
 * them into records at the front of _activeImages. Tiles show records offset by _currentHomePane,
 * which the navigation buttons move and which also sets the paused state.
 */
using TORLEVO.Enterprise.Common.Journal;
using TORLEVO.Enterprise.Common.Services;
using Infragistics.Windows.Controls;
using LanneDex.CrossFire.Client.ClientComponents;
using LanneDex.CrossFire.Client.ClientComponentsFramework;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.EventServer;
using LanneDex.CrossFire.Common.LogMessageFormats;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.NextGen.Client.Actions;
using static LanneDex.NextGen.Common.LogMessageFormats.CardAdmittedFormat;
using static LanneDex.NextGen.Common.LogMessageFormats.CardRejectedFormat;
using LanneDex.NextGen.Common.SecurityObjects;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Markup;
using System.Windows.Threading;
using System.Windows.Input;
using System.Xml.XPath;
using Window = System.Windows.Window;
using PropertyChangedEventArgs = System.ComponentModel.PropertyChangedEventArgs;

namespace LanneDex.NextGen.Client.ClientComponents.SwipeShow
{
    using Personnel = LanneDex.NextGen.Common.SecurityObjects.Personnel;
    /// <summary>
    /// Interaction logic for SwipeAndShow.xaml
    /// </summary>
    /// 
    [CLSCompliant(false)]
    public partial class SwipeAndShow : UserControl, INotifyPropertyChanged
    {
        // Using a DependencyProperty as the backing store for TabDisplayName.  This enables animation, styling, binding, etc...
        public static readonly DependencyProperty TabDisplayNameProperty =
            DependencyProperty.Register("TabDisplayName", typeof(object), typeof(SwipeAndShow),
            new UIPropertyMetadata(Properties.Resources.SwipeAndShow_EditorHeaderResumed));

        /// <summary>
        /// Gates every error message written by the catch blocks in this class; when TraceError is
        /// off, the caught exceptions are dropped without any output.
        /// </summary>
        private static TraceSwitch _trace = new TraceSwitch("Swipe and Show Advanced", "Trace switch for the Swipe and Show Advanced");

        /// <summary>
        /// One entry of the Doors lookup: a door or an elevator plus which swipe outcomes to show
        /// for it. Every construction in this class passes exactly one non-null portal, and each
        /// one sits inside an admit-or-reject check, so at least one flag is always true.
        /// </summary>
        public class DoorHolder
        {
            /// <summary>
            /// Admit enables admitted swipes and Reject enables rejected swipes for this portal;
            /// both may be true, and ProcessDataObject reads them unless the matching all-doors or
            /// all-elevators flag already allows the swipe.
            /// </summary>
            public bool Admit;
            public bool Reject;

            /// <summary>
            /// Argument order is door, elevator, admit, reject; callers pass null for whichever
            /// portal kind the entry is not.
            /// </summary>
            public DoorHolder(Door MyDoor, Elevator myElevator, bool MyAdmit, bool MyReject)
            {
                Admit = MyAdmit;
                Reject = MyReject;
                Door = MyDoor;
                Elevator = myElevator;
            }

            public Elevator Elevator{ get; set ;}
            public Door Door { get; set; }

            /// <summary>
            /// Builds one tooltip line for SetTooltip by choosing one of six resource format
            /// strings from the portal kind and the two flags, with the portal name as the only
            /// argument.
            /// </summary>
            public override string ToString()
            {
                // Elevator is tested first, so elevator entries, whose Door is null, never reach
                // Door.Name; the last return in each branch covers the reject-only case.
                if (Elevator != null)
                {
                    if (Admit && Reject)
                        return string.Format(Properties.Resources.SwipeAndShowDoorHolderFormatStringBothElevator, Elevator.Name);
                    if (Admit)
                        return string.Format(Properties.Resources.SwipeAndShowDoorHolderFormatStringAdmitElevator, Elevator.Name);
                    return string.Format(Properties.Resources.SwipeAndShowDoorHolderFormatStringRejectElevator, Elevator.Name);
                }
                if (Admit && Reject)
                    return string.Format(Properties.Resources.SwipeAndShowDoorHolderFormatStringBoth, Door.Name);
                if (Admit)
                    return string.Format(Properties.Resources.SwipeAndShowDoorHolderFormatStringAdmit, Door.Name);
                return string.Format(Properties.Resources.SwipeAndShowDoorHolderFormatStringReject, Door.Name);
            }
        }

        /// <summary>
        /// One displayed swipe: portal, cardholder, photo, formatted time, area and reason.
        /// DisplayImage inserts these at the front of _activeImages, and image controls show one
        /// through their Activity property. Dispose releases door, elevator and person but leaves
        /// Image to the caller.
        /// </summary>
        public class DoorActivityHolder : IDisposable
        {
            /// <summary>
            /// Admit or Reject in every record made here, since UpdateSwipe only forwards those two
            /// codes; NextReject_Click and PreviousReject_Click walk the list by this field.
            /// </summary>
            public JournalLogStateCode stateCode;
            public Personnel Person;
            public BitmapImage Image;
            /// <summary>
            /// Text already formatted in the current culture by UpdateSwipe, so it is for display
            /// only and is not parsed back into a time.
            /// </summary>
            public string EventTime;

            /// <summary>
            /// OptionsCode and OptionsString are not set by this constructor and keep their default
            /// values.
            /// </summary>
            public DoorActivityHolder(Door MyDoor, Elevator myElevator, JournalLogStateCode theStateCode, Personnel thePerson, BitmapImage theImage, string timeStamp, string theArea, string theReason, int theReasonCode)
            {
                Door = MyDoor;
                Person = thePerson;
                Image = theImage;
                EventTime = timeStamp;
                stateCode = theStateCode;
                Elevator= myElevator;
                Area = theArea;
                Reason = theReason;
                ReasonCode = theReasonCode;
            }

            /// <summary>
            /// Numeric value of the parsed admit or reject code enum from UpdateSwipe, or 0 when no
            /// code was found.
            /// </summary>
            public int ReasonCode { get; set; }

            public string Reason { get; set; }

            public int OptionsCode { get; set; }

            public string OptionsString { get; set; }

            public string Area { get; set; }

            public Elevator Elevator { get; set; }

            public Door Door { get; set; }

            /// <summary>
            /// Disposes the owned portal and person objects, then clears the references so that a
            /// second call finds nulls and does nothing more.
            /// </summary>
            public void Dispose()
            {
                if (Door != null)
                    Door.Dispose();
                if (Elevator != null)
                    Elevator.Dispose();
                if (Person != null)
                    Person.Dispose();

                // Nulling after disposal is what makes repeated Dispose calls harmless, because
                // the null checks above skip everything the second time.
                Person = null;
                Door = null;
                Elevator = null;
            }
        }

        /// <summary>
        /// dictionary of unique keys paired to door data.  useful for checking if a door is in the set.
        /// </summary>
        public Dictionary<Guid, DoorHolder> Doors = new Dictionary<Guid, DoorHolder>();
        /// <summary>
        /// Lookup table of photos for each ID, list is cleared when it grows past the picture cache size.
        /// </summary>
        private Dictionary<Guid, BitmapImage> _personnelImages = new Dictionary<Guid, BitmapImage>();
        /// <summary>
        /// Lookup table of all door groups that exist in the component. 
        /// </summary>
        public Dictionary<Guid, Group> DoorGroups = new Dictionary<Guid, Group>();
        /// <summary>
        /// Records newest first: index 0 is the latest swipe. DisplayImage keeps the count at
        /// ImageQueueSize or below, and a tile at position x shows index x + _currentHomePane.
        /// </summary>
        private List<DoorActivityHolder> _activeImages = new List<DoorActivityHolder>();

        /// <summary>
        /// Controls on screen: the grid tiles in row-major order, or the carousel's ItemsSource
        /// with the oldest item first and the newest last.
        /// </summary>
        private ObservableCollection<SwipeAndShowImageControl> _controlList = new ObservableCollection<SwipeAndShowImageControl>();
        /// <summary>
        /// Carousel controls created while paused; UpdateImageControls moves them into _controlList
        /// on resume. Code touching it takes a lock on the collection itself.
        /// </summary>
        private ObservableCollection<SwipeAndShowImageControl> _controlListPaused = new ObservableCollection<SwipeAndShowImageControl>();

        /// <summary>
        /// Serialises ActivityReceived, so only one incoming journal message is classified and
        /// queued at a time.
        /// </summary>
        private object _locker = new object();
        private XamCarouselListBox _carousel;
        /// <summary>
        /// One-shot auto-resume timer: Pause_Click starts it, and its tick handler stops it first,
        /// so it fires once per pause after PauseTime milliseconds.
        /// </summary>
        private System.Windows.Forms.Timer _pauseTimer = new System.Windows.Forms.Timer();

        /// <summary>
        /// Settings keyed by name, filled once by IntializeSystemValues. Values are boxed ints,
        /// which is why readers use (int) casts or Convert calls.
        /// </summary>
        private Dictionary<string, object> _systemValues = new Dictionary<string, object>();

        /// <summary>
        /// Paint timer interval in milliseconds: 1000 by default, and at least 50 when
        /// SwipeUpdateInterval is configured.
        /// </summary>
        private int _updateTime = 1000;
        private NextGen.Common.SecurityObjects.SwipeAndShow _SwipeAndShowObject;
        private ISwipeAndShow _dataObject;
        /// <summary>
        /// Created only when EnablePersonnelCache is 1 and stays null otherwise; ProcessDataObject
        /// tests the setting before touching it.
        /// </summary>
        private Dictionary<Guid, CoreDSO> _personnelCache;

        /// <summary>
        /// Swipes received from the server. AddSwipe appends at the tail and paintTimer_Tick trims
        /// from the head to about 100 nodes; both lock on the list itself.
        /// </summary>
        private LinkedList<SwipeNShowElement> _swipes = new LinkedList<SwipeNShowElement>();
        /// <summary>
        /// Polls _swipes. Each tick disables it first, and it is re-enabled only at the end of the
        /// tick or of UpdateSwipe, so passes never overlap even when server lookups are slow.
        /// </summary>
        private System.Windows.Forms.Timer paintTimer = new System.Windows.Forms.Timer();

        /// <summary>
        /// _currentSwipe is the newest node handled by the last pass, and lastCurrentSwipe is the
        /// one before it; UpdateSwipe walks back from the first and stops at the second.
        /// </summary>
        private LinkedListNode<SwipeNShowElement> _currentSwipe = null;
        private LinkedListNode<SwipeNShowElement> lastCurrentSwipe = null;
        private DateTime _currentTime = DateTime.Now;
        /// <summary>
        /// These four flags are set when a door or elevator argument holds only marker characters,
        /// as in "&amp;*", and then allow that outcome at every door or elevator without a Doors
        /// entry.
        /// </summary>
        private bool _rejectAllDoors = false;
        private bool _admitAllDoors = false;
        private bool _rejectAllElevators = false;
        private bool _admitAllElevators = false;
        private bool _paused = false;

        /// <summary>
        /// Number of newest records skipped before the first tile. 0 is the live view; any larger
        /// value makes UpdatePauseState pause the control.
        /// </summary>
        private int _currentHomePane = 0;

        private string _uniqueInstance;
        private DataSet _optionalArgs;
        private bool _editMode = false;
        /// <summary>
        /// True only when multi-server use is authorised and the server responsible for the
        /// configuration's partition is the master; ActivityReceived then drops events whose
        /// application server RouterUtilities does not report as interactive.
        /// </summary>
        private bool _ownedByMASter = false;
        /// <summary>
        /// Background loader started by Initialize. Being non-null also tells the Loaded handler
        /// that Initialize has already run.
        /// </summary>
        private Thread _initThread;

        private const int GroupAllPartitionsId = 1800;
        /// <summary>
        /// ActivityReceived compares a group relation's ElevatorID with this value and its DoorID
        /// with GroupAllDoorId; a match counts as watching every portal without looking at group
        /// members.
        /// </summary>
        private const int GroupAllElevatorId = 1669;
        private const int GroupAllDoorId = 1663;

        /// <summary>
        /// Image timeout state. The flag is set in the Loaded handler when
        /// SysVarSwipeAndShowTimeout is above 0, the duration is held in milliseconds, and the
        /// current count is reduced by the paint interval on idle ticks until the images are
        /// blanked.
        /// </summary>
        private bool _bUsingImageTimeout;
        private int _nImageTimeoutDuration;
        private int _nCurrentImageTimeout;

        /// <summary>
        /// 
        /// </summary>
        public SwipeAndShow()
        {
            // InitializeComponent creates the named XAML parts (_views, _grid, the navigation
            // buttons and ShowOverlays) that Initialize and InitializeImages use; the layout
            // itself is built from the Loaded handler.
            InitializeComponent();
            Loaded += SwipeAndShow_Loaded;
        }

        /// <summary>
        /// Gets or sets the rows.
        /// </summary>
        /// <value>
        /// The rows.
        /// </value>
        public int Rows { get; set; }

        /// <summary>
        /// Gets or sets the columns.
        /// </summary>
        /// <value>
        /// The columns.
        /// </value>
        public int Columns { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [use carrousel].
        /// </summary>
        /// <value>
        /// <c>true</c> if [use carrousel]; otherwise, <c>false</c>.
        /// </value>
        public bool UseCarrousel { get; set; }

        /// <summary>
        /// Gets or sets the swipe and show object.
        /// </summary>
        /// <value>
        /// The swipe and show object.
        /// </value>
        public SwipeAndShow SwipeAndShowObject { get; set; }

        /// <summary>
        /// Gets or sets the doors argument.
        /// </summary>
        /// <value>
        /// The doors argument.
        /// </value>
        public string[] doorsArg { get; set; }

        /// <summary>
        /// Gets or sets the door groups argument.
        /// </summary>
        /// <value>
        /// The door groups argument.
        /// </value>
        public string[] doorGroupsArg { get; set; }

        /// <summary>
        /// Gets or sets the elevator argument.
        /// </summary>
        /// <value>
        /// The elevator argument.
        /// </value>
        public string[] elevatorArg { get; set; }

        /// <summary>
        /// Gets or sets the swipe and show arg.
        /// </summary>
        /// <value>
        /// The swipe and show arg.
        /// </value>
        public string swipeAndShowArg { get; set; }

        /// <summary>
        /// Gets or sets the swipe and show view.
        /// </summary>
        /// <value>
        /// The swipe and show view.
        /// </value>
        public string SwipeAndShowView { get; set; }

        /// <summary>
        /// Gets or sets the swipe and show overlay enabled.
        /// </summary>
        /// <value>
        /// The swipe and show overlay enabled.
        /// </value>
        public string SwipeAndShowOverlayEnabled { get; set; }

        /// <summary>
        /// Gets or sets the object filter.
        /// </summary>
        /// <value>
        /// The object filter.
        /// </value>
        public IObjectFilter ObjectFilter { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [edit mode].
        /// </summary>
        /// <value>
        /// <c>true</c> if [edit mode]; otherwise, <c>false</c>.
        /// </value>
        public bool EditMode
        {
            get
            {
                return _editMode;
            }
            set
            {
                // EditMode has to be set before DataObject and Initialize. Both read it to skip
                // group loading, callback registration and activity handling when the control is
                // used in the admin UI.
                _editMode = value;
            }
        }

        /// <summary>
        /// Gets or sets the data object.
        /// </summary>
        /// <value>
        /// The data object.
        /// </value>
        public ISwipeAndShow DataObject
        {
            get
            {
                return _dataObject;
            }
            set
            {
                // In runtime mode, setting the data object first loads each group relation's group
                // into its Container via LoadGroups, then decides master ownership for the event
                // filter.
                _dataObject = value;
                if (_dataObject != null)
                {
                    if (!EditMode)
                        LoadGroups();
                    // The responsible server is looked up by the configuration's partition;
                    // outside an authorised multi-server environment, ownership is false and no
                    // server filtering happens.
                    _ownedByMASter = ApplicationServerClient.Instance.IsMultiServerEnvironmentAuthorized ? ApplicationServerClient.Instance.FindResponsibleApplicationServer(_dataObject.PartitionID).IsMasterApplicationServer : false;
                }
            }
        }

        /// <summary>
        /// Initializes the specified application services.
        /// </summary>
        /// <param name="appServices">The application services.</param>
        /// <param name="uniqueInstance">The unique instance.</param>
        /// <param name="optionalArgs">The optional arguments.</param>
        public void Initialize(object appServices, string uniqueInstance, DataSet optionalArgs)
        {
            // get the unique instance name (only one per card format)
            _uniqueInstance = uniqueInstance;
            // Kept so that the Loaded handler can call Initialize later with the same arguments
            // when it has not run yet.
            _optionalArgs = optionalArgs;

            // get the update time from the configuration file
            string updateTime = System.Configuration.ConfigurationManager.AppSettings["SwipeUpdateInterval"];
            // A missing or empty setting keeps the default of 1000. "20" parses and is raised to
            // 50. "abc" fails TryParse, which sets 0, and the else branch restores 1000.
            if (!String.IsNullOrEmpty(updateTime))
            {
                if (Int32.TryParse(updateTime, out _updateTime))
                {
                    _updateTime = Math.Max(_updateTime, 50);
                }
                else
                {
                    _updateTime = 1000;
                }
            }

            // Must run before the pause timer is set up because PauseTime comes from
            // _systemValues. It reads _dataObject, so DataObject must already be set. It uses
            // Dictionary.Add, so a second call would throw on the duplicate keys.
            IntializeSystemValues();

            // Convert is used because the stored value is a boxed int.
            _pauseTimer.Interval = Convert.ToInt32(_systemValues["PauseTime"]);
            _pauseTimer.Tick += new EventHandler(_pausedTimer_Tick);

            // setup our timer to pull from the event queue
            paintTimer.Enabled = true;
            paintTimer.Interval = _updateTime;
            paintTimer.Tick += new EventHandler(paintTimer_Tick); //Handler for all events that move in the Server-Event Table.

            // In edit mode no server callbacks are registered, so no swipes ever reach the queue.
            if (!_editMode)
                RegisterCallbacks();

            // The header shows the initialised text and the control stays paused until the
            // background load finishes and the dispatcher callback below resumes it.
            TabDisplayName = Properties.Resources.SwipeAndShow_EditorHeaderInnitialized;
            _paused = true;

            // Bit 6 of DefaultView decides whether the operator may switch views at run time.
            if (Convert.ToBoolean(_systemValues["AllowRuntimeView"]))
            {
                _views.IsEnabled = true;
            }
            else
            {
                _views.IsEnabled = false;
            }

            // All blocking server lookups run on this thread, and WPF work is deferred to the
            // dispatcher at the end. Any exception ends the load and is only traced, leaving the
            // control paused with the initialised header because the resume callback is never
            // queued.
            _initThread = new Thread(() =>
            {
                try
                {
                    // Preloads personnel matching the PersonnelCacheSearch value, keyed by GUID.
                    // ProcessDataObject later gives these people their full portrait instead of
                    // the thumbnail.
                    if ((int)_systemValues["EnablePersonnelCache"] == 1)
                    {
                        _personnelCache = new Dictionary<Guid, CoreDSO>();
                        // Only the first page of results is requested.
                        var searchCriteria = new CollectionCriteria("LanneDex.NextGen.Common.SecurityObjects.Personnel", _systemValues["PersonnelCacheSearch"].ToString(), null);
                        searchCriteria.PageNumber = 1;
                        try
                        {
                            Debug.WriteLine("SwipeAndShow: Calling Server BEFORE Personnel Cache Find - TICKS=" + Environment.TickCount);
                            var result = ClientServerConnection.Instance.FindObservableCollection(searchCriteria, false) as ObservableDSOCollection;
                            Debug.WriteLine("SwipeAndShow: Calling Server AFTER Personnel Cache Find - TICKS=" + Environment.TickCount);
                            // A null or empty result leaves the cache empty. A failed search is
                            // traced, and loading continues with the door arguments.
                            if (result != null && result.Count > 0)
                            {
                                for (int x = 0; x < result.Count; x++)
                                {
                                    // Dictionary.Add throws on a repeated GUID; the inner catch
                                    // then stops filling but keeps what was added.
                                    _personnelCache.Add(result[x].ObjectIdentifier.Guid, result[x]);
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            if (_trace.TraceError)
                                Trace.WriteLine("Error Initialize. " + ex.Message);
                        }
                    }

                    // preset all the property values
                    doorsArg = new string[] { "&*" };
                    // Defaults before the optional arguments. Traced through the loops below, "&*"
                    // has two marker characters and a length of 2, so start equals the length and
                    // all four all-doors and all-elevators flags become true; no group is loaded
                    // because this array is empty.
                    doorGroupsArg = new string[0];
                    elevatorArg = new string[] { "&*" };
                    swipeAndShowArg = "";
                    SwipeAndShowView = _systemValues["DefaultView"].ToString();
                    SwipeAndShowOverlayEnabled = "True";

                    // if we have optional args apply them
                    if (optionalArgs != null)
                    {
                        // Only Rows, Columns and UseCarrousel are read from the optional
                        // arguments, through reflection. The door, group and elevator arrays keep
                        // the defaults set above.
                        XmlDeserializeProperties(optionalArgs, new string[] { "Rows", "Columns", "UseCarrousel" }, this);
                    }

                    // if we have objects, load them into the lookup table
                    foreach (string obj in doorGroupsArg)
                    {
                        // Each entry is marker characters followed by a GUID: "*" for admit and
                        // "&" for reject. start counts the markers so Substring skips them; for
                        // example, "*&" plus a GUID gives admit and reject with start 2. An entry
                        // without a marker is ignored.
                        if (obj.Length > 0)
                        {
                            bool admit = obj.Contains("*");
                            bool reject = obj.Contains("&");
                            int start = 0;
                            if (admit || reject)
                            {
                                if (admit)
                                    start++;
                                if (reject)
                                    start++;
                                if (admit || reject)
                                {
                                    // Guid.Parse throws on malformed text, and the outer catch
                                    // then ends the whole load.
                                    Guid guid = Guid.Parse(obj.Substring(start));
                                    ObjectIdentifier key = new ObjectIdentifier("LanneDex.NextGen.Common.SecurityObjects.Group", guid);
                                    Debug.WriteLine("SwipeAndShow: Calling Server BEFORE Door Groups Initialization Find - TICKS=" + Environment.TickCount);
                                    Group group = ClientServerConnection.Instance.FindCoreDSO(key, true) as Group;
                                    Debug.WriteLine("SwipeAndShow: Calling Server AFTER Door Groups Initialization Find - TICKS=" + Environment.TickCount);
                                    // Every member of the group goes into Doors with the group's
                                    // flags. Dictionary.Add throws if a door is already present,
                                    // which also ends the load.
                                    DoorGroups.Add(group.GUID, group);
                                    foreach (GroupMember memb in group.Container)
                                    {
                                        Door myDoor = ClientServerConnection.Instance.FindObject(typeof(Door), memb.TargetObjectID) as Door;
                                        Doors.Add(myDoor.GUID, new DoorHolder(myDoor, null, admit, reject));
                                    }
                                }
                            }
                        }
                    }

                    // if we have objects, load them into the lookup table
                    foreach (string obj in doorsArg)
                    {
                        // Same marker syntax as the group loop; an entry made of markers only
                        // switches on the all-doors flags instead of naming one door.
                        bool admit = obj.Contains("*");
                        bool reject = obj.Contains("&");
                        int start = 0;
                        if (obj.Length > 0)
                        {
                            if (admit || reject)
                            {
                                if (admit)
                                    start++;
                                if (reject)
                                    start++;
                                if (admit || reject)
                                {
                                    // The break stops at the first markers-only entry, so any
                                    // later single-door entries in the same array are not read.
                                    if (start == obj.Length)
                                    {
                                        _admitAllDoors = admit;
                                        _rejectAllDoors = reject;
                                        break;
                                    }
                                    Guid guid = Guid.Parse(obj.Substring(start));
                                    ObjectIdentifier key = new ObjectIdentifier("LanneDex.NextGen.Common.SecurityObjects.Door", guid);
                                    Debug.WriteLine("SwipeAndShow: Calling Server BEFORE PDoor Init Find - TICKS=" + Environment.TickCount);
                                    Door door = ClientServerConnection.Instance.FindCoreDSO(key, true) as Door;
                                    Debug.WriteLine("SwipeAndShow: Calling Server AFTER Door Init Find - TICKS=" + Environment.TickCount);
                                    // A door that cannot be found is skipped, and the loop goes on
                                    // with the next entry.
                                    if (door != null)
                                    {
                                        Doors.Add(guid, new DoorHolder(door, null, admit, reject));
                                    }
                                }
                            }
                        }
                    }

                    // if we have objects, load them into the lookup table
                    foreach (string obj in elevatorArg)
                    {
                        // Elevators use the same marker syntax and share the Doors dictionary,
                        // keyed by GUID alongside the doors.
                        bool admit = obj.Contains("*");
                        bool reject = obj.Contains("&");
                        int start = 0;
                        if (obj.Length > 0)
                        {
                            if (admit || reject)
                            {
                                if (admit)
                                    start++;
                                if (reject)
                                    start++;
                                if (admit || reject)
                                {
                                    if (start == obj.Length)
                                    {
                                        _admitAllElevators = admit;
                                        _rejectAllElevators = reject;
                                        break;
                                    }

                                    Guid guid = Guid.Parse(obj.Substring(start));
                                    ObjectIdentifier key = new ObjectIdentifier("LanneDex.NextGen.Common.SecurityObjects.Elevator", guid);
                                    Debug.WriteLine("SwipeAndShow: Calling Server BEFORE Elevator Init Find - TICKS=" + Environment.TickCount);
                                    Elevator myElevator = ClientServerConnection.Instance.FindCoreDSO(key, true) as Elevator;
                                    Debug.WriteLine("SwipeAndShow: Calling Server AFTER Elevator Init Find - TICKS=" + Environment.TickCount);

                                    if (myElevator != null)
                                    {
                                        Doors.Add(guid, new DoorHolder(null, myElevator, admit, reject));
                                    }
                                }
                            }
                        }
                    }

                    // if we have objects, load them into the lookup table
                    if (swipeAndShowArg.Length > 0)
                    {
                        // Loads a stored configuration whose relations name doors, elevators or
                        // door groups, each with a MessageID that chooses the outcomes to show.
                        Guid guid = Guid.Parse(swipeAndShowArg);
                        ObjectIdentifier key = new ObjectIdentifier("LanneDex.NextGen.Common.SecurityObjects.SwipeAndShow", guid);
                        Debug.WriteLine("SwipeAndShow: Calling Server BEFORE Swipe and Show Setup Find - TICKS=" + Environment.TickCount);
                        _SwipeAndShowObject = ClientServerConnection.Instance.FindCoreDSO(key, true) as global::LanneDex.NextGen.Common.SecurityObjects.SwipeAndShow;
                        Debug.WriteLine("SwipeAndShow: Calling Server AFTER Swipe and Show Setup Find - TICKS=" + Environment.TickCount);
                        if (_SwipeAndShowObject.Container.Count == 0)
                        {
                            MessageBox.Show(string.Format(Properties.Resources.SwipeAndShowObjectEmptyText, string.Empty), Properties.Resources.SwipeAndShowObjectEmptyCaption);
                        }

                        for (int x = 0; x < _SwipeAndShowObject.Container.Count; x++)
                        {
                            if (_SwipeAndShowObject.Container[x] as NextGen.Common.SecurityObjects.SwipeAndShowDoors != null)
                            {
                                NextGen.Common.SecurityObjects.SwipeAndShowDoors doorSwipe = _SwipeAndShowObject.Container[x] as NextGen.Common.SecurityObjects.SwipeAndShowDoors;
                                bool admit = false;
                                bool reject = false;
                                // MessageID 1 enables both outcomes, 2 admit only and 3 reject
                                // only. Any other value enables neither and the relation is
                                // skipped. ActivityReceived and UpdateSwipe apply the same
                                // mapping.
                                if (doorSwipe.MessageID == 1)
                                {
                                    admit = true;
                                    reject = true;
                                }
                                if (doorSwipe.MessageID == 2)
                                    admit = true;
                                else if (doorSwipe.MessageID == 3)
                                    reject = true;
                                if (admit || reject)
                                {
                                    // For a group relation, DoorID holds the group's ID, and each
                                    // member is fetched as a door.
                                    if (doorSwipe.IsGroup)
                                    {
                                        ObjectIdentifier doorKey = new ObjectIdentifier("LanneDex.NextGen.Common.SecurityObjects.Group", doorSwipe.DoorID);
                                        Debug.WriteLine("SwipeAndShow: Calling Server BEFORE Door Group Init Find - TICKS=" + Environment.TickCount);
                                        Group group = ClientServerConnection.Instance.FindCoreDSO(doorKey, true) as Group;
                                        Debug.WriteLine("SwipeAndShow: Calling Server AFTER Door Group Init Find - TICKS=" + Environment.TickCount);

                                        if (group != null)
                                        {
                                            DoorGroups.Add(group.GUID, group);
                                            foreach (GroupMember memb in group.Container)
                                            {
                                                ObjectKey myDoorKey = new ObjectKey(typeof(Door), memb.TargetObjectID);
                                                Debug.WriteLine("SwipeAndShow: Calling Server BEFORE Door Group Init 2 Find - TICKS=" + Environment.TickCount);
                                                Door myDoor = ClientServerConnection.Instance.FindObject(myDoorKey) as Door;
                                                Debug.WriteLine("SwipeAndShow: Calling Server AFTER Door Group Init 2 Find - TICKS=" + Environment.TickCount);
                                                Doors.Add(myDoor.GUID, new DoorHolder(myDoor, null, admit, reject));
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // 0 and Int32.MinValue both mean the ID is unset. One
                                        // relation can add both a door entry and an elevator
                                        // entry.
                                        if ((doorSwipe.DoorID != 0) && (doorSwipe.DoorID != Int32.MinValue))
                                        {
                                            ObjectIdentifier doorKey = new ObjectIdentifier("LanneDex.NextGen.Common.SecurityObjects.Door", doorSwipe.DoorID);
                                            Debug.WriteLine("SwipeAndShow: Calling Server BEFORE Door 2 Init Find - TICKS=" + Environment.TickCount);
                                            Door myDoor = ClientServerConnection.Instance.FindCoreDSO(doorKey, true) as Door;
                                            Debug.WriteLine("SwipeAndShow: Calling Server AFTER Door 2 Init Find - TICKS=" + Environment.TickCount);
                                            if (myDoor != null)
                                            {
                                                Doors.Add(myDoor.GUID, new DoorHolder(myDoor, null, admit, reject));
                                            }

                                        }
                                        if ((doorSwipe.ElevatorID != 0) && (doorSwipe.ElevatorID != Int32.MinValue))
                                        {
                                            ObjectIdentifier doorKey = new ObjectIdentifier("LanneDex.NextGen.Common.SecurityObjects.Elevator", doorSwipe.ElevatorID);
                                            Debug.WriteLine("SwipeAndShow: Calling Server BEFORE Elevator 2 Init Find - TICKS=" + Environment.TickCount);
                                            Elevator myElevator = ClientServerConnection.Instance.FindCoreDSO(doorKey, true) as Elevator;
                                            Debug.WriteLine("SwipeAndShow: Calling Server AFTER Elevator 2 Init Find - TICKS=" + Environment.TickCount);

                                            if (myElevator != null)
                                            {
                                                Doors.Add(myElevator.GUID, new DoorHolder(null, myElevator, admit, reject));
                                            }

                                        }
                                    }
                                }
                            }
                        }
                    }

                    // Back on the UI thread: set the tooltip, show the resumed header, unpause,
                    // then pick a view. The stored view index is applied first, and a carousel
                    // flag or a known Rows and Columns pair overrides it; for example, Rows 2 and
                    // Columns 2 select index 2.
                    this.Dispatcher.BeginInvoke(DispatcherPriority.Normal, (DispatcherOperationCallback)delegate
                    {
                        SetTooltip();

                        TabDisplayName = Properties.Resources.SwipeAndShow_EditorHeaderResumed;
                        _paused = false;
                        _views.SelectedIndex = Convert.ToInt32(SwipeAndShowView);
                        if (UseCarrousel)
                        {
                            _views.SelectedIndex = 5;
                        }
                        else
                        {
                            if ((Rows == 1) && (Columns == 2))
                                _views.SelectedIndex = 1;
                            else if ((Rows == 2) && (Columns == 2))
                                _views.SelectedIndex = 2;
                            else if ((Rows == 1) && (Columns == 8))
                                _views.SelectedIndex = 3;
                            else if ((Rows == 8) && (Columns == 1))
                                _views.SelectedIndex = 4;
                        }
                        // The overlay box is checked only when the stored text is exactly "1"; any
                        // other text leaves it unchecked.
                        ShowOverlays.IsChecked = SwipeAndShowOverlayEnabled == "1" ? true : false;
                        return null;
                    }, null);
                }
                catch (Exception ex)
                {
                    if (_trace.TraceError)
                        Trace.WriteLine("Error Initialize. " + ex.Message);
                }
            });
            // Initialize returns at once. Until the thread finishes, ProcessDataObject sees
            // whatever part of Doors and the all-doors and all-elevators flags has been filled so
            // far.
            _initThread.Start();
        }

        /// <summary>
        /// Reads each named property as a string from the argument table, converts it to the
        /// property's type, and sets it by reflection. For example, a "Rows" cell holding "2" sets
        /// Rows to 2. A DBNull cell is not a string, so GetArgValue returns null and the property
        /// is left alone.
        /// </summary>
        public static void XmlDeserializeProperties(DataSet optionalArgs, string[] properties, UserControl control)
        {
            Type classType = control.GetType();
            object defaultValue = null;
            foreach (var propertyName in properties)
            {
                object value = GetArgValue(optionalArgs, propertyName, (string)null);
                if (value is string)
                {
                    value = Convert.ChangeType(value, control.GetType().GetProperty(propertyName).PropertyType);
                }
                // This is a reference test against null, so only properties that actually had a
                // string value are set.
                if (value != defaultValue)
                {
                    classType.InvokeMember(propertyName, BindingFlags.SetProperty, null, control, new[] { value });
                }
            }
        }

        /// <summary>
        /// Writes each property's value as a child element of the navigator. Arrays are joined with
        /// commas, and the element is rewritten after each item, so the last write holds the full
        /// list: an array of a and b writes "a" and then "a,b".
        /// </summary>
        public static void XmlSerializeArguments(XPathNavigator navigator, string[] properties, UserControl control)
        {
            Type classType = control.GetType();
            foreach (var propertyName in properties)
            {
                var value = classType.InvokeMember(propertyName, BindingFlags.GetProperty, null, control, null);
                if (value != null)
                {
                    if (value.GetType().IsArray)
                    {
                        string join = "";
                        var vals = value as object[];
                        foreach (var val in vals)
                        {
                            if (!String.IsNullOrEmpty(join))
                                join += ",";
                            join += val.ToString();
                            SerializeArgument(navigator, propertyName, join);
                        }
                    }
                    else
                        SerializeArgument(navigator, propertyName, value);
                }
            }
        }

        /// <summary>
        /// Creates the element when it does not exist yet and updates its text otherwise; a null
        /// value writes nothing.
        /// </summary>
        public static void SerializeArgument(XPathNavigator nav, string argument, object value)
        {
            if (value != null)
            {
                if (nav.SelectSingleNode(argument) == null)
                {
                    nav.AppendChildElement("", argument, "", value.ToString());
                }
                else
                {
                    nav.SelectSingleNode(argument).SetValue(value.ToString());
                }
            }
        }

        /// <summary>
        /// Prefers a table named "Args" and falls back to the first table; row 0 is always used. A
        /// null set or a set with no tables returns the default.
        /// </summary>
        public static T GetArgValue<T>(DataSet dsArgs, string argName, T defaultValue)
        {
            if (dsArgs != null)
            {
                if (dsArgs.Tables.Contains("Args"))
                {
                    DataTable dtSecurityObject = dsArgs.Tables["Args"];
                    return GetArgValue(dtSecurityObject, 0, argName, defaultValue);
                }
                else if (dsArgs.Tables.Count > 0)
                {
                    DataTable dtSecurityObject = dsArgs.Tables[0];
                    return GetArgValue(dtSecurityObject, 0, argName, defaultValue);
                }
            }

            return defaultValue;
        }

        /// <summary>
        /// Returns the cell only when the column and row exist and the value's exact type is T. An
        /// int cell read as long, or a DBNull cell, gives the default.
        /// </summary>
        public static T GetArgValue<T>(DataTable dtArgs, int rowIndex, string argName, T defaultValue)
        {
            if (dtArgs != null)
            {
                if (dtArgs.Columns.Contains(argName))
                {
                    if (dtArgs.Rows.Count > rowIndex)
                    {
                        var value = dtArgs.Rows[rowIndex][argName];
                        if (value == null)
                            return defaultValue;
                        if (!(value.GetType().Equals(typeof(T))))
                            return defaultValue;
                        return (T)value;
                    }
                    else
                        return defaultValue;
                }
                else
                    return defaultValue;
            }
            else
                return defaultValue;
        }

        /// <summary>
        /// Intializes the system values.
        /// </summary>
        private void IntializeSystemValues()
        {
            // DefaultView packs several settings: bits 0 to 3 hold the view index, bit 4
            // thumbnails, bit 5 flashing colours, bit 6 runtime view switching, and bits 7 and up
            // the image count. Worked example: 450 gives view 2, thumbnails 0, flashing 0,
            // switching 1 and three images.
            _systemValues.Add("UseThumbNailImages", (_dataObject.DefaultView >> 4) & 0x01);
            _systemValues.Add("DefaultView", _dataObject.DefaultView & 0x0F);
            _systemValues.Add("UseFlasingColors", (_dataObject.DefaultView >> 5) & 0x01);
            _systemValues.Add("AllowRuntimeView", (_dataObject.DefaultView >> 6) & 0x01);
            _systemValues.Add("NumberOfImagesPerControl", (_dataObject.DefaultView >> 7));
            // The remaining values come from Personnel system variables, with the defaults given
            // here.
            _systemValues.Add("PictureCacheSize", CCureSystemVariables.GetSystemVariableInt("Personnel", "PictureCacheSize", 100));
            _systemValues.Add("ImageQueueSize", CCureSystemVariables.GetSystemVariableInt("Personnel", "ImageQueueSize", 100));
            _systemValues.Add("EnablePersonnelCache", CCureSystemVariables.GetSystemVariableInt("Personnel", "EnablePersonnelCache", 0));
            _systemValues.Add("PauseTime", CCureSystemVariables.GetSystemVariableInt("Personnel", "PauseTime", 30000));
            _systemValues.Add("PersonnelCacheSearch", CCureSystemVariables.GetSystemVariableInt("Personnel", "PersonnelCacheSearch", 0));
            // A PauseTime of 0 resets the pause time, picture cache size and queue size to their
            // defaults together.
            if (Convert.ToInt32(_systemValues["PauseTime"]) == 0)
            {
                _systemValues["PauseTime"] = 30000;
                _systemValues["PictureCacheSize"] = 100;
                _systemValues["ImageQueueSize"] = 100;
            }
        }

        /// <summary>
        /// Shows the all-doors wording when those flags are set. Otherwise it lists the Doors
        /// entries one per line; on the 26th entry it appends "..." and stops, so at most 25 names
        /// appear. Only the door flags are checked here.
        /// </summary>
        private void SetTooltip()
        {
            string tip = "";
            int doorCount = 0;
            if (_admitAllDoors && _rejectAllDoors)
                tip = Properties.Resources.SwipeAndShowAdmitRejectAllDoors;
            else if (_admitAllDoors)
                tip = Properties.Resources.SwipeAndShowAdmitAllDoors;
            else if (_rejectAllDoors)
                tip = Properties.Resources.SwipeAndShowRejectAllDoors;
            else
            {
                foreach (DoorHolder door in Doors.Values)
                {
                    if (doorCount++ == 25)
                    {
                        tip += "\n...";
                        break;
                    }
                    if (doorCount > 1)
                    {
                        tip += "\n" + door.ToString();
                    }
                    else
                        tip += door.ToString();
                }
            }
            ToolTip = tip;
        }

        /// <summary>
        /// For each group relation, replaces its Container contents with the group object, found by
        /// DoorID when positive and by ElevatorID otherwise. ActivityReceived reads the members
        /// from Container[0]. A group that cannot be found leaves the container empty.
        /// </summary>
        private void LoadGroups()
        {
            if (!EditMode && _dataObject != null)
            {
                for (int x = 0; x < _dataObject.Container.Count; x++)
                {
                    if (_dataObject.Container[x] as ISwipeAndShowDoors != null)
                    {
                        ISwipeAndShowDoors doorSwipe = _dataObject.Container[x] as ISwipeAndShowDoors;
                        if (doorSwipe != null && doorSwipe.IsGroup)
                        {
                            doorSwipe.Container.Clear();
                            IDataServiceObject groupObject = null;

                            if (doorSwipe.DoorID > 0)
                            {
                                Debug.WriteLine("SwipeAndShow: Calling Server BEFORE Door Group Find - TICKS=" + Environment.TickCount);
                                groupObject = ClientServerConnection.Instance.FindObject(new ObjectKey(typeof(Group), doorSwipe.DoorID), true) as IDataServiceObject;
                                Debug.WriteLine("SwipeAndShow: Calling Server AFTER Door Group Find - TICKS=" + Environment.TickCount);
                            }
                            else
                            {
                                Debug.WriteLine("SwipeAndShow: Calling Server BEFORE Door Group 2 Find - TICKS=" + Environment.TickCount);
                                groupObject = ClientServerConnection.Instance.FindObject(new ObjectKey(typeof(Group), doorSwipe.ElevatorID), true) as IDataServiceObject;
                                Debug.WriteLine("SwipeAndShow: Calling Server AFTER Door Group 2 Find - TICKS=" + Environment.TickCount);
                            }
                            if (groupObject != null)
                                doorSwipe.Container.Add(groupObject);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 
        /// </summary>
        private void RegisterCallbacks()
        {
            // Registers four asynchronous subscriptions: creation and deletion of swipe-door
            // relations, every journal message proxy (the null type filter), and changes to a
            // person's PrimaryPortrait. UnRegisterCallbacks undoes all four when the control is
            // disposed.
            Debug.WriteLine("SwipeAndShow: Calling Server BEFORE on RegisterTypeClientCallback - TICKS=" + Environment.TickCount);
            ClientServerConnection.Instance.RegisterTypeClientCallback(typeof(ObjectCreatedEventArgs), new string[] { "LanneDex.NextGen.Common.SecurityObjects.SwipeAndShowDoors" },
                new EventHandler(SwipeDoorCreated), NotificationReturn.Asynchronous);
            ClientServerConnection.Instance.RegisterTypeClientCallback(typeof(ObjectDeletedEventArgs), new string[] { "LanneDex.NextGen.Common.SecurityObjects.SwipeAndShowDoors" },
                new EventHandler(SwipeDoorDeleted), NotificationReturn.Asynchronous);
            ClientServerConnection.Instance.RegisterTypeClientCallback(typeof(MessageProxyEventArgs), null, new EventHandler(ActivityReceived), NotificationReturn.Asynchronous);
            List<string[]> properties = new List<string[]>(1);
            properties.Add(new string[] { "PrimaryPortrait" });
            ClientServerConnection.Instance.RegisterTypeClientCallback(typeof(ObjectChangedEventArgs), new string[] { "LanneDex.NextGen.Common.SecurityObjects.Personnel" },
                new EventHandler(PersonObjectChanged), NotificationReturn.Asynchronous, properties);
            Debug.WriteLine("SwipeAndShow: Calling Server AFTER on RegisterTypeClientCallback - TICKS=" + Environment.TickCount);
        }

        /// <summary>
        /// 
        /// </summary>
        private void UnRegisterCallbacks()
        {

            // New delegate instances are used for removal; delegates compare equal when they have
            // the same target and method, so these match the registered handlers.
            ClientServerConnection.Instance.UnregisterClientCallback(typeof(ObjectCreatedEventArgs), new EventHandler(SwipeDoorCreated));
            ClientServerConnection.Instance.UnregisterClientCallback(typeof(ObjectDeletedEventArgs), new EventHandler(SwipeDoorDeleted));
            ClientServerConnection.Instance.UnregisterClientCallback(typeof(MessageProxyEventArgs), new EventHandler(ActivityReceived));
            ClientServerConnection.Instance.UnregisterClientCallback(typeof(ObjectChangedEventArgs), new EventHandler(PersonObjectChanged));
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SwipeDoorCreated(object sender, EventArgs e)
        {

            // A newly created relation triggers a full reload only when its SwipeShowId matches
            // this configuration's ObjectID; lookup failures are traced and ignored.
            if (EditMode)  // Skip if being used in the admin UI
                return;

            ObjectKey key = sender as ObjectKey;

            if (key == null)
                return;


            ISwipeAndShowDoors doorsRel = null;

            try
            {
                Debug.WriteLine("SwipeAndShow: Calling Server BEFORE on SwipeDoorCreated Find - TICKS=" + Environment.TickCount);
                doorsRel = ClientServerConnection.Instance.FindObject(key, false) as ISwipeAndShowDoors;
                Debug.WriteLine("SwipeAndShow: Calling Server AFTER on SwipeDoorCreated Find - TICKS=" + Environment.TickCount);
                if (doorsRel == null)
                    return;
                if (doorsRel.SwipeShowId != DataObject.ObjectID)
                    return;

                ReloadDataObject();
            }
            catch (Exception ex)
            {
                if (_trace.TraceError)
                    Trace.WriteLine("Error PersonObjectChanged. " + ex.Message);
            }


        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SwipeDoorDeleted(object sender, EventArgs e)
        {
            // Reloads on any relation deletion, whichever configuration it belonged to.
            if (EditMode)  // Skip if being used in the admin UI
                return;

            try
            {
                ReloadDataObject();  // Still have to reload the whole thing if a door is deleted.
            }
            catch (Exception ex)
            {
                if (_trace.TraceError)
                    Trace.WriteLine("Error PersonObjectChanged. " + ex.Message);
            }


        }

        /// <summary>
        /// 
        /// </summary>
        private void ReloadDataObject()
        {
            // Fetches the configuration again and refreshes its groups. _dataObject is assigned
            // directly rather than through DataObject, so master ownership is not recomputed. A
            // null result keeps the old object.
            ISwipeAndShow dataObject = null;
            Debug.WriteLine("SwipeAndShow: Calling Server BEFORE ReloadDataObject Find - TICKS=" + Environment.TickCount);
            dataObject = ClientServerConnection.Instance.FindObject(_dataObject.ObjectKey, true) as ISwipeAndShow;
            Debug.WriteLine("SwipeAndShow: Calling Server AFTER ReloadDataObject Find - TICKS=" + Environment.TickCount);
            if (dataObject != null)
            {
                _dataObject = dataObject;
                LoadGroups();
            }
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PersonObjectChanged(object sender, EventArgs e)
        {
            // A changed portrait removes that person's cached image, so the next swipe by them
            // reloads it. If sender is not a CoreDSO, the cast throws and the catch traces it.
            try
            {
                Debug.WriteLine("SwipeAndShow: Calling Server BEFORE on PersonObjectChanged Find - TICKS=" + Environment.TickCount);

                Guid personGuid = (Guid)(sender as CoreDSO)["GUID"];

                if (_personnelImages.ContainsKey(personGuid))
                    _personnelImages.Remove(personGuid);
                Debug.WriteLine("SwipeAndShow: Calling Server AFTER on PersonObjectChanged Find - TICKS=" + Environment.TickCount);
            }
            catch (Exception ex)
            {
                if (_trace.TraceError)
                    Trace.WriteLine("Error PersonObjectChanged. " + ex.Message);
            }
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ActivityReceived(object sender, EventArgs e)
        {
            // Classifies one journal message: find the person and the portal, check operator
            // visibility and server ownership, find the watching relation, then queue admit and
            // reject swipes that the relation's MessageID allows. The actual display happens later
            // on the paint timer.
            if (EditMode)  // Skip if being used in the admin UI
                return;
            lock (_locker)
            {
                Dictionary<string, string> myBag = new Dictionary<string, string>();
                List<string> Options = new List<string>();
                MessageProxyEventArgs Args = (MessageProxyEventArgs)e;
                CoreDSO obj;
                obj = sender as CoreDSO;
                if (obj == null)
                    return;
                DataServiceObject dso;
                dso = obj.ToDataServiceObject();
                if (dso == null)
                    return;

                // Save the information in case we need it.
                if (JournalMessageFormats.HasTag(Args.MessageType, Args.FormatId, "Options"))
                {
                    // The Options values are kept as strings; UpdateSwipe later builds admit
                    // reasons such as duress from them.
                    object[] suboptions = Args.messages[JournalMessageFormats.TagIndex(Args.MessageType, Args.FormatId, "Options")] as object[];
                    foreach (var option in suboptions)
                    {
                        Options.Add(option.ToString());
                    }
                }

                Door myDoor = null;
                Elevator myElevator = null;
                Personnel myPerson = dso as Personnel;

                // When the primary object is a person, the portal comes from the secondary object.
                // Otherwise the primary object is itself the portal and the person stays null.
                if (myPerson != null)
                {
                    if (Args.SecondaryObject != null)
                    {
                        obj = Args.SecondaryObject as CoreDSO;

                        if (obj != null)
                        {
                            myDoor = obj.ToDataServiceObject() as Door;
                            myElevator = obj.ToDataServiceObject() as Elevator;
                        }
                    }
                }
                else
                {
                    myDoor = dso as Door;
                    myElevator = dso as Elevator;
                }

                // Messages that concern neither a door nor an elevator are dropped here.
                if (myDoor == null && myElevator == null)
                    return;

                int portalID = 0;
                if (myDoor != null)
                {
                    // Each portal must pass the operator's visibility check with ObjectFilter.
                    // portalID becomes its ObjectID and is used to match relations below.
                    if (!ClientComponentsManager.TheCurrentOperator.CanShowObject(myDoor, ObjectFilter))
                        return;
                    portalID = myDoor.ObjectID;
                }
                if (myElevator != null)
                {
                    if (!ClientComponentsManager.TheCurrentOperator.CanShowObject(myElevator, ObjectFilter))
                        return;
                    portalID = myElevator.ObjectID;
                }
                // obj now refers to the portal object when the message came from a person, so its
                // application server is the one tested.
                if (_ownedByMASter &&  !RouterUtilities.IsSASInteractive(obj.ApplicationServer))
                    return;
                // if we have doors that we are watching now display them
                ISwipeAndShowDoors doorSwiped = null;
                for (int x = 0; x < _dataObject.Container.Count; x++)
                {
                    // Checked at the top of each pass because the member search below only breaks
                    // out of its own inner loop.
                    if (doorSwiped != null)
                        break;
                    ISwipeAndShowDoors doorRel = _dataObject.Container[x] as ISwipeAndShowDoors;
                    if (doorRel != null)
                    {
                        if (doorRel.IsGroup)
                        {
                            // A group relation whose ID equals one of the all-portals constants
                            // matches every portal without checking members.
                            if (doorRel.DoorID == GroupAllDoorId || doorRel.ElevatorID == GroupAllElevatorId)
                            {
                                doorSwiped = doorRel;
                            }
                            else
                            {
                                IGroup parentGroup = null;
                                // Group members come from the group object that LoadGroups placed
                                // at Container[0]; without it, the relation matches nothing.
                                if ((doorRel.Container != null) && (doorRel.Container.Count > 0))
                                    parentGroup = doorRel.Container[0] as IGroup;
                                if (parentGroup != null)
                                {
                                    for (int y = 0; y < parentGroup.Container.Count; y++)
                                    {
                                        IGroupMember member = parentGroup.Container[y] as IGroupMember;
                                        if (member != null)
                                        { 
                                            // A member's target ID is compared with portalID
                                            // whether the portal is a door or an elevator.
                                            if (member.TargetObjectID == portalID)
                                            {
                                                doorSwiped = doorRel;
                                                break;
                                            }
                                        }
                                    }
                                }

                            }
                        }
                        else
                        {
                            if (myDoor != null && doorRel.DoorID == portalID)
                            {
                                doorSwiped = doorRel;
                                break;
                            }
                            if (myElevator!= null && doorRel.ElevatorID == portalID)
                            {
                                doorSwiped = doorRel;
                                break;
                            }
                        }
                    }
                }

                // Portals that no relation of this configuration watches are ignored.
                if (doorSwiped == null)
                    return;

                // Args.StateCode holds an enum name; Enum.Parse throws on a name it does not
                // recognise.
                int stateValue = Convert.ToInt32(Enum.Parse(typeof(JournalLogStateCode), Args.StateCode), CultureInfo.InvariantCulture);
                JournalLogStateCode code = (JournalLogStateCode)stateValue;
                switch (code)
                {
                    case JournalLogStateCode.Admit:
                    case JournalLogStateCode.Reject:
                        // Uses the same MessageID mapping as Initialize: 1 allows both outcomes, 2
                        // admit and 3 reject. UpdateSwipe checks it again before display.
                        if ((doorSwiped.MessageID == 1) ||
                            (code == JournalLogStateCode.Admit && doorSwiped.MessageID == 2) ||
                            (code == JournalLogStateCode.Reject && doorSwiped.MessageID == 3))
                            AddSwipe(myPerson, obj, doorSwiped, Args, Options);
                        break;
                }
            }
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="dataObject"></param>
        private void ProcessDataObject(Personnel person, object dataObject, JournalLogStateCode stateValue, string timeStamp,
            string area, string reason, int	ReasonCode, JournalNotification eventArgs)
        {
            // if we are using the person cache feature
            if (person != null)
            {
                // Cached personnel get their full portrait unless thumbnails are on. With the
                // cache off, _personnelCache is null, and the && stops before it is used.
                if ((int)_systemValues["EnablePersonnelCache"] == 1 && _personnelCache.ContainsKey(person.GUID))
                {
                    if (!Convert.ToBoolean(_systemValues["UseThumbNailImages"]) && !_personnelImages.ContainsKey(person.GUID))
                    { 
                        _personnelImages.Add(person.GUID, CoreUtilities.LoadImage(person.PrimaryPortraitFullImage));
                    }
                }
                else
                {
                    // The cache is emptied whole rather than trimmed. With a size of 100, once 101
                    // images are held, the next new person clears it and becomes the only entry.
                    if (_personnelImages.Count > (int)_systemValues["PictureCacheSize"])
                    {
                        _personnelImages.Clear();
                    }
                    if (!_personnelImages.ContainsKey(person.GUID))
                        _personnelImages.Add(person.GUID, CoreUtilities.LoadImage(person.PrimaryPortraitThumbnailImage));
                }
            }

            // Second filter after the relation's MessageID: the swipe is shown only when the
            // all-doors or all-elevators flag or the portal's Doors entry allows this outcome.
            if ((dataObject as CoreDSO).ToDataServiceObject() is Door)
            {
                Door door = (dataObject as CoreDSO).ToDataServiceObject() as global::LanneDex.NextGen.Common.SecurityObjects.Door;

                if (stateValue == JournalLogStateCode.Admit)
                {
                    if (_admitAllDoors || (Doors.ContainsKey(door.GUID) && Doors[door.GUID].Admit))
                    {
                        DisplayImage(person, stateValue, dataObject as CoreDSO, timeStamp, area, reason, ReasonCode);
                    }
                }
                if (stateValue == JournalLogStateCode.Reject)
                {
                    if (_rejectAllDoors || (Doors.ContainsKey(door.GUID) && Doors[door.GUID].Reject))
                    {
                        DisplayImage(person, stateValue, dataObject as CoreDSO, timeStamp, area, reason, ReasonCode);
                    }
                }
            }
            else if ((dataObject as CoreDSO).ToDataServiceObject() is Elevator)
            {
                Elevator elevator = (dataObject as CoreDSO).ToDataServiceObject() as Elevator;

                if (stateValue == JournalLogStateCode.Admit)
                {
                    if (_admitAllElevators || (Doors.ContainsKey(elevator.GUID) && Doors[elevator.GUID].Admit))
                    {
                        DisplayImage(person, stateValue, dataObject as CoreDSO, timeStamp, area, reason, ReasonCode);
                    }
                }
                if (stateValue == JournalLogStateCode.Reject)
                {
                    if (_rejectAllElevators || (Doors.ContainsKey(elevator.GUID) && Doors[elevator.GUID].Reject))
                    {
                        DisplayImage(person, stateValue, dataObject as CoreDSO, timeStamp, area, reason, ReasonCode);
                    }
                }
            }
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="person"></param>
        /// <param name="stateValue"></param>
        /// <param name="dataObject"></param>
        private void DisplayImage(Personnel person, JournalLogStateCode stateValue, CoreDSO dataObject, string timeStamp, string area, string reason, int ReasonCode)
        {
            // Picks the photo, caps both queues, inserts the new record at index 0, then either
            // adds a carousel control or refreshes the tiles. Images loaded here are not added to
            // _personnelImages.
            lock (this)
            {
                // prefetch image and create a control with that image.
                BitmapImage image = null;
                if (person != null)
                {
                    if (!_personnelImages.ContainsKey(person.GUID))
                    {
                        if (!Convert.ToBoolean(_systemValues["UseThumbNailImages"]))
                            image = CoreUtilities.LoadImage(person.PrimaryPortraitFullImage);
                        else
                            image = CoreUtilities.LoadImage(person.PrimaryPortraitThumbnailImage);
                    }
                    else
                    {
                        image = _personnelImages[person.GUID];
                    }
                }

                // if the controls take too much data remove the first control
                while (_controlList.Count > (int)_systemValues["ImageQueueSize"])
                {
                    // Drops the oldest controls while the count is over ImageQueueSize; in grid
                    // mode the count is Rows × Columns.
                    SwipeAndShowImageControl myControl = _controlList[0];
                    myControl.MyImage = null;
                    myControl.Dispose();
                    _controlList.RemoveAt(0);
                }
                // Keeps _activeImages at ImageQueueSize or below. With a size of 100 and 100
                // records, index 99, the oldest, is disposed and removed before the new record
                // goes in at index 0.
                if (_activeImages.Count == (int)_systemValues["ImageQueueSize"])
                {
                    DoorActivityHolder myActivity = _activeImages[(int)_systemValues["ImageQueueSize"] - 1];
                    myActivity.Image = null;
                    myActivity.Dispose();
                    _activeImages.RemoveAt((int)_systemValues["ImageQueueSize"] - 1);
                }

                if (dataObject.ToDataServiceObject() is Door)
                {
                    Debug.WriteLine("SwipeAndShow: Calling Server BEFORE Door Object Find - TICKS=" + Environment.TickCount);
                    // The portal is fetched again by GUID so that the record holds its own object,
                    // which DoorActivityHolder.Dispose later releases.
                    Door door = ClientServerConnection.Instance.FindObject(dataObject.ToDataServiceObject().GetType(), new object[] { dataObject.ObjectIdentifier.Guid }, true) as Door;
                    Debug.WriteLine("SwipeAndShow: Calling Server AFTER Door Object Find - TICKS=" + Environment.TickCount);
                    _activeImages.Insert(0, new DoorActivityHolder(door, null, stateValue, person, image, timeStamp, area, reason, ReasonCode));
                }
                else
                {
                    Debug.WriteLine("SwipeAndShow: Calling Server BEFORE Elevator Object Find - TICKS=" + Environment.TickCount);
                    Elevator elevator = ClientServerConnection.Instance.FindObject(dataObject.ToDataServiceObject().GetType(), new object[] { dataObject.ObjectIdentifier.Guid }, true) as Elevator;
                    Debug.WriteLine("SwipeAndShow: Calling Server AFTER Elevator Object Find - TICKS=" + Environment.TickCount);
                    _activeImages.Insert(0, new DoorActivityHolder(null, elevator, stateValue, person, image, timeStamp, area, reason, ReasonCode));
                }

                // Carousel mode creates a 700 × 700 control per swipe and removes the oldest when
                // the list is full. When not paused, it is appended and selected; otherwise it
                // waits in the paused list.
                if (UseCarrousel)
                {
                    if (_controlList.Count == (int)_systemValues["ImageQueueSize"])
                    {
                        SwipeAndShowImageControl myControl = _controlList[0];
                        myControl.MyImage = null;
                        myControl.Dispose();
                        _controlList.RemoveAt(0);
                    }

                    SwipeAndShowImageControl imageControl = new SwipeAndShowImageControl(_uniqueInstance, this, Convert.ToBoolean(_systemValues["UseFlasingColors"]));
                    imageControl.DisableButtons = UseCarrousel;

                    imageControl.ControlsDisplayed += new SwipeAndShowImageControl.SwipeAndShowEventHandler(c_ControlsDisplayed);

                    imageControl.DisplayOverlay = ShowOverlays.IsChecked == true ? true : false;
                    // Index 0 is the record inserted just above.
                    imageControl.Activity = _activeImages[0];

                    imageControl.Width = 700;
                    imageControl.Height = 700;
                    if (!_paused) // If I am in a paused state, then store this control in the Paused collection.
                    {
                        _controlList.Add(imageControl);
                        _carousel.SelectedIndex = _controlList.Count - 1;
                        ScrollCurrentItemIntoView();
                    }
                    else
                    {
                        lock(_controlListPaused){
                            _controlListPaused.Add(imageControl);
                        }
                    }
                }
                else
                {
                    // now we have the images update the image controls
                    UpdateImageControls();
                }
            }
        }

        

        /// <summary>
        /// 
        /// </summary>
        private void UpdateImageControls(bool Force = false)
        {
            // Force lets the navigation buttons refresh while paused. Parked carousel controls are
            // moved in first. Tile x then shows record x + _currentHomePane, or nothing past the
            // end: with 4 tiles, a pane of 2 and 5 records, the tiles show records 2, 3, 4 and an
            // empty tile.
            if (!_paused || Force)  // Only Roll ahead if not in a paused state
            {
                if (_controlListPaused.Count > 0)
                {
                    lock(_controlListPaused){
                        for (int x = 0; x < _controlListPaused.Count; x++)
                        {
                            _controlList.Add(_controlListPaused[x]);
                        }
                        _controlListPaused.Clear();
                    }
                }

                if (!UseCarrousel)
                {
                    for (int x = 0; x < _controlList.Count; x++)
                    {
                        if (_activeImages.Count > (x + _currentHomePane))
                        {
                            _controlList[x].Activity = _activeImages[x + _currentHomePane];
                        }
                        else
                        {
                            _controlList[x].Activity = null;
                        }
                    }
                }
            }
            // The carousel selection is updated even while paused.
            if (UseCarrousel)
            {
                _carousel.SelectedIndex = _controlList.Count - 1;
                ScrollCurrentItemIntoView();
            }
        }

        /// <summary>
        /// 
        /// </summary>
        private void InitializeImages(bool UseLocalData = false)
        {
            // Rebuilds the layout. A non-zero Rows or Columns picks the matching view index;
            // otherwise the view combo decides, and the horizontal, vertical, dual, quad and
            // single views set the sizes.
            _controlList.Clear();

            // create the image controls we will use to display our data.
            if (!UseLocalData)
            {
                if ((Rows != 0) || (Columns != 0))
                {
                    UseCarrousel = false;
                    if ((Rows == 1) && (Columns == 1))
                        _views.SelectedIndex = 0;
                    else if ((Rows == 1) && (Columns == 2))
                        _views.SelectedIndex = 1;
                    else if ((Rows == 2) && (Columns == 2))
                        _views.SelectedIndex = 2;
                    else if ((Rows == 1) && (Columns == 8))
                        _views.SelectedIndex = 3;
                    else if ((Rows == 8) && (Columns == 1))
                        _views.SelectedIndex = 4;
                }
                else if ((_views.SelectedItem as ComboBoxItem) == Carousel)
                {
                    UseCarrousel = true;
                    Rows = 0;
                    Columns = 0;
                }
                // Horizontal and vertical views take their length from the image-count bits of
                // DefaultView; a count of 3 gives 1 × 3 or 3 × 1.
                if ((_views.SelectedItem as ComboBoxItem) == CarouselHorizontal)
                {
                    UseCarrousel = false;
                    Rows = 1;
                    Columns = Convert.ToInt32(_systemValues["NumberOfImagesPerControl"]);
                }
                if ((_views.SelectedItem as ComboBoxItem) == VerticalView)
                {
                    UseCarrousel = false;
                    Rows = Convert.ToInt32(_systemValues["NumberOfImagesPerControl"]);
                    Columns = 1;
                }
                else if ((_views.SelectedItem as ComboBoxItem) == DualView)
                {
                    UseCarrousel = false;
                    // Dual, quad and single views only fill in sizes when both are 0, so sizes
                    // supplied through the optional arguments are kept.
                    if (Rows == 0 && Columns == 0)
                    {
                        Rows = 1;
                        Columns = 2;
                    }
                }
                else if ((_views.SelectedItem as ComboBoxItem) == QuadView)
                {
                    UseCarrousel = false;
                    if (Rows == 0 && Columns == 0)
                    {
                        Rows = 2;
                        Columns = 2;
                    }
                }
                else if ((_views.SelectedItem as ComboBoxItem) == SingleView)
                {
                    UseCarrousel = false;
                    if (Rows == 0 && Columns == 0)
                    {
                        Rows = 1;
                        Columns = 1;
                    }
                }
            }

            // Everything on the grid is cleared, and new controls are created in both branches.
            _grid.Children.Clear();
            _grid.RowDefinitions.Clear();
            _grid.ColumnDefinitions.Clear();

            if (UseCarrousel)
            {
                FirstWindow.Visibility = Visibility.Visible;
                PreviousWindow.Visibility = Visibility.Visible;
                PreviousPage.Visibility = Visibility.Visible;
                NextWindow.Visibility = Visibility.Visible;
                NextPage.Visibility = Visibility.Visible;

                RowDefinition row = new RowDefinition();

                ColumnDefinition column = new ColumnDefinition();

                row.Height = new GridLength(1, GridUnitType.Star);
                column.Width = new GridLength(1, GridUnitType.Star);

                _grid.RowDefinitions.Add(row);
                _grid.ColumnDefinitions.Add(column);

                // A new carousel is created on each rebuild, and its ViewSettings setup waits for
                // its Loaded event through InitializeCarousel.
                _carousel = new XamCarouselListBox();
                _carousel.Loaded += _carousel_Loaded;

                Grid.SetRow(_carousel, 0);
                Grid.SetColumn(_carousel, 0);

                // Records are inserted at index 0 in turn, which reverses them: newest-first
                // records new, mid, old become controls old, mid, new, matching DisplayImage,
                // which appends the newest at the end.
                for (int index = 0; index < _activeImages.Count; index++)
                {
                    SwipeAndShowImageControl imageControl = new SwipeAndShowImageControl(_uniqueInstance, this, Convert.ToBoolean(_systemValues["UseFlasingColors"]));
                    imageControl.DisableButtons = UseCarrousel;
                    imageControl.ControlsDisplayed += new SwipeAndShowImageControl.SwipeAndShowEventHandler(c_ControlsDisplayed);
                    imageControl.DisplayOverlay = ShowOverlays.IsChecked == true ? true : false;
                    imageControl.Activity = _activeImages[index];
                    _controlList.Insert(0, imageControl);
                }
                _grid.Children.Add(_carousel);
            }
            else
            {
                FirstWindow.Visibility = Visibility.Visible;
                PreviousWindow.Visibility = Visibility.Visible;
                PreviousPage.Visibility = Visibility.Visible;
                NextWindow.Visibility = Visibility.Visible;
                NextPage.Visibility = Visibility.Visible;
                // Equal star-sized rows and columns, with tiles placed row by row.
                for (int x = 0; x < Rows; x++)
                {
                    RowDefinition row = new RowDefinition();

                    row.Height = new GridLength(1, GridUnitType.Star);
                    _grid.RowDefinitions.Add(row);
                }
                for (int x = 0; x < Columns; x++)
                {
                    ColumnDefinition column = new ColumnDefinition();

                    column.Width = new GridLength(1, GridUnitType.Star);
                    _grid.ColumnDefinitions.Add(column);
                }

                for (int row = 0; row < Rows; row++)
                {
                    for (int col = 0; col < Columns; col++)
                    {
                        SwipeAndShowImageControl imageControl = new SwipeAndShowImageControl(_uniqueInstance, this, Convert.ToBoolean(_systemValues["UseFlasingColors"]));
                        imageControl.DisableButtons = UseCarrousel;
                        imageControl.ControlsDisplayed += new SwipeAndShowImageControl.SwipeAndShowEventHandler(c_ControlsDisplayed);
                        imageControl.DisplayOverlay = ShowOverlays.IsChecked == true ? true : false;
                        // The vertical view indexes records as row × Columns + col and other views
                        // as row × Rows + col. In a 2 × 2 grid both give record 2 for the tile at
                        // row 1, column 0.
                        if ((_views.SelectedItem as ComboBoxItem) == VerticalView && _activeImages.Count > ((row * Columns) + col))
                        {
                            imageControl.Activity = _activeImages[(row * Columns) + col];
                        }
                        else
                        {
                            if (_activeImages.Count > ((row * Rows) + col))
                            {
                                imageControl.Activity = _activeImages[(row * Rows) + col];
                            }
                        }
                        // These indexes ignore _currentHomePane; UpdateImageControls applies the
                        // offset on the next refresh.
                        _controlList.Add(imageControl);
                        Grid.SetRow(imageControl, row);
                        Grid.SetColumn(imageControl, col);

                        _grid.Children.Add(imageControl);
                    }
                }
            }

            // Once a timeout has blanked the images, a mouse press on the grid restores them
            // through RehydrateControl.
            if (_bUsingImageTimeout && _grid != null)
                _grid.MouseDown += (object snd, MouseButtonEventArgs args) =>
                {
                    if (_currentSwipe != null && _nCurrentImageTimeout <= 0)
                        RehydrateControl();
                };
        }

        private void RehydrateControl()
        {
            // Gives every control its record again and restarts the timeout countdown.
            lock (_controlList)
            {
                // Tiles use the same tile-to-entry mapping as UpdateImageControls, carousel items
                // keep their oldest-first order, and the image timeout restarts.
                for (int index = 0; index < _controlList.Count; index++)
                {
                    // Carousel controls run from oldest to newest, so control index maps to record
                    // count - 1 - index, plus any parked controls. With 3 controls and none
                    // parked, control 0 shows record 2 and control 2 shows record 0.
                    int entry = UseCarrousel ? _controlListPaused.Count + _controlList.Count - 1 - index : index + _currentHomePane;
                    if (entry >= 0 && _activeImages.Count > entry)
                        _controlList[index].Activity = _activeImages[entry];
                    else
                        _controlList[index].Activity = null;
                }
                // The full countdown starts again, so the images stay up for another whole timeout
                // period.
                _nCurrentImageTimeout = _nImageTimeoutDuration;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        private void ScrollCurrentItemIntoView()
        {
            try
            {
                // Selects the item matching the current pane, counted from the newest end: with 10
                // records and a pane of 3, index 6 is selected. The offset then places that item
                // on the last line of the viewport. Failures, such as no carousel existing yet,
                // are only traced.
                _carousel.SelectedIndex = _activeImages.Count - _currentHomePane - 1;  
                if (_carousel.SelectedIndex >= 0 && _carousel.ScrollInfo != null)
                    _carousel.ScrollInfo.SetVerticalOffset(_carousel.SelectedIndex - _carousel.ScrollInfo.ViewportHeight + 1);
            }
            catch (Exception ex)
            {
                if (_trace.TraceError)
                    Trace.WriteLine("Error ScrollCurrentItemIntoView. " + ex.Message);
            }
        }

        /// <summary>
        /// Runs through the dispatcher once the carousel has loaded. It binds the carousel to
        /// _controlList so later additions appear automatically.
        /// </summary>
        private void InitializeCarousel()
        {
            this.Dispatcher.BeginInvoke(DispatcherPriority.Normal, (DispatcherOperationCallback)delegate
            {
                _carousel.ItemsSource = _controlList;
                _carousel.SelectionChanged += new SelectionChangedEventHandler(_carousel_SelectionChanged);
                // Eight items per page; PreviousPage_Click and NextPage_Click use the same count
                // of 8 when stepping in carousel mode.
                _carousel.ViewSettings.ItemsPerPage = 8;
                _carousel.ViewSettings.ItemPathHorizontalAlignment = System.Windows.HorizontalAlignment.Left;
                _carousel.ViewSettings.ReserveSpaceForReflections = false;
                _carousel.ViewSettings.ItemSize = new System.Windows.Size(210, 210);
                _carousel.ViewSettings.IsListContinuous = false;
                _carousel.ViewSettings.UseOpacity = false;
                _carousel.ViewSettings.AutoScaleItemContentsToFit = true;
                _carousel.ViewSettings.ShouldAnimateItemsOnListChange = false;
                _carousel.ViewSettings.ShouldScrollItemsIntoInitialPosition = false;
                if (_carousel.ScrollInfo != null)
                {
                    _carousel.ScrollInfo.CanVerticallyScroll = true;
                    _carousel.ScrollInfo.SetVerticalOffset(0);
                }
                _carousel.ViewSettings.IsNavigatorVisible = false;
                CreateScalling();

                // always do this last
                _carousel.ViewSettings.ItemPath = SwipeAndShowPath;
                ScrollCurrentItemIntoView();
                return null;
            }, null);
        }

        /// <summary>
        /// 
        /// </summary>
        private void CreateScalling()
        {
            // Scaling value 5 at path offsets 0 and 0.99 and 1 at every stop between them, applied
            // in both directions along the path.
            _carousel.ViewSettings.ScalingEffectStops = new ScalingEffectStopCollection();
            _carousel.ViewSettings.ScalingEffectStops.Add(new ScalingEffectStop(0, 5));
            _carousel.ViewSettings.ScalingEffectStops.Add(new ScalingEffectStop(0.1, 1));
            _carousel.ViewSettings.ScalingEffectStops.Add(new ScalingEffectStop(0.2, 1));
            _carousel.ViewSettings.ScalingEffectStops.Add(new ScalingEffectStop(0.3, 1));
            _carousel.ViewSettings.ScalingEffectStops.Add(new ScalingEffectStop(0.4, 1));
            _carousel.ViewSettings.ScalingEffectStops.Add(new ScalingEffectStop(0.5, 1));
            _carousel.ViewSettings.ScalingEffectStops.Add(new ScalingEffectStop(0.6, 1));
            _carousel.ViewSettings.ScalingEffectStops.Add(new ScalingEffectStop(0.7, 1));
            _carousel.ViewSettings.ScalingEffectStops.Add(new ScalingEffectStop(0.8, 1));
            _carousel.ViewSettings.ScalingEffectStops.Add(new ScalingEffectStop(0.9, 1));
            _carousel.ViewSettings.ScalingEffectStops.Add(new ScalingEffectStop(0.99, 5));

            _carousel.ViewSettings.ScalingEffectStopDirection = EffectStopDirection.Both;
            _carousel.ViewSettings.UseScaling = true;
        }

        /// <summary>
        /// Hides the buttons of every other control, so only the control that raised the event
        /// keeps its controls visible.
        /// </summary>
        private void c_ControlsDisplayed(object sender, EventArgs e)
        {
            SwipeAndShowImageControl myControl = sender as SwipeAndShowImageControl;

            foreach (var uiControl in _controlList)
            {
                if (uiControl != myControl)
                {
                    uiControl.HideControls();
                }
            }
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="person"></param>
        /// <param name="dataObjectShell"></param>
        /// <param name="doorSwiped"></param>
        private void AddSwipe(Personnel person, CoreDSO dataObjectShell, ISwipeAndShowDoors doorSwiped, MessageProxyEventArgs args, List<string> Options)
        {
            // Called from ActivityReceived while it holds _locker. This only queues the swipe;
            // paintTimer_Tick does all display work on the UI thread.
            lock (_swipes)
            {
                _swipes.AddLast(new SwipeNShowElement(person, dataObjectShell, doorSwiped, args, Options));
            }
        }

        /// <summary>
        /// 
        /// </summary>
        private void UpdateSwipe()
        {
            // Turns the swipes that arrived since the last pass into displayed records. Swipes are
            // handled oldest first, so the newest ends at index 0 of _activeImages.
            if (_currentSwipe == null)
            {
                return;
            }
            SwipeNShowElement SwipeData = _currentSwipe.Value;
            LinkedListNode<SwipeNShowElement> narrowSwipe = _currentSwipe;
            string area = "";
            string reason = "";
            int reasonCode = 0;
            List<SwipeNShowElement> insertedSwipes = new List<SwipeNShowElement>();
            // Walks back from the newest swipe toward the one handled on the previous pass, taking
            // at most one swipe per tile, or up to ImageQueueSize in the carousel. If more swipes
            // arrived than there are tiles, the older extras are never shown. For example, with
            // 4 tiles and 6 new swipes only the newest 4 are processed.
            for (int x = 0; x < (UseCarrousel ? (int)_systemValues["ImageQueueSize"] : _controlList.Count); x++)
            {
                if (narrowSwipe == null || narrowSwipe == lastCurrentSwipe)
                    break;
                SwipeData = narrowSwipe.Value;
                if (SwipeData == null)
                    break;
                narrowSwipe = narrowSwipe.Previous;
                insertedSwipes.Insert(0, SwipeData);
            }
            for (int x = 0; x < insertedSwipes.Count; x++)
            {
                SwipeData = insertedSwipes[x];
                area = "";
                reason = "";
                reasonCode = 0;
                // Each swipe is parsed and checked against MessageID again before its reason text
                // is built.
                int stateValue = Convert.ToInt32(Enum.Parse(typeof(JournalLogStateCode), SwipeData.args.StateCode), CultureInfo.InvariantCulture);
                JournalLogStateCode code = (JournalLogStateCode)stateValue;
                switch (code)
                {
                    case JournalLogStateCode.Admit:
                    case JournalLogStateCode.Reject:
                        if ((SwipeData.doorSwiped.MessageID == 1) ||
                            (code == JournalLogStateCode.Admit && SwipeData.doorSwiped.MessageID == 2) ||
                            (code == JournalLogStateCode.Reject && SwipeData.doorSwiped.MessageID == 3))
                        {
                            // The message time is converted to local time and formatted in the
                            // current culture for display.
                            string timeStamp = SwipeData.args.MessageTime.ToLocalTime().ToString(CultureInfo.CurrentCulture.DateTimeFormat);
                            string message = JournalMessageFormats.Format(SwipeData.args.MessageType, SwipeData.args.FormatId, SwipeData.args.messages, CultureInfo.InvariantCulture);
                            if (code == JournalLogStateCode.Reject)
                            {
                                // A reject's reason is the RejectCode tag text, and its numeric
                                // code is that text parsed as a reject-code enum name.
                                string option = JournalMessageFormats.FetchMessageByTag(SwipeData.args.MessageType, SwipeData.args.FormatId, SwipeData.args.messages, "Options");
                                reason = JournalMessageFormats.FetchMessageByTag(SwipeData.args.MessageType, SwipeData.args.FormatId, SwipeData.args.messages, "RejectCode");
                                reasonCode = (int)Enum.Parse(typeof(NextGen.Common.LogMessageFormats.CardRejectedFormat.JournalLogCardRejectCode), reason);
                            }
                            else if (code == JournalLogStateCode.Admit)
                            {
                                string subReason = string.Empty;
                                if (SwipeData.Options.Count > 0)
                                {
                                    try
                                    {
                                        // Duress takes precedence. Otherwise the first option is
                                        // parsed as an admit-code name. Noticed and DoorUnused are
                                        // appended after " - " when a reason already exists, so
                                        // options Duress and Noticed give "duress text - noticed
                                        // text". A parse failure is traced and keeps the reason
                                        // built so far.
                                        if (SwipeData.Options.Contains("Duress"))
                                        {
                                            reasonCode = (int)NextGen.Common.LogMessageFormats.CardAdmittedFormat.JournalLogCardAdmitCode.Duress;
                                            reason = Properties.Resources.JournalLogCardHolderAdmitOptions_Duress;

                                        }
                                        else
                                        {
                                            reasonCode = (int)Enum.Parse(typeof(NextGen.Common.LogMessageFormats.CardAdmittedFormat.JournalLogCardAdmitCode), SwipeData.Options[0]);
                                        }

                                        if (SwipeData.Options.Contains("Noticed"))
                                        {
                                            if (reason.Length > 0)
                                                subReason = " - ";
                                            reason = reason + subReason +
                                                Properties.Resources.JournalLogCardHolderAdmitOptions_Noticed;

                                        }
                                            if (SwipeData.Options.Contains("DoorUnused"))
                                            {
                                                if (reason.Length > 0)
                                                    subReason = " - ";
                                                reason = reason + subReason +
                                                    Properties.Resources.JournalLogCardHolderAdmitOptions_Unused;
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        if (_trace.TraceError)
                                            Trace.WriteLine("Error UpdateSwipe. " + ex.Message);
                                    }
                                }
                                // With no reason from the options, the AdmitCode tag is used, and
                                // failing that the state name "Admit"; the result is then parsed
                                // as an admit-code name.
                                if (reason == null || reason.Length == 0)
                                {
                                    reason = JournalMessageFormats.FetchMessageByTag(SwipeData.args.MessageType, SwipeData.args.FormatId, SwipeData.args.messages, "AdmitCode");
                                    if (reason == null || reason.Length == 0)
                                        reason = code.ToString();
                                    reasonCode = (int)Enum.Parse(typeof(NextGen.Common.LogMessageFormats.CardAdmittedFormat.JournalLogCardAdmitCode), reason);

                                }

                            }
                            // Area comes from the Area tag for both outcomes before the record
                            // goes through ProcessDataObject's door filters.
                            area = JournalMessageFormats.FetchMessageByTag(SwipeData.args.MessageType, SwipeData.args.FormatId, SwipeData.args.messages, "Area");
                            ProcessDataObject(SwipeData.personObject, SwipeData.dataObjectShell, code, timeStamp, area, reason, reasonCode, null);
                        }
                        break;
                }
            }
            // Polling resumes only after the whole batch is processed, so a slow batch delays the
            // next tick rather than overlapping it.
            paintTimer.Enabled = true;
        }

        /// <summary>
        /// 
        /// </summary>
        public void Dispose()
        {
            // Releases everything through Dispose(true) and suppresses finalisation.
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="disposing"></param>
        [SuppressMessage("cSoft.Portability.Cop", "PC1500:InvalidArgument", Justification = "Known false positive")]
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Callbacks are removed first so that no new activity arrives during teardown; the
                // loader thread is then aborted and waited on until it ends.
                UnRegisterCallbacks();
                if (_initThread != null)
                {
                    if (_initThread.IsAlive)
                    {
                        _initThread.Abort();
                        while (_initThread.IsAlive) ;
                    }
                }
                _pauseTimer.Stop();
                _pauseTimer.Dispose();
                // Each control has its record cleared and its handler detached before disposal;
                // the records themselves are disposed in the next loop.
                foreach (SwipeAndShowImageControl control in _controlList)
                {
                    control.Activity = null;
                    control.ControlsDisplayed -= new SwipeAndShowImageControl.SwipeAndShowEventHandler(c_ControlsDisplayed);
                    control.Dispose();
                }
                _controlList.Clear();
                foreach (DoorActivityHolder door in _activeImages)
                {
                    door.Dispose();
                }
                _activeImages.Clear();
                if (_personnelCache != null)
                {
                    _personnelCache.Clear();
                }
                lock (_controlListPaused)
                {
                    foreach (SwipeAndShowImageControl control in _controlListPaused)
                    {
                        control.Activity = null;
                        control.ControlsDisplayed -= new SwipeAndShowImageControl.SwipeAndShowEventHandler(c_ControlsDisplayed);
                        control.Dispose();
                    }
                    _controlListPaused.Clear();
                }
            }
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void _pausedTimer_Tick(object sender, EventArgs e)
        {
            // Stopping first makes the timer one-shot. The resume runs on the UI thread;
            // UpdatePauseState then pauses again if _currentHomePane is still above 0.
            _pauseTimer.Stop();
            this.Dispatcher.BeginInvoke(DispatcherPriority.Normal, (DispatcherOperationCallback)delegate
            {
                _paused = false;
                UpdateImageControls();
                UpdatePauseState();
                return null;
            }, null);
        }

        /// <summary>
        /// Keeps the current pane's item in view after the operator selects a carousel item.
        /// </summary>
        void _carousel_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ScrollCurrentItemIntoView();
        }

        /// <summary>
        /// Detaches itself so the carousel setup runs only once per carousel.
        /// </summary>
        void _carousel_Loaded(object sender, RoutedEventArgs e)
        {
            _carousel.Loaded -= _carousel_Loaded;
            InitializeCarousel();
        }

        /// <summary>
        /// Runs Initialize lazily when a data object exists and it has not run yet. A carousel from
        /// an earlier load is dropped and the sizes reset, so the layout follows the view combo.
        /// The timeout setting is in seconds, so 10 gives 10000 ms; a read failure gives 0, which
        /// turns the timeout off.
        /// </summary>
        void SwipeAndShow_Loaded(object sender, RoutedEventArgs e)
        {
            if (DataObject != null && _initThread == null)
                Initialize(null, _uniqueInstance, _optionalArgs);
            if (_carousel != null)
            {
                Rows = 0;
                Columns = 0;
                _carousel = null;
            }
            InitializeImages();
            try
            {
                _nImageTimeoutDuration = SystemVariables.GetSystemVariableInt("Monitoring", "SysVarSwipeAndShowTimeout") * 1000;
            }
            catch
            {
                _nImageTimeoutDuration = 0;
            }
            _bUsingImageTimeout = _nImageTimeoutDuration > 0;
        }

        /// <summary>
        /// Only while loaded: the sizes are reset so InitializeImages derives them from the new
        /// view, then the view jumps back to the newest swipes.
        /// </summary>
        private void _views_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (IsLoaded)
            {
                Rows = 0;
                Columns = 0;
                InitializeImages();
                FirstWindow_Click(sender, e);
            }
        }

        /// <summary>
        /// Applies to existing controls only; new controls read the checkbox when they are created.
        /// </summary>
        private void ShowOverlays_Checked(object sender, RoutedEventArgs e)
        {
            foreach (var uiControl in _controlList)
            {
                uiControl.DisplayOverlay = true;
            }
        }

        private void ShowOverlays_Unchecked(object sender, RoutedEventArgs e)
        {
            foreach (var uiControl in _controlList)
            {
                uiControl.DisplayOverlay = false;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FirstWindow_Click(object sender, RoutedEventArgs e)
        {
            // Returns to the newest swipe, which also unpauses through UpdatePauseState.
            _currentHomePane = 0;
            UpdatePauseState();
            if (UseCarrousel)
            {
                ScrollCurrentItemIntoView();
            }
            else
            {
                UpdateImageControls(true);
            }
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PreviousWindow_Click(object sender, RoutedEventArgs e)
        {
            // One record older, stopping at the last record: with 5 records the pane goes no
            // higher than 4.
            if (_currentHomePane < _activeImages.Count - 1)
                _currentHomePane++;

            UpdatePauseState();
            if (UseCarrousel)
            {
                ScrollCurrentItemIntoView();
            }
            else
            {
                UpdateImageControls(true);
            }
        }
        /// <summary>
        /// 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PreviousPage_Click(object sender, RoutedEventArgs e)
        {
            // Steps one page older (the tile count, or 8 in the carousel) only while more than a
            // page remains. With 4 tiles and 10 records the pane goes 0, 4, 8 and then stays at 8,
            // since only 2 records remain.
            int count = _controlList.Count;
            if (UseCarrousel)
                count = 8;
            if ((_activeImages.Count - _currentHomePane) >= (count + 1))
            {
                _currentHomePane += count;
            }

            UpdatePauseState();

            if (UseCarrousel)
            {
                ScrollCurrentItemIntoView();
            }
            else
            {
                UpdateImageControls(true);
            }
        }


        /// <summary>
        /// Derives the paused state from the pane alone, without touching the pause timer; the red
        /// button background is cleared only when resuming.
        /// </summary>
        private void UpdatePauseState()
        {
            if (_currentHomePane > 0)
            {
                _paused = true;
                TabDisplayName = Properties.Resources.SwipeAndShow_EditorHeaderPaused;
                Pause.ToolTip = Properties.Resources.SwipeAndShowPauseResume;
            }
            else
            {
                _paused = false;
                Pause.Background = null;
                TabDisplayName = Properties.Resources.SwipeAndShow_EditorHeaderResumed;
                Pause.ToolTip = Properties.Resources.SwipeAndShowPause;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Pause_Click(object sender, RoutedEventArgs e)
        {
            // Pausing starts the auto-resume timer and turns the button red. Resuming goes back to
            // the newest swipe and forces a refresh.
            if (!_paused)
            {
                _paused = true;
                _pauseTimer.Start();
                TabDisplayName = Properties.Resources.SwipeAndShow_EditorHeaderPaused;
                Pause.Background = Brushes.Red;
                Pause.ToolTip = Properties.Resources.SwipeAndShowPauseResume;
            }
            else
            {
                _currentHomePane = 0;
                _pauseTimer.Stop();
                _paused = false;
                UpdateImageControls(true);
                TabDisplayName = Properties.Resources.SwipeAndShow_EditorHeaderResumed;
                Pause.Background = null;
                Pause.ToolTip = Properties.Resources.SwipeAndShowPause;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void NextWindow_Click(object sender, RoutedEventArgs e)
        {
            // One record newer; reaching 0 resumes the live view.
            if (_currentHomePane > 0)
                _currentHomePane--;

            UpdatePauseState();
            if (UseCarrousel)
            {
                ScrollCurrentItemIntoView();
            }
            else
            {
                UpdateImageControls(true);
            }
        }

        private void NextPage_Click(object sender, RoutedEventArgs e)
        {
            // Steps one page newer, or goes to 0 when no more than a page is left. With 4 tiles, a
            // pane of 6 becomes 2 and a pane of 4 becomes 0.
            int count = _controlList.Count;
            if (UseCarrousel)
                count = 8;
            if (_currentHomePane > count)
            {
                _currentHomePane -= count;
            }
            else
                _currentHomePane = 0;

            UpdatePauseState();

            if (UseCarrousel)
            {
                ScrollCurrentItemIntoView();
            }
            else
            {
                UpdateImageControls(true);
            }
        }

        /// <summary>
        /// Searches toward newer records, which have lower indexes, for the nearest reject,
        /// skipping the current one if it is a reject. With records R, A, A, R and a pane of 3, the
        /// walk stops at index 0, which resumes, and because that record is a reject the pane
        /// becomes 0.
        /// </summary>
        void NextReject_Click(object sender, RoutedEventArgs e)
        {
            if (_currentHomePane > 0)
            {
                int x = _currentHomePane;
                _paused = true;
                if (_activeImages[_currentHomePane].stateCode == JournalLogStateCode.Reject)
                    x--;
                for (; x > 0 && _activeImages[x].stateCode == JournalLogStateCode.Admit; x--) ;

                if (x == 0)
                {
                    _pauseTimer.Stop();
                    _paused = false;
                }
                if (_activeImages[x].stateCode == JournalLogStateCode.Admit)
                    return;
                _currentHomePane = x;

                UpdatePauseState();
                if (UseCarrousel)
                {
                    ScrollCurrentItemIntoView();
                }
                else
                {
                    UpdateImageControls(true);
                }
            }
        }

        /// <summary>
        /// Searches toward older records. With records R, A, R and a pane of 0, the current reject
        /// is skipped, index 1 is an admit, and index 2 becomes the pane, paused. If none is found,
        /// nothing changes.
        /// </summary>
        void PreviousReject_Click(object sender, RoutedEventArgs e)
        {
            if (_currentHomePane < _activeImages.Count)
            {
                int x = _currentHomePane;
                if (_activeImages[x].stateCode == JournalLogStateCode.Reject)
                    x++;

                for (; x < _activeImages.Count && _activeImages[x].stateCode == JournalLogStateCode.Admit; x++) ;
                if (x >= _activeImages.Count || _activeImages[x].stateCode == JournalLogStateCode.Admit)
                    return;

                _paused = true;
                _currentHomePane = x;
                UpdatePauseState();
                if (UseCarrousel)
                {
                    ScrollCurrentItemIntoView();
                }
                else
                {
                    UpdateImageControls(true);
                }
            }
        }

        private void SelectDoors_Click(object sender, RoutedEventArgs e)
        {
        }

        private void GraceAllButton_Click(object sender, RoutedEventArgs e)
        {
        }

        void paintTimer_Tick(object sender, EventArgs e)
        {
            // Disabled first; either the idle path below or UpdateSwipe enables it again.
            this.paintTimer.Enabled = false;
            LinkedListNode<SwipeNShowElement> newestSwipe = null;
            lock (_swipes)
            {
                // Only the tail is read under the lock; AddSwipe can keep appending while this
                // pass runs.
                newestSwipe = _swipes.Last;
            }
            if (newestSwipe == _currentSwipe)
            {
                // With no new swipe, the timeout counts down by the interval on each tick. With
                // 10000 ms and a 1000 ms interval, the images are blanked on the 10th idle tick,
                // once, because the count is then no longer above 0.
                if (_bUsingImageTimeout && _currentSwipe != null && _nCurrentImageTimeout > 0)
                {
                    _nCurrentImageTimeout -= paintTimer.Interval;
                    if (_nCurrentImageTimeout <= 0)
                    {
                        lock (_controlList)
                        {
                            foreach (SwipeAndShowImageControl uiControl in _controlList)
                            {
                                uiControl.MyImage.Source = null;
                            }
                        }
                    }
                }
                this.paintTimer.Enabled = true;
                return;
            }

            // A new swipe restarts the timeout and moves both markers, so UpdateSwipe handles the
            // nodes after lastCurrentSwipe up to the newest one.
            _nCurrentImageTimeout = _nImageTimeoutDuration;
            lastCurrentSwipe = _currentSwipe;
            _currentSwipe = newestSwipe;
            lock (_swipes)
            {
                // Trims to 100 nodes, disposing each removed node; with 130 queued, the 30 oldest
                // go.
                for (int index = _swipes.Count - 100; index > 0; index--)
                {
                    _swipes.First.Value.Dispose();
                    _swipes.RemoveFirst();
                }
            }

            UpdateSwipe();
        }

        #region INotifyPropertyChanged Members
        /// <summary>
        /// 
        /// </summary>
        public object TabDisplayName
        {
            // Tab header text. Its values are the resource strings for the initialised, paused and
            // resumed states.
            get { return GetValue(TabDisplayNameProperty); }
            set
            {
                SetValue(TabDisplayNameProperty, value);
            }
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="property"></param>
        public void OnPropertyChanged(string property)
        {
            // Raises PropertyChanged with the given property name when at least one handler is
            // attached.
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(property));
            }
        }
        /// <summary>
        /// 
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        #endregion
    }
}
