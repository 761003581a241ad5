using System;

namespace LanneDex.CrossFire.Client.Core
{
	/// <summary>
	/// Defines a client broadcast event executors. 
	/// </summary>
	public interface IBroadcastExecutor : IExecutor
	{
		/// <summary>
		/// Event to handle when the component executor is invoked.
		/// </summary>
		event EventHandler<BroadcastExecutorEventArgs> ExecuteInvoked;
	}
}
