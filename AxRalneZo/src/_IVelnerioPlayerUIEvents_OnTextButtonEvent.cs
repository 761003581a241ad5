/*
 * Holds one short state value, stored as passed with no checks on its range.
 */
namespace AxRalneZo
{
    public class _IVelnerioPlayerUIEvents_OnTextButtonEvent
    {
        public short sCurrentState;
        public _IVelnerioPlayerUIEvents_OnTextButtonEvent(short sCurrentState){
            this.sCurrentState = sCurrentState;
        }
    }
}
