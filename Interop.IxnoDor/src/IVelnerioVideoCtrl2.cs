/*
 * Declares the managed view of a COM video control interface that extends IVelnerioVideoCtrl with
 * camera, pane, display and configuration members. Callers get an object through the runtime
 * callable wrapper, and every call here is forwarded by the runtime to the native object, because
 * no member has a managed body. Cameras are named across several members by the same URL, port and
 * camera number triple. Pane-based members take a 16-bit pane index. Failed HRESULTs surface as
 * exceptions, since no member uses PreserveSig.
 */
namespace IxnoDor
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Security.Permissions;

    /// <summary>
    /// ComImport with this GUID binds the interface to the native definition, so the GUID must
    /// match the registered interface exactly. TypeLibType 0x1040 combines the dual and
    /// dispatchable flags. Members must stay in this order because vtable-bound callers rely on
    /// slot positions, and this interface's slots follow those of the base interface.
    /// </summary>
    [ComImport, TypeLibType(0x1040), Guid("99CCB4A2-B60E-42BD-900A-03A196F7E1DB")]
    public interface IVelnerioVideoCtrl2 : IVelnerioVideoCtrl
    {
        /// <summary>
        /// -504 and -519 are the standard OLE stock-property dispatch IDs for border style and
        /// border visibility. Late-bound clients find these properties by those numbers, not by
        /// name.
        /// </summary>
        [DispId(-504)]
        int BorderStyle { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(-504)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(-504)] [param: In] set; }
        [DispId(-519)]
        bool BorderVisible { [DispId(-519), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(-519)] [param: In] set; }
        /// <summary>
        /// Every numeric argument is marshalled as a 16-bit short except the 32-bit port. C#
        /// callers therefore need explicit casts from int, and a value beyond ±32767 cannot be
        /// passed. The URL travels as a BSTR allocated and freed by the marshaller around the call.
        /// </summary>
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void AddCamera([In, MarshalAs(UnmanagedType.BStr)] string bstrURL, [In] int lPort, [In] short sCamera, [In] short sPane, [In] short sWidth, [In] short sHeight, [In] short sQuality, [In] short sYThreshold, [In] short sUVThreshold);
        /// <summary>
        /// Takes the same URL, port and camera triple as AddCamera, so a camera is addressed
        /// identically in RequestKey, RemoveCamera and Set1x1Mode.
        /// </summary>
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void RequestKey([In, MarshalAs(UnmanagedType.BStr)] string bstrURL, [In] int lPort, [In] short sCamera);
        [DispId(4), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void RemoveCamera([In, MarshalAs(UnmanagedType.BStr)] string bstrURL, [In] int lPort, [In] short sCamera);
        /// <summary>
        /// The mode is written only through this method. The Mode property further down is
        /// get-only, so reading back the current value goes through that property instead.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(9)]
        void SetMode([In] short sMode);
        [DispId(10), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void AddDefaultCamera([In, MarshalAs(UnmanagedType.BStr)] string bstrURL, [In] int lPort, [In] short sCamera, [In] short sPane);
        [DispId(11)]
        short QualityDefault { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(11)] get; [DispId(11), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [param: In] set; }
        /// <summary>
        /// Clears every camera at once, in contrast to RemoveCamera, which drops a single URL, port
        /// and camera triple.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(12)]
        void RemoveAllCameras();
        [DispId(13)]
        short DirectDraw { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(13)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(13)] [param: In] set; }
        /// <summary>
        /// Saving and loading share the same name and location string pair. A configuration saved
        /// under one pair is loaded by passing the same pair to LoadConfiguration. The sSaveAll
        /// argument is a short, not a bool.
        /// </summary>
        [DispId(14), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SaveConfiguration([In, MarshalAs(UnmanagedType.BStr)] string bstrName, [MarshalAs(UnmanagedType.BStr), In] string bstrLocation, [In] short sSaveAll);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(15)]
        void LoadConfiguration([MarshalAs(UnmanagedType.BStr), In] string bstrName, [MarshalAs(UnmanagedType.BStr), In] string bstrLocation);
        [DispId(0x10)]
        short ShowOverlay { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x10)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x10)] [param: In] set; }
        [DispId(0x11)]
        short EnableRtClickMenu { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x11)] get; [DispId(0x11), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [param: In] set; }
        /// <summary>
        /// The XML comes back through an out BSTR. The marshaller converts it to a managed string
        /// and releases the native copy, so the caller owns only the resulting string.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x12)]
        void GetPaneSettings([In] short sPane, [MarshalAs(UnmanagedType.BStr)] out string pbstrXML);
        [DispId(0x13)]
        short LumaDefault { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x13)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x13)] [param: In] set; }
        [DispId(20)]
        short ChromaDefault { [DispId(20), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [DispId(20), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [param: In] set; }
        [DispId(0x15)]
        short Mode { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x15)] get; }
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x16)]
        void SetUrlList([In, MarshalAs(UnmanagedType.BStr)] string bstrXMLURLs);
        [DispId(0x17)]
        short ShowMetrics { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x17)] get; [DispId(0x17), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [param: In] set; }
        /// <summary>
        /// TypeLibFunc 0x40 is the hidden flag, which keeps this method out of type-library
        /// browsers while leaving it callable. The buffer address and the byte count both travel as
        /// 32-bit ints.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), TypeLibFunc(0x40), DispId(0x18)]
        void ProcessDataBuffer([In] int lSessionID, [In] int lpBuff, [In] int lNumBytes);
        /// <summary>
        /// Shares the hidden flag and the session, buffer-address and byte-count signature with
        /// ProcessDataBuffer.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), TypeLibFunc(0x40), DispId(0x19)]
        void ProcessCameraInfoBuffer([In] int lSessionID, [In] int lpBuff, [In] int lNumBytes);
        /// <summary>
        /// One of two bandwidth setters. This one takes an unsigned 32-bit value.
        /// SetLimitBandwidth2 takes a signed int, so values above Int32.MaxValue fit only here.
        /// </summary>
        [DispId(0x1a), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SetLimitBandwidth([In] uint dwBandwidth);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x1b)]
        void BeginCameraControlSession([In] short sPane);
        /// <summary>
        /// The getter's return is marshalled as IDispatch and typed object, so managed callers must
        /// use late binding or cast it to a known interface themselves.
        /// </summary>
        [DispId(0x1c)]
        object DirectCameraControl { [DispId(0x1c), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
        [DispId(0x1d)]
        short ShowCameraControl { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x1d)] get; [DispId(0x1d), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [param: In] set; }
        [DispId(30), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short IsCameraControlActive([In] short sPane);
        /// <summary>
        /// Because the argument is In and Out by reference, the native side can replace the
        /// caller's reference. The caller should read the variable again after the call rather than
        /// keep the value it passed in.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x1f)]
        void InitDirectCameraControl([MarshalAs(UnmanagedType.Interface), In, Out] ref VelnerioCamCtrl ppCCdirect);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x20)]
        void Resize();
        /// <summary>
        /// Position and size are each limited to the short range, just like the coordinates passed
        /// to SetOffsetPosition.
        /// </summary>
        [DispId(0x21), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SetWindowPosition([In] short sX, [In] short sY, [In] short sWidth, [In] short sHeight);
        [DispId(0x22), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Set1x1Mode([In, MarshalAs(UnmanagedType.BStr)] string bstrURL, [In] int lPort, [In] short sCamera);
        [DispId(0x23)]
        short CameraZoomState { [DispId(0x23), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x23)] [param: In] set; }
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x24)]
        void SetOffsetPosition([In] short xPos, [In] short yPos);
        /// <summary>
        /// The value is an unsigned 16-bit number, unlike the signed shorts used by the other
        /// members.
        /// </summary>
        [DispId(0x25), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void ToggleFullScreen([In] ushort usValue);
        /// <summary>
        /// All three credential strings go out as separate BSTRs alongside a short type selector.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x26)]
        void SetUser([In] short sType, [MarshalAs(UnmanagedType.BStr), In] string bstrUser, [MarshalAs(UnmanagedType.BStr), In] string bstrPassword, [MarshalAs(UnmanagedType.BStr), In] string bstrDomain);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x27)]
        void SetNCLicenseInfo([In, MarshalAs(UnmanagedType.BStr)] string bstrProductID, [MarshalAs(UnmanagedType.BStr), In] string bstrLicenseKey);
        [DispId(40)]
        short AutoHideText { [DispId(40), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [DispId(40), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [param: In] set; }
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x29)]
        void SetLimitBandwidth2([In] int nBandwidth);
        /// <summary>
        /// The overlay object is marshalled as a raw IUnknown pointer. Any COM-visible object can
        /// be passed, and the native side decides which interfaces it queries for.
        /// </summary>
        [DispId(0x2a), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void VideoOverlay([In, MarshalAs(UnmanagedType.IUnknown)] object pVideoOverlay, [In] short State);
        /// <summary>
        /// The enum is aliased to IxnoDor.eDisplayRole, so type library tools show the named enum
        /// instead of a bare integer.
        /// </summary>
        [DispId(0x2b), ComAliasName("IxnoDor.eDisplayRole")]
        eDisplayRole DisplayRole { [DispId(0x2b), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: ComAliasName("IxnoDor.eDisplayRole")] get; [DispId(0x2b), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [param: In, ComAliasName("IxnoDor.eDisplayRole")] set; }
        /// <summary>
        /// Unlike most numeric properties here, KeepAlive is a full 32-bit int.
        /// </summary>
        [DispId(0x2c)]
        int KeepAlive { [DispId(0x2c), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [DispId(0x2c), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [param: In] set; }
        /// <summary>
        /// Takes no arguments and reports nothing back. Its effect can only be observed through the
        /// control's other members.
        /// </summary>
        [DispId(0x2d), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void RetryLostCameras();
        /// <summary>
        /// Dispatch ID 0x2e is the highest one in this interface. A member added later would need a
        /// new, unused ID and would belong at the end so existing vtable slots keep their
        /// positions.
        /// </summary>
        [DispId(0x2e)]
        short Native1x1Video { [DispId(0x2e), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [DispId(0x2e), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [param: In] set; }
    }
}
