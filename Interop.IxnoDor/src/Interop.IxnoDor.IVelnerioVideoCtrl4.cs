/*
 * Declares the managed view of a COM interface, IVelnerioVideoCtrl4, which extends
 * IVelnerioVideoCtrl3 with properties and methods that take URLs, ports, camera and pane numbers,
 * XML strings and display settings. Casting a COM object to this type makes the runtime query it
 * for the Guid above, and the cast throws InvalidCastException when the object does not support
 * that interface. No member has a managed body. The runtime forwards every call through the
 * wrapper to the native object, marshals arguments as their attributes direct, and turns a failed
 * HRESULT into an exception.
 */
namespace IxnoDor {
    
    
    /// <summary>
    /// IVelnerioVideoCtrl4 Interface
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("C1C8F1A1-0AA0-4131-9F91-576F66D97FA6")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(4160)]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public interface IVelnerioVideoCtrl4 : IVelnerioVideoCtrl3 {
        
        /// <summary>
        /// This is the first member declared on this interface. The members of a COM interface
        /// imported with ComImport are bound by their position in the vtable, after the inherited
        /// IVelnerioVideoCtrl3 slots, and not by name. Reordering, inserting or removing any member
        /// here would send early-bound calls to the wrong native method. Only the DispId values
        /// protect late-bound callers.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(-504)]
        int BorderStyle {
            // The getter and setter share DispId -504 with the property. A late-bound caller picks
            // between them by the IDispatch invoke kind, property get or property put, not by a
            // separate id. For early-bound calls each accessor is its own vtable slot. The native
            // method writes the int through an out pointer, and the runtime returns it as this
            // value.
            [System.Runtime.InteropServices.DispIdAttribute(-504)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            // The int is passed by value and marked In, so nothing comes back to the caller. There
            // is no managed range check. If the native put returns a failing HRESULT, the
            // assignment throws; otherwise the value is taken as given.
            [System.Runtime.InteropServices.DispIdAttribute(-504)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
        
        /// <summary>
        /// BorderVisible Property
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(-519)]
        bool BorderVisible {
            // bool has no MarshalAs here, and in a COM interface it defaults to VARIANT_BOOL, a
            // 16-bit value. On read, 0 becomes false and any nonzero value, for example -1 or 1,
            // becomes true.
            [System.Runtime.InteropServices.DispIdAttribute(-519)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            // On write, true is sent as -1, with all 16 bits set, and false as 0. Adding
            // MarshalAs(UnmanagedType.Bool) or U1 would change the size the native put method
            // receives, so the default marshaling has to stay as it is.
            [System.Runtime.InteropServices.DispIdAttribute(-519)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
        
        /// <summary>
        /// AddCamera Method
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void AddCamera(
                        [System.Runtime.InteropServices.In()]
                        [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
                        string bstrURL, [System.Runtime.InteropServices.In()]
                        int lPort, [System.Runtime.InteropServices.In()]
                        short sCamera, [System.Runtime.InteropServices.In()]
                        short sPane, [System.Runtime.InteropServices.In()]
                        short sWidth, [System.Runtime.InteropServices.In()]
                        short sHeight, [System.Runtime.InteropServices.In()]
                        short sQuality, [System.Runtime.InteropServices.In()]
                        short sYThreshold, [System.Runtime.InteropServices.In()]
                        short sUVThreshold);
        
        /// <summary>
        /// RequestKey Method
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void RequestKey(
                        [System.Runtime.InteropServices.In()]
                        [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
                        string bstrURL, [System.Runtime.InteropServices.In()]
                        int lPort, [System.Runtime.InteropServices.In()]
                        short sCamera);
        
        /// <summary>
        /// RemoveCamera Method
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void RemoveCamera(
                        [System.Runtime.InteropServices.In()]
                        [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
                        string bstrURL, [System.Runtime.InteropServices.In()]
                        int lPort, [System.Runtime.InteropServices.In()]
                        short sCamera);
        
        /// <summary>
        /// SetMode Method
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(9)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetMode([System.Runtime.InteropServices.In()] short sMode);
        
        /// <summary>
        /// AddDefaultCamera Method
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(10)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void AddDefaultCamera(
                        [System.Runtime.InteropServices.In()]
                        [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
                        string bstrURL, [System.Runtime.InteropServices.In()]
                        int lPort, [System.Runtime.InteropServices.In()]
                        short sCamera, [System.Runtime.InteropServices.In()]
                        short sPane);
        
        /// <summary>
        /// QualityDefault Property
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(11)]
        short QualityDefault {
            // QualityDefault crosses as a 16-bit signed short, so the getter can only return
            // -32768 through 32767. No narrower range is enforced on the managed side.
            [System.Runtime.InteropServices.DispIdAttribute(11)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            // Code that computes this value as an int must narrow it. In an unchecked context,
            // (short)40000 wraps to -25536 and is sent as is. A checked context throws
            // OverflowException before the native call is made.
            [System.Runtime.InteropServices.DispIdAttribute(11)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
        
        /// <summary>
        /// RemoveAllCameras Method
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(12)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void RemoveAllCameras();
        
        /// <summary>
        /// DirectDraw Property
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(13)]
        short DirectDraw {
            // DirectDraw is typed as a short, not a bool, so the caller sees the raw 16-bit value
            // the native getter writes, not a normalised true or false. A value such as -1 comes
            // back unchanged.
            [System.Runtime.InteropServices.DispIdAttribute(13)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            // The setter sends the exact short given. Nothing maps 1 to -1 or clamps the value, so
            // a caller that uses this as a flag has to pass the value the native control expects.
            [System.Runtime.InteropServices.DispIdAttribute(13)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
        
        /// <summary>
        /// SaveConfiguration Method
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(14)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SaveConfiguration(
                        [System.Runtime.InteropServices.In()]
                        [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
                        string bstrName, [System.Runtime.InteropServices.In()]
                        [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
                        string bstrLocation, [System.Runtime.InteropServices.In()]
                        short sSaveAll);
        
        /// <summary>
        /// LoadConfiguration Method
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(15)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void LoadConfiguration(
                        [System.Runtime.InteropServices.In()]
                        [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
                        string bstrName, [System.Runtime.InteropServices.In()]
                        [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
                        string bstrLocation);
        
        /// <summary>
        /// ShowOverlay Property
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(16)]
        short ShowOverlay {
            // The property declaration takes no vtable slot of its own; only its accessors do, one
            // each. Removing either accessor would shift every later member by one slot.
            [System.Runtime.InteropServices.DispIdAttribute(16)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            // The value carries In as its only direction, so the native put method gets a copy.
            // Any change it makes to its parameter does not reach the caller.
            [System.Runtime.InteropServices.DispIdAttribute(16)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
        
        /// <summary>
        /// EnableRtClickMenu Property
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(17)]
        short EnableRtClickMenu {
            // The native method writes a short through a pointer and returns an HRESULT. The
            // runtime hands back the short only when that HRESULT signals success; on failure it
            // throws, and no value is returned.
            [System.Runtime.InteropServices.DispIdAttribute(17)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            // A late-bound set goes through IDispatch::Invoke with DispId 17 and the property-put
            // flag. The DispId must therefore match the native type library even when the vtable
            // order is kept intact.
            [System.Runtime.InteropServices.DispIdAttribute(17)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
        
        /// <summary>
        /// GetPaneSettings Method
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(18)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void GetPaneSettings(
                        [System.Runtime.InteropServices.In()]
                        short sPane, [System.Runtime.InteropServices.Out()]
                        [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
                        out string pbstrXML);
        
        /// <summary>
        /// LumaDefault Property
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(19)]
        short LumaDefault {
            // LumaDefault and ChromaDefault are adjacent and both carry a short. Swapping their
            // declarations would still compile, but early-bound reads and writes would then reach
            // the other native property.
            [System.Runtime.InteropServices.DispIdAttribute(19)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            // There is no managed field behind this property. Each assignment is one native call,
            // and reading LumaDefault afterwards asks the native control again and returns
            // whatever it stored, which may not be the value assigned.
            [System.Runtime.InteropServices.DispIdAttribute(19)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
        
        /// <summary>
        /// ChromaDefault Property
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(20)]
        short ChromaDefault {
            // Each read is a fresh cross-boundary call. When several uses must see the same
            // ChromaDefault value, copy it to a local once instead of reading the property
            // repeatedly.
            [System.Runtime.InteropServices.DispIdAttribute(20)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            // A literal that fits needs no cast, for example ChromaDefault = 100. An int variable
            // needs an explicit cast to short, and that cast follows the same wrap rules as
            // QualityDefault.
            [System.Runtime.InteropServices.DispIdAttribute(20)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
        
        /// <summary>
        /// Mode Property
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(21)]
        short Mode {
            // Mode has only a getter, so it takes one vtable slot, not two, and assigning to it
            // does not compile. Adding a setter here would insert a slot and shift every member
            // declared after it.
            [System.Runtime.InteropServices.DispIdAttribute(21)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// SetUrlList Method
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(22)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetUrlList([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrXMLURLs);
        
        /// <summary>
        /// ShowMetrics Property
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(23)]
        short ShowMetrics {
            // If the wrapper has already been released, for example by
            // Marshal.FinalReleaseComObject, any accessor here, including this getter, throws
            // InvalidComObjectException instead of reaching native code.
            [System.Runtime.InteropServices.DispIdAttribute(23)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            // An early-bound set passes the short directly as the native argument. A late-bound
            // put through IDispatch carries the same value inside a VARIANT of type VT_I2.
            [System.Runtime.InteropServices.DispIdAttribute(23)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
        
        /// <summary>
        /// ProcessDataBuffer Method
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(24)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(64)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void ProcessDataBuffer(
                        [System.Runtime.InteropServices.In()]
                        int lSessionID, [System.Runtime.InteropServices.In()]
                        int lpBuff, [System.Runtime.InteropServices.In()]
                        int lNumBytes);
        
        /// <summary>
        /// ProcessCameraInfoBuffer Method
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(25)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(64)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void ProcessCameraInfoBuffer(
                        [System.Runtime.InteropServices.In()]
                        int lSessionID, [System.Runtime.InteropServices.In()]
                        int lpBuff, [System.Runtime.InteropServices.In()]
                        int lNumBytes);
        
        /// <summary>
        /// SetLimitBandwidth Method
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(26)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetLimitBandwidth([System.Runtime.InteropServices.In()] System.UInt32 dwBandwidth);
        
        /// <summary>
        /// BeginCameraControlSession Method
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(27)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void BeginCameraControlSession([System.Runtime.InteropServices.In()] short sPane);
        
        /// <summary>
        /// DirectCameraControl Property
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(28)]
        object DirectCameraControl {
            // The return value is marshaled as an IDispatch pointer and surfaced as object. A
            // non-null pointer becomes a runtime callable wrapper that the caller can use
            // late-bound or cast to a COM interface, and a null pointer arrives as null. With no
            // setter, this property takes a single vtable slot.
            [System.Runtime.InteropServices.DispIdAttribute(28)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// ShowCameraControl Property
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(29)]
        short ShowCameraControl {
            // ShowCameraControl holds a 16-bit integer, not a VARIANT_BOOL, and unlike
            // BorderVisible it involves no bool conversion. A C# true or false therefore cannot be
            // assigned without first turning it into a number.
            [System.Runtime.InteropServices.DispIdAttribute(29)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            // The managed parameter type must match the native put signature exactly. short has to
            // stay short here, because a wider type would change the argument the native method
            // reads.
            [System.Runtime.InteropServices.DispIdAttribute(29)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
        
        /// <summary>
        /// IsCameraControlActive Method
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(30)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        short IsCameraControlActive([System.Runtime.InteropServices.In()] short sPane);
        
        /// <summary>
        /// InitDirectCameraControl Method
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(31)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void InitDirectCameraControl(
                        [System.Runtime.InteropServices.In(), System.Runtime.InteropServices.Out()]
                        [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
                        ref VelnerioCamCtrl ppCCdirect);
        
        /// <summary>
        /// Resize Method
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(32)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Resize();
        
        /// <summary>
        /// SetWindowPosition Method
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(33)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetWindowPosition(
                        [System.Runtime.InteropServices.In()]
                        short sX, [System.Runtime.InteropServices.In()]
                        short sY, [System.Runtime.InteropServices.In()]
                        short sWidth, [System.Runtime.InteropServices.In()]
                        short sHeight);
        
        /// <summary>
        /// Set1x1Mode Method
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(34)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Set1x1Mode(
                        [System.Runtime.InteropServices.In()]
                        [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
                        string bstrURL, [System.Runtime.InteropServices.In()]
                        int lPort, [System.Runtime.InteropServices.In()]
                        short sCamera);
        
        /// <summary>
        /// CameraZoomState Property
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(35)]
        short CameraZoomState {
            // This is a ComImport interface with no InterfaceType attribute, so it is treated as
            // dual. Early-bound C# calls to this getter go straight through the vtable and never
            // use DispId 35, which matters only to IDispatch callers such as dynamic.
            [System.Runtime.InteropServices.DispIdAttribute(35)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            // The setter takes no pane or camera argument, so the value applies to the whole
            // object this interface reference points at, not to one pane.
            [System.Runtime.InteropServices.DispIdAttribute(35)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
        
        /// <summary>
        /// SetOffsetPosition Method
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(36)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetOffsetPosition(
                        [System.Runtime.InteropServices.In()]
                        short xPos, [System.Runtime.InteropServices.In()]
                        short yPos);
        
        /// <summary>
        /// ToggleFullScreen Method
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(37)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void ToggleFullScreen([System.Runtime.InteropServices.In()] ushort usValue);
        
        /// <summary>
        /// SetUser Method
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(38)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetUser(
                        [System.Runtime.InteropServices.In()]
                        short sType, [System.Runtime.InteropServices.In()]
                        [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
                        string bstrUser, [System.Runtime.InteropServices.In()]
                        [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
                        string bstrPassword, [System.Runtime.InteropServices.In()]
                        [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
                        string bstrDomain);
        
        /// <summary>
        /// SetNCLicenseInfo Method
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(39)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetNCLicenseInfo(
                        [System.Runtime.InteropServices.In()]
                        [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
                        string bstrProductID, [System.Runtime.InteropServices.In()]
                        [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
                        string bstrLicenseKey);
        
        /// <summary>
        /// AutoHideText Property
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(40)]
        short AutoHideText {
            // A failing HRESULT here becomes a managed exception chosen by the runtime. Well-known
            // codes map to specific types, for example E_OUTOFMEMORY to OutOfMemoryException and
            // E_INVALIDARG to ArgumentException. Any other code becomes a COMException with the
            // HRESULT in its ErrorCode.
            [System.Runtime.InteropServices.DispIdAttribute(40)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            // When the native object reports error information through IErrorInfo, the runtime
            // uses that description as the message of the exception thrown by a failed set.
            // Otherwise the message describes only the HRESULT.
            [System.Runtime.InteropServices.DispIdAttribute(40)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
        
        /// <summary>
        /// SetLimitBandwidth2 Method
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(41)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetLimitBandwidth2([System.Runtime.InteropServices.In()] int nBandwidth);
        
        /// <summary>
        /// VideoOverlay Method
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(42)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void VideoOverlay(
                        [System.Runtime.InteropServices.In()]
                        [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IUnknown)]
                        object pVideoOverlay, [System.Runtime.InteropServices.In()]
                        short State);
        
        /// <summary>
        /// DisplayRole Property
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(43)]
        [System.Runtime.InteropServices.ComAliasNameAttribute("IxnoDor.eDisplayRole")]
        eDisplayRole DisplayRole {
            // The getter is marked with ComAliasName so the typelib alias IxnoDor.eDisplayRole is
            // kept on the return value. The value crosses the boundary as the enum's underlying
            // integer, so any integer value arrives even if it names no enum member.
            [System.Runtime.InteropServices.DispIdAttribute(43)]
            [return: System.Runtime.InteropServices.ComAliasNameAttribute("IxnoDor.eDisplayRole")]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            // ComAliasName only records the alias for tools that read metadata and does not change
            // marshaling. For example, (eDisplayRole)99 is sent as the integer 99. A caller that
            // should pass only declared members can test with Enum.IsDefined before assigning.
            [System.Runtime.InteropServices.DispIdAttribute(43)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.ComAliasNameAttribute("IxnoDor.eDisplayRole")]
            set;
        }
        
        /// <summary>
        /// KeepAlive Property
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(44)]
        int KeepAlive {
            // KeepAlive and BorderStyle are the only int-typed properties in this interface. The
            // getter returns any value from -2147483648 through 2147483647 without narrowing.
            [System.Runtime.InteropServices.DispIdAttribute(44)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            // A value held as a long wraps when cast to int in an unchecked context. For example,
            // 4294967296L + 5 becomes 5 and is sent as 5.
            [System.Runtime.InteropServices.DispIdAttribute(44)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
        
        /// <summary>
        /// RetryLostCameras Method
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(45)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void RetryLostCameras();
        
        /// <summary>
        /// Native1x1Video Property
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(46)]
        short Native1x1Video {
            // The two accessor slots of Native1x1Video lie between RetryLostCameras and
            // SwitchCameraCommandRouter. Moving this property block would send early-bound calls
            // for all three members to the wrong native entries.
            [System.Runtime.InteropServices.DispIdAttribute(46)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            // In C#, the expression x.Native1x1Video = 1 evaluates to 1 without reading the
            // property back. A chained assignment therefore passes on the assigned value, not any
            // value the native side may have adjusted.
            [System.Runtime.InteropServices.DispIdAttribute(46)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
        
        /// <summary>
        /// SwitchCameraCommandRouter Method
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(47)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SwitchCameraCommandRouter(
                        [System.Runtime.InteropServices.In()]
                        [System.Runtime.InteropServices.ComAliasNameAttribute("IxnoDor.RouterType")]
                        RouterType RouterType, [System.Runtime.InteropServices.In()]
                        short sPane);
        
        /// <summary>
        /// ShowUIControlOverlay Method
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(48)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void ShowUIControlOverlay([System.Runtime.InteropServices.In()] short sPane);
        
        /// <summary>
        /// HideUIControlOverlay Method
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(49)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void HideUIControlOverlay([System.Runtime.InteropServices.In()] short sPane);
        
        /// <summary>
        /// SetVirtualMonitorText Method
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(50)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetVirtualMonitorText(
                        [System.Runtime.InteropServices.In()]
                        short sPane, [System.Runtime.InteropServices.In()]
                        [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
                        string text);
        
        /// <summary>
        /// BaseImageSize Property
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(51)]
        [System.Runtime.InteropServices.ComAliasNameAttribute("IxnoDor.eBaseImage")]
        eBaseImage BaseImageSize {
            // BaseImageSize keeps the IxnoDor.eBaseImage alias on its return value. The enum is
            // passed as its underlying integer, so values outside the declared members are not
            // rejected here.
            [System.Runtime.InteropServices.DispIdAttribute(51)]
            [return: System.Runtime.InteropServices.ComAliasNameAttribute("IxnoDor.eBaseImage")]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            // This is the last slot of the interface. A member added to a later interface version
            // belongs in a derived interface, as this one derives from IVelnerioVideoCtrl3, rather
            // than being appended here.
            [System.Runtime.InteropServices.DispIdAttribute(51)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.ComAliasNameAttribute("IxnoDor.eBaseImage")]
            set;
        }
    }
}
