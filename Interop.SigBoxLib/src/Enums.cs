/*
 * Defines the named integer codes for a signature-pad library's settings and results: pad
 * connection, debugging, device, port, file and memory formats, light, line style, tones, PIN
 * results, priority, recording, scaling and fonts. Several enums give two names the same value, so
 * converting such a value back to a name may return either one.
 */
namespace SigBoxLib {
    public enum SigBoxConnectToPad {
        Never = 0,
        Always = 1,
        GotFocus = 2,
    }

    public enum SigBoxDebugMode {
        DebugOff = 0,
        DebugMsgBoxes = 1,
        DebugFile = 2,
        DebugOn = 3,
    }

    public enum SigBoxDefaultDevice {
        /// <summary>
        /// -1 lies outside the 0–4 device range, and default(SigBoxDefaultDevice) is 0, which is
        /// PenWare100.
        /// </summary>
        PenWareAutoSelect = -1,
        PenWare100 = 0,
        PenWare2000 = 1,
        PenWare3000 = 2,
        /// <summary>
        /// This shares 2 with PenWare3000, so a switch on this enum cannot have separate cases for
        /// the two names.
        /// </summary>
        iPOS3100 = 2,
        PenWare1100 = 3,
        PenWare1500 = 4,
    }

    public enum SigBoxFileFormat {
        SIG = 0,
        BMP = 1,
        EPS = 2,
        PCL = 3,
        PCX = 4,
        TXT = 5,
        CGM = 6,
        PLS = 7,
        DIB = 8,
        TIF = 9,
        WMF = 10,
        MF = 11,
        Base64 = 12,
        NLC = 13,
        VBC = 14,
        CMP = 15,
        /// <summary>
        /// COTF and CMP are both 15.
        /// </summary>
        COTF = 15,
    }

    public enum SigBoxHandshaking {
        HandshakingNone = 0,
        HandshakingHardware = 1,
    }

    public enum SigBoxLightMode {
        LightOff = 0,
        LightOnFocus = 1,
        LightOnPen = 2,
        LightOn = 3,
    }

    public enum SigBoxLineStyle {
        Dots = 0,
        Solid = 1,
    }

    /// <summary>
    /// Each member has the same number as the SigBoxFileFormat member with the matching name, for
    /// example memoryBase64 and Base64 are both 12. Casting between the two enums therefore maps
    /// like to like, but values 2 to 11 have no memory name.
    /// </summary>
    public enum SigBoxMemoryFormat {
        memorySIG = 0,
        memoryBMP = 1,
        memoryBase64 = 12,
        memoryNLC = 13,
        memoryVBC = 14,
        memoryCMP = 15,
        memoryCOTF = 15,
    }

    /// <summary>
    /// Each sharp and the flat above it share a value, and the value doubles from one octave to the
    /// next, for example A1 220, A2 440, A3 880 and A4 1760. No member is 0, so the default value
    /// of this enum has no name.
    /// </summary>
    public enum SigBoxMusicalNote {
        C1 = 131,
        C1sharp = 139,
        D1flat = 139,
        D1 = 147,
        D1sharp = 156,
        E1flat = 156,
        E1 = 165,
        F1 = 175,
        F1sharp = 186,
        G1flat = 186,
        G1 = 196,
        G1sharp = 208,
        A1flat = 208,
        A1 = 220,
        A1sharp = 234,
        B1flat = 234,
        B1 = 247,
        C2 = 262,
        C2sharp = 278,
        D2flat = 278,
        D2 = 295,
        D2sharp = 312,
        E2flat = 312,
        E2 = 330,
        F2 = 349,
        F2sharp = 371,
        G2flat = 371,
        G2 = 392,
        G2sharp = 416,
        A2flat = 416,
        A2 = 440,
        A2sharp = 467,
        B2flat = 467,
        B2 = 494,
        C3 = 523,
        C3sharp = 555,
        D3flat = 555,
        D3 = 587,
        D3sharp = 623,
        E3flat = 623,
        E3 = 659,
        F3 = 698,
        F3sharp = 741,
        G3flat = 741,
        G3 = 784,
        G3sharp = 832,
        A3flat = 832,
        A3 = 880,
        A3sharp = 934,
        B3flat = 934,
        B3 = 988,
        C4 = 1047,
        C4sharp = 1111,
        D4flat = 1111,
        D4 = 1175,
        D4sharp = 1247,
        E4flat = 1247,
        E4 = 1319,
        F4 = 1397,
        F4sharp = 1483,
        G4flat = 1483,
        G4 = 1568,
        G4sharp = 1664,
        A4flat = 1664,
        A4 = 1760,
        A4sharp = 1868,
        B4flat = 1868,
        B4 = 1976,
    }

    public enum SigBoxPINresultCodes {
        PINresultSuccess = 0,
        PINresultCancel = 1,
        PINresultBadParameters = 2,
        PINresultPadNotOn = 3,
        PINresultCommandError = 4,
        PINresultResponseError = 5,
        PINresultNoPIN = 6,
        PINresultNotSupported = 7,
    }

    public enum SigBoxPort {
        COMAutoSelect = 0,
        COM1 = 1,
        COM2 = 2,
        COM3 = 3,
        COM4 = 4,
    }
    
    public enum SigBoxPriority {
        /// <summary>
        /// No member is 0, so default(SigBoxPriority) is not a named priority.
        /// </summary>
        PriorityInvalid = -1,
        PriorityIdle = 1,
        PriorityLowest = 2,
        PriorityBelowNormal = 3,
        PriorityNormal = 4,
        PriorityAboveNormal = 5,
        PriorityHighest = 6,
        PriorityTimeCritical = 7,
    }

    public enum SigBoxRecordMode {
        RecordOff = 0,
        RecordOn = 1,
    }

    public enum SigBoxScalingMode {
        /// <summary>
        /// Members 4 to 7 are the pad-area versions of members 0 to 3, at an offset of 4.
        /// </summary>
        FitToRect = 0,
        FitToWidth = 1,
        FitToHeight = 2,
        Stretch = 3,
        FitPadAreaToRect = 4,
        FitPadAreaToWidth = 5,
        FitPadAreaToHeight = 6,
        StretchPadAreaToRect = 7,
    }

    /// <summary>
    /// The numbering does not follow glyph size; for example, 6x8 is 2 while 16x16 is 1.
    /// </summary>
    public enum SigBoxTextFont {
        Font8x8 = 0,
        Font16x16 = 1,
        Font6x8 = 2,
        Font8x12 = 3,
        Font12x16 = 4,
        Font16x24 = 5,
    }
}
