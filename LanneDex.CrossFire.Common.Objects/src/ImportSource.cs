using System;
using System.Collections;
using System.Data;
using System.Data.SqlTypes;
using System.IO;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using System.Xml;
using System.Xml.XPath;

using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.LogMessageFormats;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Shared;


namespace LanneDex.CrossFire.Common.Objects
{
    /// <summary>The base import source class describes the source that can be used
    /// for importing data from an external file
    /// </summary>
    [Guid("c58136c2-b565-4bcc-b66b-c4a77c9a5766")]
    [PersistentClass("ImportSource", false)]
    [ClassDescription(typeof(ImportSource), "ImportSourceDescription")]
    [DataContract(Namespace = "LanneDex.CrossFire.Common.Objects")]
    public abstract class ImportSource : DataServiceObject, IImportSource
    {
        #region Abstract methods
        /// <summary>Holds source specific configuration.
        /// </summary>
        public abstract object Configuration { get; set; }

        /// <summary>Gets value indicating whether the source can listen to external file.
        /// </summary>
        public abstract bool CanListen { get; }

        /// <summary>Gets value indicating whether the source can fetch data from external for automation.
        /// </summary>
        public abstract bool CanFetchData { get; }

        /// <summary>Gets value indicating whether the source can fetch data from external for sample.
        /// </summary>
        public abstract bool CanFetchSampleData { get; }

        /// <summary>Gets value indicating whether the source can fetch data from external for manual.
        /// </summary>
        public abstract bool CanFetchManualData { get; }

        /// <summary>
        /// StartListening.
        /// </summary>
        public abstract void StartListening();

        /// <summary>
        /// StopListening.
        /// </summary>
        public abstract void StopListening();

        /// <summary>
        /// GetNextData through out this source regardless of the data import mode.
        /// </summary>
        /// <returns></returns>
        public abstract IImportDataReference GetNextData();

        /// <summary>Allow data service to count the number of records by this source.
        /// </summary>
        /// <param name="reference">The data identification.</param>
        /// <returns>The records count.</returns>
        /// <exception cref="DataServiceException">
        ///	</exception>
        public abstract int CountRecords(IImportDataReference reference);

        /// <summary>Allow data service to fetch data from external for automation.
        /// </summary>
        /// <param name="reference">The data identification.</param>
        /// <returns>The data stream.</returns>
        /// <exception cref="DataServiceException">
        ///		Unable to get the data stream from external.
        ///	</exception>
        public abstract Stream FetchData(IImportDataReference reference);

        /// <summary>Allow data service to fetch data from external for sample data.
        /// </summary>
        /// <param name="reference">The data identification.</param>
        /// <returns>The data stream.</returns>
        /// <exception cref="DataServiceException">
        ///		Unable to get the data stream from external.
        ///	</exception>
        public abstract Stream FetchSampleData(IImportDataReference reference);

        /// <summary>Allow data service to fetch data from external for manual data.
        /// </summary>
        /// <param name="reference">The data identification.</param>
        /// <returns>The data stream.</returns>
        /// <exception cref="DataServiceException">
        ///		Unable to get the data stream from external.
        ///	</exception>
        public abstract Stream FetchManualData(IImportDataReference reference);

        /// <summary>Called when the import has completed with a data reference.
        /// </summary>
        /// <param name="reference">The data identification.</param>
        /// <exception cref="DataServiceException">
        ///	</exception>
        public abstract void ImportCompleted(IImportDataReference reference, ObjectKey resultKey);

        /// <summary>Called when a import is rejected.
        /// </summary>
        /// <param name="reference">The data identification.</param>
        /// <exception cref="DataServiceException">
        ///	</exception>
        public abstract void ImportRejected(IImportDataReference reference);

        /// <summary>Called when failing to import a record.
        /// </summary>
        /// <param name="reference">The data identification.</param>
        /// <exception cref="DataServiceException">
        ///	</exception>
        public abstract void OnErrorRecord(IImportDataReference reference, string rejectedRecord, string errorMessage);
        #endregion

        #region IImportSource Members
        /// <summary>
        /// The owner key is built from OwnerType and OwnerID, which Validate fills in from the
        /// aggregate. The setter always throws, so the key is read-only in practice.
        /// </summary>
        public ObjectKey OwnerKey
        {
            get { return new ObjectKey(OwnerType, OwnerID); }
            set { throw new Exception("The method or operation is not implemented."); }
        }

