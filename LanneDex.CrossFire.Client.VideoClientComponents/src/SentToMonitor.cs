namespace LanneDex.CrossFire.Client.VideoClientComponents
{
    using System;
    using System.Diagnostics;
    using System.Drawing;
    using System.Resources;
    using System.Windows.Forms;
    using LanneDex.CrossFire.Client.ClientComponents;
    using LanneDex.CrossFire.Client.ClientComponentsFramework;
    using LanneDex.CrossFire.Client.Core;

    /// <summary>
    /// The 'send to monitor' executor
    /// </summary>
    public class SentToMonitor : IExecutor
    {
        /// <summary>
        /// Trace Switch for this module
        /// </summary>
        private static TraceSwitch _trace = new TraceSwitch("Send To Monitor executor", "Send To monitor Trace switch");

        /// <summary>
        /// The client component this is parented to
        /// </summary>
        private IClientComponent _component;

        /// <summary>
        /// Gets the context display name.
        /// </summary>
        public string DisplayName
        {
            get { return Properties.Resources.SentToMonitor; }
        }

        /// <summary>
        /// Gets or sets the client component.
        /// </summary>
        public IClientComponent ClientComponent
        {
            get { return _component; }
            set { _component = value; }
        }

        /// <summary>
        /// Gets the display icon.
        /// </summary>
        public Icon DisplayIcon
        {
            // No icon is provided, so the menu shows the entry as text only.
            get { return null; }
        }

        /// <summary>
        /// Handler called for all execution events
        /// </summary>
        /// <param name="sender">The sending object</param>
        /// <param name="args">Event arguments</param>
        public void Execute(object sender, System.EventArgs args)
        {
            // The menu click is forwarded to the argument-only overload.
            Execute(args);
        }

        /// <summary>
        /// The execute method for this verb.
        /// </summary>
        /// <param name="args">any arguments for the executor</param>
        /// <returns>Return any object</returns>
        public object Execute(System.EventArgs args)
        {
            // Does nothing: the actual send happens from the text box that
            // CCTVCameraClientComponent adds under this item.
            return null;
        }

        /// <summary>
        /// Gets a value indicating whether to show on context menu.
        /// </summary>
        /// <value><c>true</c> if [show on context menu]; otherwise, <c>false</c>.</value>
        public bool ShowOnContextMenu
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Gets a value indicating whether there should be a seperator after this action when used in a menu.
        /// </summary>
        /// <value><c>true</c> if separator; otherwise, <c>false</c>.</value>
        public bool Separator
        {
            get
            {
                // A separator follows this entry in the menu.
                return true;
            }
        }
    }
}
