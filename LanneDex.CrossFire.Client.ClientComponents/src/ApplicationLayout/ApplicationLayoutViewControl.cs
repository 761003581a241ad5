using System;
using System.ComponentModel;
using System.Windows.Forms;
using LanneDex.CrossFire.Client.ClientComponents.ApplicationLayout;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;

namespace LanneDex.CrossFire.Client.ClientComponents.ApplicationLayout
{
    /// <summary>
    /// Represents the View user interface for Application layouts UI and employs all
    /// client component pattern contracts for the layoytu editor view and inhertis from user
    /// control this allows it to intergate within many application containers, such as 
    /// Dialog or mdi frame
    /// </summary>
    public partial class ApplicationLayoutViewControl : UserControl, IClientComponentControlBuilder, IClientComponentTabSupport, ICrossfireContextActivator, IFilterable
    {
        /// <summary>
        /// Subscribers of the ContextActivated event.
        /// </summary>
        private EventHandler _contextActivated;

        /// <summary>
        /// Stores the object that is currently being View.
        /// </summary>
        private SelectedObjectContext _layoutContext;

        /// <summary>
        /// Stores the object that is currently being edited.
        /// </summary>
        private IApplicationLayout _dataObject;

        /// <summary>
        /// Runs a deferred refresh for a change that arrived inside the refresh window.
        /// </summary>
        private System.Threading.Timer _pendingRefreshTimer;

        /// <summary>
        /// Stores the latest change that is waiting for the deferred refresh.
        /// </summary>
        private object _pendingSender;
        private EventArgs _pendingArgs;

        /// <summary>
        /// Initializes a new instance of the ApplicationLayoutViewControl class.
        /// </summary>
        public ApplicationLayoutViewControl()
        {
            InitializeComponent();
            // The view never edits the layout, and RegisterForLayoutChanges relies on this flag
            // being false to subscribe to the type-wide notifications.
            this.dockPanes.EditMode = false;
        }

        /// <summary>
        /// Overriden method to add the help information for the dockmanager.
        /// </summary>
        /// <param name="e">Event arguments</param>
        protected override void OnLoad(EventArgs e)
        {
            // Help settings are applied on load rather than in the constructor, and are attached
            // to dockPanes so that F1 over the panes opens the viewer topic.
            this.applicationLayoutHelpProvider.HelpNamespace = HelpNameSpace;
            this.applicationLayoutHelpProvider.SetHelpKeyword(this.dockPanes, HelpKeyWord);
            this.applicationLayoutHelpProvider.SetHelpNavigator(this.dockPanes, HelpNavigator.Topic);
            this.applicationLayoutHelpProvider.SetShowHelp(this.dockPanes, true);
            base.OnLoad(e);
        }

        /// <summary>
        /// Provides interface method ICrossfireContextActivator.ContextActivated
        /// </summary>
        event EventHandler ICrossfireContextActivator.ContextActivated
        {
            add { _contextActivated += value; }
            remove { _contextActivated -= value; }
        }

        /// <summary>
        /// Passed the event onto any subscribers 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="context"></param>
        private void RaiseContextActivated(object sender, EventArgs context)
        {
            // The null check avoids a NullReferenceException when nothing has subscribed through
            // the interface.
            if (_contextActivated != null)
                _contextActivated(sender, context);
        }

        public string HelpNameSpace
        {
            // The namespace is resolved from a relative help file path each time it is read, so
            // nothing is cached.
            get { return Common.Misc.Utility.GetHelpNameSpace(@"help\MainHelp.chm"); }
        }

        public string HelpKeyWord
        {
            get { return "MonitoringStation.chm::/Monitoring_Station_Viewer.htm"; }
        }




        /// <summary>
        /// Provides interface method IClientComponentFormInitialize.SetupControl
        /// </summary>
        public ClientComponentFormBehavior Behavior
        {
            get
            {
                // A new behaviour object is built on every read, so changes made by a caller are
                // not kept.
                ClientComponentFormBehavior behaviour = new ClientComponentFormBehavior();

                behaviour.ShowDefaultControls = false;
                behaviour.ShowToolBar = false;
                behaviour.Sizable = true;

                return behaviour;
            }
        }

        /// <summary>
        /// Provides interface method IClientComponentFormInitialize.ComponentBindingSource
        /// </summary>
        public BindingSource ComponentBindingSource
        {
            get { return this.applicationLayoutBindingSource; }
        }

        /// <summary>
        /// Provides interface method IClientComponentFormInitialize.ComponentErrorProvider
        /// </summary>
        public ErrorProvider ComponentErrorProvider
        {
            get { return this.applicationLayoutErrorProvider; }
        }

