using LanneDex.CrossFire.Client.Core;

using LanneDex.NextGen.Client.ClientComponents.Properties;
using System;
using System.Drawing;

namespace LanneDex.NextGen.Client.ClientComponents.Credentials
{
    /// <summary>
    /// Base for credential verbs that set one boolean property on all selected credentials through
    /// CredentialClientComponent.SetProperty. Subclasses override DisplayName and Execute.
    /// </summary>
    public class SimpleCredentialExecutor : LanneDex.CrossFire.Client.Core.IExecutor
    {
        #region IExecutor implementation

        protected LanneDex.CrossFire.Client.Core.IClientComponent Component { get; set; }

        /// <summary>
        /// Gets the display name of the executor. It is a virtual method for the subclasses to override
        /// </summary>
        public virtual string DisplayName
        {
            get { return string.Empty; }
        }

        /// <summary>
        /// Gets the icon for some type of executor
        /// </summary>
        public System.Drawing.Icon DisplayIcon
        {
            get { return null; }
        }

        /// <summary>
        /// Gets whether the current executor should have a separator after it
        /// </summary>
        public bool Separator
        {
            get { return false; }
        }

        /// <summary>
        /// Sets and gets the client component
        /// </summary>
        public LanneDex.CrossFire.Client.Core.IClientComponent ClientComponent
        {
            get { return Component; }
            set
            {
                // The value is stored before the null check, so a null assignment still clears the
                // component before it throws.
                Component = value;
                if (Component == null)
                    throw new ArgumentException("ClientComponent");
            }
        }

        /// <summary>
        /// The method to be overridden by the subclasses
        /// </summary>
        /// <param name="args">Arguments</param>
        /// <returns>Object</returns>
        public virtual object Execute(EventArgs args)
        {
            // This passes an empty property name, so subclasses are expected to supply a real one.
            CredentialClientComponent.SetProperty(Component.DataObjectKeys, string.Empty, true);
            return null;
        }

        /// <summary>
        /// Executes an operation. When this method is called by the framework,
        /// the Component property is already set in the current instance. There is
        /// no need to call Execute(EventArgs args) after calling this method.
        /// </summary>
        /// <param name="sender">The sender of an event</param>
        /// <param name="args">Arguments</param>
        public void Execute(object sender, System.EventArgs args)
        {
            // The sender is ignored, and the component must already be set.
            Execute(args);
        }

        /// <summary>
        /// Determines if the executor should show as a context menu item
        /// </summary>
        public bool ShowOnContextMenu
        {
            get { return true; }
        }

        #endregion
    }

    /// <summary>
    /// Sets Lost to true on every selected credential.
    /// </summary>
    public class LostCredentialExecutor : SimpleCredentialExecutor
    {
        public override string DisplayName { get { return Resources.MarkLostVerb; } }

        public override object Execute(EventArgs args)
        {
            CredentialClientComponent.SetProperty(Component.DataObjectKeys, "Lost", true);
            return null;
        }
    }
}
