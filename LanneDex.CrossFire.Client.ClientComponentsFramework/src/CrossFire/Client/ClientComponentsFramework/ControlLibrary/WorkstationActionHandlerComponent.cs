/*
 * Subscribes the client to server status-change events for XFEvent objects and runs the
 * workstation actions those events carry on the UI thread. All instances share a static reference
 * count, so the callback is registered with ClientServerConnection when the count goes from zero
 * to one and removed when the last wired instance unwires. Wiring starts a timer that unwires the
 * instance when it ticks, and each further WireEventServer call restarts it, so a subscription
 * lasts only while it keeps being renewed. Each incoming action is checked against operator
 * visibility and workstation targeting, offered to WorkstationActionReceived listeners for
 * cancellation, then run by a handler type resolved through TypeManager.
 */
#region Using Directives

using LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Interfaces;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using System;
using System.ComponentModel;
using System.Linq;
using System.Runtime.Serialization;
using System.Security.Permissions;
using System.Windows.Forms;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.Shared;

#endregion Using Directives

namespace LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary
{
    public class WorkstationActionHandlerComponent : IComponent
    {
        /// <summary>
        /// Minimum wiring interval in milliseconds.
        /// </summary>
        public const int MIN_WIRING_INTERVAL = 1000;

        /// <summary>
        /// Default wiring interval in milliseconds.
        /// </summary>
        public const int DEF_WIRING_INTERVAL = 60000;

        /// <summary>
        /// Event fired when a Client Action is received.
        /// </summary>
        public static EventHandler<WorkstationActionEventArgs> WorkstationActionReceived;

        /// <summary>
        /// Number of wired instances across the process; the shared callback is registered on the
        /// move from 0 to 1 and unregistered on the move from 1.
        /// </summary>
        private static int _refCount = 0;
        /// <summary>
        /// Guards _refCount and each instance's _isWired flag, so that concurrent wire and unwire
        /// calls cannot register or remove the callback twice.
        /// </summary>
        private static object _lock = new object();

        /// <summary>
        /// Keeps one instance from adding to or taking from _refCount more than once.
        /// </summary>
        private bool _isWired;
        private Timer _wiringTimer;

        #region IComponent Members

        /// <summary>
        /// Constructor.
        /// </summary>
        public WorkstationActionHandlerComponent()
        {
            this.DefaultWiringInterval = DEF_WIRING_INTERVAL;
            this._wiringTimer = new Timer();
            // When the interval elapses without renewal, the tick unwires this instance.
            this._wiringTimer.Tick += new EventHandler(_wiringTimer_Tick);
        }

        /// <summary>
        /// Gets/sets whether or not to handle component actions.
        /// </summary>
        public static bool IsHandlingDisabled { get; set; }

        /// <summary>
        /// Event to handle when the component is disposed.
        /// </summary>
        public event EventHandler Disposed;

        /// <summary>
        /// Backing field for the component site.
        /// </summary>
        [DataMember()]
        private ISite _site;

        /// <summary>
        /// Gets/sets the component site.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public ISite Site { get { return this._site; } set { this._site = value; } }

        #endregion IComponent Members

        #region IDisposable Members

        /// <summary>
        /// Disposes the component.
        /// </summary>
        public void Dispose()
        {
            // Unwiring first releases this instance's share of the reference count before
            // listeners learn of the disposal.
            this.UnwireEventServer();
            if (this.Disposed != null)
            {
                this.Disposed(this, EventArgs.Empty);
            }
        }

        #endregion IDisposable Members

        #region Public Properties

        /// <summary>
        /// Default wiring interval in milliseconds, 1 minute by default.
        /// </summary>
        [DefaultValue(DEF_WIRING_INTERVAL)]
        [Browsable(true)]
        public int DefaultWiringInterval { get; set; }

        #endregion Public Properties

        #region Wiring

        /// <summary>
        /// Wires to the EventServerCallBack.
        /// </summary>
        public void WireEventServer(int? wiringInterval = null)
        {
            // Double-checked flag: the outer test skips the lock when already wired, and the inner
            // test repeats it under the lock.
            if (!_isWired)
            {
                lock (_lock)
                {
                    if (!_isWired)
                    {
                        if (_refCount < 1)
                        {
                            // Only the static handler is registered, once for all instances,
                            // filtered to events whose type name is that of XFEvent.
                            ClientServerConnection.Instance.RegisterTypeClientCallback(typeof(RemoteStatusChangedEventArgs), new[] { typeof(LanneDex.CrossFire.Common.Objects.XFEvent).FullName }, statusChangedProxy_StatusChanged);
                        }
                        _refCount++;

                        _isWired = true;

                        if (!wiringInterval.HasValue)
                        {
                            wiringInterval = this.DefaultWiringInterval;
                        }
                        // An interval of zero or less leaves the timer off, so the wiring lasts
                        // until UnwireEventServer is called; positive values below
                        // MIN_WIRING_INTERVAL are raised, e.g. 200 becomes 1000 ms.
                        if (wiringInterval > 0 && this._wiringTimer != null)
                        {
                            this._wiringTimer.Interval = Math.Max(WorkstationActionHandlerComponent.MIN_WIRING_INTERVAL, wiringInterval.Value);
                            this._wiringTimer.Enabled = true;
                        }
                    }
                }
            }

            // This also runs when the instance was already wired: stopping and restarting the
            // enabled timer resets its countdown, so repeated calls keep the subscription alive.
            if (this._wiringTimer != null && this._wiringTimer.Enabled)
            {
                this._wiringTimer.Stop();
                this._wiringTimer.Start();
            }
        }

