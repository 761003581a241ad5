/*
 * Describes a client component for Viewers objects whose pane shows another object. It hands out
 * new editor and view controls, and takes the pane title, image and tooltip from the object that
 * the first entry in DataObjects refers to. The view and static view controls are the same control
 * type, built with its edit-mode flag false and true respectively. Title and tooltip look up the
 * referenced object through the server connection. When that fails they fall back to this
 * component's display name or an empty string.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;

using System.Drawing;

using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Client.ClientComponentsFramework;
using LanneDex.CrossFire.Common.ObjectDefinitions;


using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using System.Windows;
using LanneDex.CrossFire.Common.Interfaces;

namespace LanneDex.CrossFire.Client.ClientComponents.ObjectViewer
{
    [ClientComponent(typeof(Viewers), "Viewer", IconResourceName = "ObjectViewer", DisplayNameResourceName = "ObjectViewerDisplayName")]
    public class ObjectViewerClientComponent : PlatformClientComponent, ILayoutInfo
    {
        [ClientComponentEditUI()]
        public System.Windows.Forms.Control ClientComponentEditUI
        {
            // Each read builds a separate editor control instance.
            get { return new ObjectViewerEditor(); }
        }

        [Client.Core.ClientComponentViewUI()]
        public System.Windows.Forms.Control ClientComponentViewUI
        {
            // The false flag makes the hosted control show the referenced component's
            // ViewUserInterface rather than its StaticViewUserInterface.
            get { return new ObjectViewerViewControl(false); }
        }
        
        [ClientComponentStaticViewUI]
        public Control ClientComponentStaticViewUI
        {
            get { return new ObjectViewerViewControl(true); }
        }

        public string PaneTitle
        {
            get
            {
                // Only the first data object counts; with none, the component's own DisplayName is
                // the title.
                if (this.DataObjects.Count > 0)
                {
                    IViewers dataObject = this.DataObjects[0] as IViewers;
                    try
                    {
                        // A ReferenceId of 0 is treated as a reference to a type rather than to
                        // one object, so the title is the translated name of the referenced type.
                        if (dataObject.ReferenceId == 0)
                        {
                            return CoreUtilities.GetTranslatedNameFromType(dataObject.ReferenceObjectType);
                        }
                        else
                        {
                            // Otherwise the referenced object is fetched by key and its Name
                            // property becomes the title; if the lookup gives null, control falls
                            // through to DisplayName below.
                            IDataServiceObject obj = ClientServerConnection.Instance.FindObject(dataObject.ReferenceObjectKey) as IDataServiceObject;
                            if (obj != null)
                            {
                                return (string)obj.Property["Name"];
                            }
                        }
                    }
                    catch (ArgumentException)
                    {
                        // An ArgumentException from the type translation or the lookup yields the
                        // display name instead of failing the pane.
                        return this.DisplayName;
                    }
                }
                return this.DisplayName;
            }
        }

        public string PaneTitleRuntimeSuffix
        {
            get { return string.Empty; }
        }
        
        public System.Drawing.Image PaneImage
        {
            get
            {
                if (this.DataObjects.Count > 0)
                {
                    IViewers dataObject = this.DataObjects[0] as IViewers;
                    // If the refrenced object has its own icon then show that one
                    
                    IClientComponent comp = ClientComponentsManager.GetComponent(dataObject.ReferenceObjectType);
                    // The referenced type's icon is used only when that type has a registered
                    // component with a DisplayIcon; the image itself is read from that component's
                    // ImageList under its class full name.
                    if ((comp != null) && (comp.DisplayIcon != null))
                    {
                        return comp.ImageList.Images[comp.ObjectClass.FullName];
                    }
                }
                // Else show the default icon
                return this.ImageList.Images[this.ObjectClass.FullName];
            }
        }

        public string PaneTooltip
        {
            get
            {
                if (this.DataObjects.Count > 0)
                {
                    IViewers dataObject = this.DataObjects[0] as IViewers;
                    try
                    {
                        // The tooltip is the referenced object's Description; no data object, no
                        // found object or an ArgumentException all give an empty string.
                        IDataServiceObject obj = ClientServerConnection.Instance.FindObject(dataObject.ReferenceObjectKey) as IDataServiceObject;
                        if (obj != null)
                        {
                            return (string)obj.Property["Description"];
                        }
                    }
                    catch (ArgumentException)
                    {
                        return string.Empty;
                    }
                }
                return string.Empty;
            }
        }
    }
}
