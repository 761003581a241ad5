/*
 * Scan error codes; Unknown, the zero default, differs from None.
 */
namespace LanneDex.Shared.LdapImport.Api
{
	public enum ScanErrorCode
	{
		Unknown,
		None,
		OtherLdapError,
		DataLossError,
		CommRestore,
		CommLossNoServer,
		CommLossBadLogin,
		CommLossBadSearchConfig	
	}
}
