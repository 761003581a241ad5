/*
 * Holds one short state value, copied by the constructor with no range or validity checks.
 */
namespace AxRalneZo
{
    public class _IVelnerioPlayerUIEvents_OnAudioButtonEvent
    {
        public short sCurrentState;
        public _IVelnerioPlayerUIEvents_OnAudioButtonEvent(short sCurrentState){
            this.sCurrentState = sCurrentState;
        }
    }
}
