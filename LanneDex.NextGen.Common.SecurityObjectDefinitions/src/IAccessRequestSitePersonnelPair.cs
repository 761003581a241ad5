/*
 * Defines a link row between a request site and a personnel partition.
 */
namespace LanneDex.NextGen.Common.SecurityObjectDefinitions
{
    using LanneDex.CrossFire.Common.DataServiceLayer;
    using LanneDex.CrossFire.Common.ObjectDefinitions;

    public interface IAccessRequestSitePersonnelPair : IObject, IDataServiceObject
    {
        int RequestSiteID { get; set; }

        /// <summary>
        /// The row names a partition ID only, with no per-person ID.
        /// </summary>
        int PersonnelPartitionID { get; set; }

        bool IsExclusion { get; set; }
    }
}
