/*
 * Defines a link row between a request site and a requestor, with an exclusion flag.
 */
namespace LanneDex.NextGen.Common.SecurityObjectDefinitions
{
    using LanneDex.CrossFire.Common.Core;
    using LanneDex.CrossFire.Common.DataServiceLayer;
    using LanneDex.CrossFire.Common.ObjectDefinitions;

    public interface IAccessRequestSiteRequestorPair : IObject, IDataServiceObject
    {
        int RequestSiteID { get; set; }

        int RequestorID { get; set; }

        int RequestorPartitionID { get; set; }

        bool IsExclusion { get; set; }

        /// <summary>
        /// The partition is given both as the int RequestorPartitionID and as this ObjectKey. The
        /// interface does not tie the two together.
        /// </summary>
        ObjectKey RequestorPartitionKey { get; set; }
    }
}
