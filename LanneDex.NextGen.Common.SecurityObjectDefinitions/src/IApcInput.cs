namespace LanneDex.NextGen.Common.SecurityObjectDefinitions
{
    /// <summary>
    /// An input on an apC board (ApcInput): an input with nothing of its own beyond IInput.
    /// </summary>
    public interface IApcInput : IInput
    {
    }
}
