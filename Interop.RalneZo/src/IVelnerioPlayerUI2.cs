/*
 * Declares the managed view of a native dual COM interface, so .NET code can drive a player UI
 * object through a runtime callable wrapper. No member has a managed body. The runtime turns each
 * call into a COM call and marshals the arguments: strings as BSTR, objects as IUnknown or
 * interface pointers, DateTime as an OLE Automation DATE. It raises an exception when the native
 * side returns a failing HRESULT. Callers get an instance by casting a COM object to this type,
 * and late-bound clients reach the same members through the DispId numbers.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace RalneZo
{
    /// <summary>
    /// The GUID is the interface identifier used in QueryInterface when a COM object is cast to
    /// this type. It must match the native type library exactly, or the cast throws
    /// InvalidCastException.
    /// </summary>
    [Guid("9DD37740-E8D7-4133-A9E6-3766EF14011A")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [ComImport]
    public interface IVelnerioPlayerUI2 : IVelnerioPlayerUI
    {
        /// <summary>
        /// Caption uses a negative DISPID, from the range reserved for standard properties, while
        /// every other member here uses a positive number. The get and set share it because COM
        /// identifies a property's get and put by one DISPID.
        /// </summary>
        [DispId(-518)]
        string Caption
        {
            // The marshaler copies the returned BSTR into a managed string and frees the native
            // BSTR, so the caller is left owning nothing unmanaged.
            [DispId(-518)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            // The managed string is copied into a temporary BSTR that lives only for the call. A
            // null string reaches the native side as a null BSTR.
            [DispId(-518)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        /// <summary>
        /// Size is a 16-bit short passed by value without conversion. Values held in an int must be
        /// cast, and the cast wraps silently: (short)40000 becomes -25536.
        /// </summary>
        [DispId(1)]
        short Size
        {
            // A getter with no return marshaling receives the value through the COM retval
            // out-parameter, which the runtime reads back only after the native call succeeds.
            [DispId(1)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get;
            // [In] on a by-value short only states the direction and does not change how the value
            // is copied.
            [DispId(1)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [param: In]
            set;
        }
        /// <summary>
        /// EnableControls follows the same get/put pattern as Size, under its own DispId. No member
        /// declared here takes DispId 2, but check the base interface before reusing that number
        /// for a new member.
        /// </summary>
        [DispId(3)]
        short EnableControls
        {
            [DispId(3)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get;
            [DispId(3)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [param: In]
            set;
        }
        [DispId(4)]
        short EnableFullScreenControl
        {
            [DispId(4)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get;
            [DispId(4)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [param: In]
            set;
        }
        [DispId(5)]
        short EnableToolControl
        {
            [DispId(5)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get;
            [DispId(5)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [param: In]
            set;
        }
        /// <summary>
        /// Each object argument is passed as a bare IUnknown pointer: that of the wrapped COM
        /// object, or of a COM callable wrapper if a managed object is passed. Null becomes a null
        /// pointer, and nothing here checks what the native side expects of these objects.
        /// </summary>
        [DispId(6)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void SetVideoPosition([In][MarshalAs(UnmanagedType.BStr)] string bstrSite, [In][MarshalAs(UnmanagedType.BStr)] string bstrSitePath, [In][MarshalAs(UnmanagedType.IUnknown)] object pdbStart, [In][MarshalAs(UnmanagedType.IUnknown)] object pdbCurrent, [In][MarshalAs(UnmanagedType.IUnknown)] object pdbEnd);
        [DispId(7)]
        short UseDirectDraw
        {
            [DispId(7)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get;
            [DispId(7)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [param: In]
            set;
        }
        [DispId(8)]
        short EnableFileDrop
        {
            [DispId(8)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get;
            [DispId(8)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [param: In]
            set;
        }
        /// <summary>
        /// PreserveSig is not set, so a failing HRESULT from this and every other member surfaces
        /// as a COMException, or a mapped exception type, rather than as a return code.
        /// </summary>
        [DispId(9)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void Resize();
        /// <summary>
        /// CurrentState declares only a getter, so assigning it does not compile and no put for
        /// DispId 10 is reachable through this type.
        /// </summary>
        [DispId(10)]
        short CurrentState
        {
            [DispId(10)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get;
        }
        /// <summary>
        /// Each call blocks until the native method returns. If the object lives in another
        /// apartment, the call is marshaled through a proxy to that apartment's thread.
        /// </summary>
        [DispId(11)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void Play();
        [DispId(12)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void Stop();
        [DispId(13)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void PlayFirstFrame();
        /// <summary>
        /// ShowOverlay and OverlayPosition are independent shorts under separate DispIds. Nothing
        /// in this declaration ties one to the other.
        /// </summary>
        [DispId(14)]
        short ShowOverlay
        {
            [DispId(14)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get;
            [DispId(14)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [param: In]
            set;
        }
        [DispId(15)]
        short OverlayPosition
        {
            [DispId(15)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get;
            [DispId(15)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [param: In]
            set;
        }
        [DispId(16)]
        short EnableFirstLastControls
        {
            [DispId(16)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get;
            [DispId(16)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [param: In]
            set;
        }
        [DispId(17)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void PlayLastFrame();
        [DispId(18)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void ClearVideoDisplay();
        /// <summary>
        /// The end position is passed as a bare IUnknown, in the same way as the start position in
        /// SetStartPosition.
        /// </summary>
        [DispId(19)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void SetEndPosition([In][MarshalAs(UnmanagedType.IUnknown)] object pdbEndPosition);
        [DispId(20)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void Exit();
        /// <summary>
        /// PrintTitleLine1 and PrintTitleLine2 marshal exactly like Caption: a BSTR copied out on
        /// get and a temporary BSTR on set.
        /// </summary>
        [DispId(21)]
        string PrintTitleLine1
        {
            [DispId(21)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispId(21)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        [DispId(22)]
        string PrintTitleLine2
        {
            [DispId(22)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispId(22)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        /// <summary>
        /// pFrame is a plain 32-bit integer passed by value. The runtime neither marshals nor pins
        /// anything it may refer to, so the caller must keep whatever it designates valid for the
        /// call.
        /// </summary>
        [DispId(23)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void DecodeFrame([In] int pFrame, [In] short sShow);
        /// <summary>
        /// The getter returns the native IUnknown wrapped in a runtime callable wrapper. The setter
        /// passes the IUnknown of the assigned object, and null is passed as a null pointer.
        /// </summary>
        [DispId(24)]
        object VideoDB
        {
            [DispId(24)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.IUnknown)]
            get;
            [DispId(24)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [param: In]
            [param: MarshalAs(UnmanagedType.IUnknown)]
            set;
        }
        /// <summary>
        /// The method returns void and takes only an [In] object, so a result can come back only
        /// through the native side writing into the object passed. GetCutList, MultiCamGetCameras
        /// and GetCurrentImageInfo have the same shape.
        /// </summary>
        [DispId(25)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void GetCurrentPosition([In][MarshalAs(UnmanagedType.IUnknown)] object pPos);
        /// <summary>
        /// InterfaceStyle and Speed are raw shorts. Nothing here restricts them to a range, so an
        /// invalid value is rejected, if at all, only through a failing HRESULT.
        /// </summary>
        [DispId(26)]
        short InterfaceStyle
        {
            [DispId(26)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get;
            [DispId(26)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [param: In]
            set;
        }
        [DispId(27)]
        short Speed
        {
            [DispId(27)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get;
            [DispId(27)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [param: In]
            set;
        }
        [DispId(28)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void ShowImageTools();
        [DispId(29)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void ToggleFullScreen();
        [DispId(30)]
        short EnableCutControl
        {
            [DispId(30)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get;
            [DispId(30)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [param: In]
            set;
        }
        /// <summary>
        /// Hide and Show take no arguments and sit under separate DispIds, 31 and 32.
        /// </summary>
        [DispId(31)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void Hide();
        [DispId(32)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void Show();
        [DispId(33)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void GetCutList([In][MarshalAs(UnmanagedType.IUnknown)] object pInPos, [In][MarshalAs(UnmanagedType.IUnknown)] object pOutPos);
        [DispId(34)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void PlayCurrentFrame();
        [DispId(35)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void SetStartPosition([In][MarshalAs(UnmanagedType.IUnknown)] object pdbStartPosition);
        /// <summary>
        /// lpStrArray and lStrArrayLen are two independent 32-bit integers. Nothing here ties the
        /// length to the array or checks it, so the caller must keep the pair consistent.
        /// </summary>
        [DispId(36)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void UseToolTips([In] short Enable, [In] int lpStrArray, [In] int lStrArrayLen);
        /// <summary>
        /// The short result comes back through the COM retval parameter. Because this is a method
        /// rather than a property, late-bound clients invoke it instead of getting it.
        /// </summary>
        [DispId(37)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        short GetFullScreenMode();
        /// <summary>
        /// pWndTitles, like pFrame, is an unmarshaled 32-bit integer passed by value.
        /// </summary>
        [DispId(38)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void ShowGoto([In] short Show, [In] int pWndTitles);
        /// <summary>
        /// EnableGoto is a method with no matching getter, so the value it sets cannot be read back
        /// through this interface.
        /// </summary>
        [DispId(39)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void EnableGoto([In] short Enable);
        /// <summary>
        /// DisplayNoVideo and SetNoVideoString each take a BSTR under their own DispId. Nothing
        /// here makes one call depend on the other.
        /// </summary>
        [DispId(40)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void DisplayNoVideo([In][MarshalAs(UnmanagedType.BStr)] string bstrNoVideo);
        [DispId(41)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void SetNoVideoString([In][MarshalAs(UnmanagedType.BStr)] string bstrNoVideo);
        [DispId(42)]
        short EnableZoom
        {
            [DispId(42)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get;
            [DispId(42)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [param: In]
            set;
        }
        [DispId(43)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void DisplayLogo();
        /// <summary>
        /// The path is sent as a BSTR without any check that the file exists. Problems show up only
        /// as an exception from a failing native HRESULT.
        /// </summary>
        [DispId(44)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void SetLogo([In][MarshalAs(UnmanagedType.BStr)] string pstrPathFileName);
        [DispId(45)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void PlayNextFrame();
        [DispId(46)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void PlayPreviousFrame();
        /// <summary>
        /// DateTime is marshaled by default as an OLE Automation DATE, a double whose whole part
        /// counts days and whose fraction is the time of day. Six hours is 0.25, the DateTime Kind
        /// is not carried across, and precision finer than a millisecond is lost.
        /// </summary>
        [DispId(47)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void PlayFile([In][MarshalAs(UnmanagedType.BStr)] string bstrFileName, [In] DateTime startDateTime, [In] short sPlayHundreds, [In] short sSetEndPos);
        /// <summary>
        /// playDateTime goes through the same DATE conversion as startDateTime in PlayFile, and the
        /// short beside it is passed unchanged.
        /// </summary>
        [DispId(48)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void PlayAt([In] DateTime playDateTime, [In] short sPlayHundredths);
        [DispId(49)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void PlayImage([In] int lImageNumber);
        [DispId(50)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void SetPositionCallbackRate([In] short sRate);
        /// <summary>
        /// SetSliderSize takes a 32-bit int, while SetWindowPosition below uses shorts for its
        /// dimensions. Each must keep the width it has here to match the native signature.
        /// </summary>
        [DispId(51)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void SetSliderSize([In] int lSize);
        [DispId(52)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void StartSliding();
        [DispId(53)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void StopSliding();
        /// <summary>
        /// SliderPosition and GotoSliderPos, under DispId 82, are separate DISPIDs. Nothing in this
        /// declaration relates their values.
        /// </summary>
        [DispId(54)]
        int SliderPosition
        {
            [DispId(54)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get;
            [DispId(54)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [param: In]
            set;
        }
        /// <summary>
        /// The region object is passed as a bare IUnknown, and State as an unconverted short.
        /// </summary>
        [DispId(55)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void VideoOverlay([In][MarshalAs(UnmanagedType.IUnknown)] object pVideoOverlayRegion, [In] short State);
        /// <summary>
        /// The runtime keeps one runtime callable wrapper per COM identity. If the native side
        /// hands back the same object, repeated reads of CutInPos or CutOutPos may return the same
        /// wrapper.
        /// </summary>
        [DispId(56)]
        object CutInPos
        {
            [DispId(56)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.IUnknown)]
            get;
        }
        [DispId(57)]
        object CutOutPos
        {
            [DispId(57)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.IUnknown)]
            get;
        }
        [DispId(58)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void PlayAtPosition([In][MarshalAs(UnmanagedType.IUnknown)] object pPos);
        [DispId(59)]
        short ToolsWindow
        {
            [DispId(59)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get;
            [DispId(59)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [param: In]
            set;
        }
        [DispId(60)]
        short EnableAudioControl
        {
            [DispId(60)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get;
            [DispId(60)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [param: In]
            set;
        }
        [DispId(61)]
        short EnableTextControl
        {
            [DispId(61)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get;
            [DispId(61)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [param: In]
            set;
        }
        [DispId(62)]
        short TextButtonSelected
        {
            [DispId(62)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get;
            [DispId(62)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [param: In]
            set;
        }
        [DispId(63)]
        short VolumeButtonSelected
        {
            [DispId(63)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get;
            [DispId(63)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [param: In]
            set;
        }
        /// <summary>
        /// There is no [In] here, but In is already the default direction for a by-value IUnknown,
        /// so this argument marshals like the other position arguments.
        /// </summary>
        [DispId(64)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void SetGotoEndPosition([MarshalAs(UnmanagedType.IUnknown)] object pPos);
        /// <summary>
        /// Mute, VolumeLevel and MaxVolumeLevel are independent short properties. Nothing in this
        /// declaration clamps VolumeLevel to MaxVolumeLevel, so any such rule is enforced natively.
        /// </summary>
        [DispId(65)]
        short Mute
        {
            [DispId(65)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get;
            [DispId(65)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [param: In]
            set;
        }
        [DispId(66)]
        short VolumeLevel
        {
            [DispId(66)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get;
            [DispId(66)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [param: In]
            set;
        }
        [DispId(67)]
        short MaxVolumeLevel
        {
            [DispId(67)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get;
            [DispId(67)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [param: In]
            set;
        }
        /// <summary>
        /// The four values are 16-bit shorts, so nothing outside -32768 to 32767 can be expressed.
        /// Casting an int of 40000 passes -25536.
        /// </summary>
        [DispId(68)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void SetWindowPosition([In] short sX, [In] short sY, [In] short sWidth, [In] short sHeight);
        /// <summary>
        /// NumVideoStreams is read-only, and its 32-bit result comes back through the retval
        /// parameter.
        /// </summary>
        [DispId(69)]
        int NumVideoStreams
        {
            [DispId(69)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get;
        }
        [DispId(70)]
        int CurrentVideoStream
        {
            [DispId(70)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get;
            [DispId(70)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [param: In]
            set;
        }
        /// <summary>
        /// The index goes in by value and the int result comes back through the retval parameter.
        /// Nothing here checks the index against NumVideoStreams.
        /// </summary>
        [DispId(71)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        int GetStreamNumberFromIndex([In] int lStreamIndex);
        /// <summary>
        /// C# callers write player[bOveride, sFullScrCamera, sZoomMode], while the type library and
        /// late-bound callers see a parameterized property named DisplayMode under DispId 73. No
        /// member here uses DispId 72.
        /// </summary>
        [IndexerName("DisplayMode")]
        [DispId(73)]
        short this[[In] int bOveride, [In] short sFullScrCamera, [In] short sZoomMode]
        {
            [DispId(73)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get;
            // The setter passes the assigned short to the native put after the three index
            // arguments, in that order.
            [DispId(73)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [param: In]
            set;
        }
        /// <summary>
        /// CameraZoomState is a 32-bit int, not a short. Changing its width would break the native
        /// get and put signatures.
        /// </summary>
        [DispId(74)]
        int CameraZoomState
        {
            [DispId(74)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get;
            [DispId(74)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [param: In]
            set;
        }
        /// <summary>
        /// pMultiCamSet is marshaled with UnmanagedType.Interface, so the runtime passes a pointer
        /// to the COM interface that the MultiCamSet type maps to rather than a bare IUnknown. Null
        /// becomes a null pointer.
        /// </summary>
        [DispId(75)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void MultiCamSetVideoPosition([In][MarshalAs(UnmanagedType.BStr)] string bstrSite, [In][MarshalAs(UnmanagedType.BStr)] string bstrSitePath, [In][MarshalAs(UnmanagedType.Interface)] MultiCamSet pMultiCamSet);
        [DispId(76)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void MultiCamAddCamera([In] short sCamera, [In] short sPane);
        [DispId(77)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void MultiCamRemoveFromPane([In] short sPane);
        [DispId(78)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void MultiCamImageTools([In] short sCamera);
        /// <summary>
        /// This uses the same interface-pointer marshaling as MultiCamSetVideoPosition. The method
        /// returns void, so any result can only be written into the passed object.
        /// </summary>
        [DispId(79)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void MultiCamGetCameras([In][MarshalAs(UnmanagedType.Interface)] MultiCamSet pMultiCamSet);
        [DispId(80)]
        int CameraTextAssociation
        {
            [DispId(80)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get;
            [DispId(80)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [param: In]
            set;
        }
        [DispId(81)]
        short EnableTextIcon
        {
            [DispId(81)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get;
            [DispId(81)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [param: In]
            set;
        }
        [DispId(82)]
        int GotoSliderPos
        {
            [DispId(82)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get;
            [DispId(82)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [param: In]
            set;
        }
        /// <summary>
        /// EnableHideAllTexts is a 32-bit int, while every other Enable property in this interface
        /// is a short. Its declared width has to stay as it is to match the native signature.
        /// </summary>
        [DispId(83)]
        int EnableHideAllTexts
        {
            [DispId(83)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get;
            [DispId(83)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [param: In]
            set;
        }
        /// <summary>
        /// DisableDrop is a separate method under its own DispId, not the put of EnableFileDrop,
        /// which is DispId 8.
        /// </summary>
        [DispId(84)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void DisableDrop();
        /// <summary>
        /// The returned IUnknown is wrapped in a runtime callable wrapper. That wrapper holds a COM
        /// reference until it is collected or released with Marshal.ReleaseComObject.
        /// </summary>
        [DispId(85)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.IUnknown)]
        object CreatePosition();
        /// <summary>
        /// FilePath declares only a getter; its BSTR is copied into a managed string and freed by
        /// the marshaler.
        /// </summary>
        [DispId(86)]
        string FilePath
        {
            [DispId(86)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        /// <summary>
        /// ComAliasName only records the type library alias as metadata. The value marshals as the
        /// enum's underlying integer, so numbers cast to eDisplayRole pass through unchecked.
        /// </summary>
        [DispId(87)]
        [ComAliasName("RalneZo.eDisplayRole")]
        eDisplayRole DisplayRole
        {
            [DispId(87)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [return: ComAliasName("RalneZo.eDisplayRole")]
            get;
            [DispId(87)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [param: In]
            [param: ComAliasName("RalneZo.eDisplayRole")]
            set;
        }
        [DispId(88)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void GetCurrentImageInfo([In][MarshalAs(UnmanagedType.IUnknown)] object pImageInfo);
        /// <summary>
        /// BigFont is a method with no getter, so the setting it takes cannot be read back here.
        /// </summary>
        [DispId(89)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void BigFont([In] short sEnable);
        /// <summary>
        /// eBaseImage is handled like eDisplayRole: the alias is metadata only, and the value
        /// crosses as the enum's underlying integer.
        /// </summary>
        [DispId(90)]
        [ComAliasName("RalneZo.eBaseImage")]
        eBaseImage BaseImageSize
        {
            [DispId(90)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [return: ComAliasName("RalneZo.eBaseImage")]
            get;
            [DispId(90)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [param: In]
            [param: ComAliasName("RalneZo.eBaseImage")]
            set;
        }
        /// <summary>
        /// pVACD3Renderer is an unmarshaled 32-bit integer. This interface holds no managed state,
        /// so any pairing of this call with UnregisterVACD3Renderer is kept, if at all, by the
        /// native object.
        /// </summary>
        [DispId(91)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void RegisterVACD3Renderer([In] int pVACD3Renderer);
        [DispId(92)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void UnregisterVACD3Renderer();
    }
}
