/*
 * Pairs an untyped object with an int count; nothing checks that the two agree, and readers must
 * cast the object themselves.
 */
namespace AxRalneZo
{
    public class _IVelnerioPlayerUIEvents_OnVDBPlayPosition2Event
    {
        public object pPos;
        public int lCameras;
        public _IVelnerioPlayerUIEvents_OnVDBPlayPosition2Event(object pPos, int lCameras){
            this.pPos = pPos;
            this.lCameras = lCameras;
        }
    }
}
