/*
 * Tells the navigation tree which child types may appear and be created under each node of the
 * hardware tree, and supplies labels and icons for the door and reader class folders. A null node
 * asks for the top-level types, HardwareFolder yields DoorServiceRouter, and DoorServiceRouter
 * yields doors and readers. Any other node type gets null. The three type-mapping methods must be
 * kept in step by hand, since each repeats the same lists.
 */
using System;
using System.Windows.Forms;
using LanneDex.NextGen.Common.AssaAbloyObjects;
using LanneDex.NextGen.Common.SecurityObjects;
using LanneDex.CrossFire.Client.NavigationFramework;
using LanneDex.CrossFire.Common.Core;

namespace LanneDex.NextGen.Client.AssaAbloyClient
{
    #region Hardware Tree

    public class AssaAbloyHardwareTree : CrossFireTreeExtender
    {
        #region CrossFireTreeExtender Overrides

        /// <summary>
        /// Maps a parent node type to the types that may appear beneath it. An unhandled type
        /// returns null, not an empty array.
        /// </summary>
        public override Type[] SupportedTypesForNode(Type node)
        {
            if (node == null) // Called with null to get supported types for other panel extenders
            {
                return new Type[] { typeof(AssaAbloyScheduler), typeof(AssaAbloyAccessMode), typeof(AssaAbloyCardFormat), typeof(AssaAbloyClearanceMode), typeof(AssaAbloyMagCardFields), typeof(HardwareFolder) };
            }
            if (node == typeof(HardwareFolder))
            {
                return new Type[] { typeof(DoorServiceRouter) };
            }
            if (node == typeof(DoorServiceRouter))
            {
                return new Type[] { typeof(AssaAbloyDoor), typeof(AssaAbloyReader) };
            }
            return null;
        }

        /// <summary>
        /// Gives the same mapping as the single-argument overload. The key is never read, so the
        /// result depends only on the type.
        /// </summary>
        public override Type[] SupportedTypesForNode(Type node, ObjectKey key)
        {
            if (node == null) // Called with null to get supported types for other panel extenders
            {
                return new Type[] { typeof(AssaAbloyScheduler), typeof(AssaAbloyAccessMode), typeof(AssaAbloyCardFormat), typeof(AssaAbloyClearanceMode), typeof(AssaAbloyMagCardFields), typeof(HardwareFolder) };
            }
            if (node == typeof(HardwareFolder))
            {
                return new Type[] { typeof(DoorServiceRouter) };
            }
            if (node == typeof(DoorServiceRouter))
            {
                return new Type[] { typeof(AssaAbloyDoor), typeof(AssaAbloyReader) };
            }
            return null;
        }

        /// <summary>
        /// Differs from the display lists in one place: under a DoorServiceRouter only
        /// AssaAbloyDoor is offered. Readers therefore show in the tree but cannot be created from
        /// it.
        /// </summary>
        public override Type[] SupportedTypesForCreation(Type node)
        {
            if (node == null)
            {
                return new Type[] { typeof(AssaAbloyScheduler), typeof(AssaAbloyAccessMode), typeof(AssaAbloyCardFormat), typeof(AssaAbloyClearanceMode), typeof(AssaAbloyMagCardFields), typeof(HardwareFolder) };
            }
            if (node == typeof(HardwareFolder))
            {
                return new Type[] { typeof(DoorServiceRouter) };
            }
            if (node == typeof(DoorServiceRouter))
            {
                return new Type[] { typeof(AssaAbloyDoor) };
            }
            return null;
        }

        /// <summary>
        /// Any type other than door or reader gets an empty string rather than null.
        /// </summary>
        public override string DisplayTextForClassFolder(Type node)
        {
            if (node == typeof(AssaAbloyDoor))
            {
                return Properties.Resources.AssaAbloy_Doors;
            }
            if (node == typeof(AssaAbloyReader))
            {
                return Properties.Resources.AssaAbloy_Readers;
            }
            return string.Empty;
        }

        public override ImageList ClassFoldersImageList
        {
            get
            {
                // A new ImageList is built on every get. Each key is the type name plus "_Folder",
                // e.g. "AssaAbloyDoor_Folder", so lookups by that pattern find the matching folder
                // icon.
                ImageList imageList = new ImageList
                {
                    ColorDepth = ColorDepth.Depth32Bit,
                    Images = {
                        {typeof(AssaAbloyDoor).Name + "_Folder", Properties.Resources.AssaAbloyDoor_folder},
                        {typeof(AssaAbloyReader).Name + "_Folder", Properties.Resources.AssaAbloyReader_folder}
                    }
                };
                return imageList;
            }
        }

        #endregion
    }
    #endregion
}
