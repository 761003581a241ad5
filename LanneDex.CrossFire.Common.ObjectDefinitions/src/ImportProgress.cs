/*
 * Delegate for import progress callbacks, passing the import and progress arguments.
 */
namespace LanneDex.CrossFire.Common.ObjectDefinitions
{
	public delegate void ImportProgressHandler(IImport sender, IImportProgressArgs args);
}
