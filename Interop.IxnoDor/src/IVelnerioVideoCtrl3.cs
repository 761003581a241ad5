/*
 * Declares a COM interop interface that extends another dual interface with members for placing
 * cameras in panes, saving and loading settings, display options and camera control. No member has
 * a managed body: each one marked InternalCall is forwarded by the runtime's COM marshaling to the
 * native object, either through its vtable slot or through its DispId. The marshaler converts
 * strings to and from BSTRs, passes enums as integers and hands objects over as IDispatch or
 * IUnknown pointers. Members inherited from the base interface take the vtable slots before these
 * ones.
 */
namespace IxnoDor
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// TypeLibType 0x1040 marks this as a dual, dispatchable interface, so each member is reachable
    /// both through its vtable slot and through its DispId. Declaration order fixes the vtable
    /// slots, so don't reorder, insert or remove members, and keep every DispId unchanged.
    /// </summary>
    [ComImport, Guid("BE135E01-3D5C-45E5-A02D-BCFF88C964B0"), TypeLibType(0x1040)]
    public interface IVelnerioVideoCtrl3 : IVelnerioVideoCtrl2
    {
        /// <summary>
        /// -504 is the standard stock DispId for BorderStyle. Hosts look it up by this number, not
        /// by name.
        /// </summary>
        [DispId(-504)]
        int BorderStyle { [MethodImpl(MethodImplOptions.InternalCall), DispId(-504)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(-504)] [param: In] set; }
        /// <summary>
        /// -519 is the standard stock DispId for BorderVisible.
        /// </summary>
        [DispId(-519)]
        bool BorderVisible { [MethodImpl(MethodImplOptions.InternalCall), DispId(-519)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(-519)] [param: In] set; }
        /// <summary>
        /// A camera is identified by the URL, port and camera number, and the same three values
        /// appear in RequestKey, RemoveCamera and Set1x1Mode. The size, quality and threshold
        /// arguments are 16-bit shorts, so callers must keep them within -32768 to 32767.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
        void AddCamera([In, MarshalAs(UnmanagedType.BStr)] string bstrURL, [In] int lPort, [In] short sCamera, [In] short sPane, [In] short sWidth, [In] short sHeight, [In] short sQuality, [In] short sYThreshold, [In] short sUVThreshold);
        /// <summary>
        /// The same URL, port and camera triple as AddCamera, without the pane and picture
        /// arguments.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
        void RequestKey([In, MarshalAs(UnmanagedType.BStr)] string bstrURL, [In] int lPort, [In] short sCamera);
        /// <summary>
        /// Removes the camera named by the same triple that AddCamera took.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(4)]
        void RemoveCamera([In, MarshalAs(UnmanagedType.BStr)] string bstrURL, [In] int lPort, [In] short sCamera);
        /// <summary>
        /// Mode at DispId 0x15 has only a getter, so this method is the only way to change the mode
        /// through this interface.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(9)]
        void SetMode([In] short sMode);
        /// <summary>
        /// Takes the same arguments as AddCamera up to sPane, without the size, quality and
        /// threshold values.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(10)]
        void AddDefaultCamera([In, MarshalAs(UnmanagedType.BStr)] string bstrURL, [In] int lPort, [In] short sCamera, [In] short sPane);
        /// <summary>
        /// Like most switches here, this is a short rather than a bool such as BorderVisible, so
        /// the raw 16-bit value crosses the boundary unchanged.
        /// </summary>
        [DispId(11)]
        short QualityDefault { [MethodImpl(MethodImplOptions.InternalCall), DispId(11)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(11)] [param: In] set; }
        [MethodImpl(MethodImplOptions.InternalCall), DispId(12)]
        void RemoveAllCameras();
        [DispId(13)]
        short DirectDraw { [MethodImpl(MethodImplOptions.InternalCall), DispId(13)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(13)] [param: In] set; }
        /// <summary>
        /// The name and location form a pair that LoadConfiguration takes back. sSaveAll is a
        /// short, not a bool.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(14)]
        void SaveConfiguration([In, MarshalAs(UnmanagedType.BStr)] string bstrName, [In, MarshalAs(UnmanagedType.BStr)] string bstrLocation, [In] short sSaveAll);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(15)]
        void LoadConfiguration([In, MarshalAs(UnmanagedType.BStr)] string bstrName, [In, MarshalAs(UnmanagedType.BStr)] string bstrLocation);
        [DispId(0x10)]
        short ShowOverlay { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x10)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x10)] [param: In] set; }
        [DispId(0x11)]
        short EnableRtClickMenu { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x11)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x11)] [param: In] set; }
        /// <summary>
        /// The returned BSTR is turned into a managed string, and the marshaler frees the native
        /// BSTR afterwards.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x12)]
        void GetPaneSettings([In] short sPane, [MarshalAs(UnmanagedType.BStr)] out string pbstrXML);
        [DispId(0x13)]
        short LumaDefault { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x13)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x13)] [param: In] set; }
        [DispId(20)]
        short ChromaDefault { [MethodImpl(MethodImplOptions.InternalCall), DispId(20)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(20)] [param: In] set; }
        /// <summary>
        /// This property has no setter, so assigning to it won't compile. Use SetMode instead.
        /// </summary>
        [DispId(0x15)]
        short Mode { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x15)] get; }
        /// <summary>
        /// The whole URL list goes in one XML string, not as separate arguments.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x16)]
        void SetUrlList([In, MarshalAs(UnmanagedType.BStr)] string bstrXMLURLs);
        [DispId(0x17)]
        short ShowMetrics { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x17)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x17)] [param: In] set; }
        /// <summary>
        /// TypeLibFunc 0x40 hides this method from type browsers. The buffer address is passed as a
        /// 32-bit int, so it must be an address that fits in 32 bits.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x18), TypeLibFunc(0x40)]
        void ProcessDataBuffer([In] int lSessionID, [In] int lpBuff, [In] int lNumBytes);
        /// <summary>
        /// Hidden like ProcessDataBuffer. It takes the same session, address and length arguments.
        /// </summary>
        [TypeLibFunc(0x40), MethodImpl(MethodImplOptions.InternalCall), DispId(0x19)]
        void ProcessCameraInfoBuffer([In] int lSessionID, [In] int lpBuff, [In] int lNumBytes);
        /// <summary>
        /// Takes an unsigned 32-bit value. Negative numbers can't be passed here, but they can be
        /// passed to SetLimitBandwidth2.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x1a)]
        void SetLimitBandwidth([In] uint dwBandwidth);
        /// <summary>
        /// Works per pane, like IsCameraControlActive, ShowUIControlOverlay and
        /// HideUIControlOverlay.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x1b)]
        void BeginCameraControlSession([In] short sPane);
        /// <summary>
        /// Returned as a late-bound IDispatch object, so members are resolved by name at run time.
        /// </summary>
        [DispId(0x1c)]
        object DirectCameraControl { [return: MarshalAs(UnmanagedType.IDispatch)] [MethodImpl(MethodImplOptions.InternalCall), DispId(0x1c)] get; }
        [DispId(0x1d)]
        short ShowCameraControl { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x1d)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x1d)] [param: In] set; }
        /// <summary>
        /// The result is a short, not a bool, so callers compare it to values rather than treating
        /// it as true or false.
        /// </summary>
        [DispId(30), MethodImpl(MethodImplOptions.InternalCall)]
        short IsCameraControlActive([In] short sPane);
        /// <summary>
        /// Because the argument is ref with In and Out, the interface pointer is sent in, and
        /// whatever the callee stores is written back into the caller's variable.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x1f)]
        void InitDirectCameraControl([In, Out, MarshalAs(UnmanagedType.Interface)] ref VelnerioCamCtrl ppCCdirect);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x20)]
        void Resize();
        /// <summary>
        /// The position and size are shorts, so coordinates beyond the 16-bit range can't be
        /// expressed.
        /// </summary>
        [DispId(0x21), MethodImpl(MethodImplOptions.InternalCall)]
        void SetWindowPosition([In] short sX, [In] short sY, [In] short sWidth, [In] short sHeight);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x22)]
        void Set1x1Mode([In, MarshalAs(UnmanagedType.BStr)] string bstrURL, [In] int lPort, [In] short sCamera);
        /// <summary>
        /// A short state value with the same get and set DispId, like the other short properties.
        /// </summary>
        [DispId(0x23)]
        short CameraZoomState { [DispId(0x23), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(0x23), MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
        /// <summary>
        /// Takes two short coordinates. The pane is not an argument here.
        /// </summary>
        [DispId(0x24), MethodImpl(MethodImplOptions.InternalCall)]
        void SetOffsetPosition([In] short xPos, [In] short yPos);
        /// <summary>
        /// The argument is unsigned 16-bit, 0 to 65535, unlike the signed shorts used elsewhere.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x25)]
        void ToggleFullScreen([In] ushort usValue);
        /// <summary>
        /// The user, password and domain are copied into BSTRs for the call. sType is a short that
        /// comes first.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x26)]
        void SetUser([In] short sType, [In, MarshalAs(UnmanagedType.BStr)] string bstrUser, [In, MarshalAs(UnmanagedType.BStr)] string bstrPassword, [In, MarshalAs(UnmanagedType.BStr)] string bstrDomain);
        /// <summary>
        /// The product ID and key are both BSTR strings, with no return value.
        /// </summary>
        [DispId(0x27), MethodImpl(MethodImplOptions.InternalCall)]
        void SetNCLicenseInfo([In, MarshalAs(UnmanagedType.BStr)] string bstrProductID, [In, MarshalAs(UnmanagedType.BStr)] string bstrLicenseKey);
        [DispId(40)]
        short AutoHideText { [MethodImpl(MethodImplOptions.InternalCall), DispId(40)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(40)] [param: In] set; }
        /// <summary>
        /// A separate DispId from SetLimitBandwidth, taking a signed int, so values above
        /// int.MaxValue can only go through the uint version.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x29)]
        void SetLimitBandwidth2([In] int nBandwidth);
        /// <summary>
        /// Marshaled as plain IUnknown, so any COM object can be passed without IDispatch support.
        /// State is a short.
        /// </summary>
        [DispId(0x2a), MethodImpl(MethodImplOptions.InternalCall)]
        void VideoOverlay([In, MarshalAs(UnmanagedType.IUnknown)] object pVideoOverlay, [In] short State);
        /// <summary>
        /// The enum crosses as its underlying integer. ComAliasName keeps the type library name for
        /// tools.
        /// </summary>
        [DispId(0x2b), ComAliasName("IxnoDor.eDisplayRole")]
        eDisplayRole DisplayRole { [DispId(0x2b), MethodImpl(MethodImplOptions.InternalCall)] [return: ComAliasName("IxnoDor.eDisplayRole")] get; [DispId(0x2b), MethodImpl(MethodImplOptions.InternalCall)] [param: In, ComAliasName("IxnoDor.eDisplayRole")] set; }
        /// <summary>
        /// An int, unlike the short switches around it, so it carries 32-bit values.
        /// </summary>
        [DispId(0x2c)]
        int KeepAlive { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x2c)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x2c)] [param: In] set; }
        /// <summary>
        /// Takes no arguments and acts on no single pane or camera triple.
        /// </summary>
        [DispId(0x2d), MethodImpl(MethodImplOptions.InternalCall)]
        void RetryLostCameras();
        /// <summary>
        /// A short switch like the others, with DispId 0x2e on both accessors.
        /// </summary>
        [DispId(0x2e)]
        short Native1x1Video { [DispId(0x2e), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(0x2e), MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
        /// <summary>
        /// The parameter shares its name with its enum type. It crosses as an integer, followed by
        /// the pane number.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x2f)]
        void SwitchCameraCommandRouter([In, ComAliasName("IxnoDor.RouterType")] RouterType RouterType, [In] short sPane);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x30)]
        void ShowUIControlOverlay([In] short sPane);
        /// <summary>
        /// Pairs with ShowUIControlOverlay and takes the same pane argument.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x31)]
        void HideUIControlOverlay([In] short sPane);
        /// <summary>
        /// The pane number is followed by the text, which is marshaled as a BSTR.
        /// </summary>
        [DispId(50), MethodImpl(MethodImplOptions.InternalCall)]
        void SetVirtualMonitorText([In] short sPane, [In, MarshalAs(UnmanagedType.BStr)] string text);
    }
}
