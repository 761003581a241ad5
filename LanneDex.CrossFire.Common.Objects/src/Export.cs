/*
 * Defines a persisted export job: its output file name, option flags, result-retention settings,
 * owning partition and the serialized XML for the data selector, parameters and predefined query.
 * Property getters read the base indexer and turn a missing value into a fixed default
 * (Int32.MinValue, "", false, a default-constructed Guid or PlatformValues.MinDate), so callers
 * test for those values rather than null. Validate runs before save, and Delete first detaches
 * child ExportResult rows and only then removes the export. CreateExportResult seeds a new
 * ExportResult from this job's settings, and PerformExport resolves an operator and hands the job
 * to ExportProcessor. CopyTo feeds ObjectForNotify, which builds a lighter clone without the XML
 * fields. GetInvalidProperties decodes the data-selector XML and reports selected fields that no
 * longer resolve or that the user cannot access.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

using TORLEVO.Enterprise.Common.Services;
using LanneDex.CrossFire.Common.Actions;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.DataServiceLayer.Import;
using LanneDex.CrossFire.Common.EventServer;
using LanneDex.CrossFire.Common.Extensions;
using LanneDex.CrossFire.Common.LogMessageFormats;
using LanneDex.CrossFire.Common.Objects.Properties;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Shared;




namespace LanneDex.CrossFire.Common.Objects
{
    ///<summary>
    ///Internal representation of Export Object
    ///</summary>
    [PersistentClass("Export", false)]
    [DataContract(Namespace = "LanneDex.CrossFire.Common.Objects")]
    [UserSelectable(UserSelectableParams.Backend)]
    [ClassDescription(typeof(Export), "ExportDescription")]
    [Guid("a157c538-8cfa-4ce4-a006-bc105f6f46a1")]
    [ChildCollection("LanneDex.CrossFire.Common.Objects.ExportResult", "ObjectID", "ExportID", ChildCollectionAccess.All | ChildCollectionAccess.All, 177)]
    [LookUpID(typeof(Partition), "PartitionKey", "PartitionID", "ObjectID", "Name")]
    public class Export : DataServiceObject, IExport
    {
        /// <summary>
        /// Assigned once by the static constructor under the switch name "Export".
        /// </summary>
        private static System.Diagnostics.TraceSwitch trace;

        /// <summary>
        /// Runs once per application domain, before the first use of the type.
        /// </summary>
        static Export()
        {
            trace = new System.Diagnostics.TraceSwitch("Export", "Export Trace Switch");
        }

        /// <summary>
        /// Only the column's IsExportable flag decides the result; the descriptor argument is not
        /// read.
        /// </summary>
        public static bool ColumnFilter(DataDescriptor descriptor, ExtendedDataColumn column)
        {
            return column.IsExportable;
        }

        /// <summary>
        /// Returns the Name getter's value, so an object with no stored name prints as an empty
        /// string.
        /// </summary>
        public override string ToString()
        {
            return Name;
        }

		/// <summary>
		/// The checks run in a fixed order: file name, then the partition of any linked query, then
		/// the local-only rule. The first failing check throws, and the later checks are not
		/// reached.
		/// </summary>
		protected override void Validate()
		{
			if( string.IsNullOrEmpty( this.ExportFileName ) )
			{
				DataServiceException ch = new DataServiceException(Resources.InvalidExportFileName, typeof(Export));
				// Tagging the exception ValidationFailed lets callers tell a rejected save from
				// other data-service errors.
				ch.ReasonCode = DataServiceLayerExceptionCode.ValidationFailed;
				throw ch;
			}

			// PredefinedQueryID reads as Int32.MinValue when unset, so the "> 0" test skips the
			// partition check for exports without a linked query, as well as whenever the
			// multi-server flag is off.
			if(ApplicationServerClient.Instance.IsMultiServerEnvironmentAuthorized && this.PredefinedQueryID > 0)
			{
				// The key pairs the Query type with the stored ID, and the helper checks that
				// query against this export's PartitionID.
				ObjectKey objectKey = new ObjectKey(typeof(Query), this.PredefinedQueryID);

				AppServerReferenceValidationHelper.Instance.ValidateSingleLinkObjectPartition(this.PartitionID, typeof(Query).Name, objectKey);
			}

			// Runs whether or not the partition check above was skipped.
			AppServerValidationHelper.ValidateLocalOnlyObject(this);
		}

        protected override void Delete()
        {
            // detach all export results first.
            string whereClause = "ExportID = ?";
            // The single value binds to the "?" placeholder in the where clause.
            object[] variables = new object[] { this.ObjectID };
            // The result is cast with "as", so anything other than a DataServiceCollection comes
            // back null and the detach step is skipped.
            IDataServiceCollection ExportResults = ClientServerConnection.Instance.FindCollection(typeof(ExportResult), whereClause, variables, null) as DataServiceCollection;
            if (ExportResults != null && ExportResults.Count > 0)
            {
                string[] names = new string[] { "ExportID" };
                // int.MinValue is the value this class's int getters report when nothing is
                // stored, so each result's ExportID is set to that "unset" value rather than to
                // another export's ID.
                object[] values = new object[] { int.MinValue };
                ServerResult result = null;
                // Each result is updated on its own. The first failure throws with the server
                // message followed by the resource text, and this loop does not undo the results
                // it has already detached.
                foreach (ExportResult exportResult in ExportResults)
                {
                    result = ClientServerConnection.Instance.UpdateObject(exportResult.ObjectKey, names, values);
                    if (result.Exception != null)
                    {
                        string messages = result.Exception.Message + " : " + Resources.UpdateExportResults;
                        DataServiceException detachException = new DataServiceException(messages, this.ClassType);
                        detachException.ReasonCode = DataServiceLayerExceptionCode.ValidationFailed;
                        throw detachException;
                    }
                }
            }
            // Reached only after every attached result has been detached, or when none were found.
            base.Delete();
        }

		/// <summary>
		/// Only a field-level audit of an "ObjectChanged" message that has both change args and
		/// audit properties is rewritten. In that case the args array is passed by ref, so lookup
		/// IDs in it can be replaced by names before the base class builds the audit record.
		/// </summary>
		protected override object[] ObjectAuditInfo( string messageType, PropertyChangedEventArgs[] args, Hashtable noAuditDetailList, Hashtable auditProperties, bool enableFieldAudit, bool enableNoDetailAudit, object reserved )
		{
			if (enableFieldAudit && messageType.Equals("ObjectChanged") && args != null && auditProperties != null)
			{
				LookupNameWithID.ConvertIdsToNames(this, ref args, enableFieldAudit, auditProperties);
			}
			return base.ObjectAuditInfo(messageType, args, noAuditDetailList, auditProperties, enableFieldAudit, enableNoDetailAudit, reserved);
		}

        ///<summary>
        /// Returns the partition key of the partition to which the object belongs.
        ///</summary>
        [PropertyCacheEnabled("PartitionID")]
        [NoAuditDetail(NoAuditDetailAttributeOptions.AuditUpdate | NoAuditDetailAttributeOptions.AuditDelete | NoAuditDetailAttributeOptions.AuditNotifyEvent)]
        [UserSelectable(UserSelectableParams.InPartition)]
		[UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl", QuickSearch = false)]
        [ToolTipText(typeof(Export), "PartitionToolTipText")]
		[Configurable(ConfigurableParams.DowngradeToBackend)]
        public ObjectKey PartitionKey
        {
            // PartitionID below 1 covers both the unset value (Int32.MinValue) and an explicit 0.
            // For example, PartitionID = Int32.MinValue gives key (Partition, 0), while
            // PartitionID = 5 gives (Partition, 5).
            get
            {
                // if PartitionID is not defined revert to partition 0
                if (PartitionID < 1)
                {
                    return new ObjectKey(typeof(Partition), 0);
                }
                else
                {
                    return new ObjectKey(typeof(Partition), PartitionID);
                }
            }
            // A null key, a key with null Values, or a null first value falls back to the server's
            // default partition ID. Otherwise the first key value is unboxed as int, so any other
            // boxed type throws an InvalidCastException.
            set
            {
                if (value == null || value.Values == null || value.Values[0] == null)
                {
                    PartitionID = ApplicationServerClient.Instance.ApplicationServer.DefaultPartitionId;
                }
                else
                {
                    PartitionID = (int)value.Values[0];
                }
            }
        }

		///<summary>
		//Primary key, automatically generated.
		///</summary>
		[PersistentProperty("ObjectID", DbType.Int32, AutoGenerated = true, PrimaryKey = true, IsIndex= true )]
		[ToolTipText(typeof(Export), "ExportObjectIDToolTipText")]
		[ControlIntegerRangeValidation(Int32.MinValue, Int32.MaxValue)]
		public virtual int ObjectID
		{
			// Has no setter, and reads Int32.MinValue while no ID is stored, as on an object not
			// yet saved.
			get { object value = this[ "ObjectID" ]; if ( value == null ) { return Int32.MinValue; } return ( int ) value; }
		}

		[PersistentProperty("Name", DbType.String, Nullable = false, Size = 100, IsIndex = true )]
		[UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = true)]
		[UserSelectable(UserSelectableParams.Backend)]
		[ToolTipText(typeof(Export), "ExportNameToolTipText")]
		public virtual string Name
		{
			// A missing name reads as "".
			get { object value = this[ "Name" ]; if ( value == null ) { return ""; } return ( string ) value; }
			set { this[ "Name" ] = value; }
		}

		[PersistentProperty("Description", DbType.String, Size = 500, Nullable = true, IsIndex = false )]
		[UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBoxMultiLine", QuickSearch = false)]
		[UserSelectable(UserSelectableParams.Backend)]
		[ToolTipText(typeof(Export), "ExportDescriptionToolTipText")]
		public virtual string Description
		{
			get { object value = this[ "Description" ]; if ( value == null ) { return ""; } return ( string ) value; }
			set { this[ "Description" ] = value; }
		}

		[PersistentProperty("GUID", DbType.Guid, AutoGenerated = true, IsIndex = false )]
		[ToolTipText(typeof(Export), "ExportGUIDToolTipText")]
		public virtual System.Guid GUID
		{
			// A missing value reads as a default-constructed Guid rather than null.
			get { object value = this[ "GUID" ]; if ( value == null ) { return new System.Guid() ; } return ( System.Guid ) value; }
			set { this[ "GUID" ] = value; }
		}

		[PersistentProperty("Protected", DbType.Boolean, Nullable = true, DefaultValue = 0, IsIndex = false )]
		[ToolTipText(typeof(Export), "ExportProtectedToolTipText")]
		public virtual bool Protected
		{
			// A missing value reads as false.
			get { object value = this[ "Protected" ]; if ( value == null ) { return false; } return ( bool ) value; }
			set { this[ "Protected" ] = value; }
		}

		[PersistentProperty("LastModifiedByID", DbType.Int32, Nullable = true, IsIndex = false )]
		[NoAuditDetail(NoAuditDetailAttributeOptions.AuditUpdate|NoAuditDetailAttributeOptions.AuditDelete|NoAuditDetailAttributeOptions.AuditNotifyEvent)]
		[ControlIntegerRangeValidation((long)1, Int32.MaxValue)]
		[ToolTipText(typeof(Export), "ExportLastModifiedByIDToolTipText")]
		[Configurable(ConfigurableParams.Copy)]
		public virtual int LastModifiedByID
		{
			// A missing value reads as Int32.MinValue, which lies outside the 1..Int32.MaxValue
			// range declared on the property.
			get { object value = this[ "LastModifiedByID" ]; if ( value == null ) { return Int32.MinValue; } return ( int ) value; }
			set { this[ "LastModifiedByID" ] = value; }
		}

		[PersistentProperty("LastModifiedTime", DbType.DateTime, IsIndex = false, Nullable = true, DateTimeKind = DateTimeKind.Utc)]
		[NoAuditDetail(NoAuditDetailAttributeOptions.AuditUpdate|NoAuditDetailAttributeOptions.AuditDelete|NoAuditDetailAttributeOptions.AuditNotifyEvent)]
		[ToolTipText(typeof(Export), "ExportLastModifiedTimeToolTipText")]
		[Configurable(ConfigurableParams.Copy)]
		[DynamicView(typeof(Export), DynamicViewColumnType.HeaderDataGrid, DateTimeKind = DateTimeKind.Local)]
		public virtual System.DateTime LastModifiedTime
		{
			// A missing value reads as PlatformValues.MinDate.
			get { object value = this[ "LastModifiedTime" ]; if ( value == null ) { return PlatformValues.MinDate; } return ( System.DateTime ) value; }
			// The value is converted to UTC before storing, to match the Utc kind declared for the
			// column. By standard .NET behavior a value of Unspecified kind is treated as local
			// for this conversion.
			set { value = value.ToUniversalTime(); this[ "LastModifiedTime" ] = value; }
		}


		///<summary>
		//Mark object as a system defined or default object
		///</summary>
		[PersistentProperty("DefaultRecord", DbType.Boolean, Nullable = true, IsIndex = false )]
		[ToolTipText(typeof(Export), "ExportDefaultRecordToolTipText")]
		public virtual bool DefaultRecord
		{
			// A missing value reads as false.
			get { object value = this[ "DefaultRecord" ]; if ( value == null ) { return false; } return ( bool ) value; }
			set { this[ "DefaultRecord" ] = value; }
		}

		[PersistentProperty("AllowAutoDeleteResults", DbType.Boolean, Nullable = true, IsIndex = false )]
		[ToolTipText(typeof(Export), "ExportAllowAutoDeleteResultsToolTipText")]
		public virtual bool AllowAutoDeleteResults
		{
			// Copied into each new ExportResult as AllowAutoDelete by CreateExportResult.
			get { object value = this[ "AllowAutoDeleteResults" ]; if ( value == null ) { return false; } return ( bool ) value; }
			set { this[ "AllowAutoDeleteResults" ] = value; }
		}

		///<summary>
		//Number of days to keep export results. It will be compared to the CreatedAtTime column.
		///</summary>
		[PersistentProperty("KeepResultTimeSpan", DbType.Int32, Nullable = true, IsIndex = false )]
		[ToolTipText(typeof(Export), "ExportKeepResultTimeSpanToolTipText")]
		[ControlIntegerRangeValidation(Int32.MinValue, Int32.MaxValue)]
		public virtual int KeepResultTimeSpan
		{
			// A missing value reads as Int32.MinValue. CreateExportResult only uses values above
			// 0, so unset, zero and negative values all leave the result's delete date unset.
			get { object value = this[ "KeepResultTimeSpan" ]; if ( value == null ) { return Int32.MinValue; } return ( int ) value; }
			set { this[ "KeepResultTimeSpan" ] = value; }
		}

		///<summary>
		//The output file when the export job starts.
		///</summary>
		[PersistentProperty("ExportFileName", DbType.String, Nullable = true, IsIndex = false )]
		[UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false)]
		[UserSelectable(UserSelectableParams.InPartition)]
		[ToolTipText(typeof(Export), "ExportExportFileNameToolTipText")]
		public virtual string ExportFileName
		{
			// A missing value reads as "", which Validate rejects, so a saved export always has a
			// non-empty file name.
			get { object value = this[ "ExportFileName" ]; if ( value == null ) { return ""; } return ( string ) value; }
			set { this[ "ExportFileName" ] = value; }
		}

		[PersistentProperty("AddTimeStamp", DbType.Boolean, Nullable = true, DefaultValue = false, IsIndex = false)]
		[UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch = false)]
		[UserSelectable(UserSelectableParams.Backend)]
		[ToolTipText(typeof(Export), "ExportAddTimeStampToolTipText")]
		public virtual bool AddTimeStamp
		{
			get { object value = this["AddTimeStamp"]; if (value == null) { return false; } return (bool)value; }
			// A missing value reads as false.
			set { this["AddTimeStamp"] = value; }
		}

		///<summary>
		//Decides on the export job whether a confirm file should be generated, the file name being the same with the export file name with .confirm extension. This confirm file will be generated at the end of the job.If this attribute is false, the export will generate its normal export file.
		///</summary>
		[PersistentProperty("GenerateConfirmFile", DbType.Boolean, Nullable = true, DefaultValue = false, IsIndex = false)]
		[UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch = false)]
		[UserSelectable(UserSelectableParams.Backend)]
		[ToolTipText(typeof(Export), "ExportGenerateConfirmFileToolTipText")]
		public virtual bool GenerateConfirmFile
		{
			get { object value = this[ "GenerateConfirmFile" ]; if ( value == null ) { return false; } return ( bool ) value; }
			// A missing value reads as false.
			set { this[ "GenerateConfirmFile" ] = value; }
		}

		///<summary>
		//Indicates whether the export should include all the properties of a main object
		///</summary>
		[PersistentProperty("ShowAllProperties", DbType.Boolean, Nullable = true, DefaultValue = false, IsIndex = false)]
		[UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch = false)]
		[UserSelectable(UserSelectableParams.Backend)]
		[ToolTipText(typeof(Export), "ExportShowAllPropertiesToolTipText")]
		public virtual bool ShowAllProperties
		{
			get { object value = this[ "ShowAllProperties" ]; if ( value == null ) { return false; } return ( bool ) value; }
			// A missing value reads as false.
			set { this[ "ShowAllProperties" ] = value; }
		}

		///<summary>
		//Indicates that the object is a template to be used when creating other objects
		///</summary>
		[PersistentProperty("Template", DbType.Boolean, Nullable = true, DefaultValue = false, IsIndex = false)]
		[UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch = true)]
		[UserSelectable(UserSelectableParams.InPartition | UserSelectableParams.Backend)]
		[ToolTipText(typeof(Export), "ExportTemplateToolTipText")]
		public virtual bool Template
		{
			get { object value = this[ "Template" ]; if ( value == null ) { return false; } return ( bool ) value; }
			// A missing value reads as false.
			set { this[ "Template" ] = value; }
		}

		///<summary>
		//Indicates which the predefined query id is associated with export object.
		///</summary>
		[PersistentProperty("PredefinedQueryID", DbType.Int32, Nullable = true, IsIndex = false)]
		[ControlIntegerRangeValidation((long)1, Int32.MaxValue)]
		[ToolTipText(typeof(Export), "ExportPredefinedQueryIDToolTipText")]
		[Configurable(ConfigurableParams.Copy)]
		public virtual int PredefinedQueryID
		{
			// A missing value reads as Int32.MinValue, which makes Validate skip its
			// query-partition check.
			get { object value = this["PredefinedQueryID"]; if (value == null) { return Int32.MinValue; } return (int)value; }
			set { this["PredefinedQueryID"] = value; }
		}

		///<summary>
		//Foreign key to Partition table.
		///</summary>
		[PersistentProperty("PartitionID", DbType.Int32, Nullable = true, IsIndex = true)]
		[ControlIntegerRangeValidation(Int32.MinValue, Int32.MaxValue)]
		[ToolTipText(typeof(Export), "ExportPartitionIDToolTipText")]
		[Configurable(ConfigurableParams.Copy)]
		public virtual int PartitionID
		{
			// A missing value reads as Int32.MinValue, which the PartitionKey getter maps to
			// partition 0.
			get { object value = this["PartitionID"]; if (value == null) { return Int32.MinValue; } return (int)value; }
			set { this["PartitionID"] = value; }
		}

		///<summary>
		//Serialized Xml which contains the Data Selector of the export.
		///</summary>
		[PersistentProperty("XmlEncodedDataSchema", DbType.Xml, Nullable = true, IsIndex = false )]
		[ToolTipText(typeof(Export), "ExportXmlEncodedDataSchemaToolTipText")]
		[NoAuditDetail(NoAuditDetailAttributeOptions.AuditNew|NoAuditDetailAttributeOptions.AuditUpdate)]
		public virtual string XmlEncodedDataSchema
		{
			// GetInvalidProperties decodes this string, and ObjectForNotify clears it on its
			// clone.
			get { object value = this[ "XmlEncodedDataSchema" ]; if ( value == null ) { return ""; } return ( string ) value; }
			set { this[ "XmlEncodedDataSchema" ] = value; }
		}

		///<summary>
		//Serialized Xml which contains the Export Parameters.
		///</summary>
		[PersistentProperty("XmlEncodedParameters", DbType.Xml, Nullable = true, IsIndex = false )]
		[ToolTipText(typeof(Export), "ExportXmlEncodedParametersToolTipText")]
		[NoAuditDetail(NoAuditDetailAttributeOptions.AuditNew|NoAuditDetailAttributeOptions.AuditUpdate)]
		public virtual string XmlEncodedParameters
		{
			// ObjectForNotify clears this string on its clone.
			get { object value = this[ "XmlEncodedParameters" ]; if ( value == null ) { return ""; } return ( string ) value; }
			set { this[ "XmlEncodedParameters" ] = value; }
		}

		///<summary>
		//Serialized Xml which contains the predefined query.
		///</summary>
		[PersistentProperty("XmlEncodedQuery", DbType.Xml, Nullable = true, IsIndex = false )]
		[ToolTipText(typeof(Export), "ExportXmlEncodedQueryToolTipText")]
		[NoAuditDetail(NoAuditDetailAttributeOptions.AuditNew|NoAuditDetailAttributeOptions.AuditUpdate)]
		public virtual string XmlEncodedQuery
		{
			// ObjectForNotify clears this string on its clone.
			get { object value = this[ "XmlEncodedQuery" ]; if ( value == null ) { return ""; } return ( string ) value; }
			set { this[ "XmlEncodedQuery" ] = value; }
		}

		#region IExport members
		/// <summary>
		/// Builds a result object through the connection and fills it from this export. A null
		/// operator stands for the local system operator in both CreatedByID and LastModifiedByID.
		/// </summary>
		public IExportResult CreateExportResult(IOperator currentOperator)
		{			
			ExportResult result = ClientServerConnection.Instance.CreateObject( typeof( ExportResult ) ) as ExportResult;
			result.Name = this.Name;
			result.Description = this.Description;
			// Links the result to this export by ObjectID, which is Int32.MinValue if this export
			// has no stored ID.
			result.ExportID = ObjectID;

            if (currentOperator == null)
            {
                result.CreatedByID = CoreOperator.LocalSystemOperatorID;
            }
            else
            {
                result.CreatedByID = currentOperator.ObjectID;
            }

			// The result starts at -1 records with Unknown status; nothing in this class changes
			// those values afterward.
			result.NoOfRecordsExported = -1;
			result.Status = ExportResultStatus.Unknown;
			result.ExportFileName = this.ExportFileName;

            if (currentOperator == null)
            {
                result.LastModifiedByID = CoreOperator.LocalSystemOperatorID;
            }
            else
            {
                result.LastModifiedByID = currentOperator.ObjectID;
            }

			// Both the creation time and the delete-by time use local DateTime.Now rather than
			// UTC.
			result.CreatedAtTime = System.DateTime.Now;
			//construct the export result based on the information passed from export
			result.AllowAutoDelete = this.AllowAutoDeleteResults;
			// With KeepResultTimeSpan = 7, DeleteByDateTime becomes the current local time plus 7
			// days. With 0, a negative value or the unset Int32.MinValue, DeleteByDateTime is not
			// assigned.
			if (KeepResultTimeSpan > 0)
				result.DeleteByDateTime = System.DateTime.Now.AddDays(KeepResultTimeSpan);

			return result;
        }

        #endregion

        /// <summary>
        /// Copies this DataServiceObject's property values to the specified DataServiceObject.
        /// </summary>
        /// <param name="newObject">The IDataServiceObject which properties are being set by this IDataServiceObject.
        /// The IDataServiceObject must be the same type as this IDataServiceObject.</param>
        public override void CopyTo(IDataServiceObject newObject)
        {
            // A null target throws ArgumentNullException. A target that is not an IExport throws
            // ArgumentException before any property is written.
            if (newObject == null)
            {
                throw new ArgumentNullException("newObject");
            }

            IExport export	= newObject as IExport;

            if (export == null)
            {
                throw new ArgumentException("CopyTo of Export Object did not get an IExport Object passed in.");
            }

            // Only these export-specific settings are set here. Name, GUID, PartitionID,
            // Protected, DefaultRecord, Template and the LastModified fields are not among them,
            // and ObjectForNotify assigns some of those itself after calling this method.
            export.AddTimeStamp = this.AddTimeStamp;
            export.AllowAutoDeleteResults = this.AllowAutoDeleteResults;
            export.Description = this.Description;
            export.XmlEncodedDataSchema = this.XmlEncodedDataSchema;
            export.XmlEncodedParameters = this.XmlEncodedParameters;
            export.XmlEncodedQuery = this.XmlEncodedQuery;
            export.ExportFileName = this.ExportFileName;
            export.GenerateConfirmFile = this.GenerateConfirmFile;
            export.KeepResultTimeSpan = this.KeepResultTimeSpan;
            export.ShowAllProperties = this.ShowAllProperties;
            export.PredefinedQueryID = this.PredefinedQueryID;
            
            // The base copy runs after the export-specific assignments above.
            base.CopyTo( newObject );
        }

        ///<summary>
        //Create an object clone which is populated with just the object attributes
        ///</summary>		
        public DataServiceObject ObjectForNotify
        {
            // Builds a clone of the same class and fills it through CopyTo. It then nulls the
            // three XML fields and restores Name, ObjectID, GUID and PartitionID. Any exception
            // during this work makes the getter return this object itself, large XML included.
            get
            {
                try
                {
                    // Hide very large data elements in the audit
                    Export clone = ClientServerConnection.Instance.CreateObject(ObjectKey.ClassType) as Export;
                    CopyTo(clone);

                    clone.XmlEncodedDataSchema = null;
                    clone.XmlEncodedParameters = null;
                    clone.XmlEncodedQuery = null;
                    clone.Name = this.Name;
                    // Written through the indexer because the ObjectID property has no setter.
                    clone[ "ObjectID" ] = this.ObjectID;
                    clone.GUID = this.GUID;
                    clone.PartitionID = this.PartitionID;
                    // Marks the clone Unchanged after all the assignments above.
                    clone.State = ObjectState.Unchanged;

                    return clone;
                }
                catch
                {
                    return this;
                }
            }
        }

        #region IDataServiceObject Members

        public DataFetchingOptions DefaultFetchingOptions
        {
            get
            {
                // Combines two flags, so both template and selector data are requested by default.
                return DataFetchingOptions.Template | DataFetchingOptions.Selector;
            }
        }

        #endregion

        /// <summary>
        /// A given operator key is resolved with FindObject, otherwise the current operator is
        /// used. If the lookup does not return an IOperator, null is passed on to the processor.
        /// </summary>
        public int PerformExport(ObjectKey okOperator)
        {
            int result = 0;
            IOperator @operator = null;

            // get current operator
            if (okOperator != null)
            {
                @operator = ClientServerConnection.Instance.FindObject(okOperator, false) as IOperator;
            }
            else
            {
                @operator = LanneDex.CrossFire.Common.Objects.Operator.GetCurrentOperator();
            }

            // The using block disposes the processor even when PerformExport throws, and the
            // method returns the processor's count unchanged.
            using (ExportProcessor processor = new ExportProcessor(this, @operator))
            {
                result = processor.PerformExport();
            }

            return result;
        }

        // This function will parse the data selector XML of the object to see if any property
        // in the selector no longer exists. 
        //
        // It will return the list of names separated by comma if there are any
        // properties that are missing from the data selector. Otherwise, it 
        // returns null.
        // noAccessFieldNames = list of names separated by comma in the event of
        // no access rights for any of the selected fields.
        public string GetInvalidProperties(ref string noAccessFieldNames)
        {
            // Cleared on entry, so a caller's old value never survives the call, even when the
            // method returns early.
            noAccessFieldNames = "";
            string invalidFieldNames = null;
            System.Collections.Generic.ICollection<DataSelector> listDataSelector = null;

            try
            {
                // A decode failure is swallowed and leaves the list null, so malformed or empty
                // XML makes the method return null and report nothing.
                listDataSelector = DataSelector.XmlDecodeCollection(this.XmlEncodedDataSchema);
            }
            catch { }

            if (listDataSelector == null)
                return null;

            string name = "";
            // Each data selector is wrapped in its own try. An exception abandons the rest of that
            // selector, but names already gathered are kept and later selectors still run.
            foreach (var ds in listDataSelector)
            {
                try
                {
                    Type mainType = TypeManager.Instance[ds.PrimaryObjectType];
                    foreach (var tableSelector in ds.Selector)
                    {
                        string sTableName = tableSelector.TableName;
                        bool tableIsSelected = tableSelector.IsSelected;
                        // Unselected tables, and tables whose name TypeManager does not resolve,
                        // are skipped.
                        if (tableIsSelected)
                        {
                            Type type = TypeManager.Instance[sTableName];
                            if (type != null)
                            {
                                DataQueryService dqs = new DataQueryService();
                                // Builds a fresh default descriptor for each selected table, and
                                // columns are looked up in it by table and field name.
                                DataDescriptor descriptor = dqs.CreateDefaultDescriptor(type);
                                // The counters start at zero for each table. The first name found
                                // in a table is assigned to the string, and later names in that
                                // table are appended after a comma and two spaces; for example,
                                // invalid fields A then B give "A,  B".
                                int invalidCount = 0;
                                int noAccessCount = 0;
                                ExtendedDataColumn edc = null;
                                foreach (var fieldSelector in tableSelector.Fields)
                                {
                                    string sFieldName = fieldSelector.FieldName;
                                    bool fieldIsSelected = fieldSelector.IsSeleted;
                                    if (fieldIsSelected)
                                    {
                                        object value = type.GetProperty(sFieldName);
                                        // A null column means the default descriptor has no such
                                        // field, so a field that was saved in the selector no
                                        // longer exists on the type.
                                        edc = descriptor.GetColumn(sTableName, sFieldName);

                                        // This field is no longer exist in that object.
                                        if (edc == null)
                                        {
                                            Type typeColumn = TypeManager.Instance[sTableName];
                                            // Reports the translated display name for the field
                                            // rather than its raw property name.
                                            name = CoreUtilities.GetTranslatedStringFromResourceId(typeColumn, sFieldName);

                                            if (invalidCount++ == 0)
                                                invalidFieldNames = name;
                                            else
                                                invalidFieldNames = string.Format("{0},  {1}", invalidFieldNames, name);
                                        }
                                        else
                                        {
                                            // No access field.
                                            if (edc.IsNoAccess)
                                            {
                                                Type typeColumn = TypeManager.Instance[sTableName];
                                                name = CoreUtilities.GetTranslatedStringFromResourceId(typeColumn, sFieldName);

                                                if (noAccessCount++ == 0)
                                                    noAccessFieldNames = name;
                                                else
                                                    noAccessFieldNames = string.Format("{0},  {1}", noAccessFieldNames, name);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                catch { }
            }
            // Null when the selector decoded but no selected field was missing; otherwise the
            // missing field names gathered above.
            return invalidFieldNames;
        }
    }
}
