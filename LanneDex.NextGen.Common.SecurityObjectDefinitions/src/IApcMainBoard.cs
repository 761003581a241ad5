namespace LanneDex.NextGen.Common.SecurityObjectDefinitions
{
    /// <summary>
    /// The main board of an apC controller (ApcMainBoard).
    /// </summary>
    public interface IApcMainBoard : IApcBoard
    {
    }
}
