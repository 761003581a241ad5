using System;
using System.Activities;

namespace LanneDex.CrossFire.Common.Workflow
{
	/// <summary>
	/// Event args for when a workflow ends.
	/// </summary>
	public class WorkflowEndedEventArgs : EventArgs
	{
		/// <summary>
		/// Creates a new instance of the event arguments
		/// </summary>
		public WorkflowEndedEventArgs()
		{
		}

		/// <summary>
		/// Creates a new instance of the event arguments
		/// </summary>
		/// <param name="workflowId">The workflow unique identifier</param>
		/// <param name="exception">The exception raised by the workflow, if any.</param>
		public WorkflowEndedEventArgs(Guid workflowId, Exception exception)
		{
			// A null exception means the workflow ended without one. The parameterless constructor
			// leaves WorkflowId as Guid.Empty.
			WorkflowId = workflowId;
			Exception = exception;
		}

		/// <summary>
		/// Gets the workflow unique identifier
		/// </summary>
		public Guid WorkflowId { get; set; }

		/// <summary>
		/// Gets or sets the exception raised by the workflow, if any.
		/// </summary>
		public Exception Exception { get; set; }
	}
}
