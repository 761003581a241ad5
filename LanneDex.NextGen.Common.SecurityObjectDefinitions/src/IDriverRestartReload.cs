namespace LanneDex.NextGen.Common.SecurityObjectDefinitions
{
    /// <summary>
    /// Marks a hardware object that its driver loads again when the driver restarts (Elevator).
    /// </summary>
    public interface IDriverRestartReload
    {
    }
}
