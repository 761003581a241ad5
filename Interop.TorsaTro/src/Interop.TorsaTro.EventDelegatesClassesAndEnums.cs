/*
 * Declares the managed side of a COM component: the _MineViaEvents dispatch interface with one
 * delegate per event method, five ComImport classes whose extern members are forwarded to the
 * native object, and plain enums for values passed across that boundary. Constructing one of the
 * classes with new asks COM to create the class whose CLSID is in its Guid attribute. After that,
 * each extern call is routed by the runtime through the interfaces the class implements. Events
 * run the other way: the native side invokes _MineViaEvents members by DispId, and each delegate
 * repeats the matching parameter list so a handler can take those arguments. The enums are
 * ordinary int enums, so values arriving as short parameters need an explicit cast.
 */
namespace TorsaTro {
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;
	
	
	/// <summary>
	/// Each delegate mirrors one method of _MineViaEvents with the same parameter list; changing
	/// a parameter type or order here without changing the matching interface method breaks event
	/// binding.
	/// </summary>
	[ComVisibleAttribute(false)]
	public delegate void _MineViaEvents_VectorVerticesEventHandler([InAttribute] double X, [InAttribute] double Y, [InAttribute] double Z);
	
	/// <summary>
	/// Resize, Click, DblClick and FontMapper all share the empty signature, so the compiler
	/// accepts a handler written for one as any of the others; only the delegate type ties a
	/// handler to its event.
	/// </summary>
	[ComVisibleAttribute(false)]
	public delegate void _MineViaEvents_ResizeEventHandler();
	
	[ComVisibleAttribute(false)]
	public delegate void _MineViaEvents_ClickEventHandler();
	
	[ComVisibleAttribute(false)]
	public delegate void _MineViaEvents_DblClickEventHandler();
	
	/// <summary>
	/// KeyDown and KeyUp deliver the key code and the shift state as raw 16-bit numbers, and
	/// KeyPress delivers a single short; nothing converts them to a .NET key enum.
	/// </summary>
	[ComVisibleAttribute(false)]
	public delegate void _MineViaEvents_KeyDownEventHandler(short KeyCode, short Shift);
	
	[ComVisibleAttribute(false)]
	public delegate void _MineViaEvents_KeyPressEventHandler(short KeyAscii);
	
	[ComVisibleAttribute(false)]
	public delegate void _MineViaEvents_KeyUpEventHandler(short KeyCode, short Shift);
	
	/// <summary>
	/// MouseMove, MouseDown and MouseUp share one parameter list, with button and shift as shorts
	/// and the position as doubles, so coordinates can carry fractions.
	/// </summary>
	[ComVisibleAttribute(false)]
	public delegate void _MineViaEvents_MouseMoveEventHandler(short Button, short Shift, double X, double Y);
	
	[ComVisibleAttribute(false)]
	public delegate void _MineViaEvents_MouseDownEventHandler(short Button, short Shift, double X, double Y);
	
	[ComVisibleAttribute(false)]
	public delegate void _MineViaEvents_MouseUpEventHandler(short Button, short Shift, double X, double Y);
	
	/// <summary>
	/// The marshaler wraps the incoming interface pointer (UnmanagedType.Interface) as
	/// MineViaObject; the layer and group events do the same with MineViaLayer and MineViaGroup.
	/// </summary>
	[ComVisibleAttribute(false)]
	public delegate void _MineViaEvents_VectorObjectsEventHandler([MarshalAs(UnmanagedType.Interface)] MineViaObject pObject);
	
	[ComVisibleAttribute(false)]
	public delegate void _MineViaEvents_ReadyStateChangeEventHandler(int nReadyState);
	
	[ComVisibleAttribute(false)]
	public delegate void _MineViaEvents_VectorLayersEventHandler([MarshalAs(UnmanagedType.Interface)] MineViaLayer pLayer);
	
