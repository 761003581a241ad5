using System;
using System.Collections.Generic;
using System.Activities;

namespace LanneDex.CrossFire.Common.Workflow
{
	/// <summary>
	/// Event args for the workflow successful competion.
	/// </summary>
	public class WorkflowCompletedEventArgs : WorkflowEndedEventArgs
	{
		/// <summary>
		/// Creates a new instance of the event arguments
		/// </summary>
		public WorkflowCompletedEventArgs()
		{
		}

		/// <summary>
		/// Creates a new instance of the event arguments
		/// </summary>
		/// <param name="completionState"></param>
		/// <param name="outputArgs"></param>
		/// <param name="workflowId"></param>
		/// <param name="exception"></param>
		public WorkflowCompletedEventArgs(ActivityInstanceState completionState,
			IDictionary<string, object> outputArgs,
			Guid workflowId, Exception exception)
			: base(workflowId, exception)
		{
			// Completion does not imply success: the state may be Canceled or Faulted as well as
			// Closed.
			CompletionState = completionState;
			// The dictionary is kept by reference, so later changes to it are visible through
			// OutputArgs.
			OutputArgs = outputArgs;
		}

		/// <summary>
		/// Gets the completion state for the workflow
		/// </summary>
		public ActivityInstanceState CompletionState { get; set; }

		/// <summary>
		/// Gets the arbitrary output arguments supplied by the workflow.
		/// </summary>
		public IDictionary<string, object> OutputArgs { get; set; }
	}
}
