/*
 * Bundles a string, an int and two shorts, all copied unchanged by the constructor, so a null
 * string or any int value, including a negative one, passes through unchecked.
 */
namespace AxRalneZo
{
    public class _IVelnerioPlayerUIEvents_OnDropLiveCameraEvent
    {
        public string bstrURL;
        public int lPort;
        public short sCamera;
        public short sPane;
        public _IVelnerioPlayerUIEvents_OnDropLiveCameraEvent(string bstrURL, int lPort, short sCamera, short sPane){
            this.bstrURL = bstrURL;
            this.lPort = lPort;
            this.sCamera = sCamera;
            this.sPane = sPane;
        }
    }
}
