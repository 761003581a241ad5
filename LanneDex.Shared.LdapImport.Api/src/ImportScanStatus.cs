namespace LanneDex.Shared.LdapImport.Api
{
	/// <summary>
	/// Status enums describing the states the import can be in.
	/// </summary>
	public enum ImportScanStatus
	{
		/// <summary>
		/// Unknown is the default value of an unset field.
		/// </summary>
		Unknown,
		NotInitialized,
		Initialized,
		Disconnected,
		Connected,
		LdapServerConnectError,
		Running,
	}
}
