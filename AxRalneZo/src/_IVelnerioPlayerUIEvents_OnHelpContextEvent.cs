/*
 * Carries one int, stored unchecked by the constructor, so zero and negatives pass through.
 */
namespace AxRalneZo
{
    public class _IVelnerioPlayerUIEvents_OnHelpContextEvent
    {
        public int lHelpContext;
        public _IVelnerioPlayerUIEvents_OnHelpContextEvent(int lHelpContext){
            this.lHelpContext = lHelpContext;
        }
    }
}
