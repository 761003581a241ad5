namespace LanneDex.CrossFire.Client.ClientComponentsFramework
{
    using System;
    using System.Drawing;
    using LanneDex.CrossFire.Client.ClientComponentsFramework.Properties;
    using LanneDex.CrossFire.Client.Core;
    using LanneDex.CrossFire.Common.Shared;

    /// <summary>
    /// Executor of the View verb: shows the selected component's view on a new tab.
    /// A broadcast executor: running it raises ExecuteInvoked with the component as sender, and the client
    /// components manager hands that on to the handlers listed under this type's full name in its Broadcast table
    /// (the configuration control's, which shows the component's view).
    /// </summary>
    public class ViewExecutor : IBroadcastExecutor
    {
        /// <summary>
        /// The verb under which the executor is registered, run and broadcast: its full type name.
        /// </summary>
        public const string MenuID = "LanneDex.CrossFire.Client.ClientComponentsFramework.ViewExecutor";

        /// <summary>
        /// The verb's name, as some callers give it (the same as MenuID).
        /// </summary>
        public const string Name = MenuID;

        private IClientComponent _component;

        /// <summary>
        /// The verb this executor broadcasts under.
        /// </summary>
        protected virtual string Verb
        {
            get { return MenuID; }
        }

        public event EventHandler<BroadcastExecutorEventArgs> ExecuteInvoked;

        public virtual string DisplayName
        {
            get { return Resources.ViewVerbDisplayName; }
        }

        public Icon DisplayIcon
        {
            get { return Resources.View; }
        }

        /// <summary>
        /// Offered for components that have a view, unless the selection mixes incompatible versions.
        /// </summary>
        public virtual bool ShowOnContextMenu
        {
            get
            {
                return _component != null
                    && MultiVersionEnvironmentHelper.ShowOnContextMenu(_component.DataObjectKeys)
                    && _component.HasViewUserInterface;
            }
        }

        public virtual bool Separator
        {
            get { return false; }
        }

        public IClientComponent ClientComponent
        {
            get { return _component; }
            set { _component = value; }
        }

        public void Execute(object sender, EventArgs args)
        {
            this.Execute(args);
        }

        /// <summary>
        /// Broadcasts the request; the response is what the handlers put in the arguments.
        /// </summary>
        public virtual object Execute(EventArgs args)
        {
            BroadcastExecutorEventArgs broadcastArgs = args as BroadcastExecutorEventArgs ?? new BroadcastExecutorEventArgs(Verb);
            EventHandler<BroadcastExecutorEventArgs> handler = ExecuteInvoked;
            if (handler != null)
            {
                handler(_component, broadcastArgs);
            }
            return broadcastArgs.Response;
        }
    }
}
