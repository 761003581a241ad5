#region Using Directives

using System.Collections.Generic;

#endregion

namespace LanneDex.CrossFire.Common.Core
{
	/// <summary>
	/// Implementors of this interface must be available on the AppServer.
	/// </summary>
	[ServiceRequestEnabled(AuthorizedCallers = CallerTypes.All)]
	public interface IFlashable
	{
		#region Functions

		/// <summary>
		/// Returns a list of files
		/// defining reflash packages.
		/// </summary>
		List<string> GetFlashFiles();

		#endregion
	}
}
