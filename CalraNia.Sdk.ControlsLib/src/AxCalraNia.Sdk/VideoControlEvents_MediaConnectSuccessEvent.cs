/*
 * Pane id and ResultCode from the control's MediaConnectSuccess callback, stored in public fields
 * by the multicaster.
 */
using CalraNia.Sdk;

namespace AxCalraNia.Sdk
{
    public class VideoControlEvents_MediaConnectSuccessEvent
    {
        public int paneId;

        public ResultCode result;

        public VideoControlEvents_MediaConnectSuccessEvent(int paneId, ResultCode result)
        {
            this.paneId = paneId;
            this.result = result;
        }
    }
}
