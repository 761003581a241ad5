/*
 * Holds one short mode value, stored by the constructor with no checks.
 */
namespace AxRalneZo
{
    public class _IVelnerioPlayerUIEvents_OnZoomEvent
    {
        public short sZoomMode;
        public _IVelnerioPlayerUIEvents_OnZoomEvent(short sZoomMode){
            this.sZoomMode = sZoomMode;
        }
    }
}
