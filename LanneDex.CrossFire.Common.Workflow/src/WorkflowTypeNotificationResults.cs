using System;

namespace LanneDex.CrossFire.Common.Workflow
{
	/// <summary>
	/// One notification handed to a listening workflow: the object that raised it and its event arguments.
	/// </summary>
	public class WorkflowTypeNotificationResults<T> where T : EventArgs
	{
		/// <summary>
		/// Creates the results of one notification.
		/// </summary>
		public WorkflowTypeNotificationResults(object sender, T eventArgs)
		{
			Sender = sender;
			EventArgs = eventArgs;
		}

		/// <summary>
		/// Gets the object that raised the notification.
		/// </summary>
		public object Sender { get; private set; }

		/// <summary>
		/// Gets the notification's event arguments.
		/// </summary>
		public T EventArgs { get; private set; }
	}
}
