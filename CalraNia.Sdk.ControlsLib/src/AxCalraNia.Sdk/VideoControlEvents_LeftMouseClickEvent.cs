/*
 * Pane id and point of a left click, in fields lPaneId, lx and ly, set unchanged by the
 * multicaster.
 */
using CalraNia.Sdk;

namespace AxCalraNia.Sdk
{
    public class VideoControlEvents_LeftMouseClickEvent
    {
        public int lPaneId;

        public int lx;

        public int ly;

        public VideoControlEvents_LeftMouseClickEvent(int lPaneId, int lx, int ly)
        {
            this.lPaneId = lPaneId;
            this.lx = lx;
            this.ly = ly;
        }
    }
}
