namespace LanneDex.Shared.LdapImport.Api
{
	/// <summary>
	/// Indicates the method used to detect deletions on the LDAP server.
	/// </summary>
	public enum DeletionScanMethod
	{
		/// <summary>
		/// Unknown is the default value of an unset field.
		/// </summary>
		Unknown,
		FullScan,
		Tombstone,
		None,
		PersistentSearch,
	}
}
