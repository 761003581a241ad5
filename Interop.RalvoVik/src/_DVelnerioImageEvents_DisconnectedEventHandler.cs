/*
 * Handler for the Disconnected event, matching Connected's signature: a BSTR sUnit and a short
 * nPort.
 */
namespace RalvoVik;

[global::System.Runtime.InteropServices.ComVisible(
    false)]
public delegate void _DVelnerioImageEvents_DisconnectedEventHandler(
    [global::System.Runtime.InteropServices.MarshalAs(
        global::System.Runtime.InteropServices.UnmanagedType.BStr)]
    string sUnit,
    short nPort);
