/*
 * Possible outcomes of an import run; Unknown is the zero default.
 */
namespace LanneDex.Shared.LdapImport.Api
{
	public enum ImportResult
	{
		Unknown,
		FinishedImport,
		RetryImport,
		ServerNotResponding,
	}
}
