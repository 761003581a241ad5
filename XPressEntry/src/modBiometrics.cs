/*
 * Two enumerations give fixed integer values to biometric template formats and fingerprint types.
 */
using Ralvaria.Models;

namespace XPressEntry;

[Microsoft.VisualBasic.CompilerServices.StandardModule]
public static class modBiometrics
{
    public enum BIO_TEMPLATE_TYPE_INDEX
    {
        UNKNOWN = 0,
        SUPREMA_BIOENGINE_5 = 1,
        SUPREMA_ANSI_378 = 2,
        SUPREMA_ISO_19794_2 = 3,
        SUPREMA_BIOENGINE_3 = 4,
        SUPREMA = 5,
        MORPHO_ANSI_378 = 6,
        IRIS_ID = 7,
        INCITS_378 = 8,
        SUPREMA_BIOENGINE_6 = 9
    }

    public enum FINGERPRINT_TYPE
    {
        /// <summary>
        /// MULTIPLE and NONE are negative, which keeps them apart from the vendor entries that
        /// count up from zero.
        /// </summary>
        MULTIPLE = -2,
        NONE = -1,
        SUPREMA = 0,
        MORPHO = 1
    }
}
