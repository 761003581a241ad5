using LanneDex.CrossFire.Common.Shared;

namespace LanneDex.CrossFire.Client.Core
{
	/// <summary>
	/// Defines a context that holds the current executor.
	/// </summary>
	public interface ICurrentExecutorContext : IContext
	{
		/// <summary>
		/// Gets the current executor.
		/// </summary>
		/// <value>The current executor.</value>
		IExecutor CurrentExecutor { get; }
	}
}
