using System.Runtime.Serialization;

namespace LanneDex.CrossFire.Common.DataServiceLayer
{
    /// <summary>
    /// A queued object update passed through service requests; listed among the data service layer's
    /// known types so that arrays of it cross the wire.
    /// </summary>
    [DataContract(Namespace = "LanneDex.CrossFire.Common.DataServiceLayer")]
    public class UpdateObjectCommand
    {
    }
}
