/*
 * Pane id, ResultCode and MediaPaneState from the control's MediaStateChange callback; the
 * multicaster fills all three public fields in constructor order.
 */
using CalraNia.Sdk;

namespace AxCalraNia.Sdk
{
    public class VideoControlEvents_MediaStateChangeEvent
    {
        public int paneId;

        public ResultCode result;

        public MediaPaneState paneState;

        public VideoControlEvents_MediaStateChangeEvent(int paneId, ResultCode result, MediaPaneState paneState)
        {
            this.paneId = paneId;
            this.result = result;
            this.paneState = paneState;
        }
    }
}
