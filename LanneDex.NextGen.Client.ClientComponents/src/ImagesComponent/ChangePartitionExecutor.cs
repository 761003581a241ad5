/*
 * Narrows the framework's change-partition verb for Images. It shows on the context menu only on a
 * partitioned system, only when the base class allows partition changes, and only when every
 * selected Images object is a portrait.
 */
using LanneDex.CrossFire.Client.ClientComponentsFramework;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.Misc;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.NextGen.Common.SecurityObjects;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using System.Windows;
using System.Windows.Forms;

namespace LanneDex.NextGen.Client.ClientComponents.ImagesComponent
{
    /// <summary>
    /// Provides Change Partition functionality for personnel images.
    /// </summary>
    public class ChangePartitionExecutor : LanneDex.CrossFire.Client.ClientComponentsFramework.ChangePartitionExecutor, IExecutor
    {

        /// <summary>
        /// Content menu control property.
        /// </summary>
        public override bool ShowOnContextMenu
        {
            get
            {
                if (!LanneDex.CrossFire.Common.Misc.Utility.IsPartitionedSystem())
                {
                    return false;
                }
                if (!base.EnableChangePartition())
                {
                    return false;
                }
                // A null key list hides the verb, while an empty list passes the loop and shows
                // it.
                if (this.ClientComponent.DataObjectKeys != null)
                {
                    foreach (ObjectKey key in this.ClientComponent.DataObjectKeys)
                    {
                        // Keys of other classes are skipped; each Images key is looked up through
                        // the server connection and must resolve to a portrait. For example, one
                        // portrait key plus one non-Images key gives true, but a single
                        // non-portrait or unresolved image gives false.
                        if (key.ClassType == typeof(LanneDex.NextGen.Common.SecurityObjects.Images))
                        {
                            LanneDex.NextGen.Common.SecurityObjects.Images images = ClientServerConnection.Instance.FindObject(key, false) as LanneDex.NextGen.Common.SecurityObjects.Images;

                            if (images == null || images.ImageType != ImageType.Portrait)
                                return false;
                        }
                    }
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }
    }

}
