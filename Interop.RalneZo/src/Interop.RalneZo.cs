/*
 * Two sealed classes turn calls on the _IVelnerioPlayerUIEvents2 and _IVelnerioPlayerUIEvents
 * interfaces into calls on plain delegate fields, with one field per interface method. Code in the
 * same assembly creates an instance through the internal constructor, which leaves every delegate
 * null and m_dwCookie at zero, and then assigns handlers to the public fields. When an interface
 * method runs, it reads its own field and, if a handler is set, invokes it with the arguments
 * unchanged; otherwise the call returns with no effect. The two classes share no state, and each
 * instance holds its own handlers and cookie.
 */
namespace RalneZo
{
    /// <summary>
    /// Wrapper class for sink helper _IVelnerioPlayerUIEvents2_SinkHelper
    /// </summary>
    [global::System.Runtime.InteropServices.ClassInterface(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    [global::System.Runtime.InteropServices.TypeLibType(global::System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    public sealed class _IVelnerioPlayerUIEvents2_SinkHelper : _IVelnerioPlayerUIEvents2
    {

        /// <summary>
        /// Each event has one handler field. Assigning with = replaces any earlier handler, while
        /// += combines delegates so that every added handler runs in the order it was added.
        /// </summary>
        public _IVelnerioPlayerUIEvents2_OnVideoLoadedEventHandler m_OnVideoLoadedDelegate;
        public _IVelnerioPlayerUIEvents2_OnCutInButtonEventHandler m_OnCutInButtonDelegate;
        public _IVelnerioPlayerUIEvents2_OnCutOutButtonEventHandler m_OnCutOutButtonDelegate;
        public int m_dwCookie;

        /// <summary>
        /// This takes no arguments and returns nothing, so the handler's work is all that happens.
        /// An exception thrown by the handler passes straight out to whoever called this method.
        /// </summary>
        public void OnVideoLoaded()
        {
            // Without this check, an event arriving before a handler is assigned would throw a
            // NullReferenceException; with it, the event is simply dropped.
            if (m_OnVideoLoadedDelegate != null) {
                m_OnVideoLoadedDelegate();
            }
        }

        public void OnCutInButton()
        {
            if (m_OnCutInButtonDelegate != null) {
                m_OnCutInButtonDelegate();
            }
        }

        public void OnCutOutButton()
        {
            if (m_OnCutOutButtonDelegate != null) {
                m_OnCutOutButtonDelegate();
            }
        }

        /// <summary>
        /// Being internal, only code in this assembly can build a sink. The explicit resets restate
        /// the defaults the runtime already gives fields, so every event is ignored until a handler
        /// is assigned.
        /// </summary>
        internal _IVelnerioPlayerUIEvents2_SinkHelper()
            : base()
        {
            m_dwCookie = 0;
            m_OnVideoLoadedDelegate = null;
            m_OnCutInButtonDelegate = null;
            m_OnCutOutButtonDelegate = null;
        }
    }

    /// <summary>
    /// Wrapper class for sink helper _IVelnerioPlayerUIEvents_SinkHelper
    /// </summary>
    [global::System.Runtime.InteropServices.ClassInterface(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    [global::System.Runtime.InteropServices.TypeLibType(global::System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    public sealed class _IVelnerioPlayerUIEvents_SinkHelper : _IVelnerioPlayerUIEvents
    {

        /// <summary>
        /// This class mirrors _IVelnerioPlayerUIEvents2_SinkHelper, with one delegate field for each
        /// event of _IVelnerioPlayerUIEvents. The null check before each call follows the same rule.
        /// </summary>
        public _IVelnerioPlayerUIEvents_OnHelpContextEventHandler m_OnHelpContextDelegate;
        public _IVelnerioPlayerUIEvents_OnPlayPositionEventHandler m_OnPlayPositionDelegate;
        public _IVelnerioPlayerUIEvents_OnVDBPlayPostionEventHandler m_OnVDBPlayPostionDelegate;
        public _IVelnerioPlayerUIEvents_OnRButtonUpEventHandler m_OnRButtonUpDelegate;
        public _IVelnerioPlayerUIEvents_OnPlayerInitializedEventHandler m_OnPlayerInitializedDelegate;
        public _IVelnerioPlayerUIEvents_OnTextButtonEventHandler m_OnTextButtonDelegate;
        public _IVelnerioPlayerUIEvents_OnFullScreenEventHandler m_OnFullScreenDelegate;
        public _IVelnerioPlayerUIEvents_OnRButtonClickEventHandler m_OnRButtonClickDelegate;
        public _IVelnerioPlayerUIEvents_OnPaneSelectEventHandler m_OnPaneSelectDelegate;
        public _IVelnerioPlayerUIEvents_OnDropCameraEventHandler m_OnDropCameraDelegate;
        public _IVelnerioPlayerUIEvents_OnAudioButtonEventHandler m_OnAudioButtonDelegate;
        public _IVelnerioPlayerUIEvents_OnTextIconEventHandler m_OnTextIconDelegate;
        public _IVelnerioPlayerUIEvents_OnVDBPlayPosition2EventHandler m_OnVDBPlayPosition2Delegate;
        public _IVelnerioPlayerUIEvents_OnZoomEventHandler m_OnZoomDelegate;
        public _IVelnerioPlayerUIEvents_OnDropLiveCameraEventHandler m_OnDropLiveCameraDelegate;
        public int m_dwCookie;

        public void OnHelpContext(int a)
        {
            if (m_OnHelpContextDelegate != null) {
                m_OnHelpContextDelegate(a);
            }
        }

        /// <summary>
        /// Both values pass through untouched and in the same order: a call with some DateTime and
        /// the short 3 reaches the handler as that same DateTime and 3.
        /// </summary>
        public void OnPlayPosition(System.DateTime a, short b)
        {
            if (m_OnPlayPositionDelegate != null) {
                m_OnPlayPositionDelegate(a, b);
            }
        }

        /// <summary>
        /// The argument is typed object, so the handler receives whatever value the caller passed,
        /// including null, and must cast it itself.
        /// </summary>
        public void OnVDBPlayPostion(object a)
        {
            if (m_OnVDBPlayPostionDelegate != null) {
                m_OnVDBPlayPostionDelegate(a);
            }
        }

        public void OnRButtonUp()
        {
            if (m_OnRButtonUpDelegate != null) {
                m_OnRButtonUpDelegate();
            }
        }

        public void OnPlayerInitialized()
        {
            if (m_OnPlayerInitializedDelegate != null) {
                m_OnPlayerInitializedDelegate();
            }
        }

        public void OnTextButton(short a)
        {
            if (m_OnTextButtonDelegate != null) {
                m_OnTextButtonDelegate(a);
            }
        }

        public void OnFullScreen(short a)
        {
            if (m_OnFullScreenDelegate != null) {
                m_OnFullScreenDelegate(a);
            }
        }

        /// <summary>
        /// The four shorts are forwarded by position, so OnRButtonClick(1, 2, 3, 4) calls the
        /// handler with 1, 2, 3, 4, and no range check is made on any of them.
        /// </summary>
        public void OnRButtonClick(short a, short b, short c, short d)
        {
            if (m_OnRButtonClickDelegate != null) {
                m_OnRButtonClickDelegate(a, b, c, d);
            }
        }

        public void OnPaneSelect(short a, short b)
        {
            if (m_OnPaneSelectDelegate != null) {
                m_OnPaneSelectDelegate(a, b);
            }
        }

        /// <summary>
        /// The string is passed as is, so the handler must cope with null or empty text.
        /// </summary>
        public void OnDropCamera(short a, short b, string c)
        {
            if (m_OnDropCameraDelegate != null) {
                m_OnDropCameraDelegate(a, b, c);
            }
        }

        public void OnAudioButton(short a)
        {
            if (m_OnAudioButtonDelegate != null) {
                m_OnAudioButtonDelegate(a);
            }
        }

        public void OnTextIcon(short a)
        {
            if (m_OnTextIconDelegate != null) {
                m_OnTextIconDelegate(a);
            }
        }

        /// <summary>
        /// As in OnVDBPlayPostion, the first argument arrives as an untyped object, and the int
        /// follows unchanged.
        /// </summary>
        public void OnVDBPlayPosition2(object a, int b)
        {
            if (m_OnVDBPlayPosition2Delegate != null) {
                m_OnVDBPlayPosition2Delegate(a, b);
            }
        }

        public void OnZoom(short a)
        {
            if (m_OnZoomDelegate != null) {
                m_OnZoomDelegate(a);
            }
        }

        /// <summary>
        /// The argument order differs from OnDropCamera: here the string comes first, followed by
        /// an int and two shorts, and all four reach the handler in that order.
        /// </summary>
        public void OnDropLiveCamera(string a, int b, short c, short d)
        {
            if (m_OnDropLiveCameraDelegate != null) {
                m_OnDropLiveCameraDelegate(a, b, c, d);
            }
        }

        /// <summary>
        /// The sink starts with all fifteen handlers null, so an instance that never has handlers
        /// assigned silently ignores every event.
        /// </summary>
        internal _IVelnerioPlayerUIEvents_SinkHelper()
            : base()
        {
            m_dwCookie = 0;
            m_OnHelpContextDelegate = null;
            m_OnPlayPositionDelegate = null;
            m_OnVDBPlayPostionDelegate = null;
            m_OnRButtonUpDelegate = null;
            m_OnPlayerInitializedDelegate = null;
            m_OnTextButtonDelegate = null;
            m_OnFullScreenDelegate = null;
            m_OnRButtonClickDelegate = null;
            m_OnPaneSelectDelegate = null;
            m_OnDropCameraDelegate = null;
            m_OnAudioButtonDelegate = null;
            m_OnTextIconDelegate = null;
            m_OnVDBPlayPosition2Delegate = null;
            m_OnZoomDelegate = null;
            m_OnDropLiveCameraDelegate = null;
        }
    }
}
