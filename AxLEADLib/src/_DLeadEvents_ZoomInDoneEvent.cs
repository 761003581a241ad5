namespace AxLEADLib
{
    // The data of the control's ZoomInDone event; the files name none of its arguments.
    public class _DLeadEvents_ZoomInDoneEvent
    {
    }
}
