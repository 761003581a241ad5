namespace LanneDex.CrossFire.Common.DataServiceLayer
{
	public enum KeyboardType
	{
		/// <summary>
		/// The order decides the implicit values: Command is 0 and Action is 1.
		/// </summary>
		Command, Action,
		// Names that callers use.
		Normal = Command,
		Button = Command,
	}
}
