/*
 * Binds a COM control to managed code as a class whose members are all extern, so the runtime
 * supplies each one and forwards it to the COM object. Its methods mirror the _DVelnerioImage
 * dispatch interface with identical DispIds and marshaling. Its eight events come from the
 * _DVelnerioImageEvents source interface. Any signature change has to be made here and in the
 * interface together, or the two no longer match.
 */
namespace RalvoVik;

/// <summary>
/// ComImport makes the runtime create the COM object behind each instance, and ClassInterface 0
/// stops a class interface being generated. The ComSourceInterfaces string is a null-separated list
/// of event interface names that ends in a double null.
/// </summary>
[global::System.Runtime.InteropServices.ClassInterface(
    (short)0)]
[global::System.Runtime.InteropServices.ComSourceInterfaces(
    "RalvoVik._DVelnerioImageEvents\0\0")]
[global::System.Runtime.InteropServices.TypeLibType(
    34)]
[global::System.Runtime.InteropServices.Guid(
    "3FB2BD5A-8AA2-4E11-B4D8-790D43588E28")]
[global::System.Runtime.InteropServices.ComImport]
public class VelnerioImageClass : _DVelnerioImage, VelnerioImage,
    _DVelnerioImageEvents_Event
{
    /// <summary>
    /// Events are extern too: adding or removing a handler goes through the
    /// _DVelnerioImageEvents_Event interface, and handlers run when the COM object calls the
    /// matching event method.
    /// </summary>
    public virtual extern event _DVelnerioImageEvents_ReadyStateChangeEventHandler ReadyStateChange;
    public virtual extern event _DVelnerioImageEvents_ClickEventHandler Click;
    public virtual extern event _DVelnerioImageEvents_ErrorEventHandler Error;
    public virtual extern event _DVelnerioImageEvents_ConnectingEventHandler Connecting;
    public virtual extern event _DVelnerioImageEvents_ConnectedEventHandler Connected;
    public virtual extern event _DVelnerioImageEvents_ImageReceivedEventHandler ImageReceived;
    public virtual extern event _DVelnerioImageEvents_DisconnectedEventHandler Disconnected;
    public virtual extern event _DVelnerioImageEvents_ReasonEventHandler Reason;
    /// <summary>
    /// DispId -552 is the standard OLE dispatch ID for a control's About box, so this member is
    /// reached by that fixed ID.
    /// </summary>
    [global::System.Runtime.InteropServices.DispId(
        -552)]
    [global::System.Runtime.CompilerServices.MethodImpl(
        global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig |
        global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    public virtual extern void AboutBox();

    [global::System.Runtime.InteropServices.DispId(
        10)]
    [global::System.Runtime.CompilerServices.MethodImpl(
        global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig |
        global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    public virtual extern void Display();

    /// <summary>
    /// Strings go across as BSTRs and the numbers as 16-bit shorts, so nPort, nCamera and
    /// eResolution must fit in -32768..32767; a port of 8080 fits, while 40000 cannot be expressed.
    /// </summary>
    [global::System.Runtime.InteropServices.DispId(
        11)]
    [global::System.Runtime.CompilerServices.MethodImpl(
        global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig |
        global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    public virtual extern void Update(
        [global::System.Runtime.InteropServices.MarshalAs(
            global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        string sUnit,
        short nPort,
        [global::System.Runtime.InteropServices.MarshalAs(
            global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        string sAuth,
        short nCamera,
        short eResolution,
        [global::System.Runtime.InteropServices.MarshalAs(
            global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        string sTime);

    /// <summary>
    /// Unlike the three methods after it, the int result has no Error marshaling and is passed back
    /// as an ordinary integer.
    /// </summary>
    [global::System.Runtime.InteropServices.DispId(
        12)]
    [global::System.Runtime.CompilerServices.MethodImpl(
        global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig |
        global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    public virtual extern int SaveImage(
        [global::System.Runtime.InteropServices.MarshalAs(
            global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        string szPathOrFileName);

    /// <summary>
    /// The Error-marshaled int is a status code handed back as the call's value, so callers have to
    /// check it after each call.
    /// </summary>
    [global::System.Runtime.InteropServices.DispId(
        13)]
    [global::System.Runtime.CompilerServices.MethodImpl(
        global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig |
        global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [return:
        global::System.Runtime.InteropServices.MarshalAs(
            global::System.Runtime.InteropServices.UnmanagedType.Error)]
    public virtual extern int SetUser(
        short sType,
        [global::System.Runtime.InteropServices.MarshalAs(
            global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        string bstrUser,
        [global::System.Runtime.InteropServices.MarshalAs(
            global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        string bstrPassword,
        [global::System.Runtime.InteropServices.MarshalAs(
            global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        string bstrDomain);

    /// <summary>
    /// Sends the product ID and licence key as two BSTRs and hands back a status code the same way
    /// SetUser does.
    /// </summary>
    [global::System.Runtime.InteropServices.DispId(
        14)]
    [global::System.Runtime.CompilerServices.MethodImpl(
        global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig |
        global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [return:
        global::System.Runtime.InteropServices.MarshalAs(
            global::System.Runtime.InteropServices.UnmanagedType.Error)]
    public virtual extern int SetNCLicenseInfo(
        [global::System.Runtime.InteropServices.MarshalAs(
            global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        string bstrProductID,
        [global::System.Runtime.InteropServices.MarshalAs(
            global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        string bstrLicenseKey);

    /// <summary>
    /// pLength is by reference, so the COM side can read it and overwrite it. ppData is a raw
    /// pointer, so the marshaler converts nothing and the pointer value reaches the control
    /// unchanged.
    /// </summary>
    [global::System.Runtime.InteropServices.DispId(
        15)]
    [global::System.Runtime.CompilerServices.MethodImpl(
        global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig |
        global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [return:
        global::System.Runtime.InteropServices.MarshalAs(
            global::System.Runtime.InteropServices.UnmanagedType.Error)]
    public virtual extern int RetrieveImage(
        ref int pLength,
        global::System.IntPtr ppData);
}
