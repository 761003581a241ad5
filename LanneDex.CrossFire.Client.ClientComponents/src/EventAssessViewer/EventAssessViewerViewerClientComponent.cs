namespace LanneDex.CrossFire.Client.ClientComponents.EventAssessViewer
{
    using System.Drawing;
    using System.Windows.Forms;
    using LanneDex.CrossFire.Client.Core;
    using LanneDex.CrossFire.Client.ClientComponentsFramework;
    using LanneDex.CrossFire.Common.ObjectDefinitions;
    using LanneDex.CrossFire.Common.Objects;
    using LanneDex.CrossFire.Client.ClientComponents.Properties;

    /// <summary>
    /// Event Assessment Viewer Component.
    /// </summary>
    [ClientComponent(
        typeof(LanneDex.CrossFire.Common.Objects.EventAssessViewer),
        "Viewer",
        IconResourceName = "EventAssessmentViewer",
        DisplayNameResourceName = "EventAssessViewerDisplayName")]
    internal class EventAssessViewerViewerClientComponent : PlatformClientComponent, ILayoutInfo
    {
        /// <summary>
        /// Gets the client component edit UI.
        /// </summary>
        /// <value>The client component edit UI.</value>
        [ClientComponentEditUI]
        public Control ClientComponentEditUI
        {
            get
            {
                // Each read builds a new control, so callers must keep the instance they get and
                // not read the property again expecting the same one.
                return new EventAssessEditor();
            }
        }

        /// <summary>
        /// Gets the client component view UI.
        /// </summary>
        /// <value>The client component view UI.</value>
        [ClientComponentViewUI]
        public Control ClientComponentViewUI
        {
            get
            {
                return new EventAssessViewer();
            }
        }

        /// <summary>
        /// Gets the client component static view UI.
        /// </summary>
        /// <value>The client component static view UI.</value>
        [ClientComponentStaticViewUI]
        public Control ClientComponentStaticViewUI
        {
            get
            {
                // Passing true builds the static variant of the same viewer control used by
                // ClientComponentViewUI.
                return new EventAssessViewer(true);
            }
        }

        /// <summary>
        /// Gets the title of the pane.
        /// </summary>
        public string PaneTitle
        {
            // With no data object, or a first object of another type, the pane falls back to the
            // component's display name. Only the first data object counts when there are several.
            get
            {
                // Checks the data object against IEventAssessViewer but casts it to
                // IActivityViewer; the cast throws InvalidCastException for an object that
                // implements only the first interface.
                if ((this.DataObjects.Count > 0) && (this.DataObjects[0] is IEventAssessViewer))
                {
                    return ((IActivityViewer)this.DataObjects[0]).ViewerName;
                }
                else
                {
                    return this.DisplayName;
                }
            }
        }

        /// <summary>
        /// Gets the runtime suffix of the pane title.
        /// </summary>
        public string PaneTitleRuntimeSuffix
        {
            get
            {
                // Returns an empty suffix, so the pane title shows no runtime part.
                return string.Empty;
            }
        }

        /// <summary>
        /// Gets the icon for the pane.
        /// </summary>
        public Image PaneImage
        {
            get
            {
                // Looks the icon up in the large image list by ComponentType, so that list must
                // hold an entry under that key.
                return this.ImageListLarge.Images[this.ComponentType];
            }
        }

        /// <summary>
        /// Gets the tooltip to be displayed when the mouse cursor hovers over the pane.
        /// </summary>
        public string PaneTooltip
        {
            get
            {
                return Resources.EventAssessViewerToolTip;
            }
        }

        /// <summary>
        /// Gets the dock style.
        /// </summary>
        /// <value>The dock style.</value>
        public DockStyle Dock
        {
            get
            {
                return DockStyle.Fill;
            }
        }
    }
}
