using System;
using System.Diagnostics;
using System.Drawing;
using System.ServiceModel;
using System.Windows.Forms;
using LanneDex.CrossFire.Client.ClientComponents.Properties;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.Shared;

namespace LanneDex.CrossFire.Client.ClientComponents.Event
{
    /// <summary>
    /// This Executor executes a Reset action on an event
    /// </summary>
    public class EventResetActionsExecutor : IExecutor
    {
        //-----------------------
        // private memebers
        //-----------------------
        private IClientComponent _component = null; //Holds the Client Component
        /// <summary>
        /// Static, so a single switch is shared by every instance of this executor.
        /// </summary>
        private static TraceSwitch _trace = new TraceSwitch("Reset Actions", "Reset Event Actions Trace Switch"); // Trace Switch to output trace information to the debugger

        //--------------------------------
        // public API 
        //--------------------------------
        #region IExecutor Members

        //-------------------------------------------------------------------------
        // DisplayName
        //-------------------------------------------------------------------------
        /// <summary>
        /// The Display name of the menu item in the context menu
        /// </summary>
        //-------------------------------------------------------------------------
        public string DisplayName
        {
            get
            {
                return Resources.ResetActions;
            }
        }

        //-------------------------------------------------------------------------
        // DisplayIcon
        //-------------------------------------------------------------------------
        /// <summary>
        /// The icon for the context menu item
        /// </summary>
        //-------------------------------------------------------------------------
        public Icon DisplayIcon
        {
            get { return null; } // null means no icon for this verb
        }

        //-------------------------------------------------------------------------
        // ShowOnContextMenu
        //-------------------------------------------------------------------------
        /// <summary>
        /// Gets a boolean to determine whether the Executor is to be shown on the Context menu
        /// </summary>
        //-------------------------------------------------------------------------
        public bool ShowOnContextMenu
        {
            get { return false; }
        }
        //-------------------------------------------------------------------------
        // Separator
        //-------------------------------------------------------------------------
        /// <summary>
        /// A Boolean value to determine whether to put a separator before this item
        /// </summary>
        //-------------------------------------------------------------------------
        public bool Separator
        {
            get { return true; }
        }

        //-------------------------------------------------------------------------
        // ClientComponent
        //-------------------------------------------------------------------------
        /// <summary>
        /// Holds the reference to the client component that is associated with this Executor
        /// </summary>
        //-------------------------------------------------------------------------
        public IClientComponent ClientComponent
        {
            get { return _component; }
            set { _component = value; }
        }

        //-------------------------------------------------------------------------
        // Execute
        //-------------------------------------------------------------------------
        /// <summary>
        /// Execute method
        /// </summary>
        /// <param name="args">Any special information used to handle the event</param>
        //-------------------------------------------------------------------------
        public void Execute(object sender, EventArgs args)
        {
            Execute(args);
        }

        //-------------------------------------------------------------------------
        // Execute
        //-------------------------------------------------------------------------
        /// <summary>
        /// Execute method
        /// </summary>
        /// <param name="args">Any special information used to handle the event</param>
        /// <returns>Always null</returns>
        //-------------------------------------------------------------------------
        public object Execute(EventArgs args)
        {
            if (_trace.TraceVerbose) Trace.WriteLine("Resetting actions");
            // Only the first selected key is used; with several events selected, the rest are
            // ignored. The extra true argument is passed to FindObject unchanged.
            IXFEvent eventObject = Common.ClientInterfaceLayer.ClientServerConnection.Instance.FindObject(_component.DataObjectKeys[0] as ObjectKey, true) as IXFEvent;
            if(eventObject != null)
            {
                // A reset request is sent for every object in the event's container, each one
                // paired with the current operator's key.
                foreach(IDataServiceObject obj in eventObject.Container)
                {
                    object[] objArr = { obj.ObjectKey, ClientComponentsManager.TheCurrentOperator.DataServiceObject.ObjectKey };
                    // Each request is sent on its own; a failure part way through leaves the
                    // earlier items already reset.
                    Common.ClientInterfaceLayer.ClientServerConnection.Instance.ServiceRequest(typeof(Common.EventServer.IEventServer).FullName, "ResetAction",objArr);
                }
                    
            }
            else
                if (_trace.TraceError)Trace.WriteLine("The event is no longer valid to reset the actions for");            
            // The return value is always null; results are only written to the trace.
            return null;
        }


