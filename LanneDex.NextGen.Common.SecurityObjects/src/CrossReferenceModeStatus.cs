namespace LanneDex.NextGen.Common.SecurityObjectDefinitions
{
    // The Aperio door's cross-reference mode values; Access is the ModeStatus list's default.
    public enum CrossReferenceModeStatus
    {
        Access = 0
    }
}
