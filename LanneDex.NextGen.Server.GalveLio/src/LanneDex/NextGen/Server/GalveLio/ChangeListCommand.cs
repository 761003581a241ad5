/*
 * Commands for a change list, from None through add, update, delete and authorization-specific
 * deletes by user or authorization id.
 */
namespace LanneDex.NextGen.Server.GalveLio
{
    public enum ChangeListCommand
    {
        None,
        Add,
        Update,
        AddOrUpdate,
        Delete,
        DeleteAll,
        DeleteAuthorizationUsersByUserId,
        DeleteAuthorizationUsersByAuthorizationId,
        DeleteAuthorizationDoorsByAuthorizationId
    }
}
