namespace LanneDex.CrossFire.Common.DataServiceLayer.Import
{
    /// <summary>
    /// Marks a persistent type that the import engine offers as an entity of its own.
    /// </summary>
    public interface IImportableEntity
    {
    }
}
