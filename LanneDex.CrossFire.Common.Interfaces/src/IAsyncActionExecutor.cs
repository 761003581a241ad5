namespace LanneDex.CrossFire.Common.Interfaces
{
    using System;

    /// <summary>
    /// An action that keeps running after Execute returns; Completed is raised when it ends, and
    /// Stop ends it early for the given object.
    /// </summary>
    public interface IAsyncActionExecutor : IActionExecutor
    {
        event EventHandler Completed;

        void Stop(int objectID);
    }
}
