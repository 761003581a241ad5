/*
 * Declares a COM-imported dual interface through which managed code calls a native control. Every
 * member is runtime-implemented: the CLR marshals the arguments (strings to BSTR, bool to
 * VARIANT_BOOL, objects to interface pointers) and dispatches the call to the COM object, turning
 * a failing HRESULT into an exception. Early-bound calls go through the vtable, so the order of
 * the members must match the native type library, and so must each property's get-before-set
 * accessors. Late-bound callers reach the same members through each DispId instead.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace IxnoDor {
    /// <summary>
    /// This value must equal the IID that the native object answers in QueryInterface, or casting a
    /// COM object to this interface throws InvalidCastException.
    /// </summary>
    [Guid("1B33919F-B218-11D3-BF35-00A0CC3DBDF9")]
    [TypeLibType(4160)]
    [ComImport]
    public interface IVelnerioVideoCtrl {
        /// <summary>
        /// -504 is an OLE stock-property DispId, so a container that knows stock properties can set
        /// this one without the type library.
        /// </summary>
        [DispId(-504)]
        int BorderStyle {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(-504)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(-504)]
            [param: In] set;
        }

        /// <summary>
        /// Marshalled as a 2-byte VARIANT_BOOL, where true is -1, not as a 4-byte Win32 BOOL.
        /// Unlike the short-typed toggles below, this one is a real boolean.
        /// </summary>
        [DispId(-519)]
        bool BorderVisible {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(-519)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(-519)]
            [param: In] set;
        }

        /// <summary>
        /// The leading string, int and short parameters form the same triple used by RequestKey,
        /// RemoveCamera, AddDefaultCamera and Set1x1Mode. Each string is copied into a fresh BSTR
        /// for the call and freed afterwards. The short arguments travel as 16-bit values, so
        /// anything outside -32768..32767 cannot be passed.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
        void AddCamera([
            In,
            MarshalAs(UnmanagedType.BStr)] string bstrURL, [
            In] int lPort, [
            In] short sCamera, [
            In] short sPane, [
            In] short sWidth, [
            In] short sHeight, [
            In] short sQuality, [
            In] short sYThreshold, [
            In] short sUVThreshold);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
        void RequestKey([
            In,
            MarshalAs(UnmanagedType.BStr)] string bstrURL, [
            In] int lPort, [
            In] short sCamera);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(4)]
        void RemoveCamera([
            In,
            MarshalAs(UnmanagedType.BStr)] string bstrURL, [
            In] int lPort, [
            In] short sCamera);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(9)]
        void SetMode([
            In] short sMode);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(10)]
        void AddDefaultCamera([
            In,
            MarshalAs(UnmanagedType.BStr)] string bstrURL, [
            In] int lPort, [
            In] short sCamera, [
            In] short sPane);

        [DispId(11)]
        short QualityDefault {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(11)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(11)]
            [param: In] set;
        }

        [MethodImpl(MethodImplOptions.InternalCall), DispId(12)]
        void RemoveAllCameras();

        [DispId(13)]
        short DirectDraw {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(13)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(13)]
            [param: In] set;
        }

        [MethodImpl(MethodImplOptions.InternalCall), DispId(14)]
        void SaveConfiguration([
            In,
            MarshalAs(UnmanagedType.BStr)] string bstrName, [
            In,
            MarshalAs(UnmanagedType.BStr)] string bstrLocation, [
            In] short sSaveAll);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(15)]
        void LoadConfiguration([
            In,
            MarshalAs(UnmanagedType.BStr)] string bstrName, [
            In,
            MarshalAs(UnmanagedType.BStr)] string bstrLocation);

        [DispId(16)]
        short ShowOverlay {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(16)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(16)]
            [param: In] set;
        }

        [DispId(17)]
        short EnableRtClickMenu {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(17)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(17)]
            [param: In] set;
        }

        /// <summary>
        /// The native side allocates the BSTR. The marshaller converts it to a managed string and
        /// frees the native copy, and a null BSTR comes back as null.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(18)]
        void GetPaneSettings([
            In] short sPane, 
            [MarshalAs(UnmanagedType.BStr)] out string pbstrXML);

        [DispId(19)]
        short LumaDefault {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(19)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(19)]
            [param: In] set;
        }

        [DispId(20)]
        short ChromaDefault {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(20)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(20)]
            [param: In] set;
        }

        /// <summary>
        /// Only a getter is declared, so this interface offers no property setter for this value.
        /// Adding a setter would add a vtable slot and shift every later member.
        /// </summary>
        [DispId(21)]
        short Mode {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(21)]
            get;
        }

        [MethodImpl(MethodImplOptions.InternalCall), DispId(22)]
        void SetUrlList([
            In,
            MarshalAs(UnmanagedType.BStr)] string bstrXMLURLs);

        [DispId(23)]
        short ShowMetrics {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(23)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(23)]
            [param: In] set;
        }

        /// <summary>
        /// TypeLibFunc(64) is FHidden. It only hides the method from type-library browsers; the
        /// method stays callable. The same holds for ProcessCameraInfoBuffer below.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(64), DispId(24)]
        void ProcessDataBuffer([
            In] int lSessionID, 
            [In] int lpBuff, 
            [In] int lNumBytes);

        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(64), DispId(25)]
        void ProcessCameraInfoBuffer([
            In] int lSessionID, 
            [In] int lpBuff, 
            [In] int lNumBytes);

        /// <summary>
        /// Takes an unsigned 32-bit value, while SetLimitBandwidth2 takes a signed one. A value
        /// such as 3000000000 fits here but cannot be passed to the second method.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(26)]
        void SetLimitBandwidth([
            In] uint dwBandwidth);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(27)]
        void BeginCameraControlSession([
            In] short sPane);

        /// <summary>
        /// The IDispatch pointer arrives as a plain object wrapped in a runtime callable wrapper.
        /// Callers need late binding, for example dynamic, or a cast to an interface the object
        /// implements.
        /// </summary>
        [DispId(28)]
        object DirectCameraControl {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(28)]
            [return: MarshalAs(UnmanagedType.IDispatch)] get;
        }

        [DispId(29)]
        short ShowCameraControl {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(29)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(29)]
            [param: In] set;
        }

        [MethodImpl(MethodImplOptions.InternalCall), DispId(30)]
        short IsCameraControlActive([
            In] short sPane);

        /// <summary>
        /// Both In and Out on a ref parameter mean the caller's current reference is sent, and the
        /// interface pointer the native side writes back replaces the caller's variable.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(31)]
        void InitDirectCameraControl(
            [
                In,
                Out,
                MarshalAs(UnmanagedType.Interface)] ref VelnerioCamCtrl ppCCdirect);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(32)]
        void Resize();

        [MethodImpl(MethodImplOptions.InternalCall), DispId(33)]
        void SetWindowPosition([
            In] short sX, 
            [In] short sY, 
            [In] short sWidth, 
            [In] short sHeight);

        /// <summary>
        /// Identifies its target with the same string, int and short triple as AddCamera.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(34)]
        void Set1x1Mode([
            In,
            MarshalAs(UnmanagedType.BStr)] string bstrURL, [
            In] int lPort, [
            In] short sCamera);

        [DispId(35)]
        short CameraZoomState {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(35)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(35)]
            [param: In] set;
        }

        [MethodImpl(MethodImplOptions.InternalCall), DispId(36)]
        void SetOffsetPosition([
            In] short xPos, 
            [In] short yPos);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(37)]
        void ToggleFullScreen([
            In] ushort usValue);

        /// <summary>
        /// All three strings are copied into BSTRs only for the duration of the call.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(38)]
        void SetUser([
            In] short sType, 
            [In,
            MarshalAs(UnmanagedType.BStr)] string bstrUser, [
            In,
            MarshalAs(UnmanagedType.BStr)] string bstrPassword, [
            In,
            MarshalAs(UnmanagedType.BStr)] string bstrDomain);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(39)]
        void SetNCLicenseInfo([
            In,
            MarshalAs(UnmanagedType.BStr)] string bstrProductID, [
            In,
            MarshalAs(UnmanagedType.BStr)] string bstrLicenseKey);

        [DispId(40)]
        short AutoHideText {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(40)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(40)]
            [param: In] set;
        }

        /// <summary>
        /// A separate DispId from SetLimitBandwidth, so the two are distinct native entry points,
        /// not overloads.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(41)]
        void SetLimitBandwidth2([
            In] int nBandwidth);

        /// <summary>
        /// Any object can be passed as IUnknown; a managed object is exposed to the native side
        /// through a COM callable wrapper.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(42)]
        void VideoOverlay(
            [In, MarshalAs(UnmanagedType.IUnknown)] object pVideoOverlay,
            [In] short State);

        /// <summary>
        /// ComAliasName only records the type-library alias name and does not change marshaling,
        /// which follows the enum's underlying type.
        /// </summary>
        [ComAliasName("IxnoDor.eDisplayRole")]
        [DispId(43)]
        eDisplayRole DisplayRole {
            [MethodImpl(MethodImplOptions.InternalCall),
             DispId(43)]
            [return: ComAliasName("IxnoDor.eDisplayRole")] get;
            [MethodImpl(MethodImplOptions.InternalCall), 
             DispId(43)]
            [param: In, ComAliasName("IxnoDor.eDisplayRole")]
            set;
        }
    }
}
