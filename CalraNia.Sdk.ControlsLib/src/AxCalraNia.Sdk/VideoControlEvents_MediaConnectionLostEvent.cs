/*
 * Pane id and ResultCode from the control's MediaConnectionLost callback, stored in public fields
 * by the multicaster.
 */
using CalraNia.Sdk;

namespace AxCalraNia.Sdk
{
    public class VideoControlEvents_MediaConnectionLostEvent
    {
        public int paneId;

        public ResultCode result;

        public VideoControlEvents_MediaConnectionLostEvent(int paneId, ResultCode result)
        {
            this.paneId = paneId;
            this.result = result;
        }
    }
}
