using System;
using System.ComponentModel;
using System.Drawing;

using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Client.ClientResources;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;

using LanneDex.CrossFire.Client.ClientComponentsFramework.Properties;

namespace LanneDex.CrossFire.Client.ClientComponentsFramework
{
    /// <summary>
    /// Executor class that executes the CacheRemove verb
    /// </summary>
    [PrivilegeExecutorAttribute(false)]
    public class CacheRemoveExecutor : IExecutor
    {
        #region Member Variables

        /// <summary>
        /// Unique identifier for the executor
        /// </summary>
        public static readonly string MenuID = typeof(CacheRemoveExecutor).FullName;

        #endregion

        #region Properties

        /// <summary>
        /// Gets the display name of this executor
        /// </summary>
        public string DisplayName
        {
            get
            {
                return Resources.Executors_CacheRemove;
            }
        }

        /// <summary>
        /// Gets the component this executor is executed on
        /// </summary>
        public IClientComponent ClientComponent
        {
            get;
            set;
        }

        /// <summary>
        /// Gets the display icon of this executor
        /// </summary>
        public Icon DisplayIcon
        {
            get
            {
                return null;
            }
        }

        /// <summary>
        /// Gets whether this executor is allowed in the context menu.
        /// </summary>
        public bool ShowOnContextMenu
        {
            get
            {
                // Always shown, whatever is selected; the attribute on the class is read by code
                // outside this file.
                return true;
            }
        }

        /// <summary>
        /// Gets if this executor should have a separator
        /// </summary>
        public bool Separator
        {
            get
            {
                return false;
            }
        }

        #endregion

        #region Method Overrides

        /// <summary>
        /// Executes the executor
        /// </summary>
        /// <param name="args">The event arguments</param>
        /// <returns>The event arguments</returns>
        public object Execute(EventArgs args)
        {
            // Components that call this executor will do what ever they need
            // to do to support this verb. Just return an arguments here.
            return args;
        }

        /// <summary>
        /// Executes the executor
        /// </summary>
        /// <param name="sender">The sender of the event</param>
        /// <param name="args">The event arguments</param>
        public void Execute(object sender, EventArgs args)
        {
            // One eviction notice goes out per selected key, and an empty selection sends nothing.
            // ClientComponent and its key list must be non-null.
            foreach (ObjectKey client in ClientComponent.DataObjectKeys)
            {
                // The current operator's ID goes with each request so the cache side knows who
                // asked for the removal.
                ObjectRemoveCacheEventArgs cacheArgs = new ObjectRemoveCacheEventArgs(client, ClientComponentsManager.TheCurrentOperator.DataServiceObject.ObjectID);

                // dispatch removal notification to object cache
                ClientServerConnection.Instance.Notify(client, cacheArgs, true, NotificationType.BroadcastAll);
            }
        }

        #endregion
    }
}
