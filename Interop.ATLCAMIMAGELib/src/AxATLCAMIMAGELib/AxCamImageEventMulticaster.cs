/*
 * Turns each COM callback of the camera control into a .NET event on the wrapper. Each method
 * wraps its arguments in an event object, or in a plain EventArgs when it has none. It then hands
 * that object to the parent's matching RaiseOn method, with the parent itself as sender.
 */
namespace AxATLCAMIMAGELib
{
    // Receives the camera control's events and raises them on its AxCamImage wrapper.
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class AxCamImageEventMulticaster : ATLCAMIMAGELib._DCamImageEvents
    {
        /// <summary>
        /// Set only by the constructor and read by every callback, so a null parent throws on the
        /// first event, not at construction.
        /// </summary>
        private AxCamImage parent;

        public AxCamImageEventMulticaster(AxCamImage parent)
        {
            this.parent = parent;
        }

        public virtual void OnClick(int a, int b)
        {
            // For example, OnClick(10, 20) yields e.a = 10 and e.b = 20, passed on unchanged.
            _DCamImageEvents_OnClickEvent e = new _DCamImageEvents_OnClickEvent(a, b);
            parent.RaiseOnOnClick(parent, e);
        }

        public virtual void OnNewImage()
        {
            System.EventArgs e = new System.EventArgs();
            parent.RaiseOnOnNewImage(parent, e);
        }

        public virtual void OnConnectionBroken()
        {
            System.EventArgs e = new System.EventArgs();
            parent.RaiseOnOnConnectionBroken(parent, e);
        }

        public virtual void OnConnectionFailed()
        {
            System.EventArgs e = new System.EventArgs();
            parent.RaiseOnOnConnectionFailed(parent, e);
        }

        public virtual void OnAudioReceive(object a, object b)
        {
            _DCamImageEvents_OnAudioReceiveEvent e = new _DCamImageEvents_OnAudioReceiveEvent(a, b);
            parent.RaiseOnOnAudioReceive(parent, e);
        }

        public virtual void OnAudioTransmit(object a, object b)
        {
            _DCamImageEvents_OnAudioTransmitEvent e = new _DCamImageEvents_OnAudioTransmitEvent(a, b);
            parent.RaiseOnOnAudioTransmit(parent, e);
        }
    }
}
