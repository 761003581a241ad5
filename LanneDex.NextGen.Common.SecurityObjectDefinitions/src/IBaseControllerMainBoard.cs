namespace LanneDex.NextGen.Common.SecurityObjectDefinitions
{
    /// <summary>
    /// The main board of a controller (BaseControllerMainBoard).
    /// </summary>
    public interface IBaseControllerMainBoard : IBaseControllerBoard
    {
    }
}
