namespace LanneDex.CrossFire.Client.Core
{
    /// <summary>
    /// Saving options.
    /// </summary>
    public enum SaveOption
    {
        /// <summary>
        /// First member is 0, so an unset SaveOption reads as SaveAndClose.
        /// </summary>
        SaveAndClose,
        SaveAndNew,
        NotSaveandClose,
        SaveWithoutClose,
        // the saves 024's camera editor tells apart: one started from a selection control, and one
        // that always takes the server the editor found (each a value of its own)
        FromSelector,
        Always,
        // a save under a new name, after which 026's camera editor lets the camera type change again (a value of its own)
        SaveAs
    }

    /// <summary>
    /// Different tab opening options.
    /// </summary>
    public enum TabInfo
    { 
        /// <summary>
        /// First member is 0, so an unset TabInfo reads as NewTab.
        /// </summary>
        NewTab,
        CurrentTab,
        ReuseSimilarTab
    }

}
