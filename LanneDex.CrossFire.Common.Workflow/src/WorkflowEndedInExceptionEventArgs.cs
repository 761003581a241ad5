using System;
using System.Activities;

namespace LanneDex.CrossFire.Common.Workflow
{
	/// <summary>
	/// Event args for the workflow host exception event.
	/// </summary>
	public class WorkflowEndedInExceptionEventArgs : WorkflowEndedEventArgs
	{
		/// <summary>
		/// Creates a new instance of the event arguments
		/// </summary>
		public WorkflowEndedInExceptionEventArgs()
		{
		}

		/// <summary>
		/// Creates a new instance of the event arguments
		/// </summary>
		/// <param name="activityName">The workflow activity name</param>
		/// <param name="workflowId">The workflow being run.</param>
		/// <param name="exception">The workflow run exception.</param>
		public WorkflowEndedInExceptionEventArgs(string activityName, Guid workflowId, Exception exception)
			: base(workflowId, exception)
		{
			// May be null. Handlers of WorkflowEnded can test for this subtype to learn which
			// activity raised the exception carried by the base.
			ActivityName = activityName;
		}

		/// <summary>
		/// Gets or sets the activity name that triggers the exception
		/// </summary>
		public string ActivityName { get; set; }
	}
}
