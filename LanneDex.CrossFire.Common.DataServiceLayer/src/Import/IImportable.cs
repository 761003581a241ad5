namespace LanneDex.CrossFire.Common.DataServiceLayer.Import
{
    /// <summary>
    /// Marks a persistent type whose objects the import engine may create or update.
    /// </summary>
    public interface IImportable
    {
    }
}
