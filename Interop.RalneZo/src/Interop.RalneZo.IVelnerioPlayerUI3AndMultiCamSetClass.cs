/*
 * Declares managed bindings for two COM types. The first is an interface that drives a native
 * video player's window, playback, position and multi-camera panes. The second is a creatable
 * class that holds a set of camera and pane entries. A caller creates MultiCamSetClass, which is
 * itself a MultiCamSet, and passes it to the player's MultiCamSetVideoPosition or
 * MultiCamGetCameras. Every member is only a declaration: the native COM object does the work at
 * runtime, and the runtime turns a failing HRESULT from any call into a .NET exception.
 */
namespace RalneZo
{
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// The Guid must match the native interface ID for the cast or QueryInterface to succeed.
    /// Early-bound calls bind to vtable slots in declaration order, so reordering, inserting or
    /// removing methods here shifts every later slot and reaches the wrong native function. The
    /// DispId values serve late-bound IDispatch calls.
    /// </summary>
    [ComImport()]
    [Guid("4DE6923C-2EED-4C6C-A9CC-03C7B0F8798C")]
    [TypeLibType(4160)]
    public interface IVelnerioPlayerUI3 : IVelnerioPlayerUI2
    {
        
        /// <summary>
        /// The three position arguments are marshaled as raw IUnknown pointers, so the compiler
        /// accepts any object here. Whether it is the expected position type is checked only by the
        /// native code.
        /// </summary>
        [DispId(6)]
        void SetVideoPosition([In()] [MarshalAs(UnmanagedType.BStr)] string bstrSite, [In()] [MarshalAs(UnmanagedType.BStr)] string bstrSitePath, [In()] [MarshalAs(UnmanagedType.IUnknown)] object pdbStart, [In()] [MarshalAs(UnmanagedType.IUnknown)] object pdbCurrent, [In()] [MarshalAs(UnmanagedType.IUnknown)] object pdbEnd);
        
        [DispId(9)]
        void Resize();
        
        [DispId(11)]
        void Play();
        
        [DispId(12)]
        void Stop();
        
        [DispId(13)]
        void PlayFirstFrame();
        
        [DispId(17)]
        void PlayLastFrame();
        
        [DispId(18)]
        void ClearVideoDisplay();
        
        [DispId(19)]
        void SetEndPosition([In()] [MarshalAs(UnmanagedType.IUnknown)] object pdbEndPosition);
        
        [DispId(20)]
        void Exit();
        
        /// <summary>
        /// pFrame, like the other int parameters lpStrArray, pWndTitles and pVACD3Renderer, crosses
        /// as a plain 32-bit value, so the runtime neither copies nor pins anything for it.
        /// </summary>
        [DispId(23)]
        void DecodeFrame([In()] int pFrame, [In()] short sShow);
        
        /// <summary>
        /// pPos is an input, so the caller supplies the object rather than receiving a new one.
        /// CreatePosition is the member here that returns an object marshaled the same way.
        /// </summary>
        [DispId(25)]
        void GetCurrentPosition([In()] [MarshalAs(UnmanagedType.IUnknown)] object pPos);
        
        [DispId(28)]
        void ShowImageTools();
        
        [DispId(29)]
        void ToggleFullScreen();
        
        [DispId(31)]
        void Hide();
        
        [DispId(32)]
        void Show();
        
        [DispId(33)]
        void GetCutList([In()] [MarshalAs(UnmanagedType.IUnknown)] object pInPos, [In()] [MarshalAs(UnmanagedType.IUnknown)] object pOutPos);
        
        [DispId(34)]
        void PlayCurrentFrame();
        
        [DispId(35)]
        void SetStartPosition([In()] [MarshalAs(UnmanagedType.IUnknown)] object pdbStartPosition);
        
        [DispId(36)]
        void UseToolTips([In()] short Enable, [In()] int lpStrArray, [In()] int lStrArrayLen);
        
        /// <summary>
        /// The short result comes from the native method's retval out parameter, because the
        /// runtime consumes the HRESULT itself.
        /// </summary>
        [DispId(37)]
        short GetFullScreenMode();
        
        [DispId(38)]
        void ShowGoto([In()] short Show, [In()] int pWndTitles);
        
        [DispId(39)]
        void EnableGoto([In()] short Enable);
        
        [DispId(40)]
        void DisplayNoVideo([In()] [MarshalAs(UnmanagedType.BStr)] string bstrNoVideo);
        
        [DispId(41)]
        void SetNoVideoString([In()] [MarshalAs(UnmanagedType.BStr)] string bstrNoVideo);
        
        [DispId(43)]
        void DisplayLogo();
        
        [DispId(44)]
        void SetLogo([In()] [MarshalAs(UnmanagedType.BStr)] string pstrPathFileName);
        
        [DispId(45)]
        void PlayNextFrame();
        
        [DispId(46)]
        void PlayPreviousFrame();
        
        /// <summary>
        /// The DateTime parameters here and in PlayAt marshal by default as an OLE Automation DATE.
        /// The short arguments are passed through as 16-bit values unchanged.
        /// </summary>
        [DispId(47)]
        void PlayFile([In()] [MarshalAs(UnmanagedType.BStr)] string bstrFileName, [In()] System.DateTime startDateTime, [In()] short sPlayHundreds, [In()] short sSetEndPos);
        
        [DispId(48)]
        void PlayAt([In()] System.DateTime playDateTime, [In()] short sPlayHundredths);
        
