/*
 * Supplies the client controls for the ActivityViewer object type: an editor, a static view and a
 * live view, each built anew on every read. Through ILayoutInfo it also describes the hosting
 * pane, which fills its container and takes its image, title and tooltip from the base component
 * and resources.
 */
namespace LanneDex.CrossFire.Client.ClientComponents.ActivityViewer
{
    using LanneDex.CrossFire.Client.ClientComponents.Properties;
    using LanneDex.CrossFire.Client.ClientComponentsFramework;
    using LanneDex.CrossFire.Client.Core;
    using LanneDex.CrossFire.Common.Objects;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// The attribute ties this component to the ActivityViewer object type under the name "Viewer"
    /// and names the resource keys for its icon and display name.
    /// </summary>
    [ClientComponent(typeof(LanneDex.CrossFire.Common.Objects.ActivityViewer), "Viewer", IconResourceName = "ActivityViewer", DisplayNameResourceName = "ActivityViewerDisplayName")]
    internal class ActivityViewerClientComponent : PlatformClientComponent, ILayoutInfo
    {
        [ClientComponentEditUI]
        public Control ClientComponentEditUI
        {
            get
            {
                // Every read returns a new editor, so callers must not expect the same instance
                // back twice.
                return new ActivityViewerEditor();
            }
        }

        [ClientComponentStaticViewUI]
        public Control ClientComponentStaticViewUI
        {
            get
            {
                // The static view differs from the live view only in passing true instead of false
                // to the constructor.
                return new ActivityViewer(true);
            }
        }

        [ClientComponentViewUI]
        public Control ClientComponentViewUI
        {
            get
            {
                return new ActivityViewer(false);
            }
        }

        // Properties
        public DockStyle Dock
        {
            get
            {
                return DockStyle.Fill;
            }
        }

        public Image PaneImage
        {
            get
            {
                // The large image list is indexed by the component type, so the icon's key must
                // match that type.
                return base.ImageListLarge.Images[base.ComponentType];
            }
        }

        public string PaneTitle
        {
            get
            {
                return base.DisplayName;
            }
        }

        public string PaneTitleRuntimeSuffix
        {
            get
            {
                return string.Empty;
            }
        }

        public string PaneTooltip
        {
            get
            {
              return Resources.ActivityViewerToolTip;
            }
        }
    }
}
