/*
 * Declares the managed delegate signatures for four events raised by a COM image component (an
 * error, an image received, a ready-state change and a reason message), plus an enumeration of
 * resolution codes. String parameters are marshalled as BSTRs. The ref parameters Description and
 * CancelDisplay let an error handler write values back to the caller. The delegates are marked not
 * COM-visible, so they are not exported to COM themselves. The image-received event reports its
 * resolution as a plain short rather than as the enumeration type, so a handler has to cast to
 * compare it with these values.
 */
namespace RalvoVik {
    /// <summary>
    /// _DVelnerioImageEvents_ErrorEventHandler
    ///</summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void _DVelnerioImageEvents_ErrorEventHandler(
                        short Number, 
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] 
                        ref string Description, 
            int Scode, 
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] 
                        string Source, 
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] 
                        string HelpFile, 
                        int HelpContext, 
                        ref bool CancelDisplay
        );
    
    /// <summary>
    /// _DVelnerioImageEvents_ImageReceivedEventHandler
    ///</summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void _DVelnerioImageEvents_ImageReceivedEventHandler(
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] 
                        string sUnit, 
                        short nPort, 
                        short nCamera, 
                        short eResolution, 
                        short nWidth, 
                        short nHeight, 
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
                        string sTime);
    
    /// <summary>
    /// _DVelnerioImageEvents_ReadyStateChangeEventHandler
    ///</summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void _DVelnerioImageEvents_ReadyStateChangeEventHandler();
    
    /// <summary>
    /// _DVelnerioImageEvents_ReasonEventHandler
    ///</summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void _DVelnerioImageEvents_ReasonEventHandler(
                                [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] 
                                string sUnit,
                                short nPort, 
                                [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] 
                                string sText);
    
    /// <summary>
    /// eVelnerioImageResolutionType
    ///</summary>
    public enum eVelnerioImageResolutionType {
        
        /// <summary>
        /// Zero, so a default-initialized field of this enum holds this member.
        /// </summary>
        NIR_AUTO = 0,
        
        NIR_640_480 = 1,
        
        NIR_320_240 = 2,
        
        /// <summary>
        /// The members run consecutively from 0 to 6 with no gaps.
        /// </summary>
        NIR_214_160 = 3,
        
        NIR_160_120 = 4,
        
        NIR_080_060 = 5,
        
        NIR_640_240 = 6,
        
        /// <summary>
        /// Equals the count of members above it, so the listed resolution codes are those from 0 up
        /// to, but not including, this value.
        /// </summary>
        NIR_COUNT = 7,
    }
}