        [DispId(49)]
        void PlayImage([In()] int lImageNumber);
        
        [DispId(50)]
        void SetPositionCallbackRate([In()] short sRate);
        
        [DispId(51)]
        void SetSliderSize([In()] int lSize);
        
        [DispId(52)]
        void StartSliding();
        
        [DispId(53)]
        void StopSliding();
        
        [DispId(55)]
        void VideoOverlay([In()] [MarshalAs(UnmanagedType.IUnknown)] object pVideoOverlayRegion, [In()] short State);
        
        [DispId(58)]
        void PlayAtPosition([In()] [MarshalAs(UnmanagedType.IUnknown)] object pPos);
        
        [DispId(64)]
        void SetGotoEndPosition([MarshalAs(UnmanagedType.IUnknown)] object pPos);
        
        [DispId(68)]
        void SetWindowPosition([In()] short sX, [In()] short sY, [In()] short sWidth, [In()] short sHeight);
        
        [DispId(71)]
        int GetStreamNumberFromIndex([In()] int lStreamIndex);
        
        /// <summary>
        /// pMultiCamSet is marshaled as an interface, so a MultiCamSetClass instance can be passed
        /// directly because it implements MultiCamSet.
        /// </summary>
        [DispId(75)]
        void MultiCamSetVideoPosition([In()] [MarshalAs(UnmanagedType.BStr)] string bstrSite, [In()] [MarshalAs(UnmanagedType.BStr)] string bstrSitePath, [In()] [MarshalAs(UnmanagedType.Interface)] MultiCamSet pMultiCamSet);
        
        [DispId(76)]
        void MultiCamAddCamera([In()] short sCamera, [In()] short sPane);
        
        [DispId(77)]
        void MultiCamRemoveFromPane([In()] short sPane);
        
        [DispId(78)]
        void MultiCamImageTools([In()] short sCamera);
        
        [DispId(79)]
        void MultiCamGetCameras([In()] [MarshalAs(UnmanagedType.Interface)] MultiCamSet pMultiCamSet);
        
        [DispId(84)]
        void DisableDrop();
        
        /// <summary>
        /// The result arrives as an untyped runtime callable wrapper over IUnknown, and the caller
        /// casts it to whatever interface it needs.
        /// </summary>
        [DispId(85)]
        [return: MarshalAs(UnmanagedType.IUnknown)]
        object CreatePosition();
        
        [DispId(88)]
        void GetCurrentImageInfo([In()] [MarshalAs(UnmanagedType.IUnknown)] object pImageInfo);
        
        [DispId(89)]
        void BigFont([In()] short sEnable);

        [DispId(91)]
        void RegisterVACD3Renderer([In()] int pVACD3Renderer);

        [DispId(92)]
        void UnregisterVACD3Renderer();
    }
    
    /// <summary>
    /// FCanCreate together with ComImport lets managed code construct this class with new, which
    /// activates the native object by the GUID above. ClassInterfaceType.None generates no extra
    /// class interface, so its members are reached through IMultiCamSet and MultiCamSet.
    /// </summary>
    [ComImport()]
    [Guid("7823A669-FE94-405D-992C-B096B583F197")]
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class MultiCamSetClass : IMultiCamSet, MultiCamSet
    {
        
        /// <summary>
        /// Each extern method has no managed body. The runtime forwards the call to the matching
        /// member of the native object's interface.
        /// </summary>
        [DispId(1)]
        public virtual extern void Clear();
        
        [DispId(2)]
        public virtual extern void Add([In()] short sMode, [In()] short sCamera, [In()] short sPane);
        
        [DispId(3)]
        public virtual extern short GetCount([In()] short sMode);
        
        /// <summary>
        /// The native side writes psCamera and psPane, and their values hold only after the call
        /// returns without throwing.
        /// </summary>
        [DispId(4)]
        public virtual extern void Get([In()] short sMode, [In()] short sIndex, out short psCamera, out short psPane);
        
        [DispId(5)]
        public virtual extern void AddMainCamera([In()] short sMode, [In()] short sPane, [In()] [MarshalAs(UnmanagedType.IUnknown)] object pStartPos, [In()] [MarshalAs(UnmanagedType.IUnknown)] object pCurrentPos, [In()] [MarshalAs(UnmanagedType.IUnknown)] object pEndPos);
        
        /// <summary>
        /// Mode and pane come back through out parameters. The three position objects are inputs
        /// the caller must supply, in the same order AddMainCamera takes them.
        /// </summary>
        [DispId(6)]
        public virtual extern void GetMainCamera(out short sMode, out short psPane, [In()] [MarshalAs(UnmanagedType.IUnknown)] object pStartPos, [In()] [MarshalAs(UnmanagedType.IUnknown)] object pCurrentPos, [In()] [MarshalAs(UnmanagedType.IUnknown)] object pEndPos);
        
        [DispId(7)]
        public virtual extern void AddPosInfo([In()] short sMode, [In()] short sCamera, [In()] short sPane, [In()] [MarshalAs(UnmanagedType.IUnknown)] object pPos, [In()] [MarshalAs(UnmanagedType.IUnknown)] object pInfo);
        
        [DispId(8)]
        public virtual extern void GetPosInfo([In()] short sMode, [In()] short sIndex, out short psCamera, out short psPane, [In()] [MarshalAs(UnmanagedType.IUnknown)] object pPos, [In()] [MarshalAs(UnmanagedType.IUnknown)] object pInfo);
    }
}
