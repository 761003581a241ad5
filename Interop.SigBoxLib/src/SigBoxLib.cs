using System;

namespace SigBoxLib
{

#region Enum SigBoxAppearance

// Constants for enum SigBoxAppearance

public enum SigBoxAppearance
{
    Flat = 0,
    ThreeD = 1
}

#endregion

#region Enum SigBoxBaudRate

// Constants for enum SigBoxBaudRate

public enum SigBoxBaudRate
{
    /// <summary>
    /// Members hold ordinal codes, not speeds: Baud9600 is 1, not 9600. Other software passes these
    /// values to the device, so keep them unchanged.
    /// </summary>
    BaudAutoSelect = 0,
    Baud9600 = 1,
    Baud19200 = 2,
    Baud38400 = 3,
    Baud57600 = 4
}

#endregion

#region Enum SigBoxBell

// Constants for enum SigBoxBell

public enum SigBoxBell
{
    SoundCancel = 0,
    SoundBell = 1,
    /// <summary>
    /// The gaps between these values are deliberate, so do not renumber them to be contiguous.
    /// </summary>
    SoundAlarm = 16,
    SoundSuccess = 20,
    SoundFail = 24
}

#endregion

#region Enum SigBoxBitmapStyle

// Constants for enum SigBoxBitmapStyle

public enum SigBoxBitmapStyle
{
    BMP2colorWin2x = 0,
    BMP2colorWin3x = 1,
    BMP16colorWin2x = 2
}

#endregion

#region Enum SigBoxBorderStyle

// Constants for enum SigBoxBorderStyle

public enum SigBoxBorderStyle
{
    None = 0,
    FixedSingle = 1
}

#endregion

}
