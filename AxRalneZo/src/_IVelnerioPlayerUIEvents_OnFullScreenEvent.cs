/*
 * Holds one short full-screen state value, stored by the constructor exactly as passed.
 */
namespace AxRalneZo
{
    public class _IVelnerioPlayerUIEvents_OnFullScreenEvent
    {
        public short sFullScreenState;
        public _IVelnerioPlayerUIEvents_OnFullScreenEvent(short sFullScreenState){
            this.sFullScreenState = sFullScreenState;
        }
    }
}