        #endregion
    }

    /// <summary>
    /// This Executor silences the source of an event
    /// </summary>
    public class EventSilenceExecutor : IBroadcastExecutor
    {
        //------------------------
        // private members
        //------------------------
        private IClientComponent _component = null; // holds a reference to the IClientComponent associated with Executor


        //---------------------------
        // public API
        //---------------------------
        #region IBroadcastExecutor Members

        //-------------------------------------------------------------------------
        // DisplayName 
        //-------------------------------------------------------------------------
        /// <summary>
        /// The display name to be used in the context menu
        /// </summary>
        //-------------------------------------------------------------------------
        public string DisplayName
        {
            get { return Resources.Silence; }
        }

        //-------------------------------------------------------------------------
        // DisplayIcon
        //-------------------------------------------------------------------------
        /// <summary>
        /// The display icon to be used in the context menu
        /// </summary>
        //-------------------------------------------------------------------------
        public Icon DisplayIcon
        {
            get { return null; }
        }

        //-------------------------------------------------------------------------
        // ShowOnContextMenu
        //-------------------------------------------------------------------------
        /// <summary>
        /// Determines if to show this on the context menu
        /// </summary>
        //-------------------------------------------------------------------------
        public bool ShowOnContextMenu
        {
            get { return false; }
        }

        //-------------------------------------------------------------------------
        // Separator 
        //-------------------------------------------------------------------------
        /// <summary>
        /// Indicates whether to put a separator before the context menu item
        /// </summary>
        //-------------------------------------------------------------------------
        public bool Separator
        {
            get { return false; }
        }

        //-------------------------------------------------------------------------
        // ClientComponent
        //-------------------------------------------------------------------------
        /// <summary>
        /// The IClientComponent associated with this Executor
        /// </summary>
        //-------------------------------------------------------------------------
        public IClientComponent ClientComponent
        {
            get
            {
                return _component;
            }
            set
            {
                _component = value;
            }
        }

        //-------------------------------------------------------------------------
        // Execute
        //-------------------------------------------------------------------------
        /// <summary>
        /// Execute method triggered by command event
        /// </summary>
        /// <param name="sender">Standard argument passed to all event handlers</param>
        /// <param name="args">Any special information used to handle the event</param>
        //-------------------------------------------------------------------------
        public void Execute(object sender, EventArgs args)
        {
            Execute(args);
        }

        /// <summary>
        /// Execute method
        /// </summary>
        /// <param name="args">Any special information used to handle the event</param>
        /// <returns>Always null</returns>
        public object Execute(EventArgs e)
        {
            // Without permission nothing happens and no message is shown.
            if (ClientComponentsManager.TheCurrentOperator.CanExecute(this))
            {
                BroadcastExecutorEventArgs bcArgs = new BroadcastExecutorEventArgs(typeof(EventSilenceExecutor).FullName);
                // Throws if no handler is subscribed to ExecuteInvoked, because the event is
                // raised without a null check.
                this.ExecuteInvoked(_component, bcArgs);
            }
            return null;
        }

        public event EventHandler<BroadcastExecutorEventArgs> ExecuteInvoked;

        #endregion
    }

    /// <summary>
    /// This Executor shows the details of the event in a separate dialog (context).
    /// </summary>
    public class EventDetailsExecutor : IExecutor
    {
        //------------------------
        // private members
        //------------------------
        private IClientComponent _component = null; // holds a reference to the IClientComponent associated with Executor
        private static TraceSwitch _trace = new TraceSwitch("Event Details", "Event details trace switch");

        //---------------------------
        // public API
        //---------------------------
        #region IExecutor Members

