/*
 * Declares the source interface through which the imaging control raises its events back into
 * managed code. The control calls these methods by DispId, and the coclass VelnerioImageClass
 * names this interface in ComSourceInterfaces and exposes one event per method, with matching
 * names. Three stock events come first, then five custom ones that report a connection's progress
 * for a unit and port. ImageReceived echoes the camera, resolution and time parameters of Update
 * and adds the image's width and height. Every method returns void, so a handler can only pass
 * data back through the ref parameters of Error.
 */
namespace RalvoVik;

/// <summary>
/// Dispatch-only source interface. The DispIds are what the control fires, so renaming a method
/// does not matter but changing an id breaks delivery.
/// </summary>
[global::System.Runtime.InteropServices.InterfaceType(
    2)]
[global::System.Runtime.InteropServices.TypeLibType(
    4096)]
[global::System.Runtime.InteropServices.Guid(
    "ECFCE78F-D935-4D45-A0C5-381C5E2E1439")]
[global::System.Runtime.InteropServices.ComImport]
public interface _DVelnerioImageEvents
{
    /// <summary>
    /// Negative ids are standard stock event ids: -609 ReadyStateChange, -600 Click, -608 Error.
    /// </summary>
    [global::System.Runtime.InteropServices.DispId(
        -609)]
    [global::System.Runtime.CompilerServices.MethodImpl(
        global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig |
        global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    void ReadyStateChange();

    /// <summary>
    /// Click, like ReadyStateChange, carries no arguments, so a handler learns only that the event
    /// fired and must read any state it needs from the control itself.
    /// </summary>
    [global::System.Runtime.InteropServices.DispId(
        -600)]
    [global::System.Runtime.CompilerServices.MethodImpl(
        global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig |
        global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    void Click();

    /// <summary>
    /// Description and CancelDisplay are by ref, so a handler can change them and the control reads
    /// them back.
    /// </summary>
    [global::System.Runtime.InteropServices.DispId(
        -608)]
    [global::System.Runtime.CompilerServices.MethodImpl(
        global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig |
        global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    void Error(
        short Number,
        [global::System.Runtime.InteropServices.MarshalAs(
            global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        ref string Description,
        int Scode,
        [global::System.Runtime.InteropServices.MarshalAs(
            global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        string Source,
        [global::System.Runtime.InteropServices.MarshalAs(
            global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        string HelpFile,
        int HelpContext,
        ref bool CancelDisplay);

    /// <summary>
    /// Custom events 1 to 5: Connecting, Connected, ImageReceived, Disconnected and Reason, each
    /// keyed by unit and port.
    /// </summary>
    [global::System.Runtime.InteropServices.DispId(
        1)]
    [global::System.Runtime.CompilerServices.MethodImpl(
        global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig |
        global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    void Connecting(
        [global::System.Runtime.InteropServices.MarshalAs(
            global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        string sUnit,
        short nPort);

    /// <summary>
    /// Connected has the same unit and port signature as Connecting and Disconnected. nPort is a
    /// signed 16-bit value, so a port such as 40000 cannot arrive here as a positive number, and
    /// nor can any port from 32768 to 65535.
    /// </summary>
    [global::System.Runtime.InteropServices.DispId(
        2)]
    [global::System.Runtime.CompilerServices.MethodImpl(
        global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig |
        global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    void Connected(
        [global::System.Runtime.InteropServices.MarshalAs(
            global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        string sUnit,
        short nPort);

    /// <summary>
    /// Width and height are 16-bit, so they are limited to 32767.
    /// </summary>
    [global::System.Runtime.InteropServices.DispId(
        3)]
    [global::System.Runtime.CompilerServices.MethodImpl(
        global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig |
        global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    void ImageReceived(
        [global::System.Runtime.InteropServices.MarshalAs(
            global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        string sUnit,
        short nPort,
        short nCamera,
        short eResolution,
        short nWidth,
        short nHeight,
        [global::System.Runtime.InteropServices.MarshalAs(
            global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        string sTime);

    /// <summary>
    /// Disconnected uses the same (sUnit, nPort) pair as Connecting and Connected. A handler that
    /// tracks connection state per unit can therefore key on that pair, for example marking the
    /// unit "cam1" on port 80 as closed.
    /// </summary>
    [global::System.Runtime.InteropServices.DispId(
        4)]
    [global::System.Runtime.CompilerServices.MethodImpl(
        global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig |
        global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    void Disconnected(
        [global::System.Runtime.InteropServices.MarshalAs(
            global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        string sUnit,
        short nPort);

    /// <summary>
    /// Reason is the only custom event that carries free text. Nothing in this declaration ties
    /// sText to a particular earlier event, so any pairing with Disconnected or another event has
    /// to be made by the handler through sUnit and nPort.
    /// </summary>
    [global::System.Runtime.InteropServices.DispId(
        5)]
    [global::System.Runtime.CompilerServices.MethodImpl(
        global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig |
        global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    void Reason(
        [global::System.Runtime.InteropServices.MarshalAs(
            global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        string sUnit,
        short nPort,
        [global::System.Runtime.InteropServices.MarshalAs(
            global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        string sText);
}
