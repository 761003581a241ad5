/*
 * Declares managed views of four dual COM interfaces for controlling cameras, so .NET code can
 * call a native component through its vtable or through IDispatch. Three list interfaces give
 * indexed lookups of features, patterns and quick views, with names returned as BSTRs that the
 * marshaler turns into managed strings. The control interface takes a short pane index as the
 * first argument of every call. None of these types holds state, and each call goes to the COM
 * object behind the interface.
 */
namespace IxnoDor {
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// ComImport with a fixed GUID means that casting a COM object to this interface runs
    /// QueryInterface for that IID, and the cast throws InvalidCastException if the object does not
    /// support it.
    /// </summary>
    [ComImportAttribute()]
    [GuidAttribute("526B9A96-2353-4A3C-B295-4D66E7C7410D")]
    [TypeLibTypeAttribute(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IVelnerioCCFeatureList {
        
        /// <summary>
        /// Returns the name, support flag and value for one index in a single call. The index is a
        /// 16-bit short, so it cannot go above 32767.
        /// </summary>
        [DispIdAttribute(4)]
        void GetFeature(short nIndex, [MarshalAsAttribute(UnmanagedType.BStr)] out string pName, out int pSupported, [MarshalAsAttribute(UnmanagedType.BStr)] out string pValue);
        
        /// <summary>
        /// The support flag comes back as a plain int and not a bool, so callers must interpret the
        /// number themselves.
        /// </summary>
        [DispIdAttribute(6)]
        int get_FeatureSupported(short nIndex);
        
        [DispIdAttribute(7)]
        [return: MarshalAsAttribute(UnmanagedType.BStr)]
        string get_FeatureValue(short nIndex);
    }
    
    [ComImportAttribute()]
    [GuidAttribute("CF73E6DE-3F8D-433F-BDEF-1D1A32A6E6B6")]
    [TypeLibTypeAttribute(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IVelnerioCCPatternList {
        
        /// <summary>
        /// Each entry returns a short number and a name together, while get_PatternName returns
        /// only the name for an index.
        /// </summary>
        [DispIdAttribute(4)]
        void GetPattern(short nIndex, out short pNumber, [MarshalAsAttribute(UnmanagedType.BStr)] out string pName);
        
        [DispIdAttribute(6)]
        [return: MarshalAsAttribute(UnmanagedType.BStr)]
        string get_PatternName(short sIndex);
    }
    
    [ComImportAttribute()]
    [GuidAttribute("264BD650-8E1B-4010-879F-100F1D5FFA70")]
    [TypeLibTypeAttribute(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IVelnerioCCQuickViewList {
        
        [DispIdAttribute(4)]
        void GetQuickView(short nIndex, out short pNumber, [MarshalAsAttribute(UnmanagedType.BStr)] out string pName);
        
        [DispIdAttribute(6)]
        [return: MarshalAsAttribute(UnmanagedType.BStr)]
        string get_QuickViewName(short sIndex);
    }
    
    /// <summary>
    /// Because these interfaces are dual, declaration order fixes the vtable slots. Reordering or
    /// inserting members breaks early-bound calls even when the DispIds stay the same.
    /// </summary>
    [ComImportAttribute()]
    [GuidAttribute("5D863C1C-CB91-43AB-9E07-2704EA57D35D")]
    [TypeLibTypeAttribute(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IVelnerioCamCtrl {
        
        [DispIdAttribute(1)]
        void BeginSession(short sPane);
        
        /// <summary>
        /// FHidden only hides this member from type-library browsers. It is still a vtable slot, so
        /// it must keep its place in the declaration order.
        /// </summary>
        [DispIdAttribute(2)]
        [TypeLibFuncAttribute(TypeLibFuncFlags.FHidden)]
        void OnBeginSession(short sPane);
        
        [DispIdAttribute(4)]
        void EndSession(short sPane);
        
        [DispIdAttribute(5)]
        void Flip(short sPane);
        
        [DispIdAttribute(6)]
        void FocusFar(short sPane);
        
        [DispIdAttribute(7)]
        void FocusNear(short sPane);
        
        [DispIdAttribute(8)]
        void FocusStop(short sPane);
        
        [DispIdAttribute(9)]
        void IrisClose(short sPane);
        
        [DispIdAttribute(10)]
        void IrisOpen(short sPane);
        
        [DispIdAttribute(11)]
        void IrisStop(short sPane);
        
        [DispIdAttribute(12)]
        void IrisAuto(short sPane);
        
        /// <summary>
        /// ComAliasName only records the type-library name of the enum for tools and does not
        /// change how the value is marshaled.
        /// </summary>
        [DispIdAttribute(13)]
        void Nudge(short sPane, [ComAliasNameAttribute("IxnoDor.eDirection")] eDirection eNudge);
        
        /// <summary>
        /// Sets both axes in one call with separate speeds, where PanLeft or TiltUp each move a
        /// single axis at one speed.
        /// </summary>
        [DispIdAttribute(14)]
        void PanTilt(short sPane, short sPanSpeed, short sTiltSpeed);
        
        [DispIdAttribute(15)]
        void PanLeft(short sPane, short sSpeed);
        
        [DispIdAttribute(16)]
        void PanRight(short sPane, short sSpeed);
        
        [DispIdAttribute(17)]
        void PanStop(short sPane);
        
        [DispIdAttribute(18)]
        void TiltUp(short sPane, short sSpeed);
        
        [DispIdAttribute(19)]
        void TiltDown(short sPane, short sSpeed);
        
        [DispIdAttribute(20)]
        void TiltStop(short sPane);
        
        [DispIdAttribute(21)]
        void PassThrough(short sPane, [MarshalAsAttribute(UnmanagedType.BStr)] string cmdString);
        
        /// <summary>
        /// bStart is declared as an int and not a bool, so it is passed to the component as a raw
        /// integer.
        /// </summary>
        [DispIdAttribute(22)]
        void DefinePattern(short sPane, int bStart, short sPattern, [MarshalAsAttribute(UnmanagedType.BStr)] string bstrName);
        
        [DispIdAttribute(23)]
        void RunPattern(short sPane, short sRepeat, short sPattern, [MarshalAsAttribute(UnmanagedType.BStr)] string bstrName);
        
        [DispIdAttribute(24)]
        void TrackLeft(short sPane, short sSpeed);
        
        [DispIdAttribute(25)]
        void TrackRight(short sPane, short sSpeed);
        
        [DispIdAttribute(26)]
        void TrackStop(short sPane);
        
        [DispIdAttribute(27)]
        void ZoomIn(short sPane);
        
        [DispIdAttribute(28)]
        void ZoomOut(short sPane);
        
        [DispIdAttribute(29)]
        void ZoomStop(short sPane);
        
        [DispIdAttribute(30)]
        void DefineQuickView(short sPane, short sQuickView, [MarshalAsAttribute(UnmanagedType.BStr)] string bstrName);
        
        [DispIdAttribute(31)]
        void RunQuickView(short sPane, short sQuickView, [MarshalAsAttribute(UnmanagedType.BStr)] string bstrName);
        
        /// <summary>
        /// The three Query methods return nothing, so no list comes back to the caller through
        /// these signatures.
        /// </summary>
        [DispIdAttribute(32)]
        void QueryFeatureList(short sPane);
        
        [DispIdAttribute(33)]
        void QueryQuickViewList(short sPane);
        
        [DispIdAttribute(34)]
        void QueryPatternList(short sPane);
        
        [DispIdAttribute(35)]
        void ConfigurationMenu(short sPane);
    }
}
