/*
 * Declares managed views of COM interfaces for groups, layers, single vector objects, an
 * automation object and a container, so that .NET code can call into an unmanaged component. Each
 * interface is marked ComImport with its own IID, so casting a runtime-callable wrapper to one of
 * them makes the runtime query the object for that IID, and the cast fails if the object does not
 * expose it. No member has a managed body; the CLR forwards each call to the COM object. Indexed
 * properties appear as get_/set_ method pairs that share one DispId.
 */
namespace TorsaTro
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// With no InterfaceType attribute the interface is treated as dual, so early-bound calls use
    /// vtable slots taken from declaration order; reordering, inserting or removing a member here
    /// shifts every later slot and sends calls to the wrong native method.
    /// </summary>
    [ComImport, Guid("00140612-B1BA-11CE-ABC6-F5B2E79D9E3F"), TypeLibType(0x1040)]
    public interface IMineViaGroup
    {
        /// <summary>
        /// Without PreserveSig, the declared short is the method's retval, and a failing HRESULT
        /// from the object is thrown as an exception rather than returned.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(4)]
        short Delete();
        /// <summary>
        /// nFlags is a 32-bit int, unlike the 16-bit nFlag of EnumObjects, and the native slot
        /// expects exactly that width.
        /// </summary>
        [DispId(5), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short DeleteClones([In] int nFlags);
        [DispId(6), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short Empty();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(7)]
        short EnumObjects([In] short nFlag);
    }

    [ComImport, Guid("00140606-B1BA-11CE-ABC6-F5B2E79D9E3F"), TypeLibType(0x1040)]
    public interface IMineViaLayer
    {
        /// <summary>
        /// These DispIds (6, 7, 10) differ from those of the same-named Delete, Empty and
        /// EnumObjects on IMineViaGroup (4, 6, 7), so a late-bound call by number must use the
        /// layer's own values.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(6)]
        short Delete();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(7)]
        short Empty();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(8)]
        short SetActive();
        [DispId(10), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short EnumObjects([In] short nFlag);
        // The layer's name, which 071 SmartIcon reads; no DispId for it is in the files.
        [DispId(1)]
        string Name { [return: MarshalAs(UnmanagedType.BStr)] get; }
    }

    [ComImport, Guid("00140604-B1BA-11CE-ABC6-F5B2E79D9E3F"), TypeLibType(0x1040)]
    public interface IMineViaObject
    {
        /// <summary>
        /// The rectangle is given as a corner plus a size, not as two corners, so the area from
        /// (10, 20) to (30, 50) is passed as 10, 20, 20, 30.
        /// </summary>
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool IsInsideRect([In] double fLeft, [In] double fTop, [In] double fWidth, [In] double fHeight);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(3)]
        bool IsInsideParallelogram([In] double x1, [In] double y1, [In] double z1, [In] double x2, [In] double y2, [In] double z2);
        [DispId(8), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short Delete();
        /// <summary>
        /// Y is an indexed property: getter and setter share DispId 10, a late-bound caller selects
        /// one through the property-get or property-put invoke flag, and nIndex is passed as the
        /// index argument to both.
        /// </summary>
        [DispId(10), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        double get_Y([In] int nIndex);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(10)]
        void set_Y([In] int nIndex, [In] double pVal);
        [DispId(11), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        double get_Z([In] int nIndex);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(11)]
        void set_Z([In] int nIndex, [In] double pVal);
        [DispId(0x1c), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        tagVectorPointType get_PointType([In] int nIndex);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x1c)]
        void set_PointType([In] int nIndex, [In] tagVectorPointType pVal);
        [DispId(0x1f), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short Explode();
        [DispId(0x20), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        short Insert([In] int nLayerIndex);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x34)]
        short InsertInGroup([In] int nGroupIndex);
        [DispId(0x3e), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void ShowTooltip([In] bool bShow);
        [DispId(0x5c), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void AddHyperlinkObject([In, MarshalAs(UnmanagedType.Interface)] MineViaObject pTargetObject, [In] bool bCurrentWindow);
        /// <summary>
        /// The path is marshalled as a BSTR built for the duration of the call.
        /// </summary>
        [DispId(0x5e), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void AddHyperlinkFile([In, MarshalAs(UnmanagedType.BStr)] string szTargetPath, [In] int hwndParent);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x5f)]
        void SetHyperlinkObject([In] int nIndex, [In, MarshalAs(UnmanagedType.Interface)] MineViaObject pTargetObject, [In] bool bCurrentWindow);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60)]
        void SetHyperlinkFile([In] int nIndex, [In, MarshalAs(UnmanagedType.BStr)] string szTargetPath, [In] int hwndParent);
        [DispId(0x62), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void GotoHyperlink([In] int nIndex);
        /// <summary>
        /// Nothing is returned directly; every result arrives through the out parameters, and the
        /// marshaler converts the returned BSTR for pTargetFile into a managed string.
        /// </summary>
        [DispId(0x63), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void GetHyperlink([In] int nIndex, out bool pbObject, out int pnID, out bool pbNewWindow, [MarshalAs(UnmanagedType.BStr)] out string pTargetFile, out int phwndParent);
        /// <summary>
        /// HatchBrushPointX and HatchBrushPointY are int-valued indexed properties at DispIds 0x73
        /// and 0x74, unlike the double-valued Y and Z coordinates.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x73)]
        int get_HatchBrushPointX([In] int nIndex);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x73)]
        void set_HatchBrushPointX([In] int nIndex, [In] int pVal);
        [DispId(0x74), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int get_HatchBrushPointY([In] int nIndex);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x74)]
        void set_HatchBrushPointY([In] int nIndex, [In] int pVal);
        /// <summary>
        /// As with the other pairs, the getter and setter keep the same DispId, 0x84; giving them
        /// different numbers would break late-bound property access.
        /// </summary>
        [DispId(0x84), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int get_ExtendedLogicalPenEntries([In] int nIndex);
        [DispId(0x84), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void set_ExtendedLogicalPenEntries([In] int nIndex, [In] int pVal);
        [DispId(0x86), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int get_Degree([In] int nIndex);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x86)]
        void set_Degree([In] int nIndex, [In] int pVal);
    }

    /// <summary>
    /// Some names repeat those on IMineViaObject, yet the DispIds differ, so the two interfaces
    /// cannot be swapped through late binding.
    /// </summary>
    [ComImport, Guid("00140610-B1BA-11CE-ABC6-F5B2E79D9E3F"), TypeLibType(0x1040)]
    public interface ILTVectorAutomation
    {
        /// <summary>
        /// Here HatchBrushPointY sits at DispId 0x25 and ExtendedLogicalPenEntries at 0x35, against
        /// 0x74 and 0x84 on IMineViaObject.
        /// </summary>
        [DispId(0x25), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int get_HatchBrushPointY([In] int nIndex);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x25)]
        void set_HatchBrushPointY([In] int nIndex, [In] int pVal);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x35)]
        int get_ExtendedLogicalPenEntries([In] int nIndex);
        [DispId(0x35), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void set_ExtendedLogicalPenEntries([In] int nIndex, [In] int pVal);
    }

    [ComImport, Guid("00140608-B1BA-11CE-ABC6-F5B2E79D9E3F"), TypeLibType(0x1040)]
    public interface ILTVectorContainer
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(14)]
        short SetActive();
        /// <summary>
        /// Update takes integer left, top, width and height, whereas IsInsideRect on IMineViaObject
        /// takes doubles, so callers holding fractional coordinates must convert them before the
        /// call.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x11)]
        short Update([In] int nLeft, [In] int nTop, [In] int nWidth, [In] int nHeight);
        /// <summary>
        /// Reset, like SetActive and Update, reports through its short result.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x12)]
        short Reset();
    }
}
