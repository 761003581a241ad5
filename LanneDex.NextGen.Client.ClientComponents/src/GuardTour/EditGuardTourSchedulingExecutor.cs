/*
 * Provides an "Edit" command entry with a fixed display name and icon, shown on context menus and
 * with Separator returning true. It holds the client component it is attached to. Its
 * event-handler form of Execute passes only the event arguments on to the single-argument Execute.
 */
namespace LanneDex.NextGen.Client.ClientComponents.GuardTour
{
    using System;
    using System.Drawing;

    using LanneDex.CrossFire.Client.Core;
    using LanneDex.NextGen.Client.ClientComponents.Properties;

    public class EditGuardTourSchedulingExecutor : IExecutor
    {
        #region Member Variables
        /// <summary>
        /// Set through ClientComponent. The setter rejects null by throwing ArgumentException.
        /// </summary>
        private IClientComponent _component = null;

        #endregion

        #region Properties
        public string DisplayName
        {
            get
            {
                //"Edit"
                return Resources.Edit;
            }
        }

        public System.Drawing.Icon DisplayIcon
        {
            get
            {
                return Resources.GuardTourStopEdit;
            }
        }

        public bool Separator
        {
            get
            {
                return true;
            }
        }

        public IClientComponent ClientComponent
        {
            set
            {
                this._component = value;
                // The value is stored before the check, so assigning null leaves the field null
                // and then throws.
                if (this._component == null)
                {
                    throw new ArgumentException("ClientComponent");
                }
            }

            get
            {
                return this._component;
            }
        }
        #endregion

        #region Methods
        public object Execute(System.EventArgs args)
        {
            return null;
        }

        /// <summary>
        /// Matches the EventHandler signature so the executor can be wired straight to a menu
        /// click. The sender is dropped.
        /// </summary>
        public void Execute(object sender, EventArgs args)
        {
            this.Execute(args);
        }

        public bool ShowOnContextMenu
        {
            get
            {
                return true;
            }
        }
        #endregion

    }
}