        /// <summary>
        /// Provides interface method IClientComponentFormInitialize.ComponentHelpProvider
        /// </summary>
        public HelpProvider ComponentHelpProvider
        {
            get { return this.applicationLayoutHelpProvider; }
        }

        /// <summary>
        /// Provides interface method IClientComponentFormInitialize.ComponentToolTip
        /// </summary>
        public ToolTip ComponentToolTip
        {
            get { return this.applicationLayoutToolTip; }
        }

        /// <summary>
        /// Provides interface method IClientComponentFormInitialize.DataObject
        /// </summary>
        public IDataServiceObject DataObject
        {
            get
            {
                return this._dataObject;
            }
            set
            {
                // Any previous selection context is removed first so that replacing the data
                // object never leaves two contexts registered for this control.
                if (_layoutContext != null)
                {
                    ContextManager.RemoveContext<ISelectedObjectContext>(_layoutContext);
                }
                // A value that is not an IApplicationLayout becomes null here, and the
                // dereferences below then throw.
                _dataObject = value as IApplicationLayout;
                applicationLayoutBindingSource.DataSource = value;
                _layoutContext = new SelectedObjectContext(_dataObject,
                    ObjectSelectionOperation.Replace);
                ContextManager.ActivateContext<ISelectedObjectContext>(_layoutContext);
                // Server notifications are only subscribed for layouts of the CrossFireApplication
                // type, so other layouts are never refreshed.
                if (_dataObject.AppLayoutType == ApplicationLayoutTypeValues.Standard)
                    RegisterForLayoutChanges();
                // The outer layout must be assigned before Initialize, which builds the panes from
                // the layout object.
                dockPanes.OuterLayoutInfo = _dataObject.OuterLayoutDefinition;
                dockPanes.Initialize(_dataObject);
                

            }
        }
   
  
        /// <summary>
        /// Registers the ObjectChanged method with the correct context
        /// to be called when the object for this layout is changed
        /// </summary>
        private void RegisterForLayoutChanges()
        {
            // A layout without an ObjectKey gets no per-object callback and refreshes only through
            // the type-wide notifications below.
            if (_dataObject.ObjectKey != null)
            {
                ClientServerConnection.Instance.RegisterObjectKeyClientCallback(typeof(ObjectChangedEventArgs),
                    _dataObject.ObjectKey, new EventHandler(this.ObjectChanged), NotificationReturn.Trim);
            }
            // These subscriptions cover every ILayoutObject and IApplicationLayoutNotifier in the
            // system, so ViewerChanged must filter them by layout ID.
            if(!dockPanes.EditMode)
            {
                ClientServerConnection.Instance.RegisterTypeClientCallback(typeof(ObjectChangedEventArgs),
                    new string[] {typeof (ILayoutObject).FullName}, new EventHandler(this.ViewerChanged), NotificationReturn.Trim);

                ClientServerConnection.Instance.RegisterTypeClientCallback(typeof(ObjectChangedEventArgs),
                    new string[] { typeof(IApplicationLayoutNotifier).FullName }, new EventHandler(this.ViewerChanged), NotificationReturn.Trim);

                ClientServerConnection.Instance.RegisterTypeClientCallback(typeof(ObjectCreatedEventArgs),
                    new string[] {typeof (IApplicationLayoutNotifier).FullName}, new EventHandler(this.ViewerChanged), NotificationReturn.Trim);

                ClientServerConnection.Instance.RegisterTypeClientCallback(typeof(ObjectDeletedEventArgs),
                    new string[] {typeof (IApplicationLayoutNotifier).FullName}, new EventHandler(this.ViewerChanged), NotificationReturn.Trim);
            }
        }

        /// <summary>
        /// called when a notification is delivered for an ILayoutObject object
        /// or an ApplicationLayoutNotifier object. This methods determines which
        /// application layout is affected, if the deleit obect was a layout notifer
        /// or layout object.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        private void ViewerChanged(object sender, EventArgs args)
        {
            // Zero stays the result for any other sender, and it only matches a layout whose
            // ObjectID is also zero.
            int layoutID = 0;
            IApplicationLayoutNotifier appLayoutNotifier = sender as IApplicationLayoutNotifier;
            if (appLayoutNotifier != null)
                layoutID = appLayoutNotifier.ApplicationLayoutID;
            else
            {
                ILayoutObject layoutObject = sender as ILayoutObject;
                if (layoutObject != null)
                    layoutID = layoutObject.ApplicationLayoutID;
            }
            // Only notifications for the layout shown here cause a reload from the server.
            if (layoutID == _dataObject.ObjectID)
            {
                IApplicationLayout newLayout =
                    ClientServerConnection.Instance.FindObject(typeof (LanneDex.CrossFire.Common.Objects.ApplicationLayout),_dataObject.ObjectID) as IApplicationLayout;
                ObjectChanged(newLayout, args);
            }

        }