        /// <summary>
        /// Unwires to the EventServerCallBack.
        /// </summary>
        public void UnwireEventServer()
        {
            if (_isWired)
            {
                lock (_lock)
                {
                    if (_isWired)
                    {
                        // A count of 1 or less means this is the last wired instance, so the
                        // shared callback is removed before the count drops.
                        if (_refCount <= 1)
                        {
                            ClientServerConnection.Instance.UnregisterClientCallback(typeof(RemoteStatusChangedEventArgs), statusChangedProxy_StatusChanged);
                        }
                        _refCount--;

                        _isWired = false;

                        if (this._wiringTimer != null)
                        {
                            // Stops the timer so that no later tick runs for an instance that is
                            // no longer wired.
                            this._wiringTimer.Enabled = false;
                        }
                    }
                }
            }
        }

        #endregion Wiring

        #region Event handlers

        private void _wiringTimer_Tick(object sender, EventArgs e)
        {
            this.UnwireEventServer();
        }

        /// <summary>
        /// A sender that is not an IXFEvent becomes null and is then dropped by
        /// ExecuteClientActionsCallback.
        /// </summary>
        private static void statusChangedProxy_StatusChanged(object sender, EventArgs e)
        {
            ExecuteClientActionsCallback(sender as IXFEvent, (RemoteStatusChangedEventArgs)e);
        }

        #endregion Event handlers

        #region client action helpers

            private static void ExecuteClientActionsCallback(IXFEvent xfEvent, RemoteStatusChangedEventArgs statusChangedArgs)
        {
            if (xfEvent == null || WorkstationActionHandlerComponent.IsHandlingDisabled)
            {
                return;
            }

            // The event is made the selected object, for a view operation, while its actions run,
            // and the context is released when the using block ends.
            using (new ContextActivator<ISelectedObjectContext>( new SelectedObjectContext(xfEvent, ObjectSelectionOperation.ViewOperation )))
            {
                ExecuteClientActions(xfEvent, statusChangedArgs);
            }
        }

        /// <summary>
        /// Runs every workstation action in the event that passes the checks, and skips the rest.
        /// </summary>
        [CLSCompliant(false)]
        protected static void ExecuteClientActions(IXFEvent xfEvent, RemoteStatusChangedEventArgs statusChangedArgs)
        {
            System.Array actions = statusChangedArgs.GetClientActions();

            // The first open form is used below to marshal onto the UI thread, so without a live
            // form nothing can run.
            if (xfEvent == null ||
                IsHandlingDisabled ||
                Application.OpenForms.Count == 0 ||
                Application.OpenForms[0] == null ||
                Application.OpenForms[0].IsDisposed)
            {
                return;
            }

            if (!ClientComponentsManager.TheCurrentOperator.CanShowObject(xfEvent))
            {
                return;
            }

            // OfType drops array elements that are not IWorkstationAction, nulls included.
            foreach (IWorkstationAction action in actions.OfType<IWorkstationAction>())
            {
                bool cancel = false;

                if (WorkstationActionReceived != null)
                {
                    WorkstationActionHandlerComponent.WorkstationActionEventArgs clientActionArgs = new WorkstationActionEventArgs(action);
                    // Invoke blocks until every subscriber has run on the UI thread, so Cancel is
                    // read only after all of them had the chance to set it.
                    Application.OpenForms[0].Invoke(new Action(() => { WorkstationActionReceived(xfEvent, clientActionArgs); }));
                    cancel = clientActionArgs.Cancel;
                }

                // The targeting test runs only when both the current workstation and the event's
                // context exist; otherwise the action is not limited to a workstation.
                if (!cancel && xfEvent.EventContextParameters != null)
                {
                    var access = AccessWorkstation.Current;
                    var context = xfEvent.EventContextParameters;
                    if (access != null && context != null)
                    {
                        if (!action.IsTargeted(access.ObjectKey, context.WorkstationObjectKey))
                        {
                            cancel = true;
                        }
                    }
                }

                if (cancel)
                {
                    // The client action is not to be executed on this workstation.
                    continue;
                }

                // The handler type is looked up from the action; an unknown type, or one that does
                // not implement IWorkstationActionHandler, is skipped silently.
                Type type = TypeManager.Instance[action.GetClientHandlerType()];
                if (type != null)
                {
                    object obj = Activator.CreateInstance(type);
                    if (obj is IWorkstationActionHandler)
                    {
                        IWorkstationActionHandler actionHandler = obj as IWorkstationActionHandler;
                        // BeginInvoke queues the handler without waiting, so the loop moves on and
                        // the handlers run later on the UI thread.
                        Application.OpenForms[0].BeginInvoke(new Action(() => { actionHandler.Execute(action); }));
                    }
                }
            }
        }
        
        #endregion // client action helpers

        /// <summary>
        /// Passed to WorkstationActionReceived listeners; setting Cancel to true stops the action
        /// from running on this workstation.
        /// </summary>
        public class WorkstationActionEventArgs : CancelEventArgs
        {
            public WorkstationActionEventArgs(IWorkstationAction clientAction)
            {
                ClientAction = clientAction;
            }

            public IWorkstationAction ClientAction { get; private set; }
        }

        private delegate void ExecuteActionsHandler(IXFEvent xfEvent, RemoteStatusChangedEventArgs statusChangedArgs);
    }
}
