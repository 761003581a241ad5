/*
 * Adds no members to ClientArgBase. Only the type itself and its attributes tell this payload
 * apart.
 */
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.DataServiceLayer;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace TORLEVO.Enterprise.Common.EventManagement
{
    [DataContract(Namespace = "TORLEVO.Enterprise.Common.EventManagement")]
    [PriorityNotification]
    public class ClientToClientArgs : ClientArgBase
    {
    }
}
