using System;

namespace LanneDex.Shared.LdapImport.Api
{
	/// <summary>
	/// LDAP extended operations (controls) supported.
	/// </summary>
	[Flags]
	public enum LdapControls : long
	{
		/// <summary>
		/// Flags: values are powers of two so several controls combine in one value, for example
		/// Paging | VirtualListView = 6.
		/// </summary>
		None = 0,
		MicrosoftShowDeleted = 1,
		Paging = 2,
		VirtualListView = 4,
		NovellPersistentSearch = 8,
	}
}
