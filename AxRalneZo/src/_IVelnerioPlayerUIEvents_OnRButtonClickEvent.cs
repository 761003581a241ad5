/*
 * Bundles four shorts, two indices and an X/Y pair, each copied unchanged by the constructor;
 * because they are shorts, the coordinates can only range from -32768 to 32767.
 */
namespace AxRalneZo
{
    public class _IVelnerioPlayerUIEvents_OnRButtonClickEvent
    {
        public short nPane;
        public short nCamera;
        public short pointX;
        public short pointY;
        public _IVelnerioPlayerUIEvents_OnRButtonClickEvent(short nPane, short nCamera, short pointX, short pointY){
            this.nPane = nPane;
            this.nCamera = nCamera;
            this.pointX = pointX;
            this.pointY = pointY;
        }
    }
}
