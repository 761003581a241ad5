/*
 * Keeps a DateTime and a separate short side by side; the constructor never merges the short into
 * the DateTime.
 */
namespace AxRalneZo
{
    public class _IVelnerioPlayerUIEvents_OnPlayPositionEvent
    {
        public System.DateTime dateTime;
        public short sHundredths;
        public _IVelnerioPlayerUIEvents_OnPlayPositionEvent(System.DateTime dateTime, short sHundredths){
            this.dateTime = dateTime;
            this.sHundredths = sHundredths;
        }
    }
}