        public ObjectKey PartitionKey
        {
            get { return new ObjectKey(typeof(Partition), PartitionID); }
            set { throw new Exception("The method or operation is not implemented."); }
        }

        /// <summary>
        /// Restart.
        /// </summary>
        [PropertyCacheEnabled]
        public bool Restart
        {
            get { return (bool?)this["Restart"] ?? false; }
            set { this["Restart"] = value; }
        }

        /// <summary>
        /// PersistStatus.
        /// </summary>
        /// <param name="status"></param>
        public void PersistStatus(ImportStatus status)
        {
            // A deleted source never writes status; otherwise the Status of the owner object (the
            // import), not the source, is updated.
            if (State != ObjectState.MarkedForDeletion)
            {
                ClientServerConnection.Instance.UpdateObject(OwnerKey, new string[] { "Status"}, new object[] { status });
            }
        }

        #endregion

        #region Validation
        protected override void Validate()
        {
            base.Validate();

            // The owner fields are taken from the aggregate at each validation, so a source always
            // points at the object that contains it.
            if (Aggregate is IObject)
            {
                OwnerType = Aggregate.GetType();
                OwnerID = ((IObject)Aggregate).ObjectID;
            }
        }

        /// <summary>
        /// CopyTo.
        /// </summary>
        /// <param name="newObject"></param>
        public override void CopyTo(IDataServiceObject newObject)
        {
            // Only IImportSource targets receive data; any other target is left untouched, and
            // base.CopyTo is not called for it either.
            if (newObject is IImportSource)
            {
                IImportSource source = (IImportSource)newObject;
                base.CopyTo(newObject);
                source.EnableListening = EnableListening;
                source.XmlEncodedConfig = XmlEncodedConfig;
                source.MainConfig = MainConfig;
                source.PartitionID = PartitionID;
            }
        }

        #endregion;

        /// <summary>
        /// Rewrites the audit entry so that the owning import appears as the primary object and
        /// this source as the secondary one. Entries for a parent being deleted are dropped, since
        /// the parent's own deletion is audited.
        /// </summary>
        protected override object[] ObjectAuditInfo(string messageType, PropertyChangedEventArgs[] args, Hashtable noAuditDetailList, Hashtable auditProperties, bool enableFieldAudit, bool enableNoDetailAudit, object reserved)
        {
            // Skip audit entries for child objects that are already set for deletion
            if (Aggregate != null && Aggregate.MarkForDeletion)
                return null;

            var baseInfo = base.ObjectAuditInfo(messageType, args, noAuditDetailList, auditProperties, enableFieldAudit, enableNoDetailAudit, reserved);

            // A null from the base means no audit entry is wanted; it is passed on unchanged.
            if (baseInfo == null)
                return null;

            try
            {
                if (Aggregate == null)
                    return baseInfo;

                string aggregateName = "";
                int aggregatePartitionId = 0;

                if (Aggregate.Property.Contains("Name"))
                    aggregateName = (string)Aggregate.Property["Name"];
                if (Aggregate.Property.Contains("PartitionID"))
                    aggregatePartitionId = (int)Aggregate.Property["PartitionID"];

                //
                // The primary object fields filled in base.ObjectAuditInfo() are moved to the secondary
                // object fields and the primary object fields are overwritten with the parent object.
                //

                baseInfo[16] = baseInfo[13];
                // The order matters: the primary slots 11–13 and 19 are copied to the secondary
                // slots before they are overwritten with the aggregate's values.
                baseInfo[14] = baseInfo[11];
                baseInfo[15] = baseInfo[12];
                baseInfo[20] = baseInfo[19];

                baseInfo[11] = Aggregate.ObjectKey.ClassType.FullName;
                baseInfo[12] = Aggregate.ObjectKey.Guid;
                baseInfo[13] = aggregateName;

                // The partition is replaced only when the aggregate reports a positive one;
                // otherwise the source's own partition stays in slot 19.
                if (aggregatePartitionId > 0)
                    baseInfo[19] = aggregatePartitionId;

                // With no secondary name, the source ObjectID is used as its name and the message
                // format switches to the variant that shows the object ID.
                if (baseInfo[16] != null && ((string)baseInfo[16]).Length > 0)
                {
                    baseInfo[5] = JournalFormatObjects.FormatId(messageType, (int)JournalXmlTagSystemMessage.PropertyChanged);
                }
                else
                {
                    baseInfo[16] = ObjectID.ToString();
                    baseInfo[5] = JournalFormatObjects.FormatId(messageType, (int)JournalXmlTagSystemMessage.PropertyChangedWithObjectId);
                }

                // Complemented primary information on audit entry.
                baseInfo[9] = Guid.Empty;
            }
            catch (DataServiceException)
            {
                // On a data service failure, the untouched base entry is rebuilt and returned, so
                // the change is still audited without the parent details.
                return base.ObjectAuditInfo(messageType, args, noAuditDetailList, auditProperties, enableFieldAudit, enableNoDetailAudit, reserved);
            }
            //catch of those are to eat xml validation failures (message insufficente content, formatted incorrectly).
            catch (XmlException)
            {
                return null;
            }
            catch (InvalidOperationException)
            {
                return null;
            }
            catch (ArgumentException)
            {
                return null;
            }

            return baseInfo;
        }

