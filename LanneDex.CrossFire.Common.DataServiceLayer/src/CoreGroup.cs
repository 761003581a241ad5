/*
 * Declares a data-contract subtype of CoreFolder that adds no fields or behavior of its own.
 */
using System.Runtime.Serialization;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
namespace LanneDex.CrossFire.Common.DataServiceLayer
{
    /// <summary>
    /// The contract namespace appears in serialized data, so changing it breaks compatibility with
    /// existing payloads.
    /// </summary>
    [DataContract(Namespace = "LanneDex.CrossFire.Common.DataServiceLayer")]
    public class CoreGroup : CoreFolder
    {
        public CoreGroup()
        {

        }
    }
}
