/*
 * Hosts the operator's application layouts as tabs in a docking manager, with a nested tab group
 * of closable event-assessment layouts, and drives the alarm beeps and client actions raised by
 * events. OnLoad configures the two group panes, reads the beep system variables and starts a
 * repeating beep timer; base.OnLoad then raises Load, whose handler subscribes to broadcast
 * executors and server callbacks, loads events already in alarm, and posts LoadLayout to run
 * afterwards. Server callbacks are marshalled to the UI thread with BeginInvoke before they touch
 * panes. Those handlers run breakthrough, viewer pop-ups and sound actions, and HandleBeep keeps
 * _activeEvents, the list whose non-empty state makes the timer beep. RestoreGroupStructure must
 * run after any tab is added, removed or re-docked so each pane sits in the group matching its
 * layout type.
 */
#region Using directives

using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Media;
using System.Windows.Forms;

using TORLEVO.Enterprise.Common.Services;
using Infragistics.Win.UltraWinDock;
using DefaultableBoolean = Infragistics.Win.DefaultableBoolean;

using LanneDex.CrossFire.Client.ClientComponentsFramework.Properties;
using Resources = LanneDex.CrossFire.Client.ClientComponentsFramework.Properties.Resources;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.EventServer;
using LanneDex.CrossFire.Common.Interfaces;
using LanneDex.CrossFire.Common.Misc;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Shared;

using LanneDex.CrossFire.Client.ClientResources;
using LanneDex.CrossFire.Common.Actions;

#endregion

namespace LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary
{
    /// <summary>
    /// A user control that lays out application layout views and re-raises ContextActivated from
    /// the views it hosts through its own ICrossfireContextActivator event.
    /// </summary>
    public class ApplicationLayoutsContainer : UserControl, ICrossfireContextActivator
    {
        #region Delegates

        private delegate void DeleteLayoutDelegate();
        private delegate void LoadLayoutDelegate();
        private delegate void UpdateLayoutDelegate();

        /// <summary>
        /// Matches ExecuteClientActionsCallback so a status notification from a callback thread can
        /// be queued onto the UI thread with BeginInvoke.
        /// </summary>
        private delegate void ExecuteActionsHandler(IXFEvent xfEvent, RemoteStatusChangedEventArgs statusChangedArgs);
        /// <summary>
        /// Matches EventObjectChanged so EventObjectChangedProxy can queue object-change
        /// notifications onto the UI thread.
        /// </summary>
        private delegate void ObjectChangedDelegate(object sender, EventArgs args);
        #endregion

        #region Events

        /// <summary>
        /// Backing field for the explicitly implemented event. Hosted views are wired to
        /// RaiseContextActivated in LoadLayout and ControlInitializer and unwired in RemoveTab, so
        /// the view's own sender and arguments are passed straight through.
        /// </summary>
        EventHandler _contextActivated;
        event EventHandler ICrossfireContextActivator.ContextActivated { add { _contextActivated += value; } remove { _contextActivated -= value; } }
        private void RaiseContextActivated(object sender, EventArgs context)
        {
            // With no subscribers the field is null, so nothing is raised.
            if (_contextActivated != null)
            {
                _contextActivated(sender, context);
            }
        }

        #endregion

        #region Fields

        /// <summary>
        /// Only the TraceError level is checked before writing failures, so these messages appear
        /// only when the switch is configured at Error or above.
        /// </summary>
        private static TraceSwitch _trace = new TraceSwitch("Application Layouts Container", "Trace Switch for the application layouts container control");

        private const int PLAY_SOUND_ONCE = 0;
        /// <summary>
        /// PlaySound.Mode value that CheckForAsyncAction compares against; an event whose sound
        /// uses this mode gets no immediate or repeating beep from this control.
        /// </summary>
        private const int PLAY_SOUND_INSTEAD_OF_BEEP = 1;

        /// <summary>
        /// Fires on a thread-pool thread, not the UI thread. It is created in OnLoad, and its
        /// period is changed when the EventBeepInterval system variable changes.
        /// </summary>
        private System.Threading.Timer _beepTimer = null;
        /// <summary>
        /// Read only by WireEventServer during the Load handler, so it must be set before the
        /// control loads to have any effect.
        /// </summary>
        private bool _executeActions = true;
        /// <summary>
        /// Keys of events in alarm that still need acknowledging. While the list is non-empty the
        /// timer beeps every interval. Keys are added by LoadEventsFromServer, HandleBeep and
        /// HandleBeepEx and removed on deletion, silencing, acknowledgement changes or loss of the
        /// owning server.
        /// </summary>
        private IList<ObjectKey> _activeEvents = new List<ObjectKey>();

        /// <summary>
        /// Period in milliseconds. The system variable is given in seconds, so a value of 5 becomes
        /// 5000. Non-positive values leave the 3000 default.
        /// </summary>
        private int _beepTimerInterval = 3000;

        /// <summary>
        /// Maps a viewer's class type to the first dynamic-tab-support control found for it.
        /// SwitchTab uses it to push data into that control. A type registered once is never
        /// replaced.
        /// </summary>
        private IDictionary<Type, IClientComponentDynamicTabSupport> _dynTabSupportPanes = new Dictionary<Type, IClientComponentDynamicTabSupport>();
        /// <summary>
        /// Async actions still running. Each one is removed and disposed when it completes, and
        /// StopSoundPlaying looks through it to stop sounds by event ID.
        /// </summary>
        private IList<IAsyncActionExecutor> _actions = new List<IAsyncActionExecutor>();
        /// <summary>
        /// Top-level tab group holding the standard layout panes, with _assessGroupArea added as
        /// its last tab.
        /// </summary>
        private DockableGroupPane _layoutsGroupArea = new DockableGroupPane();
        /// <summary>
        /// Nested tab group for event-assessment panes. Its panes may be closed or floated but not
        /// docked elsewhere or dragged.
        /// </summary>
        private DockableGroupPane _assessGroupArea = new DockableGroupPane();
        /// <summary>
        /// Maps a layout pane to the event-viewer pane found inside it, which DoBreakthrough pins
        /// or shows when an alarm breaks through.
        /// </summary>
        private IDictionary<DockablePaneBase, DockablePaneBase> _eventBreakthroughPanes = new Dictionary<DockablePaneBase, DockablePaneBase>();
        private bool _disableBeep = false;
        /// <summary>
        /// Upper limit on open assessment tabs, checked in EventAssessed before a new one is added.
        /// </summary>
        private const int NUMEVENTSBEINGASSESSED = 5;

        private const int MULTIVERSION_MAX_NUM_LAYOUTS = 10;

        /// <summary>
        /// Pop-up viewer forms keyed by "&lt;ObjectType&gt;__&lt;ObjectID&gt;". A null value marks
        /// a form still being created, so a second request for the same key only focuses the
        /// existing form or is dropped.
        /// </summary>
        Dictionary<String, FormTemplate> _popUpComponents = new Dictionary<string, FormTemplate>();

        private System.ComponentModel.IContainer components = null;
        private UltraDockManager ultraDockManager;
        private AutoHideControl _ApplicationLayoutsContainerAutoHideControl;
        private UnpinnedTabArea _ApplicationLayoutsContainerUnpinnedTabAreaLeft;
        private UnpinnedTabArea _ApplicationLayoutsContainerUnpinnedTabAreaTop;
        private UnpinnedTabArea _ApplicationLayoutsContainerUnpinnedTabAreaBottom;
        private UnpinnedTabArea _ApplicationLayoutsContainerUnpinnedTabAreaRight;
        #endregion

        #region Properties

        /// <summary>
        /// Restricts which operator layouts LoadLayout fetches. Null fetches layouts for every
        /// monitor instance. Set it before the control loads.
        /// </summary>
        public int? MonitorInstance { get; set; }

        /// <summary>
        /// Execute the client actions of an event when applicable.  Caller is required to handle the action
        /// </summary>
        public bool ExecuteActions
        {
            get { return _executeActions; }
            set { _executeActions = value; }
        }

        #endregion

        #region Constructor

        /// <summary>
        /// IsHandlingDisabled is assigned through the type, so the setting applies process-wide and
        /// is not reverted when this instance is disposed.
        /// </summary>
        public ApplicationLayoutsContainer()
        {
            InitializeComponent();

            // By default, we disable the framework level action handling component
            WorkstationActionHandlerComponent.IsHandlingDisabled = true;
        }

        #endregion

        /// <summary>
        /// Finds the layouts assigned to the current operator on the responsible application server.
        /// </summary>
        /// <param name="monitorInstance">The monitor instance to restrict the layouts to, if any</param>
        /// <returns>The assigned operator/layout pairs</returns>
        public static IList<IDataServiceObject> FindAssignedLayouts(int? monitorInstance)
        {
            // The primary application server is the default. For an operator in a non-global
            // partition, the server responsible for that partition replaces it when one is found.
            IList<IDataServiceObject> assignedLayouts = null;
            int appServerID = RouterUtilities.PrimaryApplicationServer.ObjectID;
            int partitionID = ClientComponentsManager.TheCurrentOperator.DataServiceObject.PartitionID;
            bool isGlobal = CoreAppServerPartitions.GlobalPartitions.Contains(partitionID);

            if (!isGlobal)
            {
                CoreApplicationServer responsibleServer = ApplicationServerClient.Instance.FindResponsibleApplicationServer(partitionID);
                if (responsibleServer != null)
                {
                    appServerID = responsibleServer.ObjectID;
                }
            }

            IOperator currentOperator = ClientComponentsManager.TheCurrentOperator.DataServiceObject;
            // int.MinValue marks "no template". When a template is assigned, the template's
            // layouts are loaded instead of the operator's own.
            int operatorID = currentOperator.ActiveTemplateID > int.MinValue ? currentOperator.ActiveTemplateID : currentOperator.ObjectID;

            CollectionCriteria criteria = new CollectionCriteria();
            // For example, operator 12 on server 3 with monitor 2 gives "OperatorID = '12' AND
            // AppServerID = '3' AND MonitorInstance = 2".
            criteria.WhereClause = string.Format("OperatorID = '{0}' AND AppServerID = '{1}'", operatorID, appServerID);
            if (monitorInstance.HasValue)
            {
                criteria.WhereClause = criteria.WhereClause + " AND MonitorInstance = " + monitorInstance.Value;
            }
            criteria.TypeFullName = typeof(OperatorApplicationLayoutPair).ToString();
            // Only these columns are fetched. Sorting on Order_ makes the tabs appear in the
            // configured order.
            criteria.Properties = new string[] { "ApplicationLayoutID", "AppServerID", "Order_" };
            criteria.Sort = "Order_";

            IDataServiceCollection layoutPairs = ClientServerConnection.Instance.FindCollection(criteria) as IDataServiceCollection;

            // A single-version setup returns every pair. In a multi-version setup each pair's
            // layout is fetched and kept only when its responsible server is compatible. If no
            // compatible servers exist the result stays null, which callers treat like an empty
            // list.
            if (!MultiVersionEnvironmentHelper.IsMultiVersionedEnvironment)
            {
                assignedLayouts = layoutPairs.Cast<IDataServiceObject>().ToList();
            }
            else
            {
                IList<IDataServiceObject> compatibleAppServers = MultiVersionEnvironmentHelper.CompatibleInteractiveAppServers();
                if (compatibleAppServers != null && compatibleAppServers.Count > 0)
                {
                    assignedLayouts = new List<IDataServiceObject>();
                    foreach (DataServiceObject pairObject in layoutPairs)
                    {
                        OperatorApplicationLayoutPair pair = pairObject as OperatorApplicationLayoutPair;
                        LanneDex.CrossFire.Common.Objects.ApplicationLayout layout = ClientServerConnection.Instance.FindObject(new ObjectKey(typeof(LanneDex.CrossFire.Common.Objects.ApplicationLayout), pair.ApplicationLayoutID)) as LanneDex.CrossFire.Common.Objects.ApplicationLayout;
                        if (layout != null)
                        {
                            // only keep the layouts served by a compatible application server
                            CoreApplicationServer responsibleServer = ApplicationServerClient.Instance.FindResponsibleApplicationServer(layout.PartitionID);
                            // A compatible server matches when the first value of its object key
                            // equals the responsible server's ObjectID.
                            if (responsibleServer != null &&
                                compatibleAppServers.Where(server => (int)server.ObjectKey.Values[0] == responsibleServer.ObjectID).Count() > 0)
                            {
                                assignedLayouts.Add(pairObject);
                            }
                        }
                    }
                }
            }

            return assignedLayouts;
        }

