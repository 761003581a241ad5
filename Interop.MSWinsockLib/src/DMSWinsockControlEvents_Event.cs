namespace MSWinsockLib {
    
    
    /// <summary>
    /// Event interface of the Winsock control; the files name no event of DMSWinsockControlEvents,
    /// so it declares none.
    /// </summary>
    [global::System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public interface DMSWinsockControlEvents_Event {
    }
}
