using System;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.LogMessageFormats;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using System.Runtime.Serialization;

using TORLEVO.Enterprise.Common.Services;

#if !SILVERLIGHT && !SYNC_CLIENT &&!SYNC_SERVER
using LanneDex.Shared.LdapImport.Api;
using LanneDex.CrossFire.Common.ReportServiceLayer;
using LanneDex.CrossFire.Common.Extensions;
#endif

using System.Windows.Forms;
using LanneDex.CrossFire.Common.Actions;

namespace LanneDex.CrossFire.Common.Objects
{
#if !SILVERLIGHT

    /// <summary>
	/// Represents an ApplicationServerRegion object within the system.
    /// </summary>
    [DataContract(Namespace = "LanneDex.CrossFire.Common.Objects")]
    [ChildCollection("LanneDex.CrossFire.Common.Objects.ApplicationServer", "ObjectID", "RegionID")]
    [ClassDescription(typeof(LanneDex.CrossFire.Common.Objects.ApplicationServerRegion), "ApplicationServerRegionDescription")]
#if !ACVSNETWORK
    [System.Runtime.InteropServices.Guid("d57c0670-9ec1-4a7a-b5d5-1f4df8339f37")]
#endif
    [UserSelectable]
    public class ApplicationServerRegion : CoreApplicationServerRegion
    {
        #region Public Methods
        /// <summary>
        /// Returns a string that represents the current ApplicationServerRegion.
        /// </summary>
        /// <returns>The Name of the ApplicationServerRegion object</returns>
        public override String ToString()
        {
            return Name;
        }
        #endregion

        #region Constructors
        /// <summary>
        /// Creates an instance of the ApplicationServerRegion Object
        /// </summary>
        public ApplicationServerRegion() : base()
        {
        }
        #endregion

        #region Properties
        /// <summary>
        /// Item: ObjectID has Type: System.Int32
        /// </summary>
        [ControlIntegerRangeValidation(Int32.MinValue, Int32.MaxValue)]
        [ToolTipText(typeof(LanneDex.CrossFire.Common.Objects.ApplicationServerRegion), "ApplicationServerRegionObjectIDToolTipText")]
        public override int ObjectID
        {
            get
            {
                object result = this["ObjectID"];
                return result == null ? int.MinValue : (int)result;
            }
        }

        /// <summary>
        /// Item: Description has Type: System.String
        /// </summary>
        [ToolTipText(typeof(LanneDex.CrossFire.Common.Objects.ApplicationServerRegion), "ApplicationServerRegionDescriptionToolTipText")]
        [UserSelectable(UserSelectableParams.ALL)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBoxMultiLine", QuickSearch = false)]
        public override string Description
        {
            get
            {
                object result = this["Description"];
                return result == null ? "" : (string)result;
            }
            set
            {
                this["Description"] = value;
            }
        }

        /// <summary>
        /// Item: GUID has Type: System.Guid
        /// </summary>
        [ToolTipText(typeof(LanneDex.CrossFire.Common.Objects.ApplicationServerRegion), "ApplicationServerRegionGUIDToolTipText")]
        public override Guid GUID
        {
            get
            {
                object result = this["GUID"];
                return result == null ? new Guid("00000000000000000000000000000000") : (Guid)result;
            }
            set
            {
                this["GUID"] = value;
            }
        }

        /// <summary>
        /// Item: LastModifiedByID has Type: System.Int32
        /// </summary>
        [ControlIntegerRangeValidation(Int32.MinValue, Int32.MaxValue)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.Import | NoAuditDetailAttributeOptions.Export)]
        [Configurable(ConfigurableParams.Export)]
        [ToolTipText(typeof(LanneDex.CrossFire.Common.Objects.ApplicationServerRegion), "ApplicationServerRegionLastModifiedByIDToolTipText")]
        public override int LastModifiedByID
        {
            get
            {
                object result = this["LastModifiedByID"];
                return result == null ? int.MinValue : (int)result;
            }
            set
            {
                this["LastModifiedByID"] = value;
            }
        }

        /// <summary>
        /// Item: LastModifiedTime has Type: System.DateTime
        /// </summary>
        [NoAuditDetail(NoAuditDetailAttributeOptions.Import | NoAuditDetailAttributeOptions.Export)]
        [ToolTipText(typeof(LanneDex.CrossFire.Common.Objects.ApplicationServerRegion), "ApplicationServerRegionLastModifiedTimeToolTipText")]
        public override DateTime LastModifiedTime
        {
            get
            {
                object result = this["LastModifiedTime"];
                return result == null ? PlatformValues.MinDate : (DateTime)result;
            }
            set
            {

                value = value.ToUniversalTime();

                this["LastModifiedTime"] = value;
            }
        }

        /// <summary>
        /// Item: Name has Type: System.String
        /// </summary>
        [ToolTipText(typeof(LanneDex.CrossFire.Common.Objects.ApplicationServerRegion), "ApplicationServerRegionNameToolTipText")]
        [UserSelectable(UserSelectableParams.ALL)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = true)]
        public override string Name
        {
            get
            {
                object result = this["Name"];
                return result == null ? "" : (string)result;
            }
            set
            {
                this["Name"] = value;
            }
        }

        /// <summary>
        /// Item: Protected has Type: System.Boolean
        /// </summary>
        [ToolTipText(typeof(LanneDex.CrossFire.Common.Objects.ApplicationServerRegion), "ApplicationServerRegionProtectedToolTipText")]
        public override bool Protected
        {
            get
            {
                object result = this["Protected"];
                return result == null ? false : (bool)result;
            }
            set
            {
                this["Protected"] = value;
            }
        }
        #endregion
    }
#endif
}
