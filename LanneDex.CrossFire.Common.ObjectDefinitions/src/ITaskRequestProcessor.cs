/*
 * Declares the handler type held by ITaskRequest.TaskProcessor, which initializes a task, builds
 * its action parameters and completes the action for an actor key.
 */
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.Shared;

namespace LanneDex.CrossFire.Common.ObjectDefinitions
{
    public interface ITaskRequestProcessor
    {
        ITaskRequest InitializeTask(ITaskRequest taskRequest);
        IPropertyBag CreateActionParameters(ITaskRequest taskRequest);
        ITaskRequest CopmleteAction(ITaskRequest taskRequest, ObjectKey actorKey, IPropertyBag actionParameters);
    }
}
