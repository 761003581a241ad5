namespace LanneDex.CrossFire.Client.ClientComponentsFramework
{
    using System.Collections.Generic;
    using LanneDex.CrossFire.Client.Core;

    /// <summary>
    /// An executor that shows a cause list: the causes it lists, one descriptor each.
    /// </summary>
    public interface ICauseListExecutor : IExecutor
    {
        IEnumerable<CauseListDescriptor> CauseDescriptors { get; }
    }
}
