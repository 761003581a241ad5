/*
 * Pane id and ResultCode from the control's MediaPipelineError callback, stored in public fields
 * by the multicaster.
 */
using CalraNia.Sdk;

namespace AxCalraNia.Sdk
{
    public class VideoControlEvents_MediaPipelineErrorEvent
    {
        public int paneId;

        public ResultCode result;

        public VideoControlEvents_MediaPipelineErrorEvent(int paneId, ResultCode result)
        {
            this.paneId = paneId;
            this.result = result;
        }
    }
}
