namespace LanneDex.NextGen.Common.SecurityObjectDefinitions
{
    /// <summary>
    /// A reader on an apC controller (ApcReader), found by callers through its IReader members.
    /// </summary>
    public interface IApcReader : IReader
    {
    }
}
