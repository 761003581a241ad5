namespace LanneDex.NextGen.Common.SecurityObjectDefinitions
{
    /// <summary>
    /// An area of an ISC controller (ISCArea): an area with nothing of its own beyond IArea.
    /// </summary>
    public interface IISCArea : IArea
    {
    }
}
