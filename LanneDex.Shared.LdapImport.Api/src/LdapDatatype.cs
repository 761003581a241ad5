namespace LanneDex.Shared.LdapImport.Api
{
	/// <summary>
	/// The datatypes for LDAP attributes.
	/// </summary>
	public enum LdapDatatype
	{
		/// <summary>
		/// Unknown is the default value; UnknownAsString is a separate value.
		/// </summary>
		Unknown,
		String,
		Integer,
		Binary,
		DateTime,
		Boolean,
		UnknownAsString
	}
}
