namespace LanneDex.CrossFire.Common.Core
{
	/// <summary>
	/// Handles a control command issued for a server component.
	/// </summary>
	public delegate void ControlServerComponentDelegate(ServerComponentDescription serverComponent, ControlCommand command);
}
