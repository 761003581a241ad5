namespace LanneDex.CrossFire.Common.Core
{
	/// <summary>
	/// Handles a status change of a server component.
	/// </summary>
	public delegate void ServerComponentStatusChangeDelegate(ServerComponentDescription	serverComponent, bool status);
}
