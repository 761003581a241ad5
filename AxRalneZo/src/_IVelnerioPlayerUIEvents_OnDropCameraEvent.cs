/*
 * Bundles two shorts and a string, each stored by the constructor as given; a null string stays
 * null and nothing parses it.
 */
namespace AxRalneZo
{
    public class _IVelnerioPlayerUIEvents_OnDropCameraEvent
    {
        public short nPane;
        public short nCamera;
        public string bsRetXml;
        public _IVelnerioPlayerUIEvents_OnDropCameraEvent(short nPane, short nCamera, string bsRetXml){
            this.nPane = nPane;
            this.nCamera = nCamera;
            this.bsRetXml = bsRetXml;
        }
    }
}
