/*
 * Ranks quality as a short, from NO_Quality at 0 up to VERYHIGH_Quality at 5.
 */
namespace BiometricLib
{
    internal enum BiiQuality : short
    {
        VERYHIGH_Quality = 5,
        HIGH_Quality = 4,
        MEDIUM_Quality = 3,
        LOW_Quality = 2,
        VERYLOW_Quality = 1,
        NO_Quality = 0
    }
}
