/*
 * Holds the audioStatus from the control's AudioNotificationEvent callback in one public field.
 */
using CalraNia.Sdk;

namespace AxCalraNia.Sdk
{
    public class VideoControlEvents_AudioNotificationEventEvent
    {
        public AudioDeviceStatus audioStatus;

        public VideoControlEvents_AudioNotificationEventEvent(AudioDeviceStatus audioStatus)
        {
            this.audioStatus = audioStatus;
        }
    }
}
