/*
 * Registers the client component for TourView objects under the Video category, with viewing as
 * the default verb and named icon and image resources. It supplies its edit, view and static view
 * controls through attributes, and adds an association action to the base executors.
 */
using LanneDex.CrossFire.Client.ClientComponentsFramework;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.VideoObjectDefinitions;
using LanneDex.CrossFire.Common.VideoObjects;
using System.Windows.Forms;

namespace LanneDex.CrossFire.Client.VideoClientComponents
{
    [ClientComponent(typeof(TourView), DefaultVerb = ViewExecutor.MenuID, IconResourceName = "VideoViewer", ImageResourceName = "videoViewerNormal", CategoryLevel = "Video")]
    public class VideoViewClientComponent : PlatformClientComponent
    {
        #region ClientComponentEditUI
        /// <summary>
        /// A new control is built on each read. Editing uses VideoView(true, false), the normal
        /// view uses VideoViewView(false, false), and the static view uses VideoViewView(false,
        /// true).
        /// </summary>
        [ClientComponentEditUI(Max=4)]
        protected System.Windows.Forms.Control ClientComponentEditUI
        {
            get { return new VideoView(true, false); }
        }
        #endregion

        #region ClientComponentStaticViewUI
        [ClientComponentViewUI(Max=8)]
        protected System.Windows.Forms.Control ClientComponentViewUI
        {
            get { return new VideoViewView(false, false); }
        }

        [ClientComponentStaticViewUI]
        public System.Windows.Forms.Control ClientComponentStaticViewUI
        {
            get { return new VideoViewView(false, true); }
        } 
        #endregion

        #region Base method override
        /// <summary>
        /// The base executors are registered first. The association executor is then added under
        /// its own menu ID.
        /// </summary>
        public override void RegisterExecutors()
        {
            base.RegisterExecutors();
            Executors.Add(ShowAssociationExecutor.MenuID, new ShowAssociationExecutor());
        }
        #endregion
    }
}
