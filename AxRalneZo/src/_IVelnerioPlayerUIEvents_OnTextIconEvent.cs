/*
 * Carries a single short value, stored unchanged by the constructor.
 */
namespace AxRalneZo
{
    public class _IVelnerioPlayerUIEvents_OnTextIconEvent
    {
        public short sCamera;
        public _IVelnerioPlayerUIEvents_OnTextIconEvent(short sCamera){
            this.sCamera = sCamera;
        }
    }
}