        /// <summary>
        /// Finds the monitor instances used by the layouts assigned to the current operator.
        /// </summary>
        /// <returns>The distinct monitor instances</returns>
        public static IEnumerable<int> FindMonitorInstances()
        {
            // Collects monitor instances in first-seen order without duplicates. For example,
            // pairs on monitors 1, 2, 1 give [1, 2]. A null layout list yields an empty result.
            List<int> monitorInstances = new List<int>();
            IList<IDataServiceObject> assignedLayouts = FindAssignedLayouts(null);
            if (assignedLayouts != null)
            {
                foreach (IDataServiceObject @do in assignedLayouts)
                {
                    IOperatorApplicationLayoutPair pair = (IOperatorApplicationLayoutPair)@do;
                    if (!monitorInstances.Contains(pair.MonitorInstance))
                    {
                        monitorInstances.Add(pair.MonitorInstance);
                    }
                }
            }
            return monitorInstances;
        }

        /// <summary>
        /// Setup is skipped in the designer. The Load handler is attached here, so it runs when
        /// base.OnLoad raises Load at the end of this same call.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            if (!DesignMode)
            {
                // The layout group itself cannot be closed or floated, while the panes inside it
                // may float by default and show no caption.
                _layoutsGroupArea.ChildPaneStyle = ChildPaneStyle.TabGroup;
                _layoutsGroupArea.Settings.AllowClose = DefaultableBoolean.False;
                _layoutsGroupArea.Settings.AllowFloating = DefaultableBoolean.False;
                _layoutsGroupArea.DefaultPaneSettings.ShowCaption = DefaultableBoolean.False;
                _layoutsGroupArea.DefaultPaneSettings.AllowFloating = DefaultableBoolean.True;
                _layoutsGroupArea.DefaultPaneSettings.DoubleClickAction = PaneDoubleClickAction.MaximizeOrRestore;

                _assessGroupArea.ChildPaneStyle = ChildPaneStyle.TabGroup;
                _assessGroupArea.Settings.AllowClose = DefaultableBoolean.True;
                _assessGroupArea.Settings.AllowFloating = DefaultableBoolean.True;
                _assessGroupArea.Settings.ShowCaption = DefaultableBoolean.False;
                _assessGroupArea.Settings.AllowDockAsTab = DefaultableBoolean.False;
                _assessGroupArea.Settings.AllowDockBottom = DefaultableBoolean.False;
                _assessGroupArea.Settings.AllowDockLeft = DefaultableBoolean.False;
                _assessGroupArea.Settings.AllowDockRight = DefaultableBoolean.False;
                _assessGroupArea.Settings.AllowDockTop = DefaultableBoolean.False;
                _assessGroupArea.Settings.AllowDragging = DefaultableBoolean.False;
                _assessGroupArea.Settings.DoubleClickAction = PaneDoubleClickAction.MaximizeOrRestore;
                _assessGroupArea.DefaultPaneSettings.ShowCaption = DefaultableBoolean.False;
                _assessGroupArea.DefaultPaneSettings.AllowClose = DefaultableBoolean.True;
                _assessGroupArea.DefaultPaneSettings.AllowFloating = DefaultableBoolean.True;
                _assessGroupArea.DefaultPaneSettings.AllowDockAsTab = DefaultableBoolean.False;
                _assessGroupArea.DefaultPaneSettings.DoubleClickAction = PaneDoubleClickAction.MaximizeOrRestore;

                _assessGroupArea.Text = Resources.EventAssessGroupTitle;

                this.Load += new EventHandler(ApplicationLayoutsContainer_Load);
                try
                {
                    // A missing variable throws ArgumentException. If DisableEventBeep is missing,
                    // the interval lookup is skipped too and the 3000 ms default stays.
                    _disableBeep = LanneDex.CrossFire.Common.Objects.SystemVariables.GetSystemVariableBool("Monitoring", "DisableEventBeep");
                    int beepInterval = SystemVariables.GetSystemVariableInt("Monitoring", "EventBeepInterval");
                    if (beepInterval > 0)
                        _beepTimerInterval = beepInterval * 1000;
                }
                catch (ArgumentException)
                {
                    // ignore, if variable doesn't exist
                }

                // register system variable type client callback for changes only
                ClientServerConnection.Instance.RegisterTypeClientCallback(
                    typeof(ObjectChangedEventArgs),
                    new string[] { typeof(SystemVariables).FullName },
                    new EventHandler(systemVariable_ObjectChanged),
                    NotificationReturn.UpdatedObjects);

                // The first tick comes after 5 seconds, then one every _beepTimerInterval
                // milliseconds.
                _beepTimer = new System.Threading.Timer(_beepTimer_Tick, null, 5000, _beepTimerInterval);
                if (ParentForm != null)
                {
                    EditorContextHelper crossfireContextHelper = new EditorContextHelper(
                        ParentForm,
                        ContextManager.GetActiveContext<ISelectedObjectContext>(),
                        this);
                }
            }
            base.OnLoad(e);
        }

        /// <summary>
        /// Beeps once per tick while at least one event awaits acknowledgement and beeping is not
        /// disabled. It reads only the list's Count from the timer thread.
        /// </summary>
        void _beepTimer_Tick(object state)
        {
            if (_activeEvents.Count == 0 || _disableBeep)
                return;
            SystemSounds.Beep.Play();
            return;
        }

        /// <summary>
        /// The sender is the ObjectKey of the deleted XFEvent. Its first key value is the event's
        /// object ID, used to stop any sound started for it.
        /// </summary>
        private void EventDeleted(object sender, EventArgs args)
        {
            ObjectKey ok = sender as ObjectKey;
            if (_activeEvents.Contains(ok))
                _activeEvents.Remove(ok);
            StopSoundPlaying((int)ok.Values[0]);
        }

