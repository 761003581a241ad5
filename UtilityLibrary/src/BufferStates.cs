/*
 * Three buffer states, stored as a short: in use, free and full.
 */
namespace UtilityLibrary
{
    public enum BufferStates : short
    {
        InUse,
        Free,
        Full
    };
}
