/*
 * Registers the client component for the explorer bar viewer, giving it an edit control, a normal
 * view control and a static view control. Through ILayoutInfo, it also gives the hosting pane its
 * title, image and tooltip. The title is the component's display name, with no runtime suffix, and
 * the image is looked up by component type.
 */
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using LanneDex.CrossFire.Client.ClientComponentsFramework;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.NextGen.Common.SecurityObjects;

namespace LanneDex.NextGen.Client.ClientComponents.ExplorerBar
{
    [ClientComponent(typeof(ExplorerBarViewer), "Viewer", IconResourceName = "ExplorerBar", DisplayNameResourceName = "ExplorerBarDisplayName")]
    internal class ExplorerBarClientComponent : ProductClientComponent, ILayoutInfo
    {
        [ClientComponentEditUI]
        public Control ClientComponentEditUI
        {
            get { return new ExplorerBarEditControl(); }
        }

        [ClientComponentViewUI]
        public Control ClientComponentViewUI
        {
            // The normal and static views differ only in the flag passed to
            // ExplorerBarViewControl, and each read creates a new control.
            get { return new ExplorerBarViewControl(false); }
        }

        [ClientComponentStaticViewUI]
        public Control ClientComponentStaticViewUI
        {
            get { return new ExplorerBarViewControl(true); }
        }

        // Gets the pane title
        public string PaneTitle
        {
            get { return base.DisplayName; }
        }

        // Gets the pane title suffix
        public string PaneTitleRuntimeSuffix
        {
            // Empty, so nothing is ever appended to the pane title at runtime.
            get { return string.Empty; }
        }

        // Gets the pane image
        public Image PaneImage
        {
            // The ImageList string indexer returns null when no image is stored under this
            // component type's key.
            get { return ImageListLarge.Images[ComponentType]; }
        }

        // Gets the pane tooltip
        public string PaneTooltip
        {
            get { return Properties.Resources.ExplorerBarToolTip; }
        }
    }
}
