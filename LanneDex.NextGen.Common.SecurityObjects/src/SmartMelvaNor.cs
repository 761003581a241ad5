/*
 * Persistent data-service object with a Name, Description, key data and key length, audit fields
 * and a partition, stored in the "SmartMelvaNor" table. Most properties read and write one named
 * column through the base class indexer and return a fixed fallback when the column is null.
 * Delete scans every smart card template's XML and refuses to delete if any Template or Sector
 * element names this object's Name in one of its read or write key attributes. Validate rejects
 * new objects on the master application server of an authorized multi-server setup, then runs the
 * local-only check and the base validation. PartitionKey converts between an ObjectKey and the
 * integer PartitionID column.
 */
using TORLEVO.Enterprise.Common.Services;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using System;
using System.Data;
using System.Runtime.Serialization;
using System.Xml;

namespace LanneDex.NextGen.Common.SecurityObjects
{
	/// <summary>
    /// Class for storing and retrieving SmartMelvaNor objects
    /// </summary>
    [ClassDescription(typeof(SmartMelvaNor), "SmartMelvaNorDescription")]
    [PersistentClass("SmartMelvaNor")]
	[DataContract(Namespace = "LanneDex.NextGen.Common.SecurityObjects")]
	[LookUpID(typeof(Partition), "PartitionKey", "PartitionID", "ObjectID", "Name")]
    [UserSelectable]
    [ConfigurableClass(IsGroupable = false, IsExportable = false, ExistOnMAS = false, LocalityType = ConfigurableClassLocalityType.LocalOnly)]
    [System.Runtime.InteropServices.Guid("4eec5a6f-8ff0-4165-a891-27b09d2e6bf2")]
    public class SmartMelvaNor : DataServiceObject, ISmartMelvaNor
    {
        /// <summary>
        /// Name returns "" when unset, so display text is never null.
        /// </summary>
        public override string ToString()
        {
            return this.Name;
        }

        [ToolTipText(typeof(Reader), "PartitionToolTipText")]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl", QuickSearch = false)]
        [PropertyCacheEnabled("PartitionID")]
        [UserSelectable(UserSelectableParams.False | UserSelectableParams.OnlyInDetailsView)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.AllowInsert | NoAuditDetailAttributeOptions.AllowUpdate)]
        public ObjectKey PartitionKey
        {
            get
            {
                // PartitionID returns int.MinValue when the column is null, so both an unset
                // partition and any value below 1 give key value 0.
                if (this.PartitionID < 1)
                {
                    return new ObjectKey(typeof(Partition), 0);
                }
                return new ObjectKey(typeof(Partition), this.PartitionID);
            }
            set
            {
                // A null key, a null Values array or a null first value falls back to the
                // application server's default partition id. Otherwise the first value is unboxed
                // to int, which throws InvalidCastException if it is not a boxed int.
                if (value == null || value.Values == null || value.Values[0] == null)
                {
                    this.PartitionID = ApplicationServerClient.Instance.ApplicationServer.DefaultPartitionId;
                }
                else
                {
                    this.PartitionID = (int)value.Values[0];
                }
            }
        }

        protected override void Delete()
        {
            // Every template returned is checked, and the first one that references this Name
            // throws before base.Delete runs, so nothing is removed. A template with unreadable
            // XML also aborts the delete, through ThrowXmlException.
            IDataServiceCollection smartCardTemplates = ClientServerConnection.Instance.FindCollection(typeof(ISmartCardTemplate), null, null) as IDataServiceCollection;
            foreach (IDataServiceObject template in smartCardTemplates)
            {
                ISmartCardTemplate smartCardTemplate = template as ISmartCardTemplate;

                if (this.IsKeyUsedByTemplate(this.Name, smartCardTemplate.XmlTemplateData))
                {
                    DataServiceException e = new DataServiceException("SmartMelvaNorUsedByTemplates", typeof(SmartMelvaNor));
                    e.ReasonCode = DataServiceLayerExceptionCode.RuntimeError;
                    throw e;
                }
            }
            base.Delete();
        }

