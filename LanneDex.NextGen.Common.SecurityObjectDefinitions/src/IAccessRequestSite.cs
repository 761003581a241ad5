/*
 * Defines the contract for a request site: a partitioned, auditable object whose settings fill a
 * data-service object. Three mode enums and six ObjectKey lists come in parallel sets for
 * requester, clearance and personnel, each with a custom list and an exclusion list. The interface
 * carries no COM Guid or ComVisible attribute.
 */
namespace LanneDex.NextGen.Common.SecurityObjectDefinitions
{
    using LanneDex.CrossFire.Common.Core;
    using LanneDex.CrossFire.Common.DataServiceLayer;
    using LanneDex.CrossFire.Common.ObjectDefinitions;
    using LanneDex.CrossFire.Common.Shared;
    using System;
    using System.Collections.Generic;

    public interface IAccessRequestSite : IObject, IDataServiceObject
    {
        string Name { get; set; }
        string Description { get; set; }
        Guid GUID { get; set; }
        int PartitionID { get; set; }
        bool Template { get; set; }
        bool Protected { get; set; }
        int LastModifiedByID { get; set; }
        DateTime LastModifiedTime { get; set; }
        AccessRequestSiteRequestorMode RequestorMode { get; set; }
        AccessRequestSiteClearanceMode ClearanceMode { get; set; }
        AccessRequestSitePersonnelMode PersonnelMode { get; set; }
        int ImageID { get; set; }
        /// <summary>
        /// Logo is the only get-only member, so through this interface a caller can assign ImageID
        /// but never the logo bytes.
        /// </summary>
        byte[] Logo { get; }
        string GeneralInformation { get; set; }
        ObjectKey PartitionKey { get; set; }
        PropertyGroup PersonnelFieldList { get; set; }
        PropertyGroup RequestUDFFieldList { get; set; }
        /// <summary>
        /// These are IEnumerable properties, so an implementation may hand back a lazily evaluated
        /// sequence; callers that enumerate more than once should copy it first.
        /// </summary>
        IEnumerable<ObjectKey> CustomRequesterList { get; set; }
        IEnumerable<ObjectKey> CustomClearanceList { get; set; }
        IEnumerable<ObjectKey> CustomPersonnelList { get; set; }
        IEnumerable<ObjectKey> RequesterExclusionList { get; set; }
        IEnumerable<ObjectKey> ClearanceExclusionList { get; set; }
        IEnumerable<ObjectKey> PersonnelExclusionList { get; set; }
    }
}
