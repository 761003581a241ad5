/*
 * Acts as the COM event sink for the player control. AxVelnerioPlayerUI.CreateSink creates one
 * with itself as parent and registers it on the control's _IVelnerioPlayerUIEvents connection
 * point. ClassInterfaceType.None lets COM see the object only through the interfaces it
 * implements. Each interface method the control calls puts its arguments, in the order received,
 * into the matching event-args object, or into a new EventArgs when there are none. It then passes
 * that object to the parent's internal RaiseOn method with the parent as sender.
 */
namespace AxRalneZo
{
    // Receives the player control's events and raises them on its AxVelnerioPlayerUI wrapper.
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class AxVelnerioPlayerUIEventMulticaster : RalneZo._IVelnerioPlayerUIEvents
    {
        /// <summary>
        /// Set once by the constructor; a null parent would make every event method throw
        /// NullReferenceException back into the control's call.
        /// </summary>
        private AxVelnerioPlayerUI parent;

        public AxVelnerioPlayerUIEventMulticaster(AxVelnerioPlayerUI parent)
        {
            this.parent = parent;
        }

        /// <summary>
        /// Sending parent rather than this as sender lets handlers treat sender as the
        /// AxVelnerioPlayerUI that owns the control.
        /// </summary>
        public virtual void OnHelpContext(int a)
        {
            _IVelnerioPlayerUIEvents_OnHelpContextEvent e = new _IVelnerioPlayerUIEvents_OnHelpContextEvent(a);
            parent.RaiseOnOnHelpContext(parent, e);
        }

        /// <summary>
        /// The DateTime and the short go into the event object unchanged and in the same order.
        /// </summary>
        public virtual void OnPlayPosition(System.DateTime a, short b)
        {
            _IVelnerioPlayerUIEvents_OnPlayPositionEvent e = new _IVelnerioPlayerUIEvents_OnPlayPositionEvent(a, b);
            parent.RaiseOnOnPlayPosition(parent, e);
        }

        public virtual void OnVDBPlayPostion(object a)
        {
            _IVelnerioPlayerUIEvents_OnVDBPlayPostionEvent e = new _IVelnerioPlayerUIEvents_OnVDBPlayPostionEvent(a);
            parent.RaiseOnOnVDBPlayPostion(parent, e);
        }

        /// <summary>
        /// There are no arguments, so a new, empty EventArgs stands for the event data.
        /// </summary>
        public virtual void OnRButtonUp()
        {
            System.EventArgs e = new System.EventArgs();
            parent.RaiseOnOnRButtonUp(parent, e);
        }

        public virtual void OnPlayerInitialized()
        {
            System.EventArgs e = new System.EventArgs();
            parent.RaiseOnOnPlayerInitialized(parent, e);
        }

        public virtual void OnTextButton(short a)
        {
            _IVelnerioPlayerUIEvents_OnTextButtonEvent e = new _IVelnerioPlayerUIEvents_OnTextButtonEvent(a);
            parent.RaiseOnOnTextButton(parent, e);
        }

        public virtual void OnFullScreen(short a)
        {
            _IVelnerioPlayerUIEvents_OnFullScreenEvent e = new _IVelnerioPlayerUIEvents_OnFullScreenEvent(a);
            parent.RaiseOnOnFullScreen(parent, e);
        }

        /// <summary>
        /// The four shorts are stored in the order received; what each means is up to the control.
        /// </summary>
        public virtual void OnRButtonClick(short a, short b, short c, short d)
        {
            _IVelnerioPlayerUIEvents_OnRButtonClickEvent e = new _IVelnerioPlayerUIEvents_OnRButtonClickEvent(a, b, c, d);
            parent.RaiseOnOnRButtonClick(parent, e);
        }

        public virtual void OnPaneSelect(short a, short b)
        {
            _IVelnerioPlayerUIEvents_OnPaneSelectEvent e = new _IVelnerioPlayerUIEvents_OnPaneSelectEvent(a, b);
            parent.RaiseOnOnPaneSelect(parent, e);
        }

        public virtual void OnDropCamera(short a, short b, string c)
        {
            _IVelnerioPlayerUIEvents_OnDropCameraEvent e = new _IVelnerioPlayerUIEvents_OnDropCameraEvent(a, b, c);
            parent.RaiseOnOnDropCamera(parent, e);
        }

        public virtual void OnAudioButton(short a)
        {
            _IVelnerioPlayerUIEvents_OnAudioButtonEvent e = new _IVelnerioPlayerUIEvents_OnAudioButtonEvent(a);
            parent.RaiseOnOnAudioButton(parent, e);
        }

        public virtual void OnTextIcon(short a)
        {
            _IVelnerioPlayerUIEvents_OnTextIconEvent e = new _IVelnerioPlayerUIEvents_OnTextIconEvent(a);
            parent.RaiseOnOnTextIcon(parent, e);
        }

        public virtual void OnVDBPlayPosition2(object a, int b)
        {
            _IVelnerioPlayerUIEvents_OnVDBPlayPosition2Event e = new _IVelnerioPlayerUIEvents_OnVDBPlayPosition2Event(a, b);
            parent.RaiseOnOnVDBPlayPosition2(parent, e);
        }

        public virtual void OnZoom(short a)
        {
            _IVelnerioPlayerUIEvents_OnZoomEvent e = new _IVelnerioPlayerUIEvents_OnZoomEvent(a);
            parent.RaiseOnOnZoom(parent, e);
        }

        /// <summary>
        /// Unlike OnDropCamera, the string comes first here, followed by an int and two shorts.
        /// </summary>
        public virtual void OnDropLiveCamera(string a, int b, short c, short d)
        {
            _IVelnerioPlayerUIEvents_OnDropLiveCameraEvent e = new _IVelnerioPlayerUIEvents_OnDropLiveCameraEvent(a, b, c, d);
            parent.RaiseOnOnDropLiveCamera(parent, e);
        }
    }
}
