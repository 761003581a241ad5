/*
 * A menu executor with a resource-based display name whose actions do nothing. Execute returns
 * null without acting, there is no icon, and it is not shown on the context menu.
 */
using System;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Client.ClientComponentsFramework;

namespace LanneDex.CrossFire.Client.VideoClientComponents
{
    public class RecordVideoExecutor : IExecutor
    {
        #region Fields

        private IClientComponent _component;

        #endregion

        #region IExecutor Members

        public string DisplayName
        {
            get { return Properties.Resources.RecordVideoPrivilege; }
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
        /// The value is stored before the check. A null assignment throws ArgumentException but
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
        /// The event-handler form forwards to Execute(EventArgs) and ignores the sender and the
        /// result.
        /// </summary>
        public void Execute(object sender, EventArgs e)
        {
            Execute(e);
        }

        public bool ShowOnContextMenu
        {
            get { return false; }
        }

        #endregion
    }
}
