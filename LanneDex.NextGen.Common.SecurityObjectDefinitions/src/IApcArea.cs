namespace LanneDex.NextGen.Common.SecurityObjectDefinitions
{
    /// <summary>
    /// An area of an apC controller (ApcArea): an area with nothing of its own beyond IArea.
    /// </summary>
    public interface IApcArea : IArea
    {
    }
}