        protected override void Validate(IDataServiceObject currentOperator)
        {
            // All three conditions must hold: multi-server authorized, object still New, and the
            // responsible server is the master. Objects that are not New skip this check and go
            // straight to the local-only validation.
            if (ApplicationServerClient.Instance.IsMultiServerEnvironmentAuthorized && base.State == ObjectState.New && RouterUtilities.ResponsibleApplicationServer.IsMasterApplicationServer)
            {
                throw new DataServiceException("ExistOnMASSmartMelvaNorErrorMsg", this.ClassType);
            }
            LanneDex.CrossFire.Common.Shared.AppServerValidationHelper.ValidateLocalOnlyObject(this);
            base.Validate(currentOperator);
        }

        /// <summary>
        /// Used by IsKeyUsedByTemplate so that every load, read or attribute failure surfaces as
        /// the same DataServiceException with reason code RuntimeError instead of the underlying
        /// exception.
        /// </summary>
        private void ThrowXmlException()
        {
            DataServiceException e = new DataServiceException("XmlException", typeof(SmartMelvaNor));
            e.ReasonCode = DataServiceLayerExceptionCode.RuntimeError;
            throw e;
        }

        /// <summary>
        /// Walks every node of the template XML in document order and returns true on the first
        /// Template or Sector element that has a key attribute equal to keyName. It returns false
        /// when the end of the document is reached with no match.
        /// </summary>
        private bool IsKeyUsedByTemplate(string keyName, string xmlTemplateData)
        {
            XmlDocument doc = new XmlDocument();
            // Clearing the resolver stops LoadXml from fetching external resources such as DTDs
            // while the template is parsed.
            doc.XmlResolver = null;

            try
            {
                // Any exception from LoadXml, such as malformed markup, is replaced by the shared
                // XmlException error.
                doc.LoadXml(xmlTemplateData);
            }
            catch
            {
                ThrowXmlException();
            }

            //Now go through the Sectors and Templates to find out if Key is there
            XmlNodeReader reader = new XmlNodeReader(doc);
            // ThrowXmlException always throws, so success is only read after a Read call that
            // returned normally.
            bool success = true;
            bool exitloop = false;
            // These hold the attributes of the element being examined and are overwritten by each
            // Template or Sector element.
            string mad_read = string.Empty;
            string mad_write = string.Empty;
            string new_mad_read = string.Empty;
            string new_mad_write = string.Empty;
            string sector_read = string.Empty;
            string sector_write = string.Empty;
            string new_sector_read = string.Empty;
            string new_sector_write = string.Empty;
            // The loop is left only by a return: false when Read reports the end of the document,
            // true on the first match.
            while (!exitloop)
            {
                try
                {
                    success = reader.Read();
                }
                catch
                {
                    ThrowXmlException();
                }

                if (!success)
                {
                    return(false);
                }

                XmlNodeType nType = reader.NodeType;
                // Only element start nodes are examined. Elements with other names are skipped,
                // but the reader still visits their children, so nested Template or Sector
                // elements are found at any depth.
                if (nType == XmlNodeType.Element)
                {
                    switch (reader.Name)
                    {
                        case "Template":
                            try
                            {
                                // GetAttribute gives null for a missing attribute. Since Name is
                                // never null, a missing attribute never matches, but an attribute
                                // present with an empty value matches an object whose Name is "".
                                mad_read = reader.GetAttribute("Mad_Read_Key");
                                mad_write = reader.GetAttribute("Mad_Write_Key");
                                new_mad_read = reader.GetAttribute("New_Mad_Read_Key");
                                new_mad_write = reader.GetAttribute("New_Mad_Write_Key");

                                // string.Compare is case-sensitive, so an attribute value "Key1"
                                // does not block deleting an object named "key1".
                                if (string.Compare(mad_read, keyName) == 0)
                                {
                                    return (true);
                                }
                                if (string.Compare(mad_write, keyName) == 0)
                                {
                                    return (true);
                                }
                                if (string.Compare(new_mad_read, keyName) == 0)
                                {
                                    return (true);
                                }
                                if (string.Compare(new_mad_write, keyName) == 0)
                                {
                                    return (true);
                                }
                            }
                            catch
                            {
                                ThrowXmlException();
                            }
                            break;
                        // Sector elements are checked the same way, using their own four
                        // read/write attributes.
                        case "Sector":
                            try
                            {
                                sector_read = reader.GetAttribute("Sector_Read_Key");
                                sector_write = reader.GetAttribute("Sector_Write_Key");
                                new_sector_read = reader.GetAttribute("New_Sector_Read_Key");
                                new_sector_write = reader.GetAttribute("New_Sector_Write_Key");

                                if (string.Compare(sector_read, keyName) == 0)
                                {
                                    return (true);
                                }
                                if (string.Compare(sector_write, keyName) == 0)
                                {
                                    return (true);
                                }
                                if (string.Compare(new_sector_read, keyName) == 0)
                                {
                                    return (true);
                                }
                                if (string.Compare(new_sector_write, keyName) == 0)
                                {
                                    return (true);
                                }
                            }
                            catch
                            {
                                ThrowXmlException();
                            }
                            break;
                    }
                }
            }

            return (false);
        }
		#region Constructor, properties and methods
		
