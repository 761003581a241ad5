/*
 * Wraps a creatable COM camera-control object: constructing RemCamControlClass asks COM for the
 * class with the GUID below, and each method and event is an extern stub that the runtime forwards
 * to that object. RequestSession comes first: it takes a server, a port and a camera ID and
 * returns an int session ID. Every other method except EndAllSessions takes that ID as its first
 * argument, and EndSession or EndAllSessions close sessions. Most motion and lens commands come in
 * groups that end with a separate Stop call, while pattern and quick-view methods take a short
 * slot number plus a name. Apart from RequestSession's int, the four events are the only way this
 * class hands data back, since all other methods return void.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace IxnoDor
{
    /// <summary>
    /// Because the class has [ComImport] and a Guid, new RemCamControlClass() creates the object
    /// through COM by that CLSID, which FCanCreate allows. ClassInterfaceType.None exposes no
    /// generated class interface, so calls reach the object through the interfaces it implements.
    /// ComSourceInterfaces ties the events to the _IRemCamControlEvents source interface.
    /// </summary>
    [ComImport]
    [Guid("234D945E-BFA8-4509-8970-CD521E0E3092")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces(typeof(_IRemCamControlEvents))]
    public class RemCamControlClass : IRemCamControl, RemCamControl, _IRemCamControlEvents_Event
    {
        /// <summary>
        /// These events have no accessor bodies, so the runtime supplies add and remove, hooking a
        /// sink to the COM object when a handler is attached and unhooking it when the handler is
        /// removed.
        /// </summary>
        public virtual extern event _IRemCamControlEvents_OnCameraControlSessionEventHandler OnCameraControlSession;
        public virtual extern event _IRemCamControlEvents_OnQueryFeatureListEventHandler OnQueryFeatureList;
        public virtual extern event _IRemCamControlEvents_OnQueryQuickViewListEventHandler OnQueryQuickViewList;
        public virtual extern event _IRemCamControlEvents_OnQueryPatternListEventHandler OnQueryPatternList;
        // The RemCamControl interface has following DispIDs:
        //   RequestSession    [dispid(0x00000001)]
        //   EndSession    [dispid(0x00000002)]
        //   EndAllSessions    [dispid(0x00000003)]
        //   Flip    [dispid(0x00000004)]
        //   FocusFar    [dispid(0x00000005)]
        //   FocusNear    [dispid(0x00000006)]
        //   FocusStop    [dispid(0x00000007)]
        //   IrisClose    [dispid(0x00000008)]
        //   IrisOpen    [dispid(0x00000009)]
        //   IrisStop    [dispid(0x0000000a)]
        //   IrisAuto    [dispid(0x0000000b)]
        //   Nudge    [dispid(0x0000000c)]
        //   PanTilt    [dispid(0x0000000d)]
        //   PanLeft    [dispid(0x0000000e)]
        //   PanRight    [dispid(0x0000000f)]
        //   PanStop    [dispid(0x00000010)]
        //   TiltUp    [dispid(0x00000011)]
        //   TiltDown    [dispid(0x00000012)]
        //   TiltStop    [dispid(0x00000013)]
        //   PassThrough    [dispid(0x00000014)]
        //   DefinePattern    [dispid(0x00000015)]
        //   RunPattern    [dispid(0x00000016)]
        //   TrackLeft    [dispid(0x00000017)]
        //   TrackRight    [dispid(0x00000018)]
        //   TrackStop    [dispid(0x00000019)]
        //   ZoomIn    [dispid(0x0000001a)]
        //   ZoomOut    [dispid(0x0000001b)]
        //   ZoomStop    [dispid(0x0000001c)]
        //   DefineQuickView    [dispid(0x0000001d)]
        //   RunQuickView    [dispid(0x0000001e)]
        //   QueryFeatureList    [dispid(0x0000001f)]
        //   QueryQuickViewList    [dispid(0x00000020)]
        //   QueryPatternList    [dispid(0x00000021)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        public virtual extern int RequestSession([In][MarshalAs(UnmanagedType.BStr)] string Server, [In] int Port, [In][MarshalAs(UnmanagedType.BStr)] string CameraID);
        /// <summary>
        /// SessionID must be a value returned by RequestSession, the int-returning method just
        /// above. The same ID is what every per-session command below expects.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        public virtual extern void EndSession([In] int SessionID);
        /// <summary>
        /// This is the only method here with no parameters, so it works without the caller keeping
        /// any session IDs.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        public virtual extern void EndAllSessions();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(4)]
        public virtual extern void Flip([In] int SessionID);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(5)]
        public virtual extern void FocusFar([In] int SessionID);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(6)]
        public virtual extern void FocusNear([In] int SessionID);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(7)]
        public virtual extern void FocusStop([In] int SessionID);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(8)]
        public virtual extern void IrisClose([In] int SessionID);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(9)]
        public virtual extern void IrisOpen([In] int SessionID);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(10)]
        public virtual extern void IrisStop([In] int SessionID);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(11)]
        public virtual extern void IrisAuto([In] int SessionID);
        /// <summary>
        /// The direction is passed as the eDirection enum by value; ComAliasName only records the
        /// type-library name and does not change marshaling.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(12)]
        public virtual extern void Nudge([In] int SessionID, [In][ComAliasName("IxnoDor.eDirection")] eDirection eNudge);
        /// <summary>
        /// Both speeds are 16-bit shorts, so callers holding int speeds, such as those
        /// _ICameraUIEvents.PanLeftEvent supplies, must narrow them first. Unchecked, (short)40000
        /// becomes -25536, which flips the sign.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(13)]
        public virtual extern void PanTilt([In] int SessionID, [In] short sPanSpeed, [In] short sTiltSpeed);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(14)]
        public virtual extern void PanLeft([In] int SessionID, [In] short sSpeed);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(15)]
        public virtual extern void PanRight([In] int SessionID, [In] short sSpeed);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(16)]
        public virtual extern void PanStop([In] int SessionID);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(17)]
        public virtual extern void TiltUp([In] int SessionID, [In] short sSpeed);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(18)]
        public virtual extern void TiltDown([In] int SessionID, [In] short sSpeed);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(19)]
        public virtual extern void TiltStop([In] int SessionID);
        /// <summary>
        /// cmdString is marshaled as a BSTR, and a null string crosses as a null BSTR.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(20)]
        public virtual extern void PassThrough([In] int SessionID, [In][MarshalAs(UnmanagedType.BStr)] string cmdString);
        /// <summary>
        /// bStart is an int here rather than a bool, so the caller passes a number. RunPattern
        /// below takes the same sPattern and bstrName pair plus sRepeat.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(21)]
        public virtual extern void DefinePattern([In] int SessionID, [In] int bStart, [In] short sPattern, [In][MarshalAs(UnmanagedType.BStr)] string bstrName);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(22)]
        public virtual extern void RunPattern([In] int SessionID, [In] short sRepeat, [In] short sPattern, [In][MarshalAs(UnmanagedType.BStr)] string bstrName);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(23)]
        public virtual extern void TrackLeft([In] int SessionID, [In] short sSpeed);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(24)]
        public virtual extern void TrackRight([In] int SessionID, [In] short sSpeed);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(25)]
        public virtual extern void TrackStop([In] int SessionID);
        /// <summary>
        /// DispId values mirror the hex list above; for example, 0x0000001a is 26 for ZoomIn.
        /// Renumbering one would break the link to the COM method.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(26)]
        public virtual extern void ZoomIn([In] int SessionID);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(27)]
        public virtual extern void ZoomOut([In] int SessionID);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(28)]
        public virtual extern void ZoomStop([In] int SessionID);
        /// <summary>
        /// Takes the same short slot and BSTR name parameters as RunQuickView below.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(29)]
        public virtual extern void DefineQuickView([In] int SessionID, [In] short sQuickView, [In][MarshalAs(UnmanagedType.BStr)] string bstrName);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(30)]
        public virtual extern void RunQuickView([In] int SessionID, [In] short sQuickView, [In][MarshalAs(UnmanagedType.BStr)] string bstrName);
        /// <summary>
        /// Returns void, so anything it yields can only come back through the class's events.
        /// Attaching handlers before calling ensures no reply is raised while nothing is listening.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(31)]
        public virtual extern void QueryFeatureList([In] int SessionID);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(32)]
        public virtual extern void QueryQuickViewList([In] int SessionID);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(33)]
        public virtual extern void QueryPatternList([In] int SessionID);
    }
}
