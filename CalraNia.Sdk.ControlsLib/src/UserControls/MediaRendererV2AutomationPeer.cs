/*
 * Exposes a media renderer to UI Automation by adding one child peer per pane of the control's
 * current layout after the children the base peer reports. GetChildrenCore calls UpdatePanes,
 * which takes the first base child's bounding rectangle and the control's automation details. It
 * then creates, refreshes or drops cached pane peers, keyed by pane id, so the cache matches the
 * layout's panes. The cache is locked while it changes and while it is copied, so the children
 * list is built from a snapshot.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Automation.Peers;
using System.Windows.Controls;

using CalraNia.Sdk.ControlsLib.Common;
using CalraNia.Sdk.ControlsLib.Schema;

namespace CalraNia.Sdk.ControlsLib.UserControls
{
    /// <summary>
    /// Establish the AutomationPeer for the MediaRenderer object
    /// </summary>
    public class MediaRendererV2AutomationPeer : FrameworkElementAutomationPeer
    {
        /// <summary>
        /// Initialize the Peer
        /// </summary>
        /// <param name="control">Control that provides this peer</param>
        public MediaRendererV2AutomationPeer(MediaRendererV2 control)
            : base(control)
        {
            VideoControl = control;
            _panes = new Dictionary<int, MediaPaneAutomationPeer>();
        }

        /// <summary>
        /// Pane peers cached by pane id, so a pane keeps the same peer across queries and is
        /// refreshed with Update instead of being rebuilt.
        /// </summary>
        private Dictionary<int, MediaPaneAutomationPeer> _panes;

        internal bool UpdatePanes()
        {
            // Pane peers are placed within this child's rectangle, so without it nothing is
            // updated and false is returned.
            var rootPeer = base.GetChildrenCore().FirstOrDefault();
            if (rootPeer == null)
                return false;

            var videoRect = rootPeer.GetBoundingRectangle();

            bool isLayoutPane;
            List<int> pos = null;
            List<IVideoPaneDetails3> paneList = null;

            Dictionary<int, IVideoPaneDetails3> paneSurfaceDetails = new Dictionary<int, IVideoPaneDetails3>();
            // If the details call fails, the dictionary stays empty and every pane gets null
            // surface details, while pos and isLayoutPane are passed on as the call left them.
            if (VideoControl.GetAutomationDetails(out pos, out isLayoutPane, out paneList) == MediaResultCode.Success) 
               paneSurfaceDetails = paneList.ToDictionary(p => p.paneId, p => p);
            // ToDictionary throws if two panes share an id.
            var piDictionary = VideoControl.CurrentLayout.Pane.ToDictionary(p => (int)p.Id, p => p);
            lock (_panes)
            {
                foreach (var id in piDictionary.Keys)
                {
                    var pi = piDictionary[id];
                    // Example: if the layout has panes 1 and 2 and the cache holds 2 and 3, pane 1
                    // gets a new peer, pane 2 is updated and pane 3 is removed below.
                    if (!_panes.ContainsKey(id))
                    {
                        if (paneSurfaceDetails.ContainsKey(id))
                            _panes[id] = new MediaPaneAutomationPeer(id, pi, videoRect, VideoControl, paneSurfaceDetails[id], pos, isLayoutPane);
                        else
                            _panes[id] = new MediaPaneAutomationPeer(id, pi, videoRect, VideoControl, null,pos, isLayoutPane);
                    }
                    else
                    {
                        if (paneSurfaceDetails.ContainsKey(id))
                            _panes[id].Update(pi, videoRect, paneSurfaceDetails[id], pos, isLayoutPane);
                        else
                            _panes[id].Update(pi, videoRect, null, pos, isLayoutPane);
                    }

                }

                // The keys are copied first because removing entries while enumerating the
                // dictionary's own keys would throw.
                var idList = _panes.Keys.ToList();
                foreach (var id in idList)
                    if (!piDictionary.ContainsKey(id))
                        _panes.Remove(id);
            }

            return true;
        }

        /// <summary>
        /// Get the VideoControl
        /// </summary>
        protected MediaRendererV2 VideoControl { get; private set; }

        /// <summary>
        /// Add the pane peers to the children of the Peer
        /// </summary>
        /// <returns>The List in the children for the Peer</returns>
        protected override List<AutomationPeer> GetChildrenCore()
        {
            var kids = base.GetChildrenCore();
            if (kids == null || !kids.Any())
                return new List<AutomationPeer>();

            var rootPeer = kids.FirstOrDefault();
            var videoRect = rootPeer.GetBoundingRectangle();

            var currentTopLayout = VideoControl.CurrentLayout;
            if (currentTopLayout == null)
                return kids;

            if (!UpdatePanes())
                return kids;

            List<MediaPaneAutomationPeer> paneList = null;
            // The values are copied under the lock so that AddRange never enumerates the shared
            // dictionary while another call is changing it.
            lock (_panes)
            {
                paneList = _panes.Values.ToList();
            }

            kids.AddRange(paneList);

            return kids;
        }

        /// <summary>
        /// Reports the control's full type name as the automation class name.
        /// </summary>
        protected override string GetClassNameCore()
        {
            return typeof(MediaRendererV2).FullName;
        }
    }
}
