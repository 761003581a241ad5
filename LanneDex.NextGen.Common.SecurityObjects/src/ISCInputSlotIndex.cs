namespace LanneDex.NextGen.Common.SecurityObjects
{
    // The ISC board's input slots that keep a type of their own; all other slots are ANSIExtended.
    public enum ISCInputSlotIndex
    {
        SlopeTamper = 0,
        SlopeConfiguration,
        EthernetStatus,
        EthernetAccessFault
    }
}