        /// <summary>
        /// removes the object from the registries when the control is disposed
        /// </summary>
        /// <param name="e"></param>
        protected  override void OnHandleDestroyed(EventArgs e)
        {
            // The context is removed when the window handle goes away, which can happen before
            // Dispose.
            ContextManager.RemoveContext<ISelectedObjectContext>(_layoutContext);
            if (_pendingRefreshTimer != null)
            {
                _pendingRefreshTimer.Dispose();
                _pendingRefreshTimer = null;
            }
            base.OnHandleDestroyed(e);
        }

        /// <summary>
        ///  called when the object has been changed.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        private void ObjectChanged(object sender, EventArgs args)
        {
            try
            {
                // The mutex serialises concurrent notifications, so only one of them can check and
                // update the refresh time at a time.
                _objectChangedMutex.WaitOne();
                // Refreshes are throttled to one per five seconds in UTC; for example, changes
                // arriving at 0s, 2s and 6s after the last refresh cause a redraw only at 6s, and
                // a change inside the window is held and redrawn later if no newer redraw occurs.
                if ((DateTime.Now.ToUniversalTime() - _lastRefreshTime).TotalSeconds > 5)
                {
                    // Invoke marshals to the UI thread and blocks until UpdateLayout finishes, so
                    // the mutex is held for the whole rebuild.
                    Invoke(new UpdateLayoutDelegate(this.UpdateLayout), new object[] { sender, args });
                    // The time is taken after the rebuild, so the five-second window starts when
                    // the redraw ends.
                    _lastRefreshTime = DateTime.Now.ToUniversalTime();
                    if (_pendingRefreshTimer != null)
                        _pendingRefreshTimer.Change(System.Threading.Timeout.Infinite, System.Threading.Timeout.Infinite);
                }
                else
                {
                    _pendingSender = sender;
                    _pendingArgs = args;
                    if (_pendingRefreshTimer == null)
                        _pendingRefreshTimer = new System.Threading.Timer(state => ObjectChanged(_pendingSender, _pendingArgs));
                    _pendingRefreshTimer.Change(5000, System.Threading.Timeout.Infinite);
                }
            }
            finally
            {
                _objectChangedMutex.ReleaseMutex();
            }

        }

        /// <summary>
        /// Runs when the object changed and we need to update this layout view
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        private void UpdateLayout(object sender, EventArgs args)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                IApplicationLayout newLayout = sender as IApplicationLayout;
                // A failed lookup in ViewerChanged passes null, and then the current panes are
                // kept.
                if (newLayout != null)
                {
                    _dataObject = newLayout;

                    // The handler is detached before disposal so the old panes hold no reference
                    // back to this control.
                    dockPanes.ContextActivated -= new EventHandler(this.RaiseContextActivated);
                    this.Controls.Remove(dockPanes);

                    // The panes are replaced rather than reinitialised, which repeats the designer
                    // setup: handler, edit mode, resources, then adding to Controls.
                    dockPanes.Dispose();
                    dockPanes = null;
                    dockPanes = new DockPanes();
                    dockPanes.ContextActivated += new EventHandler(this.RaiseContextActivated);
                    dockPanes.EditMode = false;
                    ComponentResourceManager resources = new ComponentResourceManager(typeof(ApplicationLayoutViewControl));
                    resources.ApplyResources(this.dockPanes, "dockPanes");
                    this.Controls.Add(this.dockPanes);
                    // As when DataObject is set, the outer layout is assigned before Initialize.
                    dockPanes.OuterLayoutInfo = _dataObject.OuterLayoutDefinition;
                    dockPanes.Initialize(_dataObject);
                }
            }
            finally
            {
                // The wait cursor is reset even when the rebuild throws.
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Called when control is receives focus by the user, or loses focus by the user
        /// </summary>
        public void OnControlActivatedChanged(bool activated)
        {
            // Activation re-registers this control's context whether the control gains or loses
            // focus, and the activated flag is only passed on to the panes.
            ContextManager.ActivateContext<ISelectedObjectContext>(_layoutContext);
            RaiseContextActivated(this, _layoutContext);
            dockPanes.OnControlActivatedChanged(activated);

        }


        /// <summary>
        /// Used to force a filter from the main form screen. If this an application layout used for
        /// the viewer a filter can be set from the actual application region. 
        /// </summary>
        public IObjectFilter  ObjectFilter
        {
            get
            {
                // The filter comes from the panes, and the setter stores nothing.
                return dockPanes.Filter;
            }
            set
            {
                
            }
        }

        /// <summary>
        /// Pops up the filter editor form  .ObjectFilter should be set first
        /// </summary>
        public bool ShowFilterEditor
        {
            get; set;
        }
    }
}