        //-------------------------------------------------------------------------
        // DisplayName 
        //-------------------------------------------------------------------------
        /// <summary>
        /// The display name to be used in the context menu
        /// </summary>
        //-------------------------------------------------------------------------
        public string DisplayName
        {
            get { return Resources.Details; }
        }

        //-------------------------------------------------------------------------
        // DisplayIcon
        //-------------------------------------------------------------------------
        /// <summary>
        /// The display icon to be used in the context menu
        /// </summary>
        //-------------------------------------------------------------------------
        public Icon DisplayIcon
        {
            get { return null; } // return null to use default
        }

        //-------------------------------------------------------------------------
        // ShowOnContextMenu
        //-------------------------------------------------------------------------
        /// <summary>
        /// Determines if to show this on the context menu
        /// </summary>
        //-------------------------------------------------------------------------
        public bool ShowOnContextMenu
        {
            // don't show the Verb that does nothing!
            get 
            {
                // Hidden unless exactly one non-group object is selected, because Execute only
                // ever reads the first key.
                return ((_component.DataObjectKeys != null) &&
                        (_component.DataObjectKeys.Count == 1) &&
                        ((_component.DataObjectKeys[0] as ObjectKey).ClassType != typeof(Group)));
            }
        }

        //-------------------------------------------------------------------------
        // Separator 
        //-------------------------------------------------------------------------
        /// <summary>
        /// Indicates whether to put a separator before the context menu item
        /// </summary>
        //-------------------------------------------------------------------------
        public bool Separator
        {
            get { return true; }
        }

        //-------------------------------------------------------------------------
        // ClientComponent
        //-------------------------------------------------------------------------
        /// <summary>
        /// The IClientComponent associated with this Executor
        /// </summary>
        //-------------------------------------------------------------------------
        public IClientComponent ClientComponent
        {
            get
            {
                return _component;
            }
            set
            {
                _component = value;
            }
        }

        //-------------------------------------------------------------------------
        // Execute
        //-------------------------------------------------------------------------
        /// <summary>
        /// Execute method triggered by command event
        /// </summary>
        /// <param name="sender">Standard argument passed to all event handlers</param>
        /// <param name="args">Any special information used to handle the event</param>
        //-------------------------------------------------------------------------
        public void Execute(object sender, EventArgs args)
        {
            Execute(args);
        }

        //-------------------------------------------------------------------------
        // Execute
        //-------------------------------------------------------------------------
        /// <summary>
        /// Execute method
        /// </summary>
        /// <param name="args">Any special information used to handle the event</param>
        /// <returns>Always null</returns>
        //-------------------------------------------------------------------------
        public object Execute(EventArgs args)
        {
            if (_component != null)
            {
                try
                {
                    // A key of the wrong type becomes null through the as cast and reaches
                    // FindObject as null, which is why ArgumentNullException is caught below.
                    IXFEvent eventObject = DataUtilities.Downcast<IXFEvent>(Common.ClientInterfaceLayer.ClientServerConnection.Instance.FindObject(
                        _component.DataObjectKeys[0] as ObjectKey));// downcast to IXFEvent
                    if (eventObject != null)
                    { // show dialog
                        EventDetails detailsDialog = new EventDetails(eventObject);
                        // The dialog is owned by the first open form when there is one; with no
                        // open forms it is shown without an owner.
                        Form startupForm = null;  // work around strange error on spawn detail
                        if (Application.OpenForms.Count > 0)
                            startupForm = Application.OpenForms[0];
                        detailsDialog.Show(startupForm);
                    }
                }
                catch (CommunicationException) // routing error
                {
                    // Communication failures are reported to the user, while key errors below only
                    // go to the trace.
                    MessageBox.Show(RouterUtilities.RoutingErrorMessage, Properties.Resources.Error, System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                catch (System.ArgumentNullException)
                {
                    if (_trace.TraceError) Trace.WriteLine("The object key for the event details is null");
                }
                catch (System.ArgumentException)
                {
                    if (_trace.TraceError) Trace.WriteLine("The object key for the event details is null");
                }
            }
            return null;
        }

        #endregion
    }
}
