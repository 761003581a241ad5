namespace MSWinsockLib {
    
    
    /// <summary>
    /// Coclass interface of the Winsock control: its default interface and its event interface.
    /// </summary>
    [global::System.Runtime.InteropServices.CoClassAttribute(typeof(global::MSWinsockLib.WinsockClass))]
    public interface Winsock : global::MSWinsockLib.IMSWinsockControl, global::MSWinsockLib.DMSWinsockControlEvents_Event {
    }
}
