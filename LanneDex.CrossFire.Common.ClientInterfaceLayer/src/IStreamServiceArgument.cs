namespace LanneDex.CrossFire.Common.ClientInterfaceLayer
{
    /// <summary>
    /// Marks an object that is handed to an <see cref="IStreamService"/> as its argument
    /// (076 actions, 088 import arguments and remote files).
    /// </summary>
    public interface IStreamServiceArgument
    {
    }
}
