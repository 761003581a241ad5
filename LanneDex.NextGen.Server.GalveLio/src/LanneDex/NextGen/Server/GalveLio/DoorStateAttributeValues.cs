/*
 * Four door states: forced open, held, open and closed.
 */
namespace LanneDex.NextGen.Server.GalveLio
{
    public enum DoorStateAttributeValues
    {
        FORCED_OPEN,
        DOOR_HELD,
        OPEN,
        CLOSED
    }
}
