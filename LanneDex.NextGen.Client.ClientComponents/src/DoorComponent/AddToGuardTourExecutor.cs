namespace LanneDex.NextGen.Client.ClientComponents.DoorComponent
{
    using LanneDex.CrossFire.Client.Core;
    using LanneDex.NextGen.Client.ClientComponents.ClientUtilities;
    using System;
    using System.Drawing;

    /// <summary>
    /// Add to guard tour executor.
    /// </summary>
    public class AddToGuardTourExecutor : IExecutor
    {
        private IClientComponent _component;

        /// <summary>
        /// Gets the name of the display.
        /// </summary>
        /// <value>
        /// The name of the display.
        /// </value>
        public string DisplayName
        {
            get
            {
                return LanneDex.NextGen.Client.ClientComponents.Properties.Resources.AddToGuardTourVerb;
            }
        }

        /// <summary>
        /// Gets the display icon.
        /// </summary>
        /// <value>
        /// The display icon.
        /// </value>
        public Icon DisplayIcon
        {
            get { return LanneDex.NextGen.Client.ClientComponents.Properties.Resources.BadgingOptionIcon; }
        }

        /// <summary>
        /// Gets a value indicating whether this <see cref="AddToGuardTourExecutor" /> is separator.
        /// </summary>
        /// <value>
        ///   <c>true</c> if separator; otherwise, <c>false</c>.
        /// </value>
        public bool Separator
        {
            // Always reported as a separator, so the menu draws a divider with this entry.
            get { return true; }
        }

        /// <summary>
        /// Gets or sets the client component.
        /// </summary>
        /// <value>
        /// The client component.
        /// </value>
        /// <exception cref="System.ArgumentException">ClientComponent</exception>
        public IClientComponent ClientComponent
        {
            get
            {
                return _component;
            }

            set
            {
                // The field is set before the check, so a null value is stored even though the
                // setter throws.
                _component = value;
                if (_component == null)
                {
                    throw new System.ArgumentException("ClientComponent");
                }
            }
        }

        /// <summary>
        /// Executes the specified arguments.
        /// </summary>
        public object Execute(EventArgs args)
        {
            // All the work is done by the shared guard tour helper, which gets this executor as
            // well.
            return GuardTourUtilities.ExecuteAddToGuardTour(this, ClientComponent, args);
        }

        /// <summary>
        /// Executes the specified sender.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="args">The arguments.</param>
        public void Execute(object sender, System.EventArgs args)
        {
            Execute(args);
        }

        /// <summary>
        /// Helps to remove this context menu item from device and object.
        /// </summary>
        /// <value>
        ///   <c>true</c> if [show on context menu]; otherwise, <c>false</c>.
        /// </value>
        public bool ShowOnContextMenu
        {
            // Always hidden from the context menu; the command is only run through Execute.
            get { return false; }
        }
    }
}
