namespace LanneDex.CrossFire.Client.ClientComponents.EventViewer
{
    using System.Drawing;
    using System.Windows.Forms;
    using ClientComponentsFramework;
    using Core;
    using LanneDex.CrossFire.Common.Objects;

    [ClientComponent(typeof(EventViewer),
                     "Viewer",
                     IconResourceName = "EventViewer",
                     DisplayNameResourceName = "EventViewerDisplayName")]
    internal class EventViewerClientComponent : PlatformClientComponent, ILayoutInfo
    {
        [ClientComponentEditUI]
        public Control ClientComponentEditUI
        {
            get
            {
                return new EventViewerEditor();
            }
        }

        [ClientComponentViewUI]
        public Control ClientComponentViewUI
        {
            get
            {
                // The flag selects the non-static view. The static view passes true.
                return new EventViewerViewer(false);
            }
        }

        [ClientComponentStaticViewUI]
        public Control ClientComponentStaticViewUI
        {
            get
            {
                return new EventViewerViewer(true);
            }
        }

        public string PaneTitle
        {
            get
            {
                return base.DisplayName;
            }
        }

        ///<summary>
        ///Gets or sets a suffix string for the docking pane title.  This string should be used by applications to make
        ///the pane property more specific by appending any necessary additional information to the end of the title string.
        ///</summary>
        ///<remarks>
        ///<para>
        ///This is useful in the case where there are multiple pane instances that are
        ///set to the same PaneTitle.  Rather than having multiple pane tabs/captions with the same
        ///text, the application can modify the instances with this suffix string to differentiate them.
        ///</para>
        ///<para>
        ///This Pane title suffix string will be displayed in the caption area, the tab control, and submenus.
        ///</para>
        ///</remarks>
        public string PaneTitleRuntimeSuffix
        {
            get
            {
                // Only the first data object is used. Anything missing or not an EventViewer gives
                // an empty suffix.
                if (this.DataObjects == null || this.DataObjects.Count == 0 || this.DataObjects[0] == null)
                    return string.Empty;

                EventViewer obj = this.DataObjects[0] as EventViewer;
                if (obj == null)
                    return string.Empty;

                // Build filter display string
                string displayString = string.Empty;
                // The first filter label follows " - " and the rest are separated by "; ". For
                // example, all three flags give " - A; B; C".
                string sep = " - ";
                if (obj.IncludeRequireNoAction)
                {
                    displayString += sep + Properties.Resources.RequireNoAction;
                    sep = "; ";
                }
                if (obj.IncludePendingAck)
                {
                    displayString += sep + Properties.Resources.PendingAck;
                    sep = "; ";
                }
                if (obj.IncludePendingClear)
                    displayString += sep + Properties.Resources.PendingClear;

                return displayString;
            }
        }

        public Image PaneImage
        {
            get
            {
                // Throws if the shared large image list has no image keyed by the component type.
                return ImageListLarge.Images[this.ComponentType];
            }
        }

        public string PaneTooltip
        {
            get
            {
                return Properties.Resources.EventViewerToolTip;
            }
        }

        public DockStyle Dock
        {
            get
            {
                return DockStyle.Fill;
            }
        }
    }
}
