/*
 * Access-control entity with a name used in command log messages.
 */
using LanneDex.NextGen.Server.GalveLio.AccessControlService;

namespace LanneDex.NextGen.Server.GalveLio
{
    public class AccessControlCommand : Entity
    {
        public string Name { get; set; }
    }
}
