/*
 * Argument-less handler type for the Click event, hidden from COM by ComVisible(false).
 */
namespace RalvoVik;

[global::System.Runtime.InteropServices.ComVisible(
    false)]
public delegate void _DVelnerioImageEvents_ClickEventHandler();
