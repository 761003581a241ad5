/*
 * Pairs two short values; the constructor stores each in its same-named field with no range
 * checks.
 */
namespace AxRalneZo
{
    public class _IVelnerioPlayerUIEvents_OnPaneSelectEvent
    {
        public short sPane;
        public short sCamera;
        public _IVelnerioPlayerUIEvents_OnPaneSelectEvent(short sPane, short sCamera){
            this.sPane = sPane;
            this.sCamera = sCamera;
        }
    }
}
