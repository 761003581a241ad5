/*
 * A menu executor with a resource-based display name whose actions do nothing. Both Execute
 * overloads return without acting, it has no icon, and it is not offered on the context menu.
 */
using System;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.VideoObjects;
using LanneDex.CrossFire.Client.ClientComponentsFramework;

namespace LanneDex.CrossFire.Client.VideoClientComponents
{
    public class EmailExecutor : IExecutor
    {
        private IClientComponent _component;

        #region IExecutor Members

        public string DisplayName
        {
            get { return Properties.Resources.EmailSaveVideoPrivilege; }
        }

        public System.Drawing.Icon DisplayIcon
        {
            get { return null; }
        }

        public bool Separator
        {
            get { return false; }
        }

        /// <summary>
        /// The value is stored before the check. Assigning null throws ArgumentException but still
        /// leaves the field null.
        /// </summary>
        public IClientComponent ClientComponent
        {
            get { return _component; }
            set
            {
                _component = value;
                if (_component == null)
                {
                    throw new ArgumentException("ClientComponent");
                }
            }
        }

        public object Execute(EventArgs args)
        {
            return null;
        }

        /// <summary>
        /// The event-handler form forwards to Execute(EventArgs), dropping the sender and the null
        /// result.
        /// </summary>
        public void Execute(object sender, EventArgs args)
        {
            Execute(args);
        }

        public bool ShowOnContextMenu
        {
            get { return false; }
        }

        #endregion
    }
}
