/*
 * Adds an "add to guard tour" command to a client component's command set. It supplies a display
 * name and icon from resources, asks for a separator, and keeps itself off the context menu. When
 * run, it passes itself, its assigned client component and the event arguments to
 * GuardTourUtilities. ClientComponent must be set before Execute is called, because Execute
 * forwards that component as it is.
 */
using LanneDex.CrossFire.Client.ClientComponentsFramework;
using LanneDex.CrossFire.Client.Core;
using LanneDex.NextGen.Client.ClientComponents.ClientUtilities;
using System;
using System.ComponentModel;
using System.Drawing;
using LMF = LanneDex.NextGen.Common.LogMessageFormats;


namespace LanneDex.NextGen.Client.ClientComponents.InputComponent
{
    public class AddToGuardTourExecutor : IExecutor
    {
        /// <summary>
        /// Component this executor acts on; null until the ClientComponent setter runs, and handed
        /// to GuardTourUtilities on each Execute.
        /// </summary>
        private IClientComponent _component = null;

        //---------------------------------------------------------------------
        /// <summary>
        /// DisplayName
        /// </summary>
        //---------------------------------------------------------------------
        public string DisplayName
        {
            get { return Properties.Resources.AddToGuardTourVerb; }
        }

        //---------------------------------------------------------------------
        /// <summary>
        /// DisplayIcon
        /// </summary>
        //---------------------------------------------------------------------
        public Icon DisplayIcon
        {
            get
            {
                return Properties.Resources.BadgingOptionIcon;
            }
        }

        //---------------------------------------------------------------------
        /// <summary>
        /// Separator
        /// </summary>
        //---------------------------------------------------------------------
        public bool Separator
        {
            get { return true; }
        }

        //---------------------------------------------------------------------
        /// <summary>
        /// ClientComponent
        /// </summary>
        //---------------------------------------------------------------------
        public IClientComponent ClientComponent
        {
            get
            {
                return _component;
            }
            set
            {
                _component = value;

                // A null component is rejected with an ArgumentException that names the property.
                if (_component == null)
                    throw new ArgumentException("ClientComponent");
            }
        }

        public object Execute(EventArgs args)
        {
            // The result is whatever GuardTourUtilities returns; this executor adds no logic of
            // its own around the call.
            return GuardTourUtilities.ExecuteAddToGuardTour(this, this.ClientComponent, args);    
        }

        public void Execute(object sender, EventArgs args)
        {
            // The event-handler overload ignores the sender, routes through the single-argument
            // Execute and discards its return value.
            Execute(args);
        }

        //---------------------------------------------------------------------
        /// <summary>
        /// ShowOnContextMenuCheck
        /// </summary>
        //---------------------------------------------------------------------
        public bool ShowOnContextMenu
        {
            get
            {
                // Fixed at false, so this command is never offered on the context menu, whatever
                // is selected.
                return false;
            }
        }
    }
}
