/*
 * Declares a managed wrapper class whose methods are carried out by a registered COM component
 * rather than by C# code. The class implements three interfaces: IMSWinsockControl, Winsock and
 * DMSWinsockControlEvents_Event. Each method is an extern stub, so a call is marshalled across COM
 * and the component decides what it does. Optional arguments travel as VARIANTs, so callers can
 * pass numbers, strings or nothing.
 */
namespace MSWinsockLib {
    
    
    /// <summary>
    /// ComImport with the Guid tells the runtime that `new WinsockClass()` creates the COM object
    /// registered under that identifier, so construction fails if it isn't registered.
    /// ClassInterfaceType.None means no class interface is generated, and members are reached
    /// through the implemented interfaces. ComSourceInterfaces links the component's event source
    /// to the _Event interface. DefaultMember names `_RemoteHost` as the member that late-bound
    /// reflection calls use by default.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImportAttribute()]
    [global::System.Runtime.InteropServices.GuidAttribute("248DD896-BB45-11CF-9ABC-0080C7E7B78D")]
    [global::System.Runtime.InteropServices.TypeLibTypeAttribute(34)]
    [global::System.Runtime.InteropServices.ClassInterfaceAttribute(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    [global::System.Reflection.DefaultMemberAttribute("_RemoteHost")]
    [global::System.Runtime.InteropServices.ComSourceInterfacesAttribute("MSWinsockLib.DMSWinsockControlEvents\0\0")]
    public class WinsockClass : global::MSWinsockLib.IMSWinsockControl, global::MSWinsockLib.Winsock, global::MSWinsockLib.DMSWinsockControlEvents_Event {
        
        /// <summary>
        /// Like every method here, this one is extern with InternalCall and has no managed body, so
        /// the runtime forwards it to the COM object. Its DispId is what late-bound callers
        /// dispatch on.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.TypeLibFuncAttribute(64)]
        [global::System.Runtime.InteropServices.DispIdAttribute(((-552)))]
        public virtual extern void AboutBox();
        
        /// <summary>
        /// Both arguments are Optional object parameters marshalled as VARIANT. A C# caller may
        /// omit them, and the missing-value marker is then sent in their place. How an omitted host
        /// or port is resolved is up to the component.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(64)]
        public virtual extern void Connect([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OptionalAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object RemoteHost, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OptionalAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object RemotePort);
        
        /// <summary>
        /// Takes no arguments, so any setup it relies on must already be held by the component's
        /// own state.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(65)]
        public virtual extern void Listen();
        
        /// <summary>
        /// `requestID` is a plain int passed by value, so no VARIANT conversion applies to it.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(66)]
        public virtual extern void Accept([global::System.Runtime.InteropServices.InAttribute()] int requestID);
        
        /// <summary>
        /// `data` is an object marshalled as a VARIANT. The managed type chosen by the caller, such
        /// as a string or an array, sets the VARIANT type the component receives.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(67)]
        public virtual extern void SendData([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object data);
        
        /// <summary>
        /// `data` is passed by ref with In and Out, so the component writes its result back into
        /// the caller's variable. Optional `type` and `maxLen` are VARIANTs that shape that result
        /// when supplied.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(68)]
        public virtual extern void GetData([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OutAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)] ref object data, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OptionalAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object type, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OptionalAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object maxLen);
        
        /// <summary>
        /// Its signature matches GetData: `data` is filled through ref, and `type` and `maxLen` are
        /// optional VARIANTs.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(69)]
        public virtual extern void PeekData([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OutAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)] ref object data, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OptionalAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object type, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OptionalAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object maxLen);
        
        /// <summary>
        /// Takes no arguments, and its DispId is the one used when the call is dispatched
        /// late-bound.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(70)]
        public virtual extern void Close();
        
        /// <summary>
        /// `LocalPort` and `LocalIP` are optional VARIANTs, so either may be omitted. In that case
        /// the component receives the missing-value marker instead of a value.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(71)]
        public virtual extern void Bind([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OptionalAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object LocalPort, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OptionalAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object LocalIP);
    }
}
