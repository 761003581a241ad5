/*
 * Calls on this interface go through IDispatch::Invoke by DispId. Each DispId, not the order of
 * the methods, must therefore agree with the object behind it. Arguments typed object travel as
 * VARIANTs through MarshalAs(UnmanagedType.Struct), and the ones marked Optional may be left out.
 * TypeLibTypeAttribute(4160) is FDual plus FDispatchable, the flags that IMultiCamSet names
 * directly.
 */
namespace MSWinsockLib {
    
    
    /// <summary>
    /// Default interface of the Winsock control, with the members WinsockClass implements under the
    /// same DispIds; its interface ID is in none of the files, so none is given here.
    /// </summary>
    [global::System.Runtime.InteropServices.InterfaceTypeAttribute(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [global::System.Runtime.InteropServices.TypeLibTypeAttribute(4160)]
    public interface IMSWinsockControl {
        
        /// <summary>
        /// TypeLibFuncAttribute(64) is FHidden, which marks AboutBox as not shown to users even
        /// though it stays callable. DispId -552 is the standard DISPID_ABOUTBOX.
        /// </summary>
        [global::System.Runtime.InteropServices.TypeLibFuncAttribute(64)]
        [global::System.Runtime.InteropServices.DispIdAttribute(((-552)))]
        void AboutBox();
        
        /// <summary>
        /// Both arguments are optional VARIANTs. In C#, an omitted Optional object argument is
        /// passed as System.Type.Missing.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(64)]
        void Connect([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OptionalAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object RemoteHost, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OptionalAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object RemotePort);
        
        [global::System.Runtime.InteropServices.DispIdAttribute(65)]
        void Listen();
        
        /// <summary>
        /// requestID is an int passed by value and marked In only, so nothing comes back through
        /// it.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(66)]
        void Accept([global::System.Runtime.InteropServices.InAttribute()] int requestID);
        
        /// <summary>
        /// data is sent In as a single VARIANT, whose type follows the type of the object passed.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(67)]
        void SendData([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object data);
        
        /// <summary>
        /// data is ref with both In and Out: the caller's VARIANT is sent, and the variable then
        /// holds whatever VARIANT the call returns. type and maxLen are optional and go in by
        /// value.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(68)]
        void GetData([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OutAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)] ref object data, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OptionalAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object type, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OptionalAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object maxLen);
        
        /// <summary>
        /// Takes the same parameters as GetData, under DispId 69 instead of 68, and data is again
        /// overwritten on return through ref.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(69)]
        void PeekData([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OutAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)] ref object data, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OptionalAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object type, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OptionalAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object maxLen);
        
        [global::System.Runtime.InteropServices.DispIdAttribute(70)]
        void Close();
        
        /// <summary>
        /// LocalPort and LocalIP are optional VARIANTs sent In, like Connect's RemoteHost and
        /// RemotePort.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(71)]
        void Bind([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OptionalAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object LocalPort, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.OptionalAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object LocalIP);
    
    }
}
