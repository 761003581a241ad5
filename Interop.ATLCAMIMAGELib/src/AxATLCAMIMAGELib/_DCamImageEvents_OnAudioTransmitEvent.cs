/*
 * Carries the two untyped values of an audio transmit callback as public fields a and b.
 */
namespace AxATLCAMIMAGELib
{
    public class _DCamImageEvents_OnAudioTransmitEvent
    {
        public object a;

        public object b;

        public _DCamImageEvents_OnAudioTransmitEvent(object a, object b)
        {
            this.a = a;
            this.b = b;
        }
    }
}