	/// <summary>
	/// All four arguments are shorts, while the tagVectorContainer enums are int-based, so
	/// comparing against them takes a cast such as (tagVectorContainerState)nState.
	/// </summary>
	[ComVisibleAttribute(false)]
	public delegate void _MineViaEvents_VectorContainerEventHandler(short nEventType, short nObjectType, short nState, short nStatus);
	
	/// <summary>
	/// Thirteen arguments in fixed order: four status numbers, the object and the layer, two
	/// coordinate triples, then dwFlags. Changing the order here or in VectorEvent (DispId 15)
	/// breaks the match.
	/// </summary>
	[ComVisibleAttribute(false)]
	public delegate void _MineViaEvents_VectorEventEventHandler(short nEvent, short nStatus, int nLevel, short nErrorCode, [MarshalAs(UnmanagedType.Interface)] MineViaObject pObject, [MarshalAs(UnmanagedType.Interface)] MineViaLayer pLayer, double x1, double y1, double z1, double x2, double y2, double z2, int dwFlags);
	
	[ComVisibleAttribute(false)]
	public delegate void _MineViaEvents_VectorGroupsEventHandler([MarshalAs(UnmanagedType.Interface)] MineViaGroup pGroup);
	
	[ComVisibleAttribute(false)]
	public delegate void _MineViaEvents_HelpEventHandler(int nDlgID, int hElement, int nCtlID);
	
	[ComVisibleAttribute(false)]
	public delegate void _MineViaEvents_FontMapperEventHandler();
	
