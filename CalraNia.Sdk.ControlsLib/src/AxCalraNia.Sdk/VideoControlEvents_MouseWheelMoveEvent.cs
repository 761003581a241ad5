/*
 * Carries fwKeys, zDelta, x and y from the control's MouseWheelMove callback, stored unchanged in
 * public fields, with fwKeys kept 16-bit.
 */
using CalraNia.Sdk;

namespace AxCalraNia.Sdk
{
    public class VideoControlEvents_MouseWheelMoveEvent
    {
        public System.Int16 fwKeys;

        public int zDelta;

        public int x;

        public int y;

        public VideoControlEvents_MouseWheelMoveEvent(System.Int16 fwKeys, int zDelta, int x, int y)
        {
            this.fwKeys = fwKeys;
            this.zDelta = zDelta;
            this.x = x;
            this.y = y;
        }
    }
}
