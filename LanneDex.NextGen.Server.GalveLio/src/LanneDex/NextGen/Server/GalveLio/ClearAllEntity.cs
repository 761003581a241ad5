/*
 * Access-control entity with no fields of its own, used for ClearAll.
 */
using LanneDex.NextGen.Server.GalveLio.AccessControlService;

namespace LanneDex.NextGen.Server.GalveLio
{
    public class ClearAllEntity : Entity
    {
    }
}
