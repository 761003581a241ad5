/*
 * Pane id and x, y position of a right click, set unchanged by the multicaster into public fields.
 */
using CalraNia.Sdk;

namespace AxCalraNia.Sdk
{
    public class VideoControlEvents_RightMouseClickEvent
    {
        public int paneId;

        public int x;

        public int y;

        public VideoControlEvents_RightMouseClickEvent(int paneId, int x, int y)
        {
            this.paneId = paneId;
            this.x = x;
            this.y = y;
        }
    }
}
