/*
 * Wraps one untyped object; readers must cast pPos, and the constructor accepts null.
 */
namespace AxRalneZo
{
    public class _IVelnerioPlayerUIEvents_OnVDBPlayPostionEvent
    {
        public object pPos;
        public _IVelnerioPlayerUIEvents_OnVDBPlayPostionEvent(object pPos){
            this.pPos = pPos;
        }
    }
}
