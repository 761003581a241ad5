namespace LanneDex.NextGen.Common.SecurityObjectDefinitions
{
    /// <summary>
    /// An iSTAR door locked by an Aperio lock (iStarAperioDoor): an iSTAR door to its editors.
    /// </summary>
    public interface IiStarAperioDoor : IiStarDoor
    {
    }
}
