/*
 * Handler for the Connecting event, with the same BSTR sUnit and short nPort as Connected.
 */
namespace RalvoVik;

[global::System.Runtime.InteropServices.ComVisible(
    false)]
public delegate void _DVelnerioImageEvents_ConnectingEventHandler(
    [global::System.Runtime.InteropServices.MarshalAs(
        global::System.Runtime.InteropServices.UnmanagedType.BStr)]
    string sUnit,
    short nPort);
