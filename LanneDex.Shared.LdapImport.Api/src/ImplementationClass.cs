namespace LanneDex.Shared.LdapImport.Api
{
	/// <summary>
	/// Which type of LDAP server.
	/// </summary>
	public enum ImplementationClass
	{
		/// <summary>
		/// Unknown is the default value of an unset field.
		/// </summary>
		Unknown,
		LdapSimulator,
		LdapActualImplementation,
	}
}
