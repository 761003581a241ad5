/*
 * Relays a tab switch request: Execute packs the stored Data, ViewerType and SwitchTabs values
 * into ApplicationLayoutTabArgs, whose verb is this class's full name, and raises ExecuteInvoked
 * with the client component as sender. It never appears on menus, having an empty name, no icon
 * and ShowOnContextMenu false. Callers set the properties and subscribe a handler before calling
 * Execute.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.Objects;


namespace LanneDex.CrossFire.Client.ClientComponentsFramework
{
    public class SwitchTabExecutor : IBroadcastExecutor
    {
        private IClientComponent _component = null;
        // Data to be displayed in the grid
        private object _data = null;
        // The viewer type showing the _data object
        private Type _viewerType = null;
        /// <summary>
        /// Defaults to true, so the tab switches unless a caller clears it.
        /// </summary>
        private bool _switchTabs = true;

        public SwitchTabExecutor()
        {

        }

        #region IExecutor Members
        public string DisplayName
        {
            get { return string.Empty; }
        }

        public Icon DisplayIcon
        {
            get { return null; }
        }

        public bool ShowOnContextMenu
        {
            get { return false; }
        }

        public bool Separator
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
            Execute(args);
        }

        public object Execute(EventArgs e)
        {
            ApplicationLayoutTabArgs layoutEvent = new ApplicationLayoutTabArgs(typeof(SwitchTabExecutor).FullName);

            layoutEvent.Data = _data;
            layoutEvent.ViewerType = _viewerType;
            layoutEvent.SwitchTab = _switchTabs;

            // The event is invoked without a null check, so a handler must already be attached
            // when Execute runs.
            ExecuteInvoked.Invoke(_component, layoutEvent);

            return null;
        }
        #endregion

        public event EventHandler<BroadcastExecutorEventArgs> ExecuteInvoked;

        public object Data
        {
            get { return _data; }
            set { _data = value; }
        }

        public Type ViewerType
        {
            get { return _viewerType; }
            set { _viewerType = value; }
        }

        public bool SwitchTabs
        {
            get { return _switchTabs; }
            set { _switchTabs = value; }
        }
    }
}
