namespace LanneDex.CrossFire.Client.Core
{
    /// <summary>
    /// Prompt executor interface.
    /// </summary>
    public interface IPromptExecutor : IExecutor
    {
        /// <summary>
        /// Property indicating if an ellipses should be added to the executor name 
        /// </summary>
        bool ShowElipsis { get; }
    }
}
