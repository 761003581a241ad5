/*
 * Pane id and ResultCode from the control's MediaConnectError callback, stored in public fields by
 * the multicaster.
 */
using CalraNia.Sdk;

namespace AxCalraNia.Sdk
{
    public class VideoControlEvents_MediaConnectErrorEvent
    {
        public int paneId;

        public ResultCode result;

        public VideoControlEvents_MediaConnectErrorEvent(int paneId, ResultCode result)
        {
            this.paneId = paneId;
            this.result = result;
        }
    }
}
