namespace LanneDex.NextGen.Common.SecurityObjects
{
    // The ISC door's cause mode values; Permanent is the ModeStatus list's default.
    public enum CauseModeValue
    {
        Permanent = 0
    }
}
