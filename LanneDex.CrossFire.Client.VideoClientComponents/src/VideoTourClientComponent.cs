/*
 * Registers the client component for VideoTour objects under the Video category, with editing as
 * the default verb and named icon and image resources. It also supplies the controls the framework
 * finds through attributes: an edit control, a view control and a static view control.
 */
using LanneDex.CrossFire.Client.ClientComponentsFramework;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.VideoObjects;
using System.Resources;
using System.Windows.Forms;

namespace LanneDex.CrossFire.Client.VideoClientComponents
{
    [ClientComponent(typeof(VideoTour), DefaultVerb = EditExecutor.MenuID, IconResourceName = "VideoTour_24", ImageResourceName = "tour256", CategoryLevel = "Video")]
    public class VideoTourClientComponent : PlatformClientComponent
    {
        #region ClientComponentEditUI
        /// <summary>
        /// Each getter builds a new control on every read. The two view properties differ only in
        /// the flag passed to VideoTourViewControl: false for the normal view and true for the
        /// static view.
        /// </summary>
        [ClientComponentEditUI(Max=4)]
        protected System.Windows.Forms.Control ClientComponentEditUI
        {
            get { return new VideoTourEditControl(); }
        }
        #endregion

        #region ClientComponentStaticViewUI
        [ClientComponentViewUI(Max=8)]
        protected System.Windows.Forms.Control ClientComponentViewUI
        {
            get { return new VideoTourViewControl(false); }
        }

        [ClientComponentStaticViewUI]
        public System.Windows.Forms.Control ClientComponentStaticViewUI
        {
            get { return new VideoTourViewControl(true); }
        } 
        #endregion
   }
}
