/*
 * Carries the two untyped values of an audio receive callback as public fields a and b.
 */
namespace AxATLCAMIMAGELib
{
    public class _DCamImageEvents_OnAudioReceiveEvent
    {
        public object a;

        public object b;

        public _DCamImageEvents_OnAudioReceiveEvent(object a, object b)
        {
            this.a = a;
            this.b = b;
        }
    }
}
