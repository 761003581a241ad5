namespace LanneDex.Shared.LdapImport.Api
{
	/// <summary>
	/// The scan method used for the import, not necessarily the one requsted by the user.
	/// </summary>
	public enum ScanMethod
	{
		/// <summary>
		/// Unknown is the default value of an unset field.
		/// </summary>
		Unknown,
		FullScan,
		ActiveDirectoryTimestamp,
		GenericTimestamp,
		PersistentSearch,
	}
}
