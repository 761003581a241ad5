/*
 * Maps a read-only persistent view that pairs an access request site with a requester.
 * RequestSiteID and RequesterID together form the primary key, and each is linked for lookup to
 * its AccessRequestSite or Personnel object by name. No property has a setter, so every value
 * comes from loaded data, and an unset integer reads as Int32.MinValue.
 */
using System;
using System.Data;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Shared;

namespace LanneDex.NextGen.Common.SecurityObjects
{
    #region RequestSite
    [Guid("1C6EB1F2-165E-45DB-8514-F975BBE8E0E1")]
    [PersistentClass("RequestSiteUserView", true)]
    [LookUpID(typeof(Personnel), "PersonnelKey", "RequesterID", "ObjectID", "Name")]
    [LookUpID(typeof(AccessRequestSite), "AccessRequestSiteKey", "RequestSiteID", "ObjectID", "Name")]
    [CLSCompliant(false)]
    [DataContract(Namespace="LanneDex.NextGen.Common.SecurityObjects")]
    public class RequestSiteUserView : DataServiceObject
    {
        /// <summary>
        /// Only forwards to the base constructor, so the object holds no stored values until it is
        /// loaded.
        /// </summary>
        public RequestSiteUserView() : base() { }

        /// <summary>
        /// Required
        /// </summary>
        [PersistentProperty("RequestSiteID", DbType.Int32, PrimaryKey = true, IsIndex = true)]
        [ControlIntegerRangeValidation()]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false)]
        public virtual int RequestSiteID
        {
            get
            {
                object obj = this["RequestSiteID"];
                // An unset ID reads as Int32.MinValue, so callers must test for that sentinel
                // rather than for null.
                return obj == null ? Int32.MinValue : (int)obj;
            }
        }

        /// <summary>
        /// Required
        /// </summary>
        [PersistentProperty("RequesterID", DbType.Int32, PrimaryKey = true, IsIndex = true)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false)]
        public virtual int RequesterID
        {
            get
            {
                object obj = this["RequesterID"];
                return obj == null ? Int32.MinValue : (int)obj;
            }
        }

        [PersistentProperty("ClassType", DbType.String, Nullable = false, Size = 300, IsIndex = false)]
        public virtual Type ClassType
        {
            get
            {
                object obj = this["ClassType"];
                if (obj == null)
                    return null;
                if (obj.GetType() != typeof(string))
                    return null;
                // The type is stored as a name string and resolved through TypeManager; a missing
                // or non-string stored value returns null without attempting the lookup.
                return TypeManager.Instance[(string)obj];
            }
        }

    }
    #endregion
}
