/*
 * Declares the dispatch interface through which managed code drives the COM control, with each of
 * its seven members reached by DispId through IDispatch rather than by vtable position.
 * VelnerioImageClass implements it with the same members, DispIds and marshaling, so the two must
 * change together.
 */
namespace RalvoVik;

/// <summary>
/// InterfaceType 2 is InterfaceIsIDispatch, so only the DispIds matter for reaching members, and
/// their order in this file does not. ComConversionLoss records that the import lost some type
/// detail; RetrieveImage's IntPtr is the one untyped pointer in the interface.
/// </summary>
[global::System.Runtime.InteropServices.InterfaceType(
    2)]
[global::System.Runtime.InteropServices.TypeLibType(
    4112)]
[global::System.Runtime.InteropServices.Guid(
    "CD0E7245-F3D0-4059-892E-390F9A295CEA")]
[global::System.Runtime.InteropServices.ComImport]
[global::System.Runtime.InteropServices.ComConversionLoss]
public interface _DVelnerioImage
{
    /// <summary>
    /// Reserved About-box DispId; the class exposes the same ID.
    /// </summary>
    [global::System.Runtime.InteropServices.DispId(
        -552)]
    [global::System.Runtime.CompilerServices.MethodImpl(
        global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig |
        global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    void AboutBox();

    /// <summary>
    /// DispId 10; the operations after it take consecutive IDs 11 through 15, which must stay
    /// matched with the class.
    /// </summary>
    [global::System.Runtime.InteropServices.DispId(
        10)]
    [global::System.Runtime.CompilerServices.MethodImpl(
        global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig |
        global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    void Display();

    /// <summary>
    /// Six arguments in fixed order: three BSTR strings interleaved with three shorts. Dispatch
    /// passes them by position, so swapping two arguments of the same type, such as nCamera and
    /// eResolution, compiles but sends the wrong values.
    /// </summary>
    [global::System.Runtime.InteropServices.DispId(
        11)]
    [global::System.Runtime.CompilerServices.MethodImpl(
        global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig |
        global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    void Update(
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
    /// Takes a single BSTR and yields an int with no special marshaling; szPathOrFileName is sent
    /// as given, with no checking on the managed side.
    /// </summary>
    [global::System.Runtime.InteropServices.DispId(
        12)]
    [global::System.Runtime.CompilerServices.MethodImpl(
        global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig |
        global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    int SaveImage(
        [global::System.Runtime.InteropServices.MarshalAs(
            global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        string szPathOrFileName);

    /// <summary>
    /// Four arguments: a short followed by three BSTRs. The int result is marshaled as an error
    /// code, a status value the caller must test.
    /// </summary>
    [global::System.Runtime.InteropServices.DispId(
        13)]
    [global::System.Runtime.CompilerServices.MethodImpl(
        global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig |
        global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [return:
        global::System.Runtime.InteropServices.MarshalAs(
            global::System.Runtime.InteropServices.UnmanagedType.Error)]
    int SetUser(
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
    /// Two BSTRs in and an error-code int out, like SetUser.
    /// </summary>
    [global::System.Runtime.InteropServices.DispId(
        14)]
    [global::System.Runtime.CompilerServices.MethodImpl(
        global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig |
        global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [return:
        global::System.Runtime.InteropServices.MarshalAs(
            global::System.Runtime.InteropServices.UnmanagedType.Error)]
    int SetNCLicenseInfo(
        [global::System.Runtime.InteropServices.MarshalAs(
            global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        string bstrProductID,
        [global::System.Runtime.InteropServices.MarshalAs(
            global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        string bstrLicenseKey);

    /// <summary>
    /// Returns an error-code int. pLength travels in both directions, while ppData is an untyped
    /// pointer whose buffer layout the signature does not state.
    /// </summary>
    [global::System.Runtime.InteropServices.DispId(
        15)]
    [global::System.Runtime.CompilerServices.MethodImpl(
        global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig |
        global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [return:
        global::System.Runtime.InteropServices.MarshalAs(
            global::System.Runtime.InteropServices.UnmanagedType.Error)]
    int RetrieveImage(
        ref int pLength,
        global::System.IntPtr ppData);
}
