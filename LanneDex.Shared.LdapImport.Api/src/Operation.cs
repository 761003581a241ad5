namespace LanneDex.Shared.LdapImport.Api
{
	/// <summary>
	/// Operations that can be performed on LDAP attributes.
	/// </summary>
	public enum Operation
	{
		/// <summary>
		/// Unknown is the default value of an unset field.
		/// </summary>
		Unknown,
		Set,
		Delete,
		RemoveAll,
	}
}
