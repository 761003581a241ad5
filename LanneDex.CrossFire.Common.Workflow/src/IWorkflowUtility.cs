using System;
using System.Collections.Generic;
using LanneDex.CrossFire.Common.Core;

namespace LanneDex.CrossFire.Common.Workflow
{
	/// <summary>
	/// The workflow service that clients call by name (066 RunWorkflowExecutor asks for "RunWorkflow");
	/// <see cref="WorkflowUtility"/> implements it.
	/// </summary>
	[ServiceRequestEnabled(AuthorizedCallers = CallerTypes.Client)]
	public interface IWorkflowUtility
	{
		/// <summary>
		/// Runs the workflow stored under the key; gives the running workflow's id, or Guid.Empty.
		/// </summary>
		Guid RunWorkflow(ObjectKey workflowKey, IDictionary<string, object> args = null);

		/// <summary>
		/// Aborts a running workflow.
		/// </summary>
		bool Abort(Guid workflowId);
	}
}
