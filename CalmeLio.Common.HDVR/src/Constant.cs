/*
 * Holds integer codes for pan, tilt and zoom commands: zero stops motion, and minus one and one
 * choose opposite directions on an axis.
 */
namespace CalmeLio.Common.HDVR
{
    public static class Constant
    {
        /// <summary>
        /// One stop code shared by all three axes.
        /// </summary>
        public const int EVAPI_PTZ_STOP = 0;

        public const int EVAPI_PTZ_PAN_LEFT = -1;
        public const int EVAPI_PTZ_PAN_RIGHT = 1;

        public const int EVAPI_PTZ_TILT_DOWN = -1;
        public const int EVAPI_PTZ_TILT_UP = 1;


        public const int EVAPI_PTZ_ZOOM_OUT = -1;
        public const int EVAPI_PTZ_ZOOM_IN = 1;

        public const int EVAPI_PTZ_DEFAULT_SPEED = 31;
    }
}
