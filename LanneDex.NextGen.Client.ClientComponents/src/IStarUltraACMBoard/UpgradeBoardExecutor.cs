/*
 * An executor for the board upgrade command, labelled from the UpgradeBoard resource. It has no
 * icon and no separator, and it is hidden from the context menu. Both Execute overloads return
 * without doing anything.
 */
using System;
using System.Drawing;
using LanneDex.CrossFire.Client.Core;
using LanneDex.NextGen.Client.ClientComponents.Properties;
using LanneDex.NextGen.Common.Actions;

using LanneDex.NextGen.Common.SecurityObjects;
using LanneDex.CrossFire.Common.Core;

namespace LanneDex.NextGen.Client.ClientComponents.IStarUltraACMBoard
{
    public class UpgradeBoardExecutor : IExecutor
    {
        private IClientComponent _component;
        
        public string DisplayName
        {
            get { return Resources.UpgradeBoard; }
        }

        public Icon DisplayIcon
        {
            get { return null; }
        }

        public  bool Separator
        { 
            get { return false; }
        }

        public IClientComponent ClientComponent
        {
            get { return _component; }
            // The setter stores the value before checking it. Assigning null leaves _component
            // null and then throws ArgumentException.
            set 
            { 
                _component = value;
                if (null == _component)
                    throw new ArgumentException("ClientComponent");
            }
        }

        public object Execute(EventArgs args)
        {
            return null;
        }

        /// <summary>
        /// This event-handler overload forwards only args and discards the result.
        /// </summary>
        public void Execute(object sender, EventArgs args)
        {
            Execute(args);
        }

        public bool ShowOnContextMenu
        {
            get { return false; }
        }
    }
}