        /// <summary>
        /// Walks the layout tabs in order and stops at the first layout whose container holds a
        /// display of the requested viewer type. It activates that tab only when asked, and hands
        /// the data to the matching dynamic-tab control if one was registered.
        /// </summary>
        private void SwitchTab(object sender, BroadcastExecutorEventArgs e)
        {
            ApplicationLayoutTabArgs args = e as ApplicationLayoutTabArgs;
            if (args != null)
            {
                foreach (DockableControlPane pane in _layoutsGroupArea.Panes)
                {
                    IApplicationLayout layout = pane.Tag as IApplicationLayout;
                    if (layout != null)
                    {
                        foreach (IDataServiceObject display in layout.Container)
                        {
                            if (display.ObjectKey.ClassType == args.ViewerType)
                            {
                                if (args.SwitchTab)
                                {
                                    pane.Activate();
                                }
                                if (_dynTabSupportPanes.ContainsKey(args.ViewerType))
                                {
                                    _dynTabSupportPanes[args.ViewerType].Data = args.Data;
                                }
                                return;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Update the 'assessing' tab when a new action is executed.
        /// </summary>
        /// <param name="sender">The event is raised from</param>
        /// <param name="args">The event details</param>
        private void EventAcknowledgedOrCleared(object sender, BroadcastExecutorEventArgs args)
        {
            // Assessment panes are keyed by event GUID in EventAssessed, so the pane for the
            // acknowledged or cleared event is found by that key. Acknowledgement honours
            // AutoCloseOnAck and ConfirmOnAutoClose, and clearing honours AutoCloseOnClear and
            // ConfirmEventClearOnAutoClose. When confirmation is off the tab closes without
            // asking.
            EventAssessExecutorArgs assessArgs = args as EventAssessExecutorArgs;

            if (assessArgs != null && assessArgs.EventObject != null)
            {

                if (assessArgs.AssessAction == EventAssessAction.EventAcknowledged ||
                    assessArgs.AssessAction == EventAssessAction.EventCleared)
                {
                    string guid = string.Empty;
                    IXFEvent xfEvent = assessArgs.EventObject;

                    if (xfEvent != null)
                    {
                        guid = xfEvent.GUID.ToString();
                        if (ultraDockManager.ControlPanes.Exists(guid))
                        {
                            DockableControlPane controlPane = ultraDockManager.ControlPanes[guid];

                            IApplicationLayout layout = controlPane.Tag as IApplicationLayout;
                            if (layout != null)
                            {
                                if (assessArgs.AssessAction == EventAssessAction.EventAcknowledged &&
                                    layout.AutoCloseOnAck == true)
                                {
                                    if (!layout.ConfirmOnAutoClose ||
                                        DialogResult.Yes == MessageBox.Show(
                                        Resources.ConfirmOnAutoCloseNow,
                                        Resources.ConfirmAutoCloseCaption,
                                        MessageBoxButtons.YesNo))
                                    {
                                        RemoveTab(ultraDockManager.ControlPanes[guid]);
                                    }
                                }
                                else if (assessArgs.AssessAction == EventAssessAction.EventCleared &&
                                        layout.AutoCloseOnClear == true)
                                {
                                    if (!layout.ConfirmEventClearOnAutoClose ||
                                        DialogResult.Yes == MessageBox.Show(
                                        Resources.ConfirmOnAutoCloseNow,
                                        Resources.ConfirmAutoCloseCaption,
                                        MessageBoxButtons.YesNo))
                                    {
                                        RemoveTab(ultraDockManager.ControlPanes[guid]);
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Update the 'assessing' tab when a new action is executed.
        /// </summary>
        /// <param name="sender">The event is raised from</param>
        /// <param name="args">The event details</param>
        private void EventAssessed(object sender, BroadcastExecutorEventArgs args)
        {
            // Subscribed to the same broadcast key as EventAcknowledgedOrCleared; each handler
            // acts only on its own AssessAction values. Setting args.Response to true tells the
            // sender the assessment tab was opened.
            EventAssessExecutorArgs assessArgs = args as EventAssessExecutorArgs;
            if (assessArgs != null && assessArgs.AssessAction == EventAssessAction.EventAssessExecute)
            {
                IApplicationLayout layout = CreateAssessLayout(assessArgs.EventObject);
                IOperator targetOperator = ClientComponentsManager.TheCurrentOperator.DataServiceObject;
                IXFEvent xfEvent = assessArgs.EventObject;
                if (layout != null && xfEvent != null)
                {
                    // RemoveTab takes the same lock, so adding and removing assessment panes are
                    // serialized.
                    lock (ultraDockManager)
                    {
                        if (!ultraDockManager.ControlPanes.Exists(xfEvent.GUID.ToString()))
                        {
                            // With five assessment panes already open, a sixth request shows the
                            // warning and adds nothing. An event already open just activates its
                            // existing tab.
                            if (CountAssessEvent() < NUMEVENTSBEINGASSESSED)
                            {
                                // Uses the target type's component when the request names one,
                                // otherwise the application layout component.
                                IClientComponent component = ClientComponentsManager.GetComponent(
                                    assessArgs.TargetType ?? typeof(LanneDex.CrossFire.Common.Objects.ApplicationLayout));
                                if (component != null)
                                {
                                    component.DataObjects.Add(layout);

                                    DockableControlPane pane = AddTab(component.ViewUserInterface, layout);
                                    pane.Key = xfEvent.GUID.ToString();
                                    pane.Text = xfEvent.Name;

                                    args.Response = true;
                                }
                            }
                            else
                            {
                                MessageBox.Show(Resources.TooManyEventAssessmentLayouts, Resources.Warning);
                                return;
                            }
                        }
                        else
                        {
                            // if event has already been sent, select the tab which it is on
                            ultraDockManager.ControlPanes[xfEvent.GUID.ToString()].Activate();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Scans the event's container for assessment links and stops at the first whose target
        /// type implements IApplicationLayout. If none does, the last link seen is still used. The
        /// layout fetched for it is renamed to the event's name, and every assessment viewer in it
        /// gets the event. A null event or no link returns null.
        /// </summary>
        private IApplicationLayout CreateAssessLayout(IXFEvent eventObject)
        {
            IApplicationLayout layout = null;

            if (eventObject != null)
            {
                // find the layout that we need to show by the link
                IEventAssessLink link = null;
                foreach (IDataServiceObject o in eventObject.Container)
                {
                    if (o is IEventAssessLink)
                    {
                        link = (IEventAssessLink)o;
                        // GetInterface returns null when the type does not implement the named
                        // interface.
                        if (link.TargetType.GetInterface(typeof(IApplicationLayout).FullName) != null)
                        {
                            break;
                        }
                    }
                }

                if (link != null)
                {
                    // get the application layout
                    ObjectKey key = new ObjectKey(typeof(LanneDex.CrossFire.Common.Objects.ApplicationLayout), link.TargetID);
                    layout = ClientServerConnection.Instance.FindObject(key, true) as IApplicationLayout;
                }

                // update the alarm and layout names
                if (layout != null)
                {
                    layout.Name = eventObject.Name;

                    // find the assessment viewer and set its event
                    foreach (IDataServiceObject @do in layout.Container)
                    {
                        if (@do is IEventAssessViewer)
                        {
                            (@do as IEventAssessViewer).EventObject = eventObject;
                        }
                    }
                }
            }

            return layout;
        }

        /// <summary>
        /// Counts the number of layouts that are being assessed, useful for restricting the amount of 
        /// assessment layouts an operator can open
        /// </summary>
        /// <returns>An integer indicating the amount of assessment layouts</returns>
        private int CountAssessEvent()
        {
            // Counts every dock-manager pane tagged with an event-assessment layout, floating
            // panes included, not just those inside the assessment group.
            int count = 0;
            for (int i = 0; i < ultraDockManager.ControlPanes.Count; i++)
            {
                if (ultraDockManager.ControlPanes[i].Tag is IApplicationLayout &&
                    ((IApplicationLayout)ultraDockManager.ControlPanes[i].Tag).AppLayoutType == ApplicationLayoutTypeValues.EventAssessment)
                    ++count;
            }


            return count;
        }

        /// <summary>
        /// The sender component's data keys are the events to silence. Each is dropped from beep
        /// tracking and has its playing sounds stopped.
        /// </summary>
        private void silenceExecutor_Clicked(object sender, BroadcastExecutorEventArgs e)
        {
            IClientComponent component = sender as IClientComponent;
            if (component != null)
            {
                foreach (ObjectKey ok in component.DataObjectKeys)
                {
                    if (ok != null && _activeEvents.Contains(ok))
                        _activeEvents.Remove(ok);
                    StopSoundPlaying((int)ok.Values[0]);
                }
            }
            return;
        }

        /// <summary>
        /// IDs of zero or below are ignored. Only PlaySound actions are told to stop; other running
        /// actions are left alone and stay in _actions until they complete.
        /// </summary>
        private void StopSoundPlaying(int objectID)
        {
            if (objectID > 0 && _actions.Count > 0)
            {
                for (int i = 0; i < _actions.Count; ++i)
                {
                    IAsyncActionExecutor asyncAction = _actions[i];
                    // remove the active object from the list if it is playing
                    if (asyncAction is PlaySound)
                    {
                        asyncAction.Stop(objectID);
                    }
                }
            }
        }

        /// <summary>
        /// Tells a hosted control that supports tab notifications when its tab loses or gains
        /// activation; other controls are ignored.
        /// </summary>
        private void ultraDockManager_PaneDeactivate(object sender, ControlPaneEventArgs e)
        {
            IClientComponentTabSupport support = e.Pane.Control as IClientComponentTabSupport;
            if (support != null)
                support.OnControlActivatedChanged(false);
        }

        private void ultraDockManager_PaneActivate(object sender, ControlPaneEventArgs e)
        {
            IClientComponentTabSupport support = e.Pane.Control as IClientComponentTabSupport;
            if (support != null)
                support.OnControlActivatedChanged(true);
        }

        private void ultraDockManager_AfterToggleDockState(object sender, PaneEventArgs e)
        {
            // Floating panes get a caption and can be dragged. When docked again, only closable
            // panes such as assessment tabs keep a caption and dragging is turned off.
            if (e.Pane.DockedState == DockedState.Floating)
            {
                e.Pane.Settings.ShowCaption = DefaultableBoolean.True;
                e.Pane.Settings.AllowDragging = DefaultableBoolean.True;
            }
            else
            {
                e.Pane.Settings.ShowCaption = e.Pane.Settings.AllowClose == DefaultableBoolean.True ?
                    DefaultableBoolean.True : DefaultableBoolean.False;
                e.Pane.Settings.AllowDragging = DefaultableBoolean.False;
            }
            // Re-docking can place the pane in a new group of the dock manager's choosing, so the
            // panes are regrouped by layout type before the pane is reactivated.
            RestoreGroupStructure();
            e.Pane.Activate();
        }

        private void ultraDockManager_BeforeToggleDockState(object sender, CancelablePaneEventArgs e)
        {
        }

        private void ultraDockManager_BeforePaneButtonClick(object sender, CancelablePaneButtonEventArgs e)
        {
        }

        /// <summary>
        /// Closing a group closes each of its panes. The panes are copied first because RemoveTab
        /// changes the group's Panes collection while it is being walked.
        /// </summary>
        private void ultraDockManager_AfterPaneButtonClick(object sender, PaneButtonEventArgs e)
        {
            if (e != null && e.Button == PaneButton.Close)
            {
                if (e.Pane is DockableGroupPane)
                {
                    ArrayList clonedPanes = new ArrayList(((DockableGroupPane)e.Pane).Panes);
                    foreach (DockableControlPane dcp in clonedPanes)
                        RemoveTab(dcp);
                }
                else
                {
                    RemoveTab(e.Pane as DockableControlPane);
                }

                if (_assessGroupArea.IsVisible)
                {
                    _assessGroupArea.Activate();
                }
            }
        }

        /// <summary>
        /// Only panes that were actually closed are torn down; panes merely hidden stay.
        /// </summary>
        private void ultraDockManager_PaneHidden(object sender, PaneHiddenEventArgs e)
        {
            if (e.Pane.Closed)
            {
                RemoveTab(e.Pane);
            }
        }

        /// <summary>
        /// Server callbacks arrive off the UI thread, so handling is queued with BeginInvoke. It is
        /// skipped once the control is disposed, since BeginInvoke would then fail.
        /// </summary>
        private void statusChangedProxy_StatusChanged(object sender, EventArgs e)
        {
            if (!this.IsDisposed)
            {
                BeginInvoke(new ExecuteActionsHandler(ExecuteClientActionsCallback), sender as IXFEvent, (RemoteStatusChangedEventArgs)e);
            }
        }

        /// <summary>
        /// Completed actions leave the tracking list and are disposed if disposable.
        /// </summary>
        private void asyncAction_Completed(object sender, EventArgs e)
        {
            IAsyncActionExecutor asyncAction = sender as IAsyncActionExecutor;
            if (asyncAction != null)
            {
                _actions.Remove(asyncAction);
                IDisposable disposable = sender as IDisposable;
                if (disposable != null)
                {
                    disposable.Dispose();
                }
            }
        }

        /// <summary>
        /// Order matters here. Broadcast subscriptions come first, then events already in alarm are
        /// loaded, then server callbacks are registered. LoadLayout is posted with BeginInvoke, so
        /// it runs after this handler and the rest of the load finishes.
        /// </summary>
        private void ApplicationLayoutsContainer_Load(object sender, EventArgs e)
        {
            if (DesignMode)
                return;

            ClientComponentsManager.Broadcast["LanneDex.CrossFire.Client.ClientComponents.Event.EventSilenceExecutor"].Add(new EventHandler<BroadcastExecutorEventArgs>(silenceExecutor_Clicked));
            ClientComponentsManager.Broadcast[typeof(SwitchTabExecutor).FullName].Add(new EventHandler<BroadcastExecutorEventArgs>(SwitchTab));
            ClientComponentsManager.Broadcast[typeof(EventAssessExecutor).FullName].Add(new EventHandler<BroadcastExecutorEventArgs>(EventAssessed));
            ClientComponentsManager.Broadcast[typeof(EventAssessExecutor).FullName].Add(new EventHandler<BroadcastExecutorEventArgs>(EventAcknowledgedOrCleared));
            EventAssessExecutor.AllowContextMenu = true;

            // A failure while loading active events is written to the Windows event log and does
            // not stop the rest of the load.
            try
            {
                LoadActiveEvents();
            }
            catch (Exception ex)
            {
                EventLog.WriteEntry("ApplicationLayoutsContainer", "Failed to load active events for sound processing. " + ex);
            }

            ClientServerConnection.Instance.RegisterTypeClientCallback(
                typeof(ObjectDeletedEventArgs),
                new string[] { typeof(XFEvent).FullName },
                new EventHandler(EventDeleted));

            // register for changes of the acknowledge related properties only
            List<string[]> watchedProperties = new List<string[]>(1);
            // Only changes to RequireAck or Acknowledged raise EventObjectChangedProxy, and the
            // notification carries the event key rather than the whole object.
            watchedProperties.Add(new string[] { "RequireAck", "Acknowledged" });
            ClientServerConnection.Instance.RegisterTypeClientCallback(
                typeof(ObjectChangedEventArgs),
                new string[] { typeof(XFEvent).FullName },
                new EventHandler(EventObjectChangedProxy),
                NotificationReturn.NotificationObject,
                watchedProperties);

            WireEventServer();
            BeginInvoke(new LoadLayoutDelegate(LoadLayout));
        }

        /// <summary>
        /// Loads the events that are currently in alarm, from every connected server on a central station.
        /// </summary>
        private void LoadActiveEvents()
        {
            // A central station walks every application server, skipping duplicates by GUID, and
            // loads from those that are connected or primary. Any other client makes one call
            // using its current connection.
            if (Utility.IsCentralStation())
            {
                CollectionCriteria criteria = new CollectionCriteria();
                criteria.TypeFullName = typeof(ApplicationServer).FullName;
                using (IDataServiceCollection servers = ClientServerConnection.Instance.FindCollection(criteria) as IDataServiceCollection)
                {
                    if (servers != null)
                    {
                        // The collection is copied to an array before Distinct applies
                        // ServerComparer.
                        foreach (CoreApplicationServer server in servers.OfType<CoreApplicationServer>().ToArray().Distinct(new ServerComparer()))
                        {
                            if (server.ClientServerConnectedStatus == ClientServerConnectedStatus.Connected ||
                                server.ClientServerConnectedStatus == ClientServerConnectedStatus.Primary)
                            {
                                LoadEventsFromServer(server);
                            }
                        }
                        servers.Dispose();
                    }
                }
            }
            else
            {
                LoadEventsFromServer(null);
            }
        }

        /// <summary>
        /// With a server given, queries run in that server's default partition. Without one, the
        /// partition activator stays null and the inner using does nothing, as C# allows. Only
        /// active events that require acknowledgement and are not yet acknowledged are tracked and
        /// have their sounds started.
        /// </summary>
        private void LoadEventsFromServer(CoreApplicationServer server)
        {
            IDisposable partitionActivator = null;
            if (server != null)
            {
                partitionActivator = new ContextActivator<ISelectedObjectContext>(new SelectedObjectContext(server.DefaultPartitionId, ObjectSelectionOperation.Connect));
            }

            using (new ContextActivator<IRouterSwitchContext>(new UnconditionalRouterSwitchContext()))
            {
                using (partitionActivator)
                {
                    IDataServiceCollection events = ClientServerConnection.Instance.FindCollection(typeof(XFEvent), "ActiveStatus=?", new object[] { EventStateCode.Active }) as IDataServiceCollection;
                    if (events != null)
                    {
                        events.LoadContainerOnEnumeration = false;
                        foreach (XFEvent activeEvent in events.OfType<XFEvent>())
                        {
                            if (activeEvent.Acknowledged != AcknowledgedStatus.Acknowledged && activeEvent.RequireAck)
                            {
                                _activeEvents.Add(activeEvent.ObjectKey);
                                StartupSounds(activeEvent);
                            }
                        }
                        events.Dispose();
                    }
                }
            }
        }

        /// <summary>
        /// Starts the sounds configured for an event that was already in alarm.
        /// </summary>
        /// <param name="activeEvent">The event in alarm</param>
        private void StartupSounds(XFEvent activeEvent)
        {
            // Finds the action items that play a sound when this event's ActiveStatus changes and
            // runs each one. hasBeep takes the result of the last action only, so sounds in modes
            // 1 then 0 leave it true.
            string whereClause = "SourceID = ? and SourceType = ? and PropertyName = 'ActiveStatus' and ActionType = 'LanneDex.CrossFire.Common.Actions.PlaySound'";
            object[] whereArgs = new object[] { activeEvent.ObjectID, typeof(XFEvent).FullName };
            IDataServiceCollection actionItems = ClientServerConnection.Instance.FindCollection(typeof(ActionItem), whereClause, whereArgs) as IDataServiceCollection;
            if (actionItems != null && actionItems.Count > 0)
            {
                bool hasBeep = true;
                foreach (ActionItem actionItem in actionItems)
                {
                    IActionExecutor action = actionItem.ActionObject as IActionExecutor;
                    if (action != null)
                    {
                        hasBeep = CheckForAsyncAction(activeEvent, true, action);
                    }
                }
                // The key was already added by the caller, so HandleBeep does not beep again. It
                // only drops the key if the event is no longer active or has been acknowledged.
                HandleBeep(activeEvent, hasBeep);
            }
        }

        /// <summary>
        /// Names are matched case-insensitively. DisableEventBeep becomes true only for a value of
        /// "True" in any case. A non-numeric interval makes Convert.ToInt32 throw.
        /// </summary>
        private void systemVariable_ObjectChanged(object sender, EventArgs eventArgs)
        {
            SystemVariables variable = sender as SystemVariables;
            if (variable == null)
                return;

            if (string.Compare(variable.Name, "DisableEventBeep", true) == 0)
            {
                _disableBeep = string.Compare(variable.Value, "True", true) == 0;
                return;
            }

            if (string.Compare(variable.Name, "EventBeepInterval", true) == 0)
            {
                int interval = Convert.ToInt32(variable.Value) * 1000;
                // For example, "10" becomes 10000. It is applied only if positive and different,
                // and Change(0, interval) beeps right away, then every 10 seconds.
                if (interval > 0 && _beepTimerInterval != interval)
                {
                    _beepTimerInterval = interval;
                    _beepTimer.Change(0, interval);
                }
            }
        }

        /// <summary>
        /// Queued to the UI thread for the same reason as the status callback, and skipped once
        /// disposed.
        /// </summary>
        private void EventObjectChangedProxy(object sender, EventArgs e)
        {
            if (!this.IsDisposed)
            {
                BeginInvoke(new ObjectChangedDelegate(EventObjectChanged), sender, e);
            }
        }

        /// <summary>
        /// The sender is an ObjectKey whose Tag holds the event's properties. SystemException is
        /// swallowed, which covers a missing Tag entry or a failed cast in HandleBeepEx.
        /// </summary>
        private void EventObjectChanged(object sender, EventArgs e)
        {
            try
            {
                ObjectKey eventKey = sender as ObjectKey;
                if (!CanSeeEvent(eventKey))
                    return;
                HandleBeepEx(eventKey, true, (ObjectChangedEventArgs)e);
            }
            catch (SystemException)
            {
            }
        }

        /// <summary>
        /// Nothing is wired when ExecuteActions is false. Status and cause-list callbacks also
        /// require the operator to be allowed to view "ObjectChangedState" messages, while the
        /// connection events are always hooked.
        /// </summary>
        private void WireEventServer()
        {
            if (_executeActions)
            {
                if (ClientComponentsManager.TheCurrentOperator.CanViewMessageType("ObjectChangedState"))
                {
                    ClientServerConnection.Instance.RegisterTypeClientCallback(
                        typeof(RemoteStatusChangedEventArgs),
                        new string[] { typeof(XFEvent).FullName },
                        new EventHandler(statusChangedProxy_StatusChanged),
                        NotificationReturn.UpdatedObjects);
                    ClientServerConnection.Instance.RegisterTypeClientCallback(
                        typeof(CauseListChangedEventArgs),
                        new string[] { typeof(XFEvent).FullName },
                        new EventHandler(HandleCauseListChanged));
                }
                ClientServerConnection.UriChannelWiringChange += new EventHandler(ClientServerConnection_UriChannelWiringChange);
                ClientServerConnection.LostServerCommunication += new EventHandler(ClientServerConnection_LostServerCommunication);
                ClientServerConnection.ServerCommunicationRestored += new EventHandler(ClientServerConnection_ServerCommunicationRestored);
            }
        }

        /// <summary>
        /// When called off the UI thread it re-queues itself and returns, then reloads the events
        /// of the server whose URI appears in the arguments.
        /// </summary>
        private void ClientServerConnection_ServerCommunicationRestored(object sender, EventArgs e)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new EventHandler(ClientServerConnection_ServerCommunicationRestored), sender, e);
                return;
            }
            CoreApplicationServer server = ApplicationServerClient.Instance.GetApplicationServer((e as ServerStatusEventArgs).UriChanged);
            LoadEventsFromServer(server);
        }

        /// <summary>
        /// Same marshalling pattern; losing a server drops its events from beep tracking and stops
        /// their sounds.
        /// </summary>
        private void ClientServerConnection_LostServerCommunication(object sender, EventArgs e)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new EventHandler(ClientServerConnection_LostServerCommunication), sender, e);
                return;
            }
            CoreApplicationServer server = ApplicationServerClient.Instance.GetApplicationServer((e as ServerStatusEventArgs).UriChanged);
            RemoveEventsFromServer(server);
        }

        /// <summary>
        /// The sender is the URI of the server whose channel wiring changed. A connected or primary
        /// server has its events reloaded; otherwise its events are removed.
        /// </summary>
        private void ClientServerConnection_UriChannelWiringChange(object sender, EventArgs e)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new EventHandler(ClientServerConnection_UriChannelWiringChange), sender, e);
                return;
            }
            CoreApplicationServer server = ApplicationServerClient.Instance.GetApplicationServer((sender as ComparableUri));
            if (server.ClientServerConnectedStatus == ClientServerConnectedStatus.Connected ||
                server.ClientServerConnectedStatus == ClientServerConnectedStatus.Primary)
            {
                LoadEventsFromServer(server);
                return;
            }
            RemoveEventsFromServer(server);
        }

        /// <summary>
        /// Forgets the active events of the partitions the given server is responsible for.
        /// </summary>
        /// <param name="appServer">The application server</param>
        private void RemoveEventsFromServer(CoreApplicationServer appServer)
        {
            // The loop runs backwards so RemoveAt does not shift unvisited entries. Keys without a
            // PartitionID in their Tag are never removed here.
            for (int i = _activeEvents.Count - 1; i >= 0; i--)
            {
                ObjectKey eventKey = _activeEvents[i];
                if (eventKey.Tag.ContainsKey("PartitionID") && appServer.HasPartitionResponsibility((int)eventKey.Tag["PartitionID"]))
                {
                    StopSoundPlaying((int)eventKey.Values[0]);
                    _activeEvents.RemoveAt(i);
                }
            }
        }

        /// <summary>
        /// Adds a new tab to the Assessment Group Area
        /// </summary>
        /// <param name="viewControl">The control that will be added to the pane</param>
        /// <param name="appLayout">The target application layout object</param>
        private DockableControlPane AddTab(Control viewControl, IApplicationLayout appLayout)
        {
            // The assessment group has no parent after its group was closed or detached, so the
            // structure is rebuilt first.
            if (_assessGroupArea.Parent == null)
            {
                RestoreGroupStructure();
            }

            // create control pane
            DockableControlPane pane = new DockableControlPane(viewControl);

            // set data and up index
            for (int i = 0; i < ultraDockManager.ControlPanes.Count; i++)
            {
                if (ultraDockManager.ControlPanes[i].IsSelectedTab)
                {
                    appLayout.AssessingTabIndex = i;
                    break;
                }
            }
            pane.Tag = appLayout;

            // set up control pane
            SetupControlPane(appLayout, pane, true);

            // adds dockable control pane to the collection
            ultraDockManager.ControlPanes.Add(pane);

            // add to assess group
            _assessGroupArea.Panes.Add(pane);

            pane.Activate();

            return pane;
        }

        /// <summary>
        /// Remove the layout control pane from the dock.  
        /// Re-setup the group structure and activate the tab in which the current control pane index was on.
        /// </summary>
        /// <param name="pane">The target dock pane</param>
        private void RemoveTab(DockableControlPane pane)
        {
            // A null pane is ignored. The return index is read before the tag is disposed, because
            // the layout is gone afterwards.
            if (pane == null)
                return;

            lock (ultraDockManager)
            {
                IApplicationLayout layout = pane.Tag as IApplicationLayout;
                int index = layout.AssessingTabIndex;

                // remove layout tag, if it is IDiposable
                if (pane.Tag is IDisposable)
                {
                    (pane.Tag as IDisposable).Dispose();
                    pane.Tag = null;
                }

                // remove the control and its parent host
                if (pane.Control != null)
                {
                    Control control = pane.Control;
                    pane.Control = null;    // avoids calling its parent to remove, which causes problem.

                    ICrossfireContextActivator activator = control as ICrossfireContextActivator;
                    if (activator != null)
                    {
                        // The view is unhooked before disposal so the container stops relaying its
                        // context events.
                        activator.ContextActivated -= RaiseContextActivated;
                    }
                    control.Dispose();

                    // Only assessment panes live in this group; layout panes skip this removal.
                    if (_assessGroupArea.Panes.Contains(pane))
                    {
                        _assessGroupArea.Panes.Remove(pane);
                    }
                }

                // removes the dock control pane
                ultraDockManager.ControlPanes.Remove(pane);
                pane.Dispose();

                /* we need to restore the group structure everytime something is removed.
                 * the following was not happening:
                 * 
                 * - open the 3rd and 4th alarms, so that the 4th alarm has focus
                 * - select the text window tab (or any other tab will work)
                 * - close the 4th alarm
                 * - switch to location map. 
                 * - text window is not updating anymore
                 */
                RestoreGroupStructure();

                // activate the tab if it is not closing assess layout
                if (index != -1 && index < ultraDockManager.ControlPanes.Count)
                    ultraDockManager.ControlPanes[index].Activate();
            }
        }

        /// <summary>
        /// Handles the GroupPanes structure.
        /// Need to be called whenever the Assessing Group Area contents need any changes
        /// </summary>
        private void RestoreGroupStructure()
        {
            // put the panes back to their original parents
            ArrayList panes = new ArrayList();
            // Collects docked panes that have a parent and detaches them and the assessment group.
            // Each is then re-added by layout type: Standard panes go to the layout group,
            // EventAssessment panes to the assessment group. Panes of any other type stay
            // detached, and floating panes are untouched.
            foreach (DockableControlPane pane in ultraDockManager.ControlPanes)
            {
                if (pane.Parent != null)
                {
                    if (pane.DockedState == DockedState.Docked)
                        panes.Add(pane);
                }
            }
            foreach (DockableControlPane pane in panes)
            {
                // first remove the pane from its parent dockable group pane
                if (pane.Parent != null)
                    pane.Parent.Panes.Remove(pane);
            }

            if (_assessGroupArea.Parent != null)
            {
                _assessGroupArea.Parent.Panes.Remove(_assessGroupArea);
            }

            foreach (DockableControlPane pane in panes)
            {
                IApplicationLayout applayout = pane.Tag as IApplicationLayout;
                if (applayout.AppLayoutType == ApplicationLayoutTypeValues.Standard)
                {
                    _layoutsGroupArea.Panes.Add(pane);
                }
                else if (applayout.AppLayoutType == ApplicationLayoutTypeValues.EventAssessment)
                {
                    _assessGroupArea.Panes.Add(pane);
                }
            }

            // add the assessment group pane last
            _layoutsGroupArea.Panes.Add(_assessGroupArea);
            // DockAreas[0] exists only after LoadLayout has added its dock area, so the group can
            // be reattached only after that.
            if (_layoutsGroupArea.Parent == null)
                (ultraDockManager.DockAreas[0]).Panes.Add(_layoutsGroupArea);
        }

        /// <summary>
        /// Loads the last used layout or the default, if needed.
        /// </summary>
        private void LoadLayout()
        {
            // Adds a left dock area holding the layout group, then loads the assigned layouts or,
            // when none exist, the protected defaults. Each layout gets a slot in panes, and a
            // layout that fails leaves its slot null, to be skipped later. Panes are added in slot
            // order with the assessment group last. The wait cursor is reset even on failure.
            DockablePaneBase[] panes = null;
            try
            {
                Cursor.Current = Cursors.WaitCursor;

                IClientComponent layoutComponent = ClientComponentsManager.GetComponent(typeof(LanneDex.CrossFire.Common.Objects.ApplicationLayout));
                if (layoutComponent == null)
                {
                    if (_trace.TraceError)
                    {
                        Trace.WriteLine("The client component for application layout is not installed");
                    }
                    return;
                }

                DockAreaPane dockAreaPane = new DockAreaPane(DockedLocation.DockedLeft);
                dockAreaPane.DefaultPaneSettings.AllowClose = DefaultableBoolean.False;
                dockAreaPane.Settings.AllowClose = DefaultableBoolean.False;
                dockAreaPane.Panes.Add(_layoutsGroupArea);
                this.ultraDockManager.DockAreas.Add(dockAreaPane);

                int partitionID = ClientComponentsManager.TheCurrentOperator.DataServiceObject.PartitionID;
                bool isGlobal = CoreAppServerPartitions.GlobalPartitions.Contains(partitionID);
                IList<IDataServiceObject> assignedLayouts = FindAssignedLayouts(this.MonitorInstance);

                bool loadDefaults = false;
                if (assignedLayouts == null || assignedLayouts.Count == 0)
                {
                    if (!isGlobal)
                    {
                        // A non-global operator's defaults are fetched inside the operator's own
                        // partition context.
                        using (new ContextActivator<ISelectedObjectContext>(new SelectedObjectContext(partitionID, ObjectSelectionOperation.Fetch)))
                        {
                            assignedLayouts = FindProtectedLayouts(ref loadDefaults);
                        }
                    }
                    else
                    {
                        assignedLayouts = FindProtectedLayouts(ref loadDefaults);
                    }
                }

                int layoutCount = assignedLayouts == null ? 0 : assignedLayouts.Count;
                panes = new DockablePaneBase[layoutCount];

                if (assignedLayouts != null && assignedLayouts.Count > 0)
                {
                    int initCount = 0;
                    foreach (IDataServiceObject @do in assignedLayouts)
                    {
                        try
                        {
                            // An entry is either an operator/layout pair carrying
                            // ApplicationLayoutID or a default layout object carrying its own
                            // ObjectID.
                            int appLayoutID = @do.Property.Contains("ApplicationLayoutID") ? (int)@do.Property["ApplicationLayoutID"] : (int)@do.Property["ObjectID"];
                            int partition = -1;
                            // Only in a multi-version setup is the partition resolved, from the
                            // pair's AppServerID default partition or a PartitionID property.
                            // Otherwise it stays -1.
                            if (MultiVersionEnvironmentHelper.IsMultiVersionedEnvironment)
                            {
                                if (@do.Property.Contains("AppServerID"))
                                {
                                    int appServerID = (int)@do.Property["AppServerID"];
                                    foreach (ApplicationServer server in ApplicationServerClient.Instance.ApplicationServerObjectArray)
                                    {
                                        if (server.ObjectID == appServerID)
                                        {
                                            partition = server.DefaultPartitionId;
                                        }
                                    }
                                }
                                else if (@do.Property.Contains("PartitionID"))
                                {
                                    partition = (int)@do.Property["PartitionID"];
                                }
                            }

                            IApplicationLayout layout = null;

                            IDisposable activator = null;
                            // Picks where the layout is fetched. Defaults for a non-global
                            // operator use the operator's partition, a multi-version setup uses
                            // the resolved partition, and anything else uses an unconditional
                            // router switch.
                            if (!isGlobal && loadDefaults)
                            {
                                activator = new ContextActivator<ISelectedObjectContext>(new SelectedObjectContext(partitionID, ObjectSelectionOperation.Fetch));
                            }
                            else if (MultiVersionEnvironmentHelper.IsMultiVersionedEnvironment)
                            {
                                activator = new ContextActivator<ISelectedObjectContext>(new SelectedObjectContext(partition, ObjectSelectionOperation.Fetch));
                            }
                            else
                            {
                                activator = new ContextActivator<IRouterSwitchContext>(new UnconditionalRouterSwitchContext(false));
                            }
                            using (activator)
                            {
                                layout = ClientServerConnection.Instance.FindObject(new ObjectKey(typeof(LanneDex.CrossFire.Common.Objects.ApplicationLayout), appLayoutID)) as IApplicationLayout;
                            }

                            if (layout != null)
                            {
                                // The component's keys are replaced so ViewUserInterface builds
                                // the view for this one layout.
                                layoutComponent.DataObjectKeys.Clear();
                                layoutComponent.DataObjectKeys.Add(layout.ObjectKey);

                                Control control = null;
                                control = layoutComponent.ViewUserInterface;
                                ICrossfireContextActivator crossfireContextActivator = control as ICrossfireContextActivator;

                                if (crossfireContextActivator != null)
                                {
                                    crossfireContextActivator.ContextActivated += RaiseContextActivated;
                                }
                                // When no view can be built but the layout's server is connected,
                                // the error is logged and the layout is skipped. The continue
                                // bypasses ++initCount, so the next layout reuses the same slot.
                                // Otherwise a ConnectionDelayControl stands in until
                                // ControlInitializer supplies the real view.
                                if (control == null)
                                {
                                    ISelectedObjectContext selectedObjectCtx = new LanneDex.CrossFire.Common.Objects.SelectedObjectContext(layout.ObjectKey, LanneDex.CrossFire.Common.Objects.ObjectSelectionOperation.Connect);
                                    try
                                    {
                                        if (RouterUtilities.IsServerConnected(selectedObjectCtx.ResponsibleApplicationServer))
                                        {
                                            EventLog.WriteEntry(Application.ProductName, "Cannot create viewer control for the layout: " + layout, EventLogEntryType.Error);
                                            continue;
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        if (_trace.TraceError)
                                        {
                                            Trace.WriteLine("Cannot check server availability for layout:  " + layout + "; Exception: " + ex.Message);
                                        }
                                    }

                                    control = new ConnectionDelayControl(layout.ObjectKey, new ConnectionDelayControl.ControlInitializer(ControlInitializer));
                                }

                                // ControlInitializer rebuilds this "<layout key>_<partition>" key
                                // to find the placeholder pane later.
                                string guid = string.Format("{0}_{1}", layout.ObjectKey.ToString(), layout.PartitionID);
                                DockableControlPane dcPane = new DockableControlPane(guid, control);
                                panes[initCount] = dcPane;

                                SetupControlPane(layout, dcPane, false);

                                // The first loaded layout cannot float; later ones can.
                                if (initCount == 0)
                                {
                                    dcPane.Settings.AllowFloating = DefaultableBoolean.False;
                                    dcPane.Settings.DoubleClickAction = PaneDoubleClickAction.MaximizeOrRestore;
                                }
                                else
                                {
                                    dcPane.Settings.AllowFloating = DefaultableBoolean.True;
                                }

                                BufferEventViewer(layout, dcPane);
                                BufferDynamicTabPane(layout, dcPane);

                                // when loading the defaults, the first layout is enough
                                if (!MultiVersionEnvironmentHelper.IsMultiVersionedEnvironment ||
                                    (MultiVersionEnvironmentHelper.IsMAS &&
                                     !MultiVersionEnvironmentHelper.IsClientOlderThanServer()) ||
                                    (!MultiVersionEnvironmentHelper.IsMAS &&
                                     MultiVersionEnvironmentHelper.DoesClientMatchServer()))
                                {
                                    if (loadDefaults)
                                    {
                                        break;
                                    }
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            // these are exceptions occurred while processing layout
                            // we can safely ignore the error since we only need to show one of the layouts
                            if (_trace.TraceError)
                            {
                                Trace.WriteLine("Error loading layout #" + initCount + "; Exception: " + ex.Message);
                            }
                        }
                        // Counts each processed layout, including failed ones, so the next layout
                        // takes the following slot.
                        ++initCount;
                    }
                }

                if (assignedLayouts != null)
                {
                    // The pair or default data objects are disposed once the panes are built; the
                    // layouts fetched separately stay attached to their panes.
                    foreach (IDataServiceObject @do in assignedLayouts)
                    {
                        @do.Dispose();
                    }
                }

                // set up the structure
                try
                {
                    for (int i = 0; i < panes.Length; i++)
                    {
                        if (panes[i] != null)
                        {
                            _layoutsGroupArea.Panes.Add(panes[i]);
                        }
                    }
                }
                catch (Exception ex)
                {
                    if (_trace.TraceError)
                    {
                        Trace.WriteLine("Cannot initialize layout group area. Exception: " + ex.Message);
                    }
                }
                _layoutsGroupArea.Panes.Add(_assessGroupArea);
            }
            catch (Exception ex)
            {
                // this is a fatal error we can't ignore
                if (_trace.TraceError)
                {
                    Trace.WriteLine("Fatal Error while loading layouts: " + ex.Message);
                }
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }

            // A multi-version setup with no layouts shows the incompatibility message. A fatal
            // error before the array existed leaves panes null and takes the other branch.
            if (MultiVersionEnvironmentHelper.IsMultiVersionedEnvironment)
            {
                if (panes != null && panes.Length == 0)
                {
                    MultiVersionEnvironmentHelper.DisplayIncompatibleLayoutsMessage();
                }
                else
                {
                    MultiVersionEnvironmentHelper.LaunchOldMonitoringStation();
                }
            }
        }

        /// <summary>
        /// This method identifies all the layouts not controlled by the administrator.
        /// </summary>
        /// <param name="loadingDefaults">Is set when we are loading the default layout</param>
        /// <returns>A collection of layouts that we don't want the operator to touch</returns>
        private static IList<IDataServiceObject> FindProtectedLayouts(ref bool loadingDefaults)
        {
            // Covers two paths. For a multi-version setup where the client is older than the
            // server and IsMAS is set, the operator picks compatible servers and each contributes
            // its default layout named "Default View 2". Otherwise all default layouts are
            // requested from the current context and the flag is always set.
            IList<IDataServiceObject> protectedLayouts = null;

            // only load the default protected layouts if MCS
            if (MultiVersionEnvironmentHelper.IsMultiVersionedEnvironment &&
                MultiVersionEnvironmentHelper.IsClientOlderThanServer() &&
                MultiVersionEnvironmentHelper.IsMAS)
            {
                // Get the compatible app servers.
                IList<IDataServiceObject>etCompatibleAppServers =
                    MultiVersionEnvironmentHelper.CompatibleInteractiveAppServers();
                // With no compatible servers, or no server picked, the result stays null and
                // loadingDefaults stays false.
                if (etCompatibleAppServers != null &&
                    etCompatibleAppServers.Count > 0)
                {
                    // display the appserver selection form to specify which appservers we should load the layouts from
                    ObjectSelectionControl control = new ObjectSelectionControl();
                    control.AllowMultiSelect = true;
                    control.GlobalOnlyOverride = true;
                    control.GroupsButtonEnabled = false;
                    control.SelectedType = typeof(ApplicationServer);
                    control.SetValidTypes(new Type[] { typeof(ApplicationServer) });
                    control.WhereClause = string.Empty;
                    control.WhereArgs = null;
                    control.StaticDisplayList = etCompatibleAppServers;
                    List<ObjectKey> appServers = control.ShowObjectSelectionForm(null);

                    if (appServers != null &&
                        appServers.Count > 0)
                    {
                        protectedLayouts = new List<IDataServiceObject>();
                        foreach (ObjectKey casOK in appServers)
                        {
                            // Picked keys are matched back to the compatible server objects by
                            // ObjectKey equality.
                            CoreApplicationServer appServer =
                                etCompatibleAppServers.Where(dso => dso.ObjectKey == casOK).FirstOrDefault
                                    () as CoreApplicationServer;

                            using (new ContextActivator<ISelectedObjectContext>(
                                new SelectedObjectContext(appServer.DefaultPartitionId,
                                                          ObjectSelectionOperation.Fetch)))
                            {
                                IDataServiceCollection defaultAppLayouts =
                                    ClientServerConnection.Instance.ServiceRequest(typeof(Operator).FullName,
                                                                                    "GetStaticListDefaultApplicationLayouts",
                                                                                    new object[] { 1 }).OperationResult as
                                    IDataServiceCollection;

                                IDataServiceObject affectedLayout =
                                    defaultAppLayouts.Where(d => (string)d.Property["Name"] == "Default View 2")
                                        .FirstOrDefault();
                                if (affectedLayout != null)
                                {
                                    protectedLayouts.Add(affectedLayout);
                                }

                                defaultAppLayouts.Dispose();
                            }
                        }

                        // loadingDefaults is set only when at least one selected server had the
                        // named default.
                        if (protectedLayouts.Count > 0)
                        {
                            loadingDefaults = true;
                        }
                    }
                }
            }
            else
            {
                IDataServiceCollection defaultAppLayouts =
                    ClientServerConnection.Instance.ServiceRequest(typeof(Operator).FullName,
                                                                    "GetStaticListDefaultApplicationLayouts",
                                                                    new object[] { 1 })
                        .OperationResult as
                    IDataServiceCollection;

                loadingDefaults = true;
                // All defaults are returned, and LoadLayout may keep only the first of them.
                protectedLayouts = defaultAppLayouts.Cast<IDataServiceObject>().ToList();
            }

            return protectedLayouts;
        }

        /// <summary>
        /// Called by ConnectionDelayControl once the real view exists. The placeholder is detached
        /// before disposal, as in RemoveTab, and the real view is swapped in. Pane setup and the
        /// viewer searches then run again against the new view's controls.
        /// </summary>
        private void ControlInitializer(object sender, Control viewControl, IDataServiceObject targetObject)
        {
            IApplicationLayout layout = DataUtilities.Downcast<IApplicationLayout>(targetObject);
            // The placeholder pane is found by the same layout key and partition key that LoadLayout
            // gave it.
            DockableControlPane pane = _layoutsGroupArea.Panes[string.Format("{0}_{1}", layout.ObjectKey.ToString(), layout.PartitionID)] as DockableControlPane;

            ICrossfireContextActivator activator = viewControl as ICrossfireContextActivator;
            if (activator != null)
            {
                activator.ContextActivated += RaiseContextActivated;
            }

            viewControl.Dock = DockStyle.Fill;
            Control temp = pane.Control;
            pane.Control = null;
            temp.Dispose();
            pane.Control = viewControl;

            SetupControlPane(layout, pane, false);
            BufferEventViewer(layout, pane);
            BufferDynamicTabPane(layout, pane);
        }

        /// <summary>
        /// True is used for assessment panes, which can be closed and floated and show a caption,
        /// and false for layout panes. Edge docking and dragging are always off, and the layout's
        /// name, description and object are copied onto the pane.
        /// </summary>
        private void SetupControlPane(IApplicationLayout applicationLayout, DockableControlPane controlPane, bool AllowClose)
        {
            if (AllowClose)
            {
                controlPane.Settings.AllowClose = DefaultableBoolean.True;
                controlPane.Settings.AllowFloating = DefaultableBoolean.True;
                controlPane.Settings.ShowCaption = DefaultableBoolean.True;
            }
            else
            {
                controlPane.Settings.AllowClose = DefaultableBoolean.False;
                controlPane.Settings.AllowFloating = DefaultableBoolean.False;
                controlPane.Settings.ShowCaption = DefaultableBoolean.False;
            }

            controlPane.Settings.AllowDockBottom = DefaultableBoolean.False;
            controlPane.Settings.AllowDockRight = DefaultableBoolean.False;
            controlPane.Settings.AllowDockTop = DefaultableBoolean.False;
            controlPane.Settings.AllowDockLeft = DefaultableBoolean.False;
            controlPane.Settings.AllowDragging = DefaultableBoolean.False;
            controlPane.Text = applicationLayout.Name;
            controlPane.ToolTipCaption = applicationLayout.Description;
            controlPane.ToolTipTab = controlPane.ToolTipCaption;
            controlPane.Tag = applicationLayout;
        }

        /// <summary>
        /// The pane key is the Identifier text before the first comma. For example, "A,B" gives
        /// "A", and an identifier without a comma is used whole.
        /// </summary>
        private void BufferDynamicTabPane(IApplicationLayout applicationLayout, DockableControlPane controlPane)
        {
            foreach (IDataServiceObject o in applicationLayout.Container)
            {
                if (o.Property.Contains("Identifier"))
                {
                    string identifier = (string)o.Property["Identifier"];
                    identifier = identifier.Split(',')[0];
                    SetupDynamicTabPane(controlPane.Control, identifier, o);
                }
            }
        }

        /// <summary>
        /// Searches the view's control tree depth-first for a docking area whose pane group
        /// contains the key. It registers that pane's first child control when it supports dynamic
        /// tabs. Once a viewer type is registered, further recursive calls return at the top guard.
        /// </summary>
        private void SetupDynamicTabPane(Control controlPaneControl, string key, IDataServiceObject viewer)
        {
            if (_dynTabSupportPanes.ContainsKey(viewer.ObjectKey.ClassType))
                return;

            foreach (Control c in controlPaneControl.Controls)
            {
                WindowDockingArea area = c as WindowDockingArea;
                if (area != null && area.Pane != null &&
                    area.Pane.Panes != null &&
                    area.Pane.Panes.Exists(key))
                {
                    DockableControlPane pane = area.Pane.Panes[key] as DockableControlPane;
                    IClientComponentDynamicTabSupport support = pane.Control.Controls[0] as IClientComponentDynamicTabSupport;
                    if (support != null && !_dynTabSupportPanes.ContainsKey(viewer.ObjectKey.ClassType))
                    {
                        _dynTabSupportPanes.Add(viewer.ObjectKey.ClassType, support);
                    }
                }
                SetupDynamicTabPane(c, key, viewer); // recursive
            }
        }

        /// <summary>
        /// Same identifier handling as BufferDynamicTabPane, but only for event viewers. The result
        /// is recorded per layout pane for breakthrough.
        /// </summary>
        private void BufferEventViewer(IApplicationLayout applicationLayout, DockableControlPane controlPane)
        {
            foreach (IDataServiceObject @do in applicationLayout.Container)
            {
                IEventViewer viewer = @do as IEventViewer;
                if (viewer != null)
                {
                    string key = viewer.Identifier.Split(',')[0];
                    SetupEventViewer(controlPane.Control, key, controlPane);
                }
            }
        }

        /// <summary>
        /// Depth-first search like SetupDynamicTabPane. At most one event-viewer pane is kept per
        /// layout pane, and deeper calls stop once one is recorded.
        /// </summary>
        private void SetupEventViewer(Control controlPaneControl, string key, DockableControlPane controlPane)
        {
            if (_eventBreakthroughPanes.ContainsKey(controlPane))
                return;

            foreach (Control c in controlPaneControl.Controls)
            {
                WindowDockingArea area = c as WindowDockingArea;
                if (area != null && area.Pane.Panes.Exists(key))
                {
                    _eventBreakthroughPanes.Add(controlPane, area.Pane.Panes[key] as DockableControlPane);
                }
                SetupEventViewer(c, key, controlPane); // recursive
            }
        }

        /// <summary>
        /// Runs on the UI thread and makes the event the selected object context while its actions
        /// execute.
        /// </summary>
        private void ExecuteClientActionsCallback(IXFEvent xfEvent, RemoteStatusChangedEventArgs statusChangedArgs)
        {
            if (xfEvent == null)
                return;
            using (new ContextActivator<ISelectedObjectContext>(new SelectedObjectContext(xfEvent, ObjectSelectionOperation.Fetch)))
            {
                this.ExecuteClientActions(xfEvent, statusChangedArgs);
            }
        }

        /// <summary>
        /// The event must be visible to the operator. Breakthrough runs only for active
        /// breakthrough events when layouts and breakthrough panes exist. The event counts as
        /// viewable when any filterable pane does not filter it out. Without actions or without
        /// visibility, only the beep logic runs. Otherwise DisplayViewer actions and other actions
        /// accumulate hasViewer and hasBeep, which feed HandleBeep.
        /// </summary>
        [CLSCompliant(false)]
        protected void ExecuteClientActions(IXFEvent xfEvent, RemoteStatusChangedEventArgs statusChangedArgs)
        {
            Array actions = statusChangedArgs.GetClientActions();
            if (xfEvent == null)
                return;

            if (!ClientComponentsManager.TheCurrentOperator.CanShowObject(xfEvent, null))
                return;

            if (xfEvent.EventBreakthrough)
            {
                // Goal of code block is to exit if there is nothing to do
                if (_eventBreakthroughPanes.Count != 0 &&
                    _layoutsGroupArea.Panes.Count > 0 &&
                    xfEvent.ActiveStatus == EventStateCode.Active)
                {
                    DoBreakthrough(xfEvent);
                }
            }

            bool operatorCanViewEvent = false;
            foreach (DockableControlPane dcp in ultraDockManager.ControlPanes)
            {
                IFilterable tempControl = dcp.Control as IFilterable;
                if (tempControl != null && !tempControl.ObjectFilter.IsObjectFilteredOut(xfEvent.ObjectKey))
                {
                    operatorCanViewEvent = true;
                    break;
                }
            }

            if (actions == null || actions.Length == 0 || operatorCanViewEvent == false)
            {
                if (operatorCanViewEvent)
                    HandleBeep(xfEvent, true);
                return;
            }

            bool hasViewer = false;
            bool hasBeep = true;

            foreach (IActionExecutor action in actions)
            {
                bool shouldProcessAction = true;
                IWorkstationAction workstationAction = action as IWorkstationAction;

                // A workstation action is skipped only when a current workstation and event
                // context both exist and the action is not targeted at this workstation. Missing
                // either one lets it run.
                if ((action is IWorkstationAction) && (xfEvent.EventContextParameters != null))
                {
                    AccessWorkstation currentAc = AccessWorkstation.Current;
                    IWorkstationAction otherWorkstationAction = action as IWorkstationAction;
                    EventContext eventContext = xfEvent.EventContextParameters;

                    if (otherWorkstationAction != null && currentAc != null && eventContext != null)
                    {
                        if (!workstationAction.IsTargeted(currentAc.ObjectKey, eventContext.WorkstationObjectKey))
                        {
                            shouldProcessAction = false;
                        }
                    }
                }

                if (shouldProcessAction)
                {
                    if (action is DisplayViewer)
                    {
                        hasViewer = DoDisplayViewer(xfEvent, hasViewer, action);
                    }
                    else
                    {
                        hasBeep = CheckForAsyncAction(xfEvent, hasBeep, action);
                    }
                }
            }

            if (operatorCanViewEvent)
                HandleBeep(xfEvent, hasBeep);
        }

        #region EventActionVerb methods

        /// <summary>
        /// Async actions are tracked until they complete. PlaySound gets the event ID so
        /// StopSoundPlaying can stop it later, and mode 1 turns hasBeep off. The incoming value is
        /// returned otherwise, so once false it stays false across the actions of one event. Every
        /// non-null action is executed.
        /// </summary>
        private bool CheckForAsyncAction(IXFEvent xfEvent, bool hasBeep, IActionExecutor action)
        {
            IAsyncActionExecutor asyncAction = action as IAsyncActionExecutor;
            if (asyncAction != null)
            {
                // Check if the action is play sound and if the run mode is play sound instead of beep
                if (asyncAction is PlaySound)
                {
                    PlaySound playSound = asyncAction as PlaySound;
                    playSound.SetEventID(xfEvent.ObjectID);
                    if (playSound.Mode == PLAY_SOUND_INSTEAD_OF_BEEP)
                    {
                        hasBeep = false;
                    }
                }

                _actions.Add(asyncAction);
                asyncAction.Completed += new EventHandler(asyncAction_Completed);
            }

            if (action != null)
            {
                action.Execute();
            }
            else if (_trace.TraceError)
            {
                Trace.WriteLine("An invalid action is trying to execute!");
            }
            return hasBeep;
        }

        /// <summary>
        /// viewerFound becomes true when any pane that does not filter out the event has a layout
        /// holding a generic viewer, one whose reference key value is 0, for the action's object
        /// type. It is then shown in place through ViewExecutor; otherwise it opens as a pop-up.
        /// The break leaves only the inner loop.
        /// </summary>
        private bool DoDisplayViewer(IXFEvent xfEvent, bool viewerFound, IActionExecutor action)
        {
            // The work performed here could be done by the ViewExecutor but I don't want to orphan code that works
            DisplayViewer viewerAction = action as DisplayViewer;

            foreach (DockableControlPane dcp in ultraDockManager.ControlPanes)
            {
                IFilterable tempControl = dcp.Control as IFilterable;
                if (tempControl != null && tempControl.ObjectFilter.IsObjectFilteredOut(xfEvent.ObjectKey))
                {
                    continue;
                }
                IApplicationLayout layout = dcp.Tag as IApplicationLayout;
                foreach (IDataServiceObject @do in layout.Container)
                {
                    if (@do is IViewers)
                    {
                        IViewers viewers = @do as IViewers;
                        if (viewers != null && (int)viewers.ReferenceObjectKey.Values[0] == 0 && null != viewers.ReferenceObjectType && viewerAction.ObjectType == viewers.ReferenceObjectType.FullName)
                        {
                            // This layout contains one of the viewers specified in the action
                            viewerFound = true;
                            break;
                        }
                    }
                }
            }

            // The object type name is resolved through TypeManager; an unknown name is only
            // traced.
            Type t = TypeManager.Instance[viewerAction.ObjectType];
            if (t != null)
            {
                IClientComponent component = ClientComponentsManager.GetComponent(t);
                if (component != null)
                {
                    component.DataObjectKeys.Add(new ObjectKey(t, viewerAction.ObjectID));

                    if (viewerFound)
                    {
                        component.ExecuteVerb("LanneDex.CrossFire.Client.ClientComponentsFramework.ViewExecutor", new SourceKeyEventArgs(xfEvent.ObjectKey));
                    }
                    else
                    {
                        // For example, type "X" with ID 7 gives key "X__7". A repeat request for
                        // an open pop-up focuses it and disposes the new component.
                        string code = viewerAction.ObjectType + "__" + viewerAction.ObjectID.ToString();
                        lock (_popUpComponents)
                        {
                            if (_popUpComponents.ContainsKey(code))
                            {
                                if (_popUpComponents[code] != null) _popUpComponents[code].Focus();
                                component.Dispose();
                                return viewerFound;
                            }

                            // The null placeholder goes in before the verb runs, so a re-entrant
                            // request for the same key is caught. A non-form result or an
                            // exception removes it again.
                            _popUpComponents.Add(code, null);
                            try
                            {
                                object returnValue = component.ExecuteVerb("LanneDex.CrossFire.Client.ClientComponentsFramework.PopupViewExecutor", new EventArgs());
                                if (returnValue != null && typeof(FormTemplate).IsInstanceOfType(returnValue))
                                {
                                    FormTemplate pop = (FormTemplate)returnValue;
                                    _popUpComponents[code] = pop;
                                    pop.FormClosed += new FormClosedEventHandler(ft_FormClosed);
                                }
                                else
                                {
                                    _popUpComponents.Remove(code);
                                }
                            }
                            catch
                            {
                                _popUpComponents.Remove(code);
                            }
                        }
                    }
                }
                else if (_trace.TraceError)
                {
                    Trace.WriteLine("Client component not installed:" + t.FullName);
                }
            }
            else if (_trace.TraceError)
            {
                Trace.WriteLine("Internal Error loading the type specified. " + viewerAction.ObjectType);
            }
            return viewerFound;
        }

        /// <summary>
        /// The selected tab wins if it is a breakthrough layout that does not filter out the event.
        /// Otherwise the first such tab in order is chosen and selected. The parent form is
        /// restored or brought forward, and the event-viewer pane is pinned when docked or shown
        /// otherwise.
        /// </summary>
        private void DoBreakthrough(IXFEvent xfEvent)
        {
            DockablePaneBase pane = null;
            DockablePaneBase tabToSelect = null;

            // The precendence if the user is viewing an event breakthrough tab is to show the focus to the tab
            // the user is viewing and that has a matching filter.  
            if (_eventBreakthroughPanes.ContainsKey(_layoutsGroupArea.Panes[_layoutsGroupArea.SelectedTabIndex]))
            {
                DockableControlPane tempTab = _layoutsGroupArea.Panes[_layoutsGroupArea.SelectedTabIndex] as DockableControlPane;
                if (tempTab != null)
                {
                    IFilterable tempFilter = (IFilterable)tempTab.Control;
                    if (!tempFilter.ObjectFilter.IsObjectFilteredOut(xfEvent.ObjectKey))
                    {
                        pane = _eventBreakthroughPanes[tempTab];
                    }
                }
            }

            // If the current selected tab didn't work, loop all the breakthrough views and switch to the first one
            // with a matching filter
            if (pane == null)
            {
                for (int i = 0; i < _layoutsGroupArea.Panes.Count; i++)
                {
                    DockableControlPane tempLayoutTab = _layoutsGroupArea.Panes[i] as DockableControlPane;
                    if (tempLayoutTab != null && _eventBreakthroughPanes.ContainsKey(tempLayoutTab))
                    {
                        IFilterable tempFilter = (IFilterable)tempLayoutTab.Control;
                        if (!tempFilter.ObjectFilter.IsObjectFilteredOut(xfEvent.ObjectKey))
                        {
                            tabToSelect = tempLayoutTab;
                            pane = _eventBreakthroughPanes[tempLayoutTab];
                            break;
                        }
                    }
                }
            }

            // There was a matching tab and breakthroughview found
            if (pane != null)
            {
                // Only a form that is the direct parent is brought forward; other hosting is left
                // as is.
                Form parentForm = Parent as Form;
                if (parentForm != null)
                {
                    if (parentForm.WindowState == FormWindowState.Minimized)
                    {
                        parentForm.WindowState = FormWindowState.Normal;
                    }
                    else
                    {
                        // Toggling TopMost on and back off brings the window to the front without
                        // leaving it always on top.
                        parentForm.TopMost = true;
                        parentForm.Activate();
                        parentForm.TopMost = false;
                    }
                }

                // Activate the tab if available
                if (tabToSelect != null)
                {
                    tabToSelect.Activate();
                }
                // pane may be collapsed show it if it is
                if (pane.DockedState == DockedState.Docked)
                {
                    pane.Pin();
                }
                else
                {
                    pane.Show();
                }
            }
        }

        /// <summary>
        /// Drops the closed form's entry so the next viewer action for the same object opens a new
        /// pop-up.
        /// </summary>
        private void ft_FormClosed(object sender, FormClosedEventArgs e)
        {
            FormTemplate s = (FormTemplate)sender;
            string formToRemove = null;

            lock (_popUpComponents)
            {
                foreach (KeyValuePair<string, FormTemplate> kvp in _popUpComponents)
                {
                    if (kvp.Value == s)
                    {
                        formToRemove = kvp.Key;
                    }
                }

                if (formToRemove != null)
                {
                    _popUpComponents.Remove(formToRemove);
                }
            }
        }

        /// <summary>
        /// A tracked event that is no longer active or is acknowledged, reset, cleared or sent is
        /// dropped from tracking, with no beep. An untracked, active, unacknowledged event with
        /// hasBeep beeps once immediately if visible, and is tracked for repeat beeps only when it
        /// requires acknowledgement. For example, an event needing no acknowledgement beeps once
        /// and never repeats.
        /// </summary>
        private void HandleBeep(IXFEvent xfEvent, bool hasBeep)
        {
            bool wasActive = _activeEvents.Contains(xfEvent.ObjectKey);
            if (wasActive &&
                (xfEvent.ActiveStatus != EventStateCode.Active ||
                 xfEvent.Acknowledged == AcknowledgedStatus.Acknowledged ||
                 xfEvent.Acknowledged == AcknowledgedStatus.Reset ||
                 xfEvent.Acknowledged == AcknowledgedStatus.Cleared ||
                 xfEvent.Acknowledged == AcknowledgedStatus.Sent))
            {
                _activeEvents.Remove(xfEvent.ObjectKey);
                return;
            }
            // play sound
            if ((xfEvent.ActiveStatus == EventStateCode.Active) &&
                (!_activeEvents.Contains(xfEvent.ObjectKey)) &&
                hasBeep &&
                (xfEvent.Acknowledged != AcknowledgedStatus.Acknowledged &&
                xfEvent.Acknowledged != AcknowledgedStatus.Reset &&
                xfEvent.Acknowledged != AcknowledgedStatus.Sent &&
                xfEvent.Acknowledged != AcknowledgedStatus.Cleared))
            {
                if (CanSeeEvent(xfEvent.ObjectKey))
                {
                    if (xfEvent.RequireAck)
                        _activeEvents.Add(xfEvent.ObjectKey);
                    SystemSounds.Beep.Play(); // play it first (without having to wait for timer)
                }
            }
        }

        /// <summary>
        /// Same rules as HandleBeep but read from the key's Tag, and a tracked event also drops
        /// when RequireAck is false. An untracked event marked RemainSilent, given change
        /// arguments, never reaches the beep branch, because that branch is an else-if. A beep
        /// needs Acknowledged equal to RequiresAck. A missing Tag entry throws.
        /// </summary>
        private void HandleBeepEx(ObjectKey xfEvent, bool hasBeep, ObjectChangedEventArgs args = null)
        {
            bool wasActive = _activeEvents.Contains(xfEvent);
            if (wasActive &&
                ((EventStateCode)xfEvent.Tag["ActiveStatus"] != EventStateCode.Active ||
                 (AcknowledgedStatus)xfEvent.Tag["Acknowledged"] == AcknowledgedStatus.Acknowledged ||
                 (AcknowledgedStatus)xfEvent.Tag["Acknowledged"] == AcknowledgedStatus.Reset ||
                 (AcknowledgedStatus)xfEvent.Tag["Acknowledged"] == AcknowledgedStatus.Sent ||
                 (AcknowledgedStatus)xfEvent.Tag["Acknowledged"] == AcknowledgedStatus.Cleared ||
                 (bool)xfEvent.Tag["RequireAck"] == false))
            {
                _activeEvents.Remove(xfEvent);
                return;
            }
            // events that remain silent don't beep when they change
            if (args != null && !_activeEvents.Contains(xfEvent) && (bool)xfEvent.Tag["RemainSilent"])
            {
                LanneDex.CrossFire.Common.Core.PropertyChangedEventArgs ackArgs = args["Acknowledged"];
                if (ackArgs != null)
                {
                    return;
                }
            }
            // play sound
            else if ((EventStateCode)xfEvent.Tag["ActiveStatus"] == EventStateCode.Active &&
                (!_activeEvents.Contains(xfEvent)) &&
                hasBeep)
            {
                if ((AcknowledgedStatus)xfEvent.Tag["Acknowledged"] == AcknowledgedStatus.RequiresAck ||
                    (AcknowledgedStatus)xfEvent.Tag["Acknowledged"] == AcknowledgedStatus.RequiresAck)
                {
                    if (CanSeeEvent(xfEvent))
                    {
                        if ((bool)xfEvent.Tag["RequireAck"])
                            _activeEvents.Add(xfEvent);
                        SystemSounds.Beep.Play(); // play it first (without having to wait for timer)
                    }
                }
            }
        }

        /// <summary>
        /// Returns the operator's CanDo result for this event key with the given component and verb
        /// names.
        /// </summary>
        private bool CanSeeEvent(ObjectKey xfEvent)
        {
            return ClientComponentsManager.TheCurrentOperator.CanDo("EventClientComponent", "LanneDex.CrossFire.Client.ClientComponentsFramework.NoAccess", xfEvent);
        }

        /// <summary>
        /// Handles the cause list changed event.
        /// </summary>
        /// <param name="sender">The event sender, which hopefully contains the key of the event to act upon.</param>
        /// <param name="e">The event arguments</param>
        protected void HandleCauseListChanged(object sender, EventArgs e)
        {
            // Keys whose Tag lacks Acknowledged are resolved by fetching the event, and a beep is
            // considered only when it requires acknowledgement. Keys that carry it use
            // HandleBeepEx, but only when the event requires acknowledgement and is not marked
            // RemainSilent.
            if (!this.IsDisposed)
            {
                ObjectKey indexOwnerObjectKey = sender as ObjectKey;
                if (indexOwnerObjectKey == null)
                {
                    return;
                }

                if (!indexOwnerObjectKey.ContainsProperty<AcknowledgedStatus>("Acknowledged"))
                {
                    IXFEvent xfevent = ClientServerConnection.Instance.FindObject(indexOwnerObjectKey, false) as IXFEvent;
                    if (xfevent != null && xfevent.Acknowledged == AcknowledgedStatus.RequiresAck)
                    {
                        this.HandleBeep(xfevent, true);
                    }
                }
                else
                {
                    if ((AcknowledgedStatus)indexOwnerObjectKey.Tag["Acknowledged"] == AcknowledgedStatus.RequiresAck && (bool)indexOwnerObjectKey.Tag["RemainSilent"] == false)
                    {
                        HandleBeepEx(indexOwnerObjectKey, true);
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// Callbacks are unregistered by handler; a new delegate for the same method and target
        /// compares equal to the registered one. Running actions are disposed before the base
        /// control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            // unwire client callbacks
            ClientServerConnection.Instance.UnregisterClientCallback(
                typeof(RemoteStatusChangedEventArgs),
                new EventHandler(this.statusChangedProxy_StatusChanged));
            ClientServerConnection.Instance.UnregisterClientCallback(typeof(CauseListChangedEventArgs), new EventHandler(this.HandleCauseListChanged));
            ClientServerConnection.Instance.UnregisterClientCallback(typeof(ObjectDeletedEventArgs), new EventHandler(EventDeleted));
            ClientServerConnection.Instance.UnregisterClientCallback(typeof(ObjectChangedEventArgs), new EventHandler(systemVariable_ObjectChanged));

            // Start by letting all actions clean up thier resources
            for (int i = 0; i < _actions.Count; i++)
            {
                IDisposable disposableAction = _actions[i] as IDisposable;
                if (disposableAction != null)
                {
                    disposableAction.Dispose();
                }
            }

            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Designer setup. The dock manager fills this control, shows tabs at the bottom in the
        /// VisualStudio2005 style and hides the pin button, and its pane events are wired to the
        /// handlers above.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.ultraDockManager = new Infragistics.Win.UltraWinDock.UltraDockManager(this.components);
            this._ApplicationLayoutsContainerUnpinnedTabAreaLeft = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
            this._ApplicationLayoutsContainerUnpinnedTabAreaRight = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
            this._ApplicationLayoutsContainerUnpinnedTabAreaTop = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
            this._ApplicationLayoutsContainerUnpinnedTabAreaBottom = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
            this._ApplicationLayoutsContainerAutoHideControl = new Infragistics.Win.UltraWinDock.AutoHideControl();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDockManager)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraDockManager
            // 
            this.ultraDockManager.DefaultGroupSettings.TabLocation = Infragistics.Win.UltraWinDock.Location.Bottom;
            this.ultraDockManager.DefaultGroupSettings.TabStyle = Infragistics.Win.UltraWinTabs.TabStyle.VisualStudio2005;
            this.ultraDockManager.DefaultPaneSettings.AllowClose = Infragistics.Win.DefaultableBoolean.True;
            this.ultraDockManager.HostControl = this;
            this.ultraDockManager.LayoutStyle = Infragistics.Win.UltraWinDock.DockAreaLayoutStyle.FillContainer;
            this.ultraDockManager.ShowDisabledButtons = false;
            this.ultraDockManager.ShowMenuButton = Infragistics.Win.DefaultableBoolean.True;
            this.ultraDockManager.ShowPinButton = false;
            this.ultraDockManager.WindowStyle = Infragistics.Win.UltraWinDock.WindowStyle.VisualStudio2005;
            this.ultraDockManager.BeforeToggleDockState += new Infragistics.Win.UltraWinDock.CancelablePaneEventHandler(this.ultraDockManager_BeforeToggleDockState);
            this.ultraDockManager.PaneActivate += new Infragistics.Win.UltraWinDock.ControlPaneEventHandler(this.ultraDockManager_PaneActivate);
            this.ultraDockManager.PaneDeactivate += new Infragistics.Win.UltraWinDock.ControlPaneEventHandler(this.ultraDockManager_PaneDeactivate);
            this.ultraDockManager.BeforePaneButtonClick += new Infragistics.Win.UltraWinDock.CancelablePaneButtonEventHandler(this.ultraDockManager_BeforePaneButtonClick);
            this.ultraDockManager.AfterPaneButtonClick += new Infragistics.Win.UltraWinDock.PaneButtonEventHandler(this.ultraDockManager_AfterPaneButtonClick);
            this.ultraDockManager.AfterToggleDockState += new Infragistics.Win.UltraWinDock.PaneEventHandler(this.ultraDockManager_AfterToggleDockState);
            // 
            // _ApplicationLayoutsContainerUnpinnedTabAreaLeft
            // 
            this._ApplicationLayoutsContainerUnpinnedTabAreaLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this._ApplicationLayoutsContainerUnpinnedTabAreaLeft.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this._ApplicationLayoutsContainerUnpinnedTabAreaLeft.Location = new System.Drawing.Point(0, 0);
            this._ApplicationLayoutsContainerUnpinnedTabAreaLeft.Name = "_ApplicationLayoutsContainerUnpinnedTabAreaLeft";
            this._ApplicationLayoutsContainerUnpinnedTabAreaLeft.Owner = this.ultraDockManager;
            this._ApplicationLayoutsContainerUnpinnedTabAreaLeft.Size = new System.Drawing.Size(0, 434);
            this._ApplicationLayoutsContainerUnpinnedTabAreaLeft.TabIndex = 6;
            // 
            // _ApplicationLayoutsContainerUnpinnedTabAreaRight
            // 
            this._ApplicationLayoutsContainerUnpinnedTabAreaRight.Dock = System.Windows.Forms.DockStyle.Right;
            this._ApplicationLayoutsContainerUnpinnedTabAreaRight.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this._ApplicationLayoutsContainerUnpinnedTabAreaRight.Location = new System.Drawing.Point(634, 0);
            this._ApplicationLayoutsContainerUnpinnedTabAreaRight.Name = "_ApplicationLayoutsContainerUnpinnedTabAreaRight";
            this._ApplicationLayoutsContainerUnpinnedTabAreaRight.Owner = this.ultraDockManager;
            this._ApplicationLayoutsContainerUnpinnedTabAreaRight.Size = new System.Drawing.Size(0, 434);
            this._ApplicationLayoutsContainerUnpinnedTabAreaRight.TabIndex = 7;
            // 
            // _ApplicationLayoutsContainerUnpinnedTabAreaTop
            // 
            this._ApplicationLayoutsContainerUnpinnedTabAreaTop.Dock = System.Windows.Forms.DockStyle.Top;
            this._ApplicationLayoutsContainerUnpinnedTabAreaTop.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this._ApplicationLayoutsContainerUnpinnedTabAreaTop.Location = new System.Drawing.Point(0, 0);
            this._ApplicationLayoutsContainerUnpinnedTabAreaTop.Name = "_ApplicationLayoutsContainerUnpinnedTabAreaTop";
            this._ApplicationLayoutsContainerUnpinnedTabAreaTop.Owner = this.ultraDockManager;
            this._ApplicationLayoutsContainerUnpinnedTabAreaTop.Size = new System.Drawing.Size(634, 0);
            this._ApplicationLayoutsContainerUnpinnedTabAreaTop.TabIndex = 8;
            // 
            // _ApplicationLayoutsContainerUnpinnedTabAreaBottom
            // 
            this._ApplicationLayoutsContainerUnpinnedTabAreaBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this._ApplicationLayoutsContainerUnpinnedTabAreaBottom.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this._ApplicationLayoutsContainerUnpinnedTabAreaBottom.Location = new System.Drawing.Point(0, 434);
            this._ApplicationLayoutsContainerUnpinnedTabAreaBottom.Name = "_ApplicationLayoutsContainerUnpinnedTabAreaBottom";
            this._ApplicationLayoutsContainerUnpinnedTabAreaBottom.Owner = this.ultraDockManager;
            this._ApplicationLayoutsContainerUnpinnedTabAreaBottom.Size = new System.Drawing.Size(634, 0);
            this._ApplicationLayoutsContainerUnpinnedTabAreaBottom.TabIndex = 9;
            // 
            // _ApplicationLayoutsContainerAutoHideControl
            // 
            this._ApplicationLayoutsContainerAutoHideControl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this._ApplicationLayoutsContainerAutoHideControl.Location = new System.Drawing.Point(0, 0);
            this._ApplicationLayoutsContainerAutoHideControl.Name = "_ApplicationLayoutsContainerAutoHideControl";
            this._ApplicationLayoutsContainerAutoHideControl.Owner = this.ultraDockManager;
            this._ApplicationLayoutsContainerAutoHideControl.Size = new System.Drawing.Size(0, 0);
            this._ApplicationLayoutsContainerAutoHideControl.TabIndex = 10;
            // 
            // ApplicationLayoutsContainer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._ApplicationLayoutsContainerAutoHideControl);
            this.Controls.Add(this._ApplicationLayoutsContainerUnpinnedTabAreaLeft);
            this.Controls.Add(this._ApplicationLayoutsContainerUnpinnedTabAreaTop);
            this.Controls.Add(this._ApplicationLayoutsContainerUnpinnedTabAreaBottom);
            this.Controls.Add(this._ApplicationLayoutsContainerUnpinnedTabAreaRight);
            this.Name = "ApplicationLayoutsContainer";
            this.Size = new System.Drawing.Size(634, 434);
            ((System.ComponentModel.ISupportInitialize)(this.ultraDockManager)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        /// <summary>
        /// Compares application servers by their GUID.
        /// </summary>
        private class ServerComparer : IEqualityComparer<CoreApplicationServer>
        {
            /// <summary>
            /// Two servers are equal when they are the same object or share a GUID. Distinct in
            /// LoadActiveEvents relies on this to load each server once.
            /// </summary>
            public bool Equals(CoreApplicationServer x, CoreApplicationServer y)
            {
                return ReferenceEquals(x, y) || x.GUID == y.GUID;
            }

            /// <summary>
            /// Equal GUIDs give equal hash codes, matching Equals; a null GUID hashes to 0.
            /// </summary>
            public int GetHashCode(CoreApplicationServer obj)
            {
                object guid = obj.GUID;
                return guid == null ? 0 : guid.GetHashCode();
            }
        }
    }
}
