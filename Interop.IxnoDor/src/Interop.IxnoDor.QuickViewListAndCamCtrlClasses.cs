/*
 * Declares managed wrappers for two COM classes, so that managed code can create each one with new
 * and call its members. Each class's Guid attribute holds the CLSID that new uses to activate the
 * COM object. ClassInterfaceType.None means no class interface is generated, so callers reach the
 * members only through the interfaces each class implements. Every method is extern with
 * InternalCall, so there are no managed bodies: the runtime forwards each call to the COM object
 * and marshals strings as BSTRs. Every camera-control method takes a short pane index as its first
 * argument and passes it on unchanged.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace IxnoDor
{
    /// <summary>
    /// Interop: VelnerioCCQuickViewList
    /// </summary>
    [ComImport,
    Guid("528E92B6-0EA3-48F8-851B-C32FB8120D53"),
    ClassInterface(ClassInterfaceType.None),
    TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class VelnerioCCQuickViewListClass : VelnerioCCQuickViewList, IVelnerioCCQuickViewList
    {
        /// <summary>
        /// The method returns two values through out parameters. The marshaler turns the BSTR
        /// written to pName into a managed string and then frees the native copy, so callers never
        /// handle BSTR memory.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(4)]
        public virtual extern void GetQuickView([In] short nIndex, out short pNumber, [MarshalAs(UnmanagedType.BStr)] out string pName);

        /// <summary>
        /// Unlike GetQuickView, the name comes back as the return value, and the return-position
        /// MarshalAs makes it arrive as a BSTR. DispId 6 must match the type library, because
        /// late-bound callers address members by these numbers rather than by name.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(6)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_QuickViewName([In] short sIndex);
    }

    /// <summary>
    /// Interop: VelnerioCamCtrl
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
	[ComImport, TypeLibType(TypeLibTypeFlags.FCanCreate), Guid("B0BC989B-DEF3-45F2-BEEC-2CBCD2B3A063")]
    public class VelnerioCamCtrlClass : VelnerioCamCtrl, IVelnerioCamCtrl
    {
        /// <summary>
        /// The DispIds here must match the member ids in the COM type library. Changing one would
        /// send late-bound IDispatch calls to a different member without any error.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        public virtual extern void BeginSession([In] short sPane);
        /// <summary>
        /// FHidden marks this member as hidden in the type library, so browsing tools don't list
        /// it. It can still be called like any other member.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [DispId(2)]
        public virtual extern void OnBeginSession([In] short sPane);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(4)]
        public virtual extern void EndSession([In] short sPane);
        [DispId(5)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Flip([In] short sPane);
        [DispId(6)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void FocusFar([In] short sPane);
        [DispId(7)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void FocusNear([In] short sPane);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(8)]
        public virtual extern void FocusStop([In] short sPane);
        [DispId(9)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void IrisClose([In] short sPane);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(10)]
        public virtual extern void IrisOpen([In] short sPane);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(11)]
        public virtual extern void IrisStop([In] short sPane);
        [DispId(12)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void IrisAuto([In] short sPane);
        /// <summary>
        /// The eDirection value is marshaled as its underlying integer. ComAliasName only records
        /// the type-library alias for tools and does not change the value sent.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(13)]
        public virtual extern void Nudge([In] short sPane, [In] [ComAliasName("IxnoDor.eDirection")] eDirection eNudge);
        /// <summary>
        /// Pan and tilt speeds travel as separate 16-bit shorts in one call, so each speed must fit
        /// between -32768 and 32767.
        /// </summary>
        [DispId(14)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void PanTilt([In] short sPane, [In] short sPanSpeed, [In] short sTiltSpeed);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(15)]
        public virtual extern void PanLeft([In] short sPane, [In] short sSpeed);
        [DispId(16)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void PanRight([In] short sPane, [In] short sSpeed);
        [DispId(17)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void PanStop([In] short sPane);
        [DispId(18)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void TiltUp([In] short sPane, [In] short sSpeed);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(19)]
        public virtual extern void TiltDown([In] short sPane, [In] short sSpeed);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(20)]
        public virtual extern void TiltStop([In] short sPane);
        /// <summary>
        /// cmdString is marshaled as a BSTR, and a null reference is passed as a null BSTR rather
        /// than an empty one.
        /// </summary>
        [DispId(21)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void PassThrough([In] short sPane, [In] [MarshalAs(UnmanagedType.BStr)] string cmdString);
        /// <summary>
        /// bStart is a plain 32-bit int and is passed through as is, with no conversion to a
        /// boolean type. The pattern number and the name are sent side by side in the same call.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(22)]
        public virtual extern void DefinePattern([In] short sPane, [In] int bStart, [In] short sPattern, [In] [MarshalAs(UnmanagedType.BStr)] string bstrName);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(23)]
        public virtual extern void RunPattern([In] short sPane, [In] short sRepeat, [In] short sPattern, [In] [MarshalAs(UnmanagedType.BStr)] string bstrName);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(24)]
        public virtual extern void TrackLeft([In] short sPane, [In] short sSpeed);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(25)]
        public virtual extern void TrackRight([In] short sPane, [In] short sSpeed);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(26)]
        public virtual extern void TrackStop([In] short sPane);
        [DispId(27)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ZoomIn([In] short sPane);
        [DispId(28)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ZoomOut([In] short sPane);
        [DispId(29)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ZoomStop([In] short sPane);
        /// <summary>
        /// The quick-view number and the name are both sent to the COM object, which receives each
        /// one unchanged.
        /// </summary>
        [DispId(30)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void DefineQuickView([In] short sPane, [In] short sQuickView, [In] [MarshalAs(UnmanagedType.BStr)] string bstrName);
        [DispId(31)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void RunQuickView([In] short sPane, [In] short sQuickView, [In] [MarshalAs(UnmanagedType.BStr)] string bstrName);
        /// <summary>
        /// These query methods return void and have no out parameters, so any result they produce
        /// does not come back through this call.
        /// </summary>
        [DispId(32)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void QueryFeatureList([In] short sPane);
        [DispId(33)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void QueryQuickViewList([In] short sPane);
        [DispId(34)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void QueryPatternList([In] short sPane);
        /// <summary>
        /// This method follows the same pattern as the others: one pane argument, no return value
        /// and no out parameters.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(35)]
        public virtual extern void ConfigurationMenu([In] short sPane);
    }
}
