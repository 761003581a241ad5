/*
 * Opens a popup view for the selected cameras. One selected key or object goes to the base
 * PopupViewExecutor. Several keys are packed into a transient ITourView: the grid size is chosen
 * from the key count, and each key's encoded identifier is written into a small XML document. That
 * tour is then handed to the TourView client component's popup verb. ShowOnContextMenu offers the
 * action only for fewer than 17 keys on components that have a view UI.
 */
using System;
using LanneDex.CrossFire.Client.ClientComponentsFramework;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.VideoObjectDefinitions;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using System.Xml;
using LanneDex.CrossFire.Common.VideoObjects;

namespace LanneDex.CrossFire.Client.VideoClientComponents
{
    public class VideoCameraPopupViewExecutor : PopupViewExecutor
    {
        #region Base method overrides
        public override object Execute(EventArgs args)
        {
            // The method proceeds when either the key list or the object list is non-empty.
            if ((ClientComponent != null && ClientComponent.DataObjectKeys.Count > 0) || ClientComponent.DataObjects.Count > 0)
            {
                // Exactly one key or exactly one data object goes to the single-item popup of the
                // base class.
                if ((ClientComponent.DataObjectKeys.Count == 1) || (ClientComponent.DataObjects.Count == 1))
                {
                    return base.Execute(args);
                }
                else
                {
                    // The grid is sized from the key count: 2 to 4 keys give 2x2, 5 to 9 give 3x3,
                    // and 10 to 16 give 4x4. For example, 6 keys give 3x3. Any other count keeps
                    // 1x1, including 17 or more keys, or several data objects with no keys; in the
                    // latter case the XML gets no items.
                    VideoGridType videoGridType = VideoGridType.Grid1X1;
                    if ((ClientComponent.DataObjectKeys.Count > 1) && (ClientComponent.DataObjectKeys.Count < 5))
                    {
                        videoGridType = VideoGridType.Grid2X2;
                    }
                    else if ((ClientComponent.DataObjectKeys.Count > 4) && (ClientComponent.DataObjectKeys.Count < 10))
                    {
                        videoGridType = VideoGridType.Grid3X3;
                    }
                    else if ((ClientComponent.DataObjectKeys.Count > 9) && (ClientComponent.DataObjectKeys.Count < 17))
                    {
                        videoGridType = VideoGridType.Grid4X4;
                    }

                    // If the connection returns null or an object that is not an ITourView,
                    // nothing is shown.
                    ITourView tourView = ClientServerConnection.Instance.CreateObject(typeof(ITourView)) as ITourView;
                    if (tourView != null)
                    {
                        tourView.VideoGridEnum = videoGridType;
                        // The resulting XML is a View root element holding one VideoItem element
                        // per key, in key order, each containing that key's encoded identifier.
                        XmlDocument cameraInfo = new XmlDocument();
                        cameraInfo.LoadXml("<View></View>");
                        foreach (ObjectKey key in ClientComponent.DataObjectKeys)
                        {
                            XmlNode node = cameraInfo.CreateNode(XmlNodeType.Element, "VideoItem", "");
                            node.InnerText = key.ObjectIdentifier.ToEncodedString();
                            cameraInfo.DocumentElement.AppendChild(node);
                        }
                        tourView.CameraInfo = cameraInfo.OuterXml;
                        tourView.Name = Properties.Resources.MultipleCameras;
                        // The tour is added to the TourView component's data objects before its
                        // popup verb runs with null args. If no component is found, nothing opens.
                        IClientComponent view = ClientComponentsManager.GetComponent(typeof(TourView));
                        if (view != null)
                        {
                            view.DataObjects.Add(tourView);
                            view.ExecuteVerb(typeof(PopupViewExecutor).ToString(), null);
                        }
                    }
                }
            }
            return null;
        }
        #endregion

        #region Properties
        /// <summary>
        /// The limit of 16 keys matches the largest grid, 4x4. A null key list also hides the item.
        /// </summary>
        public override bool ShowOnContextMenu
        {
            get { return (ClientComponent.DataObjectKeys != null && ClientComponent.DataObjectKeys.Count < 17 && ClientComponent.HasViewUserInterface); }
        }
        #endregion
    }
}
