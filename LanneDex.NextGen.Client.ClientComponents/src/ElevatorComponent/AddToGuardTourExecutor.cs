using System;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;

using LanneDex.CrossFire.Client.ClientResources;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Client.ClientComponentsFramework;
using LanneDex.NextGen.Client.ClientComponents.ClientUtilities;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Interfaces;
using LanneDex.CrossFire.Common.Objects;

namespace LanneDex.NextGen.Client.ClientComponents.ElevatorComponent
{
    /// <summary>
    /// Executor that adds the selected items to a guard tour. It is never offered on a context menu
    /// because ShowOnContextMenu always returns false.
    /// </summary>
    public class AddToGuardTourExecutor : IExecutor
    {
        private IClientComponent _component;


        /// <summary>
        /// Gets the display name of the Executor
        /// </summary>
        public string DisplayName
        {
            get
            {
                return LanneDex.NextGen.Client.ClientComponents.Properties.Resources.AddToGuardTourVerb;
            }
        }

        /// <summary>
        /// Gets the display icon of the Executor
        /// </summary>
        public Icon DisplayIcon
        {
            get { return LanneDex.NextGen.Client.ClientComponents.Properties.Resources.BadgingOptionIcon; }
        }

        /// <summary>
        /// Gets if the seperator should be available when the executor is shown
        /// </summary>
        public bool Separator
        {
            get { return true; }
        }

        /// <summary>
        /// Gets the client component assigned to the executor
        /// </summary>
        public IClientComponent ClientComponent
        {
            get { return _component; }
            set
            {
                // The field is assigned before the null check, so a null value is stored even
                // though the setter then throws.
                _component = value;
                if (_component == null)
                {
                    throw new ArgumentException("ClientComponent");
                }
            }
        }

        /// <summary>
        /// Overridden Execute method required by the IExecutor interface
        /// </summary>
        /// <param name="args">My event args</param>
        public object Execute(EventArgs args)
        {
            // All of the work is handed to GuardTourUtilities together with this executor and its
            // component.
            return ClientUtilities.GuardTourUtilities.ExecuteAddToGuardTour(this, this.ClientComponent, args);
        }

        /// <summary>
        /// Overridden Execute method required by the IExecutor interface 
        /// </summary>
        /// <param name="sender">My control sender</param>
        /// <param name="args">My event args</param>
        public void Execute(object sender, EventArgs args)
        {
            // The sender is dropped; only the args are passed on, and the result is discarded.
            this.Execute(args);
        }

        /// <summary>
        /// Property determines if menu item should be shown
        /// </summary>
        public bool ShowOnContextMenu
        {
            get
            {
                // Always false, so this action never appears on a context menu, whatever is
                // selected.
                return false;
            }
        }
    }
}