	/// <summary>
	/// ClassInterfaceType.None means no class interface is generated for COM clients; the extern
	/// members have no managed body and are dispatched to the native object created from this Guid.
	/// </summary>
	[ComImportAttribute()]
	[GuidAttribute("00140605-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[ClassInterfaceAttribute(ClassInterfaceType.None)]
	public class MineViaObjectClass : MineViaObject, IMineViaObject {
		
		/// <summary>
		/// The rectangle is an origin plus extent (left, top, width, height), not two corners,
		/// whereas IsInsideParallelogram takes two 3D points.
		/// </summary>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[DispId(2)]
		public virtual extern bool IsInsideRect([InAttribute] double fLeft, [InAttribute] double fTop, [InAttribute] double fWidth, [InAttribute] double fHeight);
		
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[DispId(3)]
		public virtual extern bool IsInsideParallelogram([InAttribute] double x1, [InAttribute] double y1, [InAttribute] double z1, [InAttribute] double x2, [InAttribute] double y2, [InAttribute] double z2);
		
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[DispId(8)]
		public virtual extern short Delete();
		
		/// <summary>
		/// get_Y and set_Y both carry DispId 10 because they are the read and write halves of one
		/// indexed dispatch property, with nIndex choosing the entry. The same pairing holds for Z,
		/// PointType, HatchBrushPointX/Y, ExtendedLogicalPenEntries and Degree, so giving a pair
		/// different ids splits the property.
		/// </summary>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[DispId(10)]
		public virtual extern double get_Y([InAttribute] int nIndex);
		
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[DispId(10)]
		public virtual extern void set_Y([InAttribute] int nIndex, [InAttribute] double pVal);
		
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[DispId(11)]
		public virtual extern double get_Z([InAttribute] int nIndex);
		
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[DispId(11)]
		public virtual extern void set_Z([InAttribute] int nIndex, [InAttribute] double pVal);
		
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[DispId(28)]
		public virtual extern tagVectorPointType get_PointType([InAttribute] int nIndex);
		
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[DispId(28)]
		public virtual extern void set_PointType([InAttribute] int nIndex, [InAttribute] tagVectorPointType pVal);
		
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[DispId(31)]
		public virtual extern short Explode();
		
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[DispId(32)]
		public virtual extern short Insert([InAttribute] int nLayerIndex);
		
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[DispId(52)]
		public virtual extern short InsertInGroup([InAttribute] int nGroupIndex);
		
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[DispId(62)]
		public virtual extern void ShowTooltip([InAttribute] bool bShow);
		
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[DispId(92)]
		public virtual extern void AddHyperlinkObject([InAttribute] [MarshalAs(UnmanagedType.Interface)] MineViaObject pTargetObject, [InAttribute] bool bCurrentWindow);
		
		/// <summary>
		/// The path crosses as a BSTR, and the parent window handle is carried in a 32-bit int.
		/// </summary>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[DispId(94)]
		public virtual extern void AddHyperlinkFile([InAttribute] [MarshalAs(UnmanagedType.BStr)] string szTargetPath, [InAttribute] int hwndParent);
		
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[DispId(95)]
		public virtual extern void SetHyperlinkObject([InAttribute] int nIndex, [InAttribute] [MarshalAs(UnmanagedType.Interface)] MineViaObject pTargetObject, [InAttribute] bool bCurrentWindow);
		
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[DispId(96)]
		public virtual extern void SetHyperlinkFile([InAttribute] int nIndex, [InAttribute] [MarshalAs(UnmanagedType.BStr)] string szTargetPath, [InAttribute] int hwndParent);
		
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[DispId(98)]
		public virtual extern void GotoHyperlink([InAttribute] int nIndex);
		
		/// <summary>
		/// Five results come back through out parameters. pTargetFile is marshaled from a BSTR into
		/// a .NET string, so the caller does not free anything.
		/// </summary>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[DispId(99)]
		public virtual extern void GetHyperlink([InAttribute] int nIndex, out bool pbObject, out int pnID, out bool pbNewWindow, [MarshalAs(UnmanagedType.BStr)] out string pTargetFile, out int phwndParent);
		
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[DispId(115)]
		public virtual extern int get_HatchBrushPointX([InAttribute] int nIndex);
		
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[DispId(115)]
		public virtual extern void set_HatchBrushPointX([InAttribute] int nIndex, [InAttribute] int pVal);
		
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[DispId(116)]
		public virtual extern int get_HatchBrushPointY([InAttribute] int nIndex);
		
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[DispId(116)]
		public virtual extern void set_HatchBrushPointY([InAttribute] int nIndex, [InAttribute] int pVal);
		
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[DispId(132)]
		public virtual extern int get_ExtendedLogicalPenEntries([InAttribute] int nIndex);
		
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[DispId(132)]
		public virtual extern void set_ExtendedLogicalPenEntries([InAttribute] int nIndex, [InAttribute] int pVal);
		
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[DispId(134)]
		public virtual extern int get_Degree([InAttribute] int nIndex);
		
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[DispId(134)]
		public virtual extern void set_Degree([InAttribute] int nIndex, [InAttribute] int pVal);
	}
	
	/// <summary>
	/// Update takes an integer rectangle as left, top, width and height, whereas
	/// MineViaObjectClass.IsInsideRect takes the same four values as doubles.
	/// </summary>
	[ComImportAttribute()]
	[GuidAttribute("00140609-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[ClassInterfaceAttribute(ClassInterfaceType.None)]
	public class LTVectorContainerClass : LTVectorContainer, ILTVectorContainer {
		
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[DispId(14)]
		public virtual extern short SetActive();
		
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[DispId(17)]
		public virtual extern short Update([InAttribute] int nLeft, [InAttribute] int nTop, [InAttribute] int nWidth, [InAttribute] int nHeight);
		
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[DispId(18)]
		public virtual extern short Reset();
	}
	
	[ComImportAttribute()]
	[GuidAttribute("00140611-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[ClassInterfaceAttribute(ClassInterfaceType.None)]
	public class LTVectorAutomationClass : LTVectorAutomation, ILTVectorAutomation {
		
		/// <summary>
		/// These DispIds differ from the ones MineViaObjectClass uses for the same property
		/// names (37 here against 116, 53 against 132); each class's numbers belong to its own
		/// interface and must not be copied across.
		/// </summary>
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[DispId(37)]
		public virtual extern int get_HatchBrushPointY([InAttribute] int nIndex);
		
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[DispId(37)]
		public virtual extern void set_HatchBrushPointY([InAttribute] int nIndex, [InAttribute] int pVal);
		
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[DispId(53)]
		public virtual extern int get_ExtendedLogicalPenEntries([InAttribute] int nIndex);
		
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[DispId(53)]
		public virtual extern void set_ExtendedLogicalPenEntries([InAttribute] int nIndex, [InAttribute] int pVal);
	}
	
	[ComImportAttribute()]
	[GuidAttribute("00140607-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[ClassInterfaceAttribute(ClassInterfaceType.None)]
	public class MineViaLayerClass : MineViaLayer, IMineViaLayer {
		
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[DispId(6)]
		public virtual extern short Delete();
		
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[DispId(7)]
		public virtual extern short Empty();
		
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[DispId(8)]
		public virtual extern short SetActive();
		
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[DispId(10)]
		public virtual extern short EnumObjects([InAttribute] short nFlag);
		
		/// <summary>
		/// Name has a getter and no setter. The InternalCall and BStr attributes sit on the
		/// accessor because the accessor is the method that calls into COM, and the returned BSTR
		/// becomes a .NET string.
		/// </summary>
		[DispId(1)]
		public virtual extern string Name {
			[MethodImplAttribute(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}
	}
	
	/// <summary>
	/// DeleteClones takes its flags as an int and EnumObjects takes a short, so passing any of the
	/// int-based enums to either needs an explicit cast.
	/// </summary>
	[ComImportAttribute()]
	[GuidAttribute("00140613-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	[ClassInterfaceAttribute(ClassInterfaceType.None)]
	public class MineViaGroupClass : MineViaGroup, IMineViaGroup {
		
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[DispId(4)]
		public virtual extern short Delete();
		
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[DispId(5)]
		public virtual extern short DeleteClones([InAttribute] int nFlags);
		
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[DispId(6)]
		public virtual extern short Empty();
		
		[MethodImplAttribute(MethodImplOptions.InternalCall)]
		[DispId(7)]
		public virtual extern short EnumObjects([InAttribute] short nFlag);
	}
	
	/// <summary>
	/// TypeLibTypeAttribute(4096) is TypeLibTypeFlags.FDispatchable (0x1000). InterfaceIsIDispatch
	/// means members are invoked by DispId through IDispatch::Invoke rather than by vtable slot, so
	/// the numbers 1 to 18, not the declaration order, must match the native event source.
	/// </summary>
	[ComImportAttribute()]
	[TypeLibTypeAttribute(4096)]
	[InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIDispatch)]
	[GuidAttribute("00140603-B1BA-11CE-ABC6-F5B2E79D9E3F")]
	public interface _MineViaEvents {
		
		/// <summary>
		/// PreserveSig keeps each signature exactly as declared, and every event method returns
		/// void.
		/// </summary>
		[MethodImplAttribute(MethodImplOptions.PreserveSig|MethodImplOptions.InternalCall)]
		[DispId(1)]
		void VectorVertices([InAttribute] double X, [InAttribute] double Y, [InAttribute] double Z);
		
		[MethodImplAttribute(MethodImplOptions.PreserveSig|MethodImplOptions.InternalCall)]
		[DispId(2)]
		void Resize();
		
		[MethodImplAttribute(MethodImplOptions.PreserveSig|MethodImplOptions.InternalCall)]
		[DispId(3)]
		void Click();
		
		[MethodImplAttribute(MethodImplOptions.PreserveSig|MethodImplOptions.InternalCall)]
		[DispId(4)]
		void DblClick();
		
		[MethodImplAttribute(MethodImplOptions.PreserveSig|MethodImplOptions.InternalCall)]
		[DispId(5)]
		void KeyDown(short KeyCode, short Shift);
		
		[MethodImplAttribute(MethodImplOptions.PreserveSig|MethodImplOptions.InternalCall)]
		[DispId(6)]
		void KeyPress(short KeyAscii);
		
		[MethodImplAttribute(MethodImplOptions.PreserveSig|MethodImplOptions.InternalCall)]
		[DispId(7)]
		void KeyUp(short KeyCode, short Shift);
		
		[MethodImplAttribute(MethodImplOptions.PreserveSig|MethodImplOptions.InternalCall)]
		[DispId(8)]
		void MouseMove(short Button, short Shift, double X, double Y);
		
		[MethodImplAttribute(MethodImplOptions.PreserveSig|MethodImplOptions.InternalCall)]
		[DispId(9)]
		void MouseDown(short Button, short Shift, double X, double Y);
		
		[MethodImplAttribute(MethodImplOptions.PreserveSig|MethodImplOptions.InternalCall)]
		[DispId(10)]
		void MouseUp(short Button, short Shift, double X, double Y);
		
		[MethodImplAttribute(MethodImplOptions.PreserveSig|MethodImplOptions.InternalCall)]
		[DispId(11)]
		void VectorObjects([MarshalAs(UnmanagedType.Interface)] MineViaObject pObject);
		
		[MethodImplAttribute(MethodImplOptions.PreserveSig|MethodImplOptions.InternalCall)]
		[DispId(12)]
		void ReadyStateChange(int nReadyState);
		
		[MethodImplAttribute(MethodImplOptions.PreserveSig|MethodImplOptions.InternalCall)]
		[DispId(13)]
		void VectorLayers([MarshalAs(UnmanagedType.Interface)] MineViaLayer pLayer);
		
		[MethodImplAttribute(MethodImplOptions.PreserveSig|MethodImplOptions.InternalCall)]
		[DispId(14)]
		void VectorContainer(short nEventType, short nObjectType, short nState, short nStatus);
		
		[MethodImplAttribute(MethodImplOptions.PreserveSig|MethodImplOptions.InternalCall)]
		[DispId(15)]
		void VectorEvent(short nEvent, short nStatus, int nLevel, short nErrorCode, [MarshalAs(UnmanagedType.Interface)] MineViaObject pObject, [MarshalAs(UnmanagedType.Interface)] MineViaLayer pLayer, double x1, double y1, double z1, double x2, double y2, double z2, int dwFlags);
		
		[MethodImplAttribute(MethodImplOptions.PreserveSig|MethodImplOptions.InternalCall)]
		[DispId(16)]
		void VectorGroups([MarshalAs(UnmanagedType.Interface)] MineViaGroup pGroup);
		
		[MethodImplAttribute(MethodImplOptions.PreserveSig|MethodImplOptions.InternalCall)]
		[DispId(17)]
		void Help(int nDlgID, int hElement, int nCtlID);
		
		[MethodImplAttribute(MethodImplOptions.PreserveSig|MethodImplOptions.InternalCall)]
		[DispId(18)]
		void FontMapper();
	}
	
	public enum tagVectorContainerEventType {
		
		VECTOR_CONTAINER_EVENT_DRAW = 0,
		
		VECTOR_CONTAINER_EVENT_MSG = 1,
		
		VECTOR_CONTAINER_EVENT_ERROR = 2,
	}
	
	/// <summary>
	/// The values are consecutive from 0, so default(tagVectorContainerState) is
	/// VECTOR_CONTAINER_STATE_BEGIN.
	/// </summary>
	public enum tagVectorContainerState {
		
		VECTOR_CONTAINER_STATE_BEGIN = 0,
		
		VECTOR_CONTAINER_STATE_PROCESS = 1,
		
		VECTOR_CONTAINER_STATE_END = 2,
		
		VECTOR_CONTAINER_STATE_ABORT = 3,
	}
	
	public enum tagVectorContainerObjectType {
		
		VECTOR_CONTAINER_OBJECT_TYPE_NONE = 0,
		
		VECTOR_CONTAINER_OBJECT_TYPE_POINT = 1,
		
		VECTOR_CONTAINER_OBJECT_TYPE_LINE = 2,
		
		VECTOR_CONTAINER_OBJECT_TYPE_SQUARE = 3,
		
		VECTOR_CONTAINER_OBJECT_TYPE_RECT = 4,
		
		VECTOR_CONTAINER_OBJECT_TYPE_CIRCLE = 5,
		
		VECTOR_CONTAINER_OBJECT_TYPE_ELLIPSE = 6,
		
		VECTOR_CONTAINER_OBJECT_TYPE_POLYLINE = 7,
		
		VECTOR_CONTAINER_OBJECT_TYPE_BEZIER = 8,
		
		VECTOR_CONTAINER_OBJECT_TYPE_ARC = 9,
		
		VECTOR_CONTAINER_OBJECT_TYPE_TEXT = 10,
		
		/// <summary>
		/// COUNT is 11, the number of kinds from NONE (0) through TEXT (10), so it works as an
		/// array length or loop bound. It is not itself a kind, and inserting a new kind before it
		/// changes its value.
		/// </summary>
		VECTOR_CONTAINER_OBJECT_TYPE_COUNT = 11,
	}
	
	/// <summary>
	/// Numbering starts at 1, so default(tagVectorClipMode), which is 0, names no member.
	/// </summary>
	public enum tagVectorClipMode {
		
		VECTOR_CLIPMODE_AND = 1,
		
		VECTOR_CLIPMODE_OR = 2,
		
		VECTOR_CLIPMODE_XOR = 3,
		
		VECTOR_CLIPMODE_DIFF = 4,
		
		VECTOR_CLIPMODE_COPY = 5,
	}
	
	/// <summary>
	/// The values are separate bits and can be ORed, so both options together give 3; 0, meaning
	/// neither option, has no name.
	/// </summary>
	public enum tagHitTestOptions {
		
		VECTOR_HITTEST_CLOSEDFIGURES = 1,
		
		VECTOR_HITTEST_IGNORESELECTED = 2,
	}
	
	/// <summary>
	/// Members are numbered from 0, so the digit in ANTIALIAS_1 to ANTIALIAS_3 is one more than the
	/// value: ANTIALIAS_2 is 1.
	/// </summary>
	public enum tagVectorAntiAliasingFilter {
		
		ANTIALIAS_1 = 0,
		
		ANTIALIAS_2 = 1,
		
		ANTIALIAS_3 = 2,
		
		ANTIALIAS_DIAG = 3,
		
		ANTIALIAS_HORZ = 4,
		
		ANTIALIAS_VERT = 5,
	}
	
	public enum tagMarkerPenStyles {
		
		MARKER_PS_SOLID = 0,
		
		MARKER_PS_DASH = 1,
		
		MARKER_PS_DOT = 2,
		
		MARKER_PS_DASHDOT = 3,
		
		MARKER_PS_DASHDOTDOT = 4,
		
		MARKER_PS_NULL = 5,
		
		MARKER_PS_INSIDEFRAME = 6,
	}
	
	/// <summary>
	/// The bit flags 1, 2 and 4 combine by OR, so VECTOR_CLONE_USE_PEN |
	/// VECTOR_CLONE_USE_POINT_AS_ORIGIN is 5. Without a Flags attribute, ToString prints that
	/// combination as the bare number 5.
	/// </summary>
	public enum tagVectorCloneFlags {
		
		VECTOR_CLONE_USE_PEN = 1,
		
		VECTOR_CLONE_USE_BRUSH = 2,
		
		VECTOR_CLONE_USE_POINT_AS_ORIGIN = 4,
	}
	
	public enum tagMarkerBrushStyles {
		
		MARKER_BS_SOLID = 0,
		
		MARKER_BS_NULL = 1,
		
		/// <summary>
		/// HOLLOW is an alias of NULL with the same value 1, so a switch cannot have case labels
		/// for both, and ToString of 1 may return either name.
		/// </summary>
		MARKER_BS_HOLLOW = 1,
		
		MARKER_BS_HATCHED = 2,
		
		MARKER_BS_PATTERN = 3,
	}
	
	public enum tagLogicalBrushStyles {
		
		VECTOR_BS_SOLID = 0,
		
		VECTOR_BS_NULL = 1,
		
		/// <summary>
		/// This is the same alias as in tagMarkerBrushStyles, where VECTOR_BS_HOLLOW equals
		/// VECTOR_BS_NULL.
		/// </summary>
		VECTOR_BS_HOLLOW = 1,
		
		VECTOR_BS_HATCHED = 2,
	}
	
	/// <summary>
	/// These styles share names with tagLogicalBrushHatchStyles but not numbers, since this enum
	/// starts at 1 in a different order. Casting one enum to the other therefore changes the style:
	/// MARKER_HS_CROSS (2) becomes VECTOR_HS_FDIAGONAL (2). Convert by name.
	/// </summary>
	public enum tagMarkerBrushHatchStyles {
		
		MARKER_HS_BDIAGONAL = 1,
		
		MARKER_HS_CROSS = 2,
		
		MARKER_HS_DIAGCROSS = 3,
		
		MARKER_HS_FDIAGONAL = 4,
		
		MARKER_HS_HORIZONTAL = 5,
		
		MARKER_HS_VERTICAL = 6,
	}
	
	/// <summary>
	/// Numbered from 0, so the default value is VECTOR_HS_HORIZONTAL.
	/// </summary>
	public enum tagLogicalBrushHatchStyles {
		
		VECTOR_HS_HORIZONTAL = 0,
		
		VECTOR_HS_VERTICAL = 1,
		
		VECTOR_HS_FDIAGONAL = 2,
		
		VECTOR_HS_BDIAGONAL = 3,
		
		VECTOR_HS_CROSS = 4,
		
		VECTOR_HS_DIAGCROSS = 5,
	}
	
	public enum tagVectorAutomationSelType {
		
		VECTOR_AUTOMATION_SELTYPE_NONE = 0,
		
		VECTOR_AUTOMATION_SELTYPE_ALL = 1,
	}
	
	/// <summary>
	/// High bits and a low bit combine by OR: VECTOR_DLG_AUTOPROCESS | VECTOR_DLG_SHOWPREVIEW is
	/// 0x80000000 | 0x40000000 = 0xC0000000, which as an int is -1073741824.
	/// </summary>
	public enum tagVectorDlgFlags {
		
		/// <summary>
		/// -2147483648 is int.MinValue, the sign bit 0x80000000, written negative because
		/// 0x80000000 as a positive value does not fit in int.
		/// </summary>
		VECTOR_DLG_AUTOPROCESS = -2147483648,
		
		VECTOR_DLG_SHOWPREVIEW = 1073741824,
		
		VECTOR_DLG_SELECTED_ONLY = 1,
		
		/// <summary>
		/// SELECTED_ONLY and NO_RETURN_DUPLICATE share the value 1, so a value with bit 0 set
		/// cannot show which was meant, and HasFlag on either name matches both.
		/// </summary>
		VECTOR_DLG_NO_RETURN_DUPLICATE = 1,
	}
	
	/// <summary>
	/// Here hatched is 3, whereas in tagLogicalBrushStyles value 2 is hatched, so values cannot be
	/// moved between the two enums by cast.
	/// </summary>
	public enum tagVectorBrushStyles {
		
		VECTOR_BRUSH_STANDARD = 0,
		
		VECTOR_BRUSH_PATTERN = 1,
		
		VECTOR_BRUSH_GRADIENT = 2,
		
		VECTOR_BRUSH_HATCH = 3,
	}
	
	/// <summary>
	/// Flat is 0 and is therefore the default value.
	/// </summary>
	public enum tagVectorAppearanceConstants {
		
		APPEARANCE_FLAT = 0,
		
		APPEARANCE_THREED = 1,
	}
}
