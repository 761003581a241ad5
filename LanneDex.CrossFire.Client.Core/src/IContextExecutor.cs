using LanneDex.CrossFire.Common.Objects;

namespace LanneDex.CrossFire.Client.Core
{
    /// <summary>
    /// Defines a client context executor for handling messages from the server of a user action.
    /// </summary>
	[System.CLSCompliant(false)]
	public interface IContextExecutor : IExecutor
	{
		/// <summary>
		/// Gets the custom context.
		/// </summary>
		/// <value>The custom context.</value>
		ISelectedObjectContext CustomContext { get; }
	}
}
