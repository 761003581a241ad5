namespace LanneDex.CrossFire.Common.Objects
{
    /// <summary>
    /// Marks an object whose grid row, once the object is marked for deletion, stays locked and
    /// shaded until the deletion is saved, so the row cannot be picked again in the meantime.
    /// </summary>
    public interface IItemDisabledAfterDeletion
    {
    }
}
