namespace LanneDex.Shared.LdapImport.Api
{
	/// <summary>
	/// The LDAP API that has been used.
	/// </summary>
	public enum LdapAccessApiUsed
	{
		/// <summary>
		/// Unknown is the default value of an unset field.
		/// </summary>
		Unknown,
		Novell,
		SdsProtocols,
	}
}
