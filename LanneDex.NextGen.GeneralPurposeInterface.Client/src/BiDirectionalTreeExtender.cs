namespace LanneDex.NextGen.GeneralPurposeInterface.Client
{
    using System;
    using LanneDex.CrossFire.Client.NavigationFramework;
    using LanneDex.CrossFire.Common.Core;
    using LanneDex.NextGen.GeneralPurposeInterface.Objects;

    /// <summary>
    /// A Bi-Directional Device Tree Extender
    /// </summary>
    public class BiDirectionalTreeExtender : CrossFireTreeExtender
    {
        /// <summary>
        /// Gets a value indicating whether [Tree type supported]
        /// </summary>
        public override HardwareTreeType SupportedTreeType
        {
            get { return HardwareTreeType.BiDirectional; }
        }

        /// <summary>
        /// Supported Types for node.
        /// </summary>
        /// <param name="node">BiDirectionalFolder</param>
        /// <returns>Array of DataObject Types</returns>
        public override Type[] SupportedTypesForNode(Type node)
        {
            // A null node is the tree root, which holds folders, message protocols and actions.
            if (node == null)
            {
                return new Type[] { typeof(BiDirectionalFolder), typeof(BiDirectionalMessageProtocol), typeof(BiDirectionalAction) };
            }
            else if (node == typeof(BiDirectionalFolder))
            {
                return new Type[] { typeof(BiDirectionalDevice) };
            }
            else if (node == typeof(BiDirectionalDevice))
            {
                return new Type[] { typeof(BiDirectionalMonitoringPoint) };
            }

            // Any other node, including monitoring points, protocols and actions, can hold no
            // children.
            return null;
        }

        /// <summary>
        /// Supported Types for node.
        /// </summary>
        /// <param name="node">BiDirectionalFolder</param>
        /// <param name="key">object key</param>
        /// <returns>Array of DataObject Types</returns>
        public override Type[] SupportedTypesForNode(Type node, ObjectKey key)
        {
            // The key is not used; the result matches the overload without a key.
            if (node == null)
            {
                return new Type[] { typeof(BiDirectionalFolder), typeof(BiDirectionalMessageProtocol), typeof(BiDirectionalAction) };
            }
            else if (node == typeof(BiDirectionalFolder))
            {
                return new Type[] { typeof(BiDirectionalDevice) };
            }
            else if (node == typeof(BiDirectionalDevice))
            {
                return new Type[] { typeof(BiDirectionalMonitoringPoint) };
            }

            return null;
        }

        /// <summary>
        /// Gets the supported types for creation.
        /// </summary>
        /// <param name="node">The node.</param>
        /// <returns>An array of those <see cref="Type"/>s that can be created in the addressed node</returns>
        public override Type[] SupportedTypesForCreation(Type node)
        {
            // Whatever a node may hold can also be created in it.
            return this.SupportedTypesForNode(node);
        }

        /// <summary>
        /// Displays the text for class folder.
        /// </summary>
        /// <param name="node">BiDirectional Achitecture Device type</param>
        /// <returns>The text to show</returns>
        public override string DisplayTextForClassFolder(Type node)
        {
            if (node == typeof(BiDirectionalDevice))
            {
                return Properties.Resources.GeneralPurposeDeviceText;
            }
            else if (node == typeof(BiDirectionalMonitoringPoint))
            {
                return Properties.Resources.GeneralPurposeMonitoringPointText;
            }

            // Types with no class folder text get an empty string.
            return string.Empty;
        }

        /// <summary>
        /// Gets the class folders image list.
        /// </summary>
        public override System.Windows.Forms.ImageList ClassFoldersImageList
        {
            get
            {
                // A new ImageList is built on every read, so callers receive a separate instance
                // each time.
                System.Windows.Forms.ImageList listImages = new System.Windows.Forms.ImageList();
                {
                    listImages.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
                    // Keys are the type name plus "_Folder", for example
                    // "BiDirectionalMessageProtocol_Folder".
                    listImages.Images.Add(typeof(BiDirectionalMessageProtocol).Name + "_Folder", Properties.Resources.GeneralPurposeMessageProtocolFolder);
                    listImages.Images.Add(typeof(BiDirectionalAction).Name + "_Folder", Properties.Resources.GeneralPurposeActionFolder);
                }

                return listImages;
            }
        }
    }
}
