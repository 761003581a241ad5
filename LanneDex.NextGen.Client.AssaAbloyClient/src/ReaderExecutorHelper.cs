/*
 * Decides whether reader actions appear on a context menu by walking the selected object keys.
 * Readers are checked directly, while groups are opened and each member is looked up as a reader.
 * A reader qualifies only if it is a non-template, enabled reader controlled by a
 * DoorServiceRouter that is online. The reader's confirmed flag then filters further, depending on
 * which executor asks.
 */
using LanneDex.CrossFire.Client.ClientComponentsFramework;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.NextGen.Common.AssaAbloyObjects;

namespace LanneDex.NextGen.Client.AssaAbloyClient
{
    public static class ReaderExecutorHelper
    {
        /// <summary>
        /// Returns false when nothing is selected. Otherwise every key must pass, so a single
        /// failing reader, or any key that is neither a reader nor a qualifying group, hides the
        /// entry for the whole selection.
        /// </summary>
        public static bool ShowReaderExecutorOnContextMenu(IClientComponent clientComponent, ManualActionExecutor executor = null)
        {
            if (clientComponent.DataObjectKeys != null && clientComponent.DataObjectKeys.Count > 0)
            {
                foreach (ObjectKey key in clientComponent.DataObjectKeys)
                {
                    if (key.ClassType == typeof(AssaAbloyReader))
                    {
                        if (!ShowReaderExecutorOnContextMenu(ClientServerConnection.Instance.FindObject(key, false) as AssaAbloyReader, executor))
                            return false;
                    }
                    else if (key.ClassType != typeof(Group) || !ShowReaderGroupExecutorOnContextMenu(key, executor))
                        return false;
                }
            }
            else
                return false;

            return true;
        }

        /// <summary>
        /// An empty group passes because the loop never runs, while any member that does not
        /// resolve to a qualifying reader makes the whole group fail.
        /// </summary>
        public static bool ShowReaderGroupExecutorOnContextMenu(ObjectKey dataObjectKey, ManualActionExecutor executor = null)
        {
            var group = ClientServerConnection.Instance.FindObject(dataObjectKey, true) as LanneDex.CrossFire.Common.ObjectDefinitions.IGroup;

            if (group == null)
                return false;

            foreach (var member in group.Container)
            {
                var groupMember = (GroupMember)(object)member;
                if (groupMember == null)
                    return false;

                if (!ShowReaderExecutorOnContextMenu(ClientServerConnection.Instance.FindObject(typeof(AssaAbloyReader), groupMember.TargetObjectID, false) as AssaAbloyReader, executor))
                    return false;

            }

            return true;
        }

        /// <summary>
        /// With no executor, only router connectivity and Enabled matter. With one, the executor's
        /// ToString() is matched against type names: confirm requires an unconfirmed reader, both
        /// reload actions require a confirmed one, and any other executor gets false.
        /// </summary>
        private static bool ShowReaderExecutorOnContextMenu(AssaAbloyReader reader, ManualActionExecutor executor = null)
        {
            if (reader == null || reader.Template || reader.ControllerClassType != typeof(DoorServiceRouter))
                return false;

            var router = ClientServerConnection.Instance.FindObject(reader.ControllerObjectKey, false) as DoorServiceRouter;
            if (router == null)
                return false;

            var isConnected = router.Status == DoorServiceRouterStatus.Online;
            if (executor == null) {
                return isConnected && reader.Enabled;
            }

            if(executor.ToString() == typeof(ConfirmReaderExecutor).FullName)
                return isConnected && reader.Enabled && !reader.Confirmed;

            if ((executor.ToString() == typeof(ReloadAccessPointConfigurationDataExecutor).FullName || executor.ToString() == typeof(ReloadAccessPointProvisioningExecutor).FullName))
                return isConnected && reader.Enabled && reader.Confirmed;

            return false;
        }
    }
}
