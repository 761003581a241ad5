/*
 * Routes task-request work to a processor picked for each request, or falls back to defaults when
 * none is found. The GUID overloads look the request up through ClientServerConnection and then
 * call the object overloads. GetTaskProcessor picks the processor: the request's own
 * TaskProcessor, then its source or target object if either implements ITaskRequestProcessor, then
 * a new ReviewableTaskRequestProcessor for a reviewable target. With no processor, callers get an
 * empty property bag or the request back unchanged. Completing an action persists the request and
 * deletes it once it reports itself dismissed.
 */
namespace LanneDex.CrossFire.Common.Objects
{
    //- Imports ----------------------------------------------------------------

    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Linq;

    using LanneDex.CrossFire.Common.Core;
    using LanneDex.CrossFire.Common.DataServiceLayer;
    using LanneDex.CrossFire.Common.ObjectDefinitions;
    using LanneDex.CrossFire.Common.Shared;

    using ClientInterfaceLayer;
    using LanneDex.CrossFire.Server.DataServiceLayer;

    //- TaskRequestService -----------------------------------------------------

    /// <summary>
    /// The TaskRequestService is the service object that knows exactly what type of ITaskRequestProcessor
    /// is required for any given TaskRequest.
    /// </summary>
    public class TaskRequestService : ITaskRequestProcessor
    {
        //- Members ------------------------------------------------------------

        static TraceSwitch _traceSwitch = new TraceSwitch("TaskRequestService", "Task Request Service Trace Switch");

        public IDictionary<string, object> CreateActionParameters(Guid taskRequestGUID)
        {
            // If the lookup yields null, the object overload returns an empty SimplePropertyBag,
            // so the caller gets an empty dictionary rather than an exception.
            IPropertyBag props = CreateActionParameters(FindTaskRequest(taskRequestGUID));
            return props.ToDictionary();
        }

        public ITaskRequest CopmleteAction(Guid taskRequestGUID, ObjectKey actorKey, IDictionary<string, object> actionParameters)
        {
            ITaskRequest taskRequest = FindTaskRequest(taskRequestGUID);
            if (taskRequest != null)
            {
                ITaskRequestProcessor processor = GetTaskProcessor(taskRequest);
                // The processor's default parameters are built first, and the caller's dictionary
                // is then copied into that same bag before completion.
                IPropertyBag properties = processor != null ? processor.CreateActionParameters(taskRequest) : new SimplePropertyBag();
                properties.CopyFromDictionary(actionParameters);
                return CopmleteAction(taskRequest, actorKey, properties);
            }
            else
            {
                // An unknown GUID is only traced under the verbose switch level, and the method
                // returns null.
                if (_traceSwitch.TraceVerbose)
                {
                    string info = string.Format("Task Request with GUID: {0} could not be found.", taskRequestGUID);
                    Trace.WriteLine(info);
                }
            }
            return null;
        }

		public IEnumerable<ITaskRequest> GetPendingTaskRequests(ObjectKey taskActor, string taskClasses = null)
		{
			// The actor key's first value must be an int, or the cast throws. A null taskClasses
			// is passed through to the stored procedure as given.
			var sp = new TaskRequest.SPTaskRequestPending((int)taskActor.Values[0], taskClasses);
			DataServiceEngine.Instance.ExecuteStoredProcedure(sp);
		    // A null DataReturn becomes an empty array, so no results give an empty sequence.
		    // OfType drops any row that doesn't convert to an ITaskRequest.
		    IEnumerable<CoreDSO> data = (IEnumerable<CoreDSO>)sp.DataReturn ?? new CoreDSO[0];
			return data.Select(dso => dso.ToDataServiceObject()).OfType<ITaskRequest>();
		}

        /// <summary>
        /// Performs any final processing on the task request before it is dispatched
        /// </summary>
        public ITaskRequest InitializeTask(ITaskRequest taskRequest)
        {
            ITaskRequestProcessor processor = GetTaskProcessor(taskRequest);
            if (processor == null) return taskRequest;
            return processor.InitializeTask(taskRequest);
        }

        public IPropertyBag CreateActionParameters(ITaskRequest taskRequest)
        {
            // A null request skips the processor lookup, which would otherwise dereference it, and
            // gets an empty bag.
            ITaskRequestProcessor processor = taskRequest != null ? GetTaskProcessor(taskRequest) : null;
            if (processor == null)
            {
                return new SimplePropertyBag();
            }
            else
            {
                return processor.CreateActionParameters(taskRequest);
            }
        }

        public ITaskRequest CopmleteAction(ITaskRequest taskRequest, ObjectKey actorKey, IPropertyBag actionParameters)
        {
            ITaskRequestProcessor processor = GetTaskProcessor(taskRequest);
            // The processor may return a different request instance, and the returned one is what
            // gets persisted and checked for dismissal.
            taskRequest = processor != null ? processor.CopmleteAction(taskRequest, actorKey, actionParameters) : taskRequest;
            ClientServerConnection.Instance.PersistObject(taskRequest, null).Downcast<ObjectKey>();
            // Persisting comes first, so a dismissed request is saved and then deleted by its
            // ObjectKey.
            if (taskRequest.IsTaskDismissed())
            {
                ClientServerConnection.Instance.DeleteObject(taskRequest.ObjectKey);
                if (_traceSwitch.TraceVerbose)
                {
                    string info = string.Format("Task Request with GUID: {0} is dismissed and has been deleted.", taskRequest.GUID);
                    Trace.WriteLine(info);
                }
            }

            return taskRequest;
        }

        protected ITaskRequest FindTaskRequest(Guid taskRequestGUID)
        {
            return ClientServerConnection.Instance.FindObject(new ObjectKey(typeof(TaskRequest), taskRequestGUID), false).Downcast<ITaskRequest>();
        }

        protected ITaskRequestProcessor GetTaskProcessor(ITaskRequest taskRequest)
        {
            // Lookup order example: a request with no TaskProcessor, a non-processor source and an
            // IReviewable target that isn't a processor gets a new ReviewableTaskRequestProcessor
            // on every call.
            ITaskRequestProcessor processor = taskRequest.TaskProcessor;
            if (processor == null) processor = taskRequest.SourceObject as ITaskRequestProcessor;
            if (processor == null) processor = taskRequest.TargetObject as ITaskRequestProcessor;
            if (processor == null && taskRequest.TargetObject is IReviewable) processor = new ReviewableTaskRequestProcessor();
            return processor;
        }
    }
}
