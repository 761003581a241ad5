namespace LanneDex.CrossFire.Client.Core
{
	/// <summary>
	/// Common image states shared by all client components.
	/// </summary>
	public enum CommonImageState
	{
		/// <summary>
		/// The object is offline.
		/// </summary>
		Offline = -1,

		/// <summary>
		/// The object is disabled.
		/// </summary>
		Disabled = -2,
	}
}
