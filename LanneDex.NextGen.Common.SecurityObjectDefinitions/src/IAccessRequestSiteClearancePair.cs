/*
 * Defines a link row between a request site and a clearance, identified by plain int IDs rather
 * than object references.
 */
namespace LanneDex.NextGen.Common.SecurityObjectDefinitions
{
    using LanneDex.CrossFire.Common.DataServiceLayer;
    using LanneDex.CrossFire.Common.ObjectDefinitions;

    public interface IAccessRequestSiteClearancePair : IObject, IDataServiceObject
    {
        int RequestSiteID { get; set; }

        int ClearanceID { get; set; }

        int ClearancePartitionID { get; set; }

        /// <summary>
        /// One flag marks a row as an exclusion, so one row shape serves both kinds of link.
        /// </summary>
        bool IsExclusion { get; set; }
    }
}
