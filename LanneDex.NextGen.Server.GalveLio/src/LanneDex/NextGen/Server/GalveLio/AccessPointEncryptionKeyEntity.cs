/*
 * Access point entity that also carries endpoint parameters for SetAccessPointEndPointParams.
 */
using LanneDex.NextGen.Server.GalveLio.ManagementService;

namespace LanneDex.NextGen.Server.GalveLio
{
    public class AccessPointEncryptionKeyEntity : AccessPoint
    {
        public EndpointParam EndpointParam { get; set; }
    }
}