        #region Initialization
        protected override void Initialize(bool loadAggregateCollection)
        {
            base.Initialize(loadAggregateCollection);
        }
        #endregion

        public ImportSource()
        {
        }

        /// <summary>
        /// Manual mode checks CanFetchManualData; reading a sample asks CanFetchSampleData
        /// directly. Any mode outside the three handled here returns false.
        /// </summary>
        public virtual bool IsSourceReady(ImportAutomationMode mode)
        {
            bool ready = false;
            switch (mode)
            {
                case ImportAutomationMode.ManualOnly: ready = CanFetchManualData; break;
                case ImportAutomationMode.PollingOnSchedule: ready = CanFetchData; break;
                case ImportAutomationMode.ListeningOnData: ready = CanListen; break;
            }
            return ready;
        }

        #region Properties - Ordinary

        /// <summary>Gets the object identity.
        ///	</summary>
        /// <value>
        /// The object identity.
        /// </value>
        [PersistentProperty("ObjectID", DbType.Int32, PrimaryKey = true, AutoGenerated = true, IsIndex = true)]
        [ToolTipText(typeof(ImportSource), "ImportSourceObjectIDToolTipText")]
        [ControlIntegerRangeValidation(int.MinValue, int.MaxValue)]
        public virtual int ObjectID  
        {	
            get 
            {	
                object property = this["ObjectID"];
                if (property == null)
                {
                    // int.MinValue stands for an ID that has not been set or generated yet, since
                    // 0 could be a real value.
                    return int.MinValue;
                }
                else
                {
                    return (int)property;
                }
            }
        }
        
        /// <summary>Gets or sets the Globally Unique ID of the import source.
        ///	</summary>
        /// <value>
        /// The Globally Unique ID of the import source.
        /// </value>
        [PersistentProperty("GUID", DbType.Guid, AutoGenerated = true, IsIndex = true)]
        [ToolTipText(typeof(ImportSource), "ImportSourceGUIDToolTipText")]
        public virtual Guid GUID  
        {	
            get
            {
                object property = this["GUID"];
                if (property == null)
                {
                    // A missing GUID reads as Guid.Empty rather than null.
                    return new Guid("00000000000000000000000000000000");
                }
                else
                {
                    return (System.Guid)property;
                }
            }
            set { this["GUID"] = value; }
        }

        /// <summary>Gets or sets the unique identity of the partition.
        ///	</summary>
        /// <value>
        /// The unique identity of the partition.
        /// </value>
        [PersistentProperty("PartitionID", DbType.Int32, Nullable = false, IsIndex = false)]
        [ToolTipText(typeof(ImportSource), "ImportSourcePartitionIDToolTipText")]
        [Configurable(ConfigurableParams.PartitionChangeCheck)]
        [ControlIntegerRangeValidation(int.MinValue, int.MaxValue)]
        public virtual int PartitionID  
        {	
            get
            {
                object property = this["PartitionID"];
                if (property == null)
                {
                    return int.MinValue;
                }
                else
                {
                    return (int)property;
                }
            }
            set { this["PartitionID"] = value; }
        }

