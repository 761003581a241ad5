namespace LanneDex.Shared.LdapImport.Api
{
	/// <summary>
	/// Indicates the method the import uses to authenticate to the LDAP server.
	/// </summary>
	public enum AuthenticationMethod
	{
		/// <summary>
		/// Unknown is the default value of an unset field.
		/// </summary>
		Unknown,
		Anonymous,
		Basic,
		Digest,
		External,
		Kerberos,
		MSNegotiate,
	}
}
