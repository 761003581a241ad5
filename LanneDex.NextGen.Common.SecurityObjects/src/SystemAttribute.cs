namespace LanneDex.NextGen.Common.SecurityObjectDefinitions
{
    // The input board's door slots: the door monitor and the request-to-exit input.
    public enum SystemAttribute
    {
        Door1Monitor = 0,
        Door1RTE = 1
    }
}