        /// <summary>Gets or sets a value indicating whether import source enable listening.
        ///	</summary>
        /// <value>
        /// True if a import source can enable listening.
        /// </value>
        [PersistentProperty("EnableListening", DbType.Boolean, Nullable = true, IsIndex = false)]
        [ToolTipText(typeof(ImportSource), "ImportSourceEnableListeningToolTipText")]
        [NoAuditDetail(NoAuditDetailAttributeOptions.OnAddOrRemoved | NoAuditDetailAttributeOptions.OnChanged)]
        public virtual bool EnableListening  
        {	
            get
            {
                object property = this["EnableListening"];
                if (property == null)
                {
                    return false;
                }
                else
                {
                    return (bool)property;
                }
            }
            set { this["EnableListening"] = value; }
        }

        /// <summary>Gets or sets the owner identity of the import source.
        ///	</summary>
        /// <value>
        /// The owner identity.
        /// </value>
        [PersistentProperty("OwnerID", DbType.Int32, Nullable = false, IsIndex = false)]
        [ToolTipText(typeof(ImportSource), "ImportSourceOwnerIDToolTipText")]
        [Configurable(ConfigurableParams.PartitionChangeCheck)]
        [ControlIntegerRangeValidation(int.MinValue, int.MaxValue)]
        public virtual int OwnerID  
        {	
            get
            {
                object property = this["OwnerID"];
                if (property == null)
                {
                    return int.MinValue;
                }
                else
                {
                    return (int)property;
                }
            }
            set { this["OwnerID"] = value; }
        }

        /// <summary>Gets or sets the owner type of the import source.
        ///	</summary>
        /// <value>
        /// The owner type.
        /// </value>
        [PersistentProperty("OwnerType", DbType.String, Nullable = false, Size = 300, IsIndex = false)]
        [ToolTipText(typeof(ImportSource), "ImportSourceOwnerTypeToolTipText")]
        [Configurable(ConfigurableParams.PartitionChangeCheck | ConfigurableParams.AttributeChangeCheck)]
        public virtual Type OwnerType  
        {	
            get
            {
                object property = this["OwnerType"];
                if (property == null)
                {
                    return null;
                }
                else if (property.GetType() != typeof(string))
                {
                    return null;
                }
                else
                {
                    // The stored type name is resolved through TypeManager.
                    return TypeManager.Instance[(string)property];
                }
            }
            // Only the full type name is persisted; a null type, or a type whose FullName is null,
            // clears the field.
            set { if (value != null && value.FullName != null) this["OwnerType"] = value.FullName; else this["OwnerType"] = null; }
        }

        /// <summary>Gets or sets the main source configuration.
        ///	</summary>
        /// <value>
        /// The main configuration.
        /// </value>
        [PersistentProperty("MainConfig", DbType.String, Nullable = true, IsIndex = false)]
        [ToolTipText(typeof(ImportSource), "ImportSourceMainConfigToolTipText")]
        [NoAuditDetail(NoAuditDetailAttributeOptions.OnChanged)]
        public virtual string MainConfig  
        {	
            get
            {
                object property = this["MainConfig"];
                if (property == null)
                {
                    // A null configuration reads as an empty string, so callers never receive
                    // null.
                    return "";
                }
                else
                {
                    return (string)property;
                }
            }
            set { this["MainConfig"] = value; }
        }

        /// <summary>Gets or sets the source configuration.
        ///	</summary>
        /// <value>
        /// The configuration.
        /// </value>
        [PersistentProperty("XmlEncodedConfig", DbType.Xml, Nullable = true, IsIndex = false)]
        [ToolTipText(typeof(ImportSource), "ImportSourceXmlEncodedConfigToolTipText")]
        [NoAuditDetail(NoAuditDetailAttributeOptions.OnChanged)]
        public virtual string XmlEncodedConfig  
        {	
            get
            {
                object property = this["XmlEncodedConfig"];
                if (property == null)
                {
                    return "";
                }
                else
                {
                    return (string)property;
                }
            }
            set { this["XmlEncodedConfig"] = value; }
        }
        #endregion
    }
}
