namespace LanneDex.NextGen.Common.SecurityObjects
{
    // The ISC board's output slots that stay General; all other slots are ANSIExtended.
    public enum ISCOutputSlotIndex
    {
        LedRs485BaudRate = 0,
        ReaderWiegandConversion
    }
}
