/*
 * Holds the two integers of a click callback, copied unchanged into fields a and b.
 */
namespace AxATLCAMIMAGELib
{
    public class _DCamImageEvents_OnClickEvent
    {
        public int a;

        public int b;

        public _DCamImageEvents_OnClickEvent(int a, int b)
        {
            this.a = a;
            this.b = b;
        }
    }
}
