/*
 * Carries the ResultCode of the control's OnCreated callback in one public field.
 */
using CalraNia.Sdk;

namespace AxCalraNia.Sdk
{
    public class VideoControlEvents_OnCreatedEvent
    {
        public ResultCode result;

        public VideoControlEvents_OnCreatedEvent(ResultCode result)
        {
            this.result = result;
        }
    }
}