		/// <summary> 
		/// Empty constructor needed for building Instances  
		/// </summary>
		public SmartMelvaNor()
		{
		}
        	
		/// <summary>
		/// Returns int.MinValue until the persistence layer has generated the primary key, so an
		/// unsaved object reports int.MinValue. There is no setter.
		/// </summary>
		[ToolTipText(typeof(SmartMelvaNor), "SmartMelvaNorObjectIDToolTipText")]
		[PersistentProperty("ObjectID", DbType.Int32, PrimaryKey = true, AutoGenerated = true, IsIndex = true)]
		[ControlIntegerRangeValidation(int.MinValue, int.MaxValue)]
		public virtual Int32 ObjectID
		{
			get
			{
				Object result = this["ObjectID"];
				if (result == null)
				{
					return int.MinValue;
				}
				return (Int32)result;
			}
		}
		/// <summary>
		/// Delete searches template attributes for this value, so renaming the object changes which
		/// templates block its deletion.
		/// </summary>
		[ToolTipText(typeof(SmartMelvaNor), "SmartMelvaNorNameToolTipText")]
		[UserInterfaceProperty(ControlType="LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = true)]
		[UserSelectable(UserSelectableParams.CanFilter | UserSelectableParams.CanSort | UserSelectableParams.PulseColumn)]
		[PersistentProperty("Name", DbType.String, Size = 100, Nullable = false, IsIndex = true)]
		public virtual String Name
		{
			get
			{
                Object result = this["Name"];
                if (result == null)
                {
                    return "";
                }
                return (string)result;
            }
			set
			{
				this["Name"] = value;
			}
			
		}
		/// <summary>
		/// Returns "" when unset, matching the column's empty default.
		/// </summary>
		[ToolTipText(typeof(SmartMelvaNor), "SmartMelvaNorDescriptionToolTipText")]
		[UserInterfaceProperty(ControlType="LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false)]
		[UserSelectable(UserSelectableParams.CanFilter | UserSelectableParams.CanSort)]
		[PersistentProperty("Description", DbType.String, Size = 500, Nullable = true, IsIndex = false, DefaultValue = "")]
		public virtual String Description
		{
			get
			{
                Object result = this["Description"];
                if (result == null)
                {
                    return "";
                }
                return (string)result;
            }
			set
			{
				this["Description"] = value;
			}
			
		}
		/// <summary>
		/// Returns Guid.Empty until a GUID has been generated or assigned.
		/// </summary>
		[ToolTipText(typeof(SmartMelvaNor), "SmartMelvaNorGUIDToolTipText")]
		[PersistentProperty("GUID", DbType.Guid, AutoGenerated = true, IsIndex = true)]
		public virtual Guid GUID
		{
			get
			{
				Object result = this["GUID"];
				if (result == null)
				{
					return Guid.Empty;
				}
				return (Guid)result;
			}
			set
			{
				this["GUID"] = value;
			}
			
		}
		[ToolTipText(typeof(SmartMelvaNor), "SmartMelvaNorProtectedToolTipText")]
		[PersistentProperty("Protected", DbType.Boolean, Nullable = false, IsIndex = false, DefaultValue = false)]
		public virtual Boolean Protected
		{
			get
			{
				Object result = this["Protected"];
				if (result == null)
				{
					return false;
				}
				return (Boolean)result;
			}
			set
			{
				this["Protected"] = value;
			}
			
		}
		/// <summary>
		/// Returns PlatformValues.MinDate when unset.
		/// </summary>
		[ToolTipText(typeof(SmartMelvaNor), "SmartMelvaNorLastModifiedTimeToolTipText")]
		[PersistentProperty("LastModifiedTime", DbType.DateTime, Nullable = true, IsIndex = false, DateTimeKind = System.DateTimeKind.Utc)]
		[Configurable(ConfigurableParams.MonitorChanges)]
		[NoAuditDetail(NoAuditDetailAttributeOptions.AllowInsert | NoAuditDetailAttributeOptions.AllowUpdate)]
		public virtual DateTime LastModifiedTime
		{
			get
			{
				Object result = this["LastModifiedTime"];
				if (result == null)
				{
					return PlatformValues.MinDate;
				}
				return (DateTime)result;
			}
			set
			{
                // Values are stored as UTC. A Local value is shifted by the local offset, a Utc
                // value is kept, and an Unspecified value is treated as local time by
                // ToUniversalTime.
                value = value.ToUniversalTime();
				this["LastModifiedTime"] = value;
			}
			
		}
		/// <summary>
		/// Returns int.MinValue when unset, which is outside the validated range of 1 to
		/// int.MaxValue.
		/// </summary>
		[ToolTipText(typeof(SmartMelvaNor), "SmartMelvaNorLastModifiedByIDToolTipText")]
		[PersistentProperty("LastModifiedByID", DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = 1)]
		[Configurable(ConfigurableParams.MonitorChanges)]
		[NoAuditDetail(NoAuditDetailAttributeOptions.AllowInsert | NoAuditDetailAttributeOptions.AllowUpdate)]
		[ControlIntegerRangeValidation(1, int.MaxValue)]
		public virtual Int32 LastModifiedByID
		{
			get
			{
				Object result = this["LastModifiedByID"];
				if (result == null)
				{
					return int.MinValue;
				}
				return (Int32)result;
			}
			set
			{
				this["LastModifiedByID"] = value;
			}
			
		}
		/// <summary>
		/// Returns int.MinValue when unset. PartitionKey turns that into partition key 0, and
		/// assigning a null key through PartitionKey writes the server's default partition here.
		/// </summary>
		[ToolTipText(typeof(SmartMelvaNor), "SmartMelvaNorPartitionIDToolTipText")]
		[PersistentProperty("PartitionID", DbType.Int32, Nullable = true, IsIndex = true, DefaultValue = 1)]
		[Configurable(ConfigurableParams.MonitorChanges)]
		[ControlIntegerRangeValidation(1, int.MaxValue)]
		public virtual Int32 PartitionID
		{
			get
			{
				Object result = this["PartitionID"];
				if (result == null)
				{
					return int.MinValue;
				}
				return (Int32)result;
			}
			set
			{
				this["PartitionID"] = value;
			}
			
		}
		/// <summary>
		/// Returns "" when unset. The column allows up to 50 characters.
		/// </summary>
		[ToolTipText(typeof(SmartMelvaNor), "SmartMelvaNorKeyDataToolTipText")]
		[PersistentProperty("KeyData", DbType.String, Size = 50, Nullable = true, IsIndex = false)]
		public virtual String KeyData
		{
			get
			{
                Object result = this["KeyData"];
                if (result == null)
                {
                    return "";
                }
                return (string)result;
            }
			set
			{
				this["KeyData"] = value;
			}
			
		}
		/// <summary>
		/// Returns 0 when unset, which is the column default and the low end of the validated range
		/// of 0 to 128.
		/// </summary>
		[ToolTipText(typeof(Reader), "SmartMelvaNorLengthToolTipText")]
		[UserInterfaceProperty(ControlType="LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false)]
		[UserSelectable(UserSelectableParams.NoGroup)]
		[PersistentProperty("KeyLength", DbType.Int32, Nullable = true, IsIndex = false, DefaultValue = 0)]
		[ControlIntegerRangeValidation(0, 128)]
		public virtual Int32 KeyLength
		{
			get
			{
				Object result = this["KeyLength"];
				if (result == null)
				{
					return 0;
				}
				return (Int32)result;
			}
			set
			{
				this["KeyLength"] = value;
			}
			
		}
		#endregion
	} // end of SmartMelvaNor
}
