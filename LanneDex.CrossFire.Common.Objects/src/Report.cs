/*
 * Defines a persisted report definition whose properties read and write named fields through the
 * base object's indexer, while attributes map each property to a stored column, a client control
 * and a tooltip. The integer properties read back as int.MinValue and the string properties as an
 * empty string when their field holds null. The ObjectKey properties turn those IDs into keys for
 * the query, report form, partition and primary object type lookups, and turn keys back into IDs.
 * Import passes UTF-8 byte arrays through write-only Encoded setters into the XML string fields.
 * Validate checks required fields before saving, Delete detaches report results before removing
 * the report, and CreateReportResult fills a new ReportResult from this definition and its
 * predefined query.
 */
namespace LanneDex.CrossFire.Common.Objects
{
    using TORLEVO.Enterprise.Common.Services;
    using LanneDex.CrossFire.Common.ClientInterfaceLayer;
    using LanneDex.CrossFire.Common.Core;
    using LanneDex.CrossFire.Common.DataServiceLayer;
    using LanneDex.CrossFire.Common.DataServiceLayer.Import;
    using LanneDex.CrossFire.Common.LogMessageFormats;
    using LanneDex.CrossFire.Common.ObjectDefinitions;
    using LanneDex.CrossFire.Common.ReportServiceLayer;
    using LanneDex.CrossFire.Common.Shared;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Data;
    using System.Resources;
    using System.Runtime.InteropServices;
    using System.Runtime.Serialization;
    using System.Text;

    /// <summary>
    /// Each LookUpID attribute pairs a key property with the column that backs it in this class.
    /// The typed ones also name the class the key points to. PrimaryReportTypeObject is paired with
    /// the PrimaryObjectType string column instead of an ID column.
    /// </summary>
    [PersistentClass("Report", false)]
    [DefaultSelectionColumns("Name,PredefinedQueryKey,ReportFormKey,Description", "PrimaryReportTypeObject")]
    [DataContract( Namespace = "LanneDex.CrossFire.Common.Objects" )]
    [CacheExempt]
    [PredefinedIdImportHelper]
    [LookUpID(typeof(ReportForm), "ReportFormKey", "ReportFormID", "ObjectID", "Name")]
    [LookUpID("PrimaryReportTypeObject", "PrimaryObjectType", false)]
    [LookUpID(typeof(Query), "PredefinedQueryKey", "PredefinedQueryID", "ObjectID", "Name")]
    [LookUpID(typeof(Partition), "PartitionKey", "PartitionID", "ObjectID", "Name")]
    [UserSelectable(UserSelectableParams.Default)]
    [ClassDescription(typeof(Report), "ReportDescription")]
    [Guid("102c41ba-ced8-4258-8149-ae6ff9876fa4")]
    public class Report : DataServiceObject, IDataFetcherReference, IReportDescriptor, DataServiceLayer.Import.IImportableEntity, IReport
    {
	    #region FieldNames

	    #region Class Constants

	    /// <summary>
	    /// Field names passed to the base indexer. The PersistentProperty attributes below use most
	    /// of these same constants as stored column names, so changing one affects both the column
	    /// and the getter and setter that read it.
	    /// </summary>
	    private const string objectIDFieldName = "ObjectID";
	    private const string reportLastModifiedByIDFieldName = "LastModifiedByID";
	    private const string reportLastModifiedTimeFieldName = "LastModifiedTime";
	    private const string reportXmlEncodedDataSchemaFieldName = "XmlEncodedDataSchema";
	    private const string reportXmlEncodedLayoutFieldName = "XmlEncodedLayout";
	    private const string reportXmlEncodedLayoutColumnName = "XMLEncodedLayout";
	    private const string reportXmlEncodedParametersFieldName = "XmlEncodedParameters";
	    private const string reportXmlEncodedQueryFieldName = "XmlEncodedQuery";
	    private const string reportXmlEncodedWizardPropertiesFieldName = "XmlEncodedWizardProperties";
	    private const string reportPredefinedQueryIDFieldName = "PredefinedQueryID";
	    private const string reportReportFormIDFieldName = "ReportFormID";
	    private const string reportDataFetcherTagFieldName = "DataFetcherTag";
	    private const string reportDataFetcherTypeFieldName = "DataFetcherType";
	    private const string reportAllowAutoDeleteResultsFieldName = "AllowAutoDeleteResults";
	    private const string reportDefaultRecordFieldName = "DefaultRecord";
	    private const string reportDescriptionFieldName = "Description";
	    private const string reportGUIDFieldName = "GUID";
	    private const string reportKeepResultTimeSpanFieldName = "KeepResultTimeSpan";
	    private const string reportLayoutWizardTypeFieldName = "LayoutWizardType";
	    private const string reportNameFieldName = "Name";
	    private const string reportPrimaryObjectTypeFieldName = "PrimaryObjectType";
	    private const string reportProtectedFieldName = "Protected";
	    private const string reportPromptForQueryFieldName = "PromptForQuery";
	    private const string reportReportCategoryFieldName = "ReportCategory";
	    private const string reportReportFactoryTypeFieldName = "ReportFactoryType";
	    private const string reportSpecialEditingRequiredFieldName = "SpecialEditingRequired";
	    private const string reportTemplateFieldName = "Template";
		private const string partitionReportIdFieldName = "PartitionID";

		#endregion

	    #region Property Constants

	    /// <summary>
	    /// Client control types named as strings in the UserInterfaceProperty attributes. A
	    /// misspelled name here is not caught by the compiler.
	    /// </summary>
	    private const string selectionControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl";
	    private const string textBoxControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox";
	    private const string textBoxMultiLineControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBoxMultiLine";
	    private const string checkBoxControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox";
	    private const string dateTimePickerControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DateTimePicker";

	    #endregion

	    #endregion

	    #region IReport Members

        [PersistentProperty(objectIDFieldName, DbType.Int32, PrimaryKey = true, AutoGenerated = true, IsIndex = true)]
        [ControlIntegerRangeValidation(1, int.MaxValue)]
        [ToolTipText(typeof(Report), "ReportObjectIDToolTipText")]
        public virtual int ObjectID { get { return ((int?)this[objectIDFieldName]) ?? int.MinValue; } }

        [PersistentProperty(reportNameFieldName, DbType.String, Nullable = false, Size = 100, IsIndex=true)]
        [UserSelectable(UserSelectableParams.Default)]
        [UserInterfaceProperty(ControlType=textBoxControlType, QuickSearch = true)]
        [ToolTipText(typeof(Report), "ReportNameToolTipText")]
        public virtual string Name
	    {
		    // Returns an empty string rather than null when the field holds null, and ToString
		    // returns this value as is.
		    get { return (string)(this[reportNameFieldName] ?? ""); }
		    set { this[reportNameFieldName] = value; }
	    }

        [PersistentProperty(reportDescriptionFieldName, DbType.String, Size = 500, Nullable = true, IsIndex=false)]
        [UserSelectable(UserSelectableParams.Default)]
        [UserInterfaceProperty(ControlType=textBoxMultiLineControlType, QuickSearch = true)]
        [ToolTipText(typeof(Report), "ReportDescriptionToolTipText")]
        public virtual string Description
	    {
		    get { return (string)(this[reportDescriptionFieldName] ?? ""); }
		    set { this[reportDescriptionFieldName] = value; }
	    }

        [PersistentProperty(reportGUIDFieldName, DbType.Guid, AutoGenerated = true, IsIndex=false)]
        [ToolTipText(typeof(Report), "ReportGUIDToolTipText")]
        public virtual Guid GUID
	    {
		    get { return (Guid)(this[reportGUIDFieldName] ?? Guid.Empty); }
		    set { this[reportGUIDFieldName] = value; }
	    }

        [PersistentProperty(reportProtectedFieldName, DbType.Boolean, Nullable = true, IsIndex=false, DefaultValue=0)]
        [ToolTipText(typeof(Report), "ReportProtectedToolTipText")]
        public virtual bool Protected
	    {
		    get { return (bool)(this[reportProtectedFieldName] ?? false); }
		    set { this[reportProtectedFieldName] = value; }
	    }

        [PersistentProperty(reportLastModifiedByIDFieldName, DbType.Int32, Nullable = true, IsIndex=false, DefaultValue=1)]
        [ConfigurableAttribute(ConfigurableParams.ApplicationInternal)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.IsObjectKeyProperty)]
        [ControlIntegerRangeValidation(1, int.MaxValue)]
        [ToolTipText(typeof(Report), "ReportLastModifiedByIDToolTipText")]
        public virtual int LastModifiedByID { get { return ((int?)this[reportLastModifiedByIDFieldName]) ?? int.MinValue; } set { this[reportLastModifiedByIDFieldName] = value; } }

        [PersistentProperty(reportLastModifiedTimeFieldName, DbType.DateTime, Nullable = true, IsIndex=false, DateTimeKind = DateTimeKind.Utc)]
        [ConfigurableAttribute(ConfigurableParams.ApplicationInternal)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.IsObjectKeyProperty)]
        [DynamicView(typeof(Report), DynamicViewColumnType.Date, DateTimeKind = DateTimeKind.Local)]
        [UserInterfaceProperty(ControlType=dateTimePickerControlType, QuickSearch = false)]
        [ToolTipText(typeof(Report), "ReportLastModifiedTimeToolTipText")]
        public virtual DateTime LastModifiedTime
	    {
		    // The getter returns PlatformValues.MinDate when nothing is stored.
		    get { return (DateTime)(this[reportLastModifiedTimeFieldName] ?? PlatformValues.MinDate); }
		    // The setter converts to UTC before storing, which matches the Utc kind in the
		    // attribute. A Local or Unspecified value is shifted by the machine's offset; for
		    // example, 10:00 local at UTC+2 is stored as 08:00. A Utc value is kept unchanged.
		    set { value = value.ToUniversalTime();this[reportLastModifiedTimeFieldName] = value;}
	    }

        [PersistentProperty(reportDefaultRecordFieldName, DbType.Boolean, Nullable = true, IsIndex=false)]
        [ToolTipText(typeof(Report), "ReportDefaultRecordToolTipText")]
        public virtual bool DefaultRecord
	    {
		    get { return (bool)(this[reportDefaultRecordFieldName] ?? false); }
		    set { this[reportDefaultRecordFieldName] = value; }
	    }

        /// <summary>
        /// Copied into every ReportResult that CreateReportResult builds.
        /// </summary>
        [PersistentProperty(reportReportFactoryTypeFieldName, DbType.String, Nullable = false, Size = 300, IsIndex=false)]
        [ToolTipText(typeof(Report), "ReportReportFactoryTypeToolTipText")]
        public virtual string ReportFactoryType
	    {
		    get { return (string)(this[reportReportFactoryTypeFieldName] ?? ""); }
		    set { this[reportReportFactoryTypeFieldName] = value; }
	    }

        /// <summary>
        /// The number of days CreateReportResult adds to the current time to get a result's
        /// deletion date. Only values above zero are used, so zero, negative values and the unset
        /// int.MinValue leave the result without a deletion date.
        /// </summary>
        [PersistentProperty(reportKeepResultTimeSpanFieldName, DbType.Int32, Nullable = true, IsIndex=false)]
        [ToolTipText(typeof(Report), "ReportKeepResultTimeSpanToolTipText")]
        [ControlIntegerRangeValidation(int.MinValue, int.MaxValue)]
        public virtual int KeepResultTimeSpan { get { return ((int?)this[reportKeepResultTimeSpanFieldName]) ?? int.MinValue; } set { this[reportKeepResultTimeSpanFieldName] = value; } }

        /// <summary>
        /// ReportFormKey maps both 0 and the unset int.MinValue to a key with ID 0.
        /// XmlEncodedFormLayout skips its lookup only for 0.
        /// </summary>
        [PersistentProperty(reportReportFormIDFieldName, DbType.Int32, Nullable = true, IsIndex=false, DefaultValue=0)]
        [ConfigurableAttribute(ConfigurableParams.ApplicationInternal)]
        [ControlIntegerRangeValidation(1, int.MaxValue)]
        [ToolTipText(typeof(Report), "ReportReportFormIDToolTipText")]
        public virtual int ReportFormID { get { return ((int?)this[reportReportFormIDFieldName]) ?? int.MinValue; } set { this[reportReportFormIDFieldName] = value; } }

        /// <summary>
        /// GetAllCategories collects the distinct non-empty values of this field across all stored
        /// reports.
        /// </summary>
        [PersistentProperty(reportReportCategoryFieldName, DbType.String, Size = 100, Nullable = true, IsIndex=false)]
        [ToolTipText(typeof(Report), "ReportReportCategoryToolTipText")]
        public virtual string ReportCategory
	    {
		    get { return (string)(this[reportReportCategoryFieldName] ?? ""); }
		    set { this[reportReportCategoryFieldName] = value; }
	    }

        [PersistentProperty(reportAllowAutoDeleteResultsFieldName, DbType.Boolean, Nullable = true, IsIndex=false, DefaultValue=false)]
        [ToolTipText(typeof(Report), "ReportAllowAutoDeleteResultsToolTipText")]
        public virtual bool AllowAutoDeleteResults
	    {
		    get { return (bool)(this[reportAllowAutoDeleteResultsFieldName] ?? false); }
		    set { this[reportAllowAutoDeleteResultsFieldName] = value; }
	    }

        /// <summary>
        /// CopyTo always sets this to false on the target.
        /// </summary>
        [PersistentProperty(reportTemplateFieldName, DbType.Boolean, Nullable = true, IsIndex=false, DefaultValue=false)]
        [UserSelectable(UserSelectableParams.ShowInList)]
        [UserInterfaceProperty(ControlType=checkBoxControlType, QuickSearch = true)]
        [ToolTipText(typeof(Report), "ReportTemplateToolTipText")]
        public virtual bool Template
	    {
		    get { return (bool)(this[reportTemplateFieldName] ?? false); }
		    set { this[reportTemplateFieldName] = value; }
	    }

        /// <summary>
        /// Callers treat this ID in different ways. CreateReportResult tries the query lookup for
        /// any value other than 0, while Validate checks the partition link only for values above
        /// 0.
        /// </summary>
        [PersistentProperty(reportPredefinedQueryIDFieldName, DbType.Int32, Nullable = true, IsIndex=false, DefaultValue=0)]
        [ConfigurableAttribute(ConfigurableParams.ApplicationInternal)]
        [ControlIntegerRangeValidation(1, int.MaxValue)]
        [ToolTipText(typeof(Report), "ReportPredefinedQueryIDToolTipText")]
        public virtual int PredefinedQueryID { get { return ((int?)this[reportPredefinedQueryIDFieldName]) ?? int.MinValue; } set { this[reportPredefinedQueryIDFieldName] = value; } }

        /// <summary>
        /// Holds a type's full name. PrimaryReportTypeObject writes it from a key's
        /// ClassType.FullName and resolves it again through TypeManager. Validate rejects an empty
        /// value.
        /// </summary>
        [PersistentProperty(reportPrimaryObjectTypeFieldName, DbType.String, Size = 300, Nullable = true, IsIndex=false)]
        [ToolTipText(typeof(Report), "ReportPrimaryObjectTypeToolTipText")]
        public virtual string PrimaryObjectType
	    {
            get { return (string)(this[reportPrimaryObjectTypeFieldName] ?? ""); }
		    set { this[reportPrimaryObjectTypeFieldName] = value; }
	    }

        [PersistentProperty(reportLayoutWizardTypeFieldName, DbType.String, Size = 300, Nullable = true, IsIndex=false)]
        [ToolTipText(typeof(Report), "ReportLayoutWizardTypeToolTipText")]
        public virtual string LayoutWizardType
	    {
		    get { return (string)(this[reportLayoutWizardTypeFieldName] ?? ""); }
		    set { this[reportLayoutWizardTypeFieldName] = value; }
	    }

        [PersistentProperty(reportDataFetcherTagFieldName, DbType.String, Size = 300, Nullable = true, IsIndex=false)]
        [UserInterfaceProperty(ControlType=textBoxControlType, QuickSearch = false)]
        [ToolTipText(typeof(Report), "ReportDataFetcherTagToolTipText")]
        public virtual string DataFetcherTag
	    {
		    get { return (string)(this[reportDataFetcherTagFieldName] ?? ""); }
		    set { this[reportDataFetcherTagFieldName] = value; }
	    }

        /// <summary>
        /// A non-blank value here makes XmlEncodedDataSchema mandatory in Validate.
        /// </summary>
        [PersistentProperty(reportDataFetcherTypeFieldName, DbType.String, Size = 300, Nullable = true, IsIndex=false)]
        [UserInterfaceProperty(ControlType=textBoxControlType, QuickSearch = false)]
        [ToolTipText(typeof(Report), "ReportDataFetcherTypeToolTipText")]
        public virtual string DataFetcherType
	    {
		    get { return (string)(this[reportDataFetcherTypeFieldName] ?? ""); }
		    set { this[reportDataFetcherTypeFieldName] = value; }
	    }

        [PersistentProperty(reportPromptForQueryFieldName, DbType.Boolean, Nullable = false, IsIndex=false, DefaultValue=false)]
        [UserSelectable(UserSelectableParams.Default)]
        [UserInterfaceProperty(ControlType=checkBoxControlType, QuickSearch = false)]
        [ToolTipText(typeof(Report), "ReportPromptForQueryToolTipText")]
        public virtual bool PromptForQuery
	    {
		    get { return (bool)(this[reportPromptForQueryFieldName] ?? false); }
		    set { this[reportPromptForQueryFieldName] = value; }
	    }

        /// <summary>
        /// PartitionKey treats any value below 1 as no partition. Its setter falls back to the
        /// application server's default partition when it is given no usable key.
        /// </summary>
        [PersistentProperty(partitionReportIdFieldName, DbType.Int32, Nullable=true, IsIndex=true, DefaultValue=1)]
        [ConfigurableAttribute(ConfigurableParams.ApplicationInternal)]
        [ControlIntegerRangeValidation(1, int.MaxValue)]
        [ToolTipText(typeof(Report), "ReportPartitionIDToolTipText")]
        public virtual int PartitionID { get { return ((int?)this[partitionReportIdFieldName]) ?? int.MinValue; } set { this[partitionReportIdFieldName] = value; } }

        /// <summary>
        /// The five XML string fields can be filled from UTF-8 bytes through the Encoded setters
        /// below. CreateReportResult copies the schema into each new result, and ObjectForNotify
        /// clears all five in its copy.
        /// </summary>
        [PersistentProperty(reportXmlEncodedDataSchemaFieldName, DbType.Xml, Nullable = true, IsIndex=false)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.Detail)]
        [ToolTipText(typeof(Report), "ReportXmlEncodedDataSchemaToolTipText")]
        public virtual string XmlEncodedDataSchema
	    {
		    get { return (string)(this[reportXmlEncodedDataSchemaFieldName] ?? ""); }
		    set { this[reportXmlEncodedDataSchemaFieldName] = value; }
	    }

        [PersistentProperty(reportXmlEncodedLayoutColumnName, DbType.Xml, Nullable = true, IsIndex=false)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.Detail)]
        [ToolTipText(typeof(Report), "ReportXmlEncodedLayoutToolTipText")]
        public virtual string XmlEncodedLayout
	    {
		    get { return (string)(this[reportXmlEncodedLayoutFieldName] ?? ""); }
		    set { this[reportXmlEncodedLayoutFieldName] = value; }
	    }

        [PersistentProperty(reportXmlEncodedParametersFieldName, DbType.Xml, Nullable = true, IsIndex=false)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.Detail)]
        [ToolTipText(typeof(Report), "ReportXmlEncodedParametersToolTipText")]
        public virtual string XmlEncodedParameters
	    {
		    get { return (string)(this[reportXmlEncodedParametersFieldName] ?? ""); }
		    set { this[reportXmlEncodedParametersFieldName] = value; }
	    }

        [PersistentProperty(reportXmlEncodedQueryFieldName, DbType.Xml, Nullable = true, IsIndex=false)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.Detail)]
        [ToolTipText(typeof(Report), "ReportXmlEncodedQueryToolTipText")]
        public virtual string XmlEncodedQuery
	    {
		    get { return (string)(this[reportXmlEncodedQueryFieldName] ?? ""); }
		    set { this[reportXmlEncodedQueryFieldName] = value; }
	    }

        [PersistentProperty(reportXmlEncodedWizardPropertiesFieldName, DbType.Xml, Nullable = true, IsIndex=false)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.Detail)]
        [ToolTipText(typeof(Report), "ReportXmlEncodedWizardPropertiesToolTipText")]
        public virtual string XmlEncodedWizardProperties
	    {
		    get { return (string)(this[reportXmlEncodedWizardPropertiesFieldName] ?? ""); }
		    set { this[reportXmlEncodedWizardPropertiesFieldName] = value; }
	    }

		[PersistentProperty( reportSpecialEditingRequiredFieldName, DbType.Boolean, Nullable = false, IsIndex = false, DefaultValue = false )]
		[ToolTipText( typeof( Report ), "ReportSpecialEditingRequiredToolTipText" )]
		public virtual bool SpecialEditingRequired
		{
			get { return (bool)( this[reportSpecialEditingRequiredFieldName] ?? false ); }
			set { this[reportSpecialEditingRequiredFieldName] = value; }
		}

	    #endregion IReport Members

	    #region Encoded Import Properties

		/// <summary>
		/// A write-only import setter that decodes the bytes as UTF-8 into XmlEncodedDataSchema. A
		/// null array, or one of 7 bytes or fewer, is ignored and the current schema stays
		/// unchanged, so a short import value cannot clear it. A 20-byte array, by contrast, is
		/// decoded and replaces the schema. Of the five Encoded setters, only this one is also
		/// marked to be skipped on export.
		/// </summary>
		[ToolTipText( typeof( Report ), "ReportEncodedDataSchemaToolTipText" )]
		[NoAuditDetail( NoAuditDetailAttributeOptions.Detail )]
		[ConfigurableAttribute( ConfigurableParams.SkipOnExport )]
		[ConfigurableAttribute( ConfigurableParams.ImportSetter )]
		public virtual byte[] EncodedDataSchema
		{
			set
			{
				if( value != null && value.Length > 7 )
				{
					XmlEncodedDataSchema = Encoding.UTF8.GetString( value );
				}
			}
		}

		/// <summary>
		/// Follows the same length rule as EncodedDataSchema but writes XmlEncodedLayout. It has no
		/// getter, so data only ever flows inward through it.
		/// </summary>
		[ToolTipText( typeof( Report ), "ReportEncodedLayoutToolTipText" )]
		[NoAuditDetail( NoAuditDetailAttributeOptions.Detail )]
		[ConfigurableAttribute( ConfigurableParams.ImportSetter )]
		public virtual byte[] EncodedLayout
		{
			set
			{
				if( value != null && value.Length > 7 )
				{
					XmlEncodedLayout = Encoding.UTF8.GetString( value );
				}
			}
		}

		/// <summary>
		/// Follows the same length rule but writes XmlEncodedParameters. Among the Encoded setters,
		/// only this one is also marked UserConfigurable.
		/// </summary>
		[ToolTipText( typeof( Report ), "ReportEncodedParametersToolTipText" )]
		[ConfigurableAttribute( ConfigurableParams.UserConfigurable )]
		[NoAuditDetail( NoAuditDetailAttributeOptions.Detail )]
		[ConfigurableAttribute( ConfigurableParams.ImportSetter )]
		public virtual byte[] EncodedParameters
		{
			set
			{
				if( value != null && value.Length > 7 )
				{
					XmlEncodedParameters = Encoding.UTF8.GetString( value );
				}
			}
		}

		/// <summary>
		/// Follows the same length rule but writes XmlEncodedQuery, the report's own query text.
		/// CreateReportResult uses that text only when looking up the predefined query fails.
		/// </summary>
		[ToolTipText( typeof( Report ), "ReportEncodedQueryToolTipText" )]
		[NoAuditDetail( NoAuditDetailAttributeOptions.Detail )]
		[ConfigurableAttribute( ConfigurableParams.ImportSetter )]
		public virtual byte[] EncodedQuery
		{
			set
			{
				if( value != null && value.Length > 7 )
				{
					XmlEncodedQuery = Encoding.UTF8.GetString( value );
				}
			}
		}

		/// <summary>
		/// Follows the same length rule but writes XmlEncodedWizardProperties.
		/// </summary>
		[ToolTipText( typeof( Report ), "ReportEncodedWizardPropertiesToolTipText" )]
		[NoAuditDetail( NoAuditDetailAttributeOptions.Detail )]
		[ConfigurableAttribute( ConfigurableParams.ImportSetter )]
		public virtual byte[] EncodedWizardProperties
		{
			set
			{
				if( value != null && value.Length > 7 )
				{
					XmlEncodedWizardProperties = Encoding.UTF8.GetString( value );
				}
			}
		}

	    #endregion Encoded Import Properties

	    #region HideProperties

        [ToolTipText( typeof( Report ), "ReportPredefinedQueryKeyToolTipText" )]
        [UserInterfaceProperty( ControlType = selectionControlType, QuickSearch=false )]
        [PropertyCacheEnabled( reportPredefinedQueryIDFieldName )]
        [UserSelectable( UserSelectableParams.ShowInList )]
        [NoAuditDetail( NoAuditDetailAttributeOptions.IsObjectKeyProperty )]
        public ObjectKey PredefinedQueryKey
        {
            get
            {
                // The getter never returns null. Both 0 and the unset int.MinValue become a Query
                // key with ID 0, so a report without a query still yields a key.
                if ( PredefinedQueryID != 0 && PredefinedQueryID != int.MinValue )
                    return new ObjectKey( typeof( Query ), PredefinedQueryID );
                else
                    return new ObjectKey( typeof( Query ), 0 );
            }
            // A key whose Values is null clears the link to 0. Otherwise only the first value is
            // used, and it must be a boxed int or the cast throws InvalidCastException.
            set
            {
                if ( value.Values == null )
                {
                    PredefinedQueryID = 0;
                }
                else
                {
                    PredefinedQueryID = (int)( value.Values )[0];
                }
            }
        }

        [ToolTipText( typeof( Report ), "ReportObjectKeyToolTipText" )]
        [UserInterfaceProperty( ControlType = selectionControlType, QuickSearch = false )]
        [PropertyCacheEnabled( reportReportFormIDFieldName )]
        [UserSelectable( UserSelectableParams.Default )]
        [NoAuditDetail( NoAuditDetailAttributeOptions.IsObjectKeyProperty )]
        public ObjectKey ReportFormKey
        {
            get
            {
                // Works the same way as PredefinedQueryKey: 0 and int.MinValue both give a
                // ReportForm key with ID 0.
                if ( ReportFormID != 0 && ReportFormID != int.MinValue )
                    return new ObjectKey( typeof( ReportForm ), ReportFormID );
                else
                    return new ObjectKey( typeof( ReportForm ), 0 );
            }
            set
            {
                // A key without values stores 0, which XmlEncodedFormLayout treats as no form
                // assigned. Otherwise the first value is cast to int.
                if ( value.Values == null )
                {
                    ReportFormID = 0;
                }
                else
                {
                    ReportFormID = (int)( value.Values )[0];
                }
            }
        }

        [ToolTipText( typeof( Report ), "ReportPrimaryReportTypeObject" )]
        [UserInterfaceProperty( ControlType = selectionControlType, QuickSearch = false )]
        [PropertyCacheEnabled( reportPrimaryObjectTypeFieldName )]
        [UserSelectable( UserSelectableParams.ShowInList )]
        [ConfigurableAttribute( ConfigurableParams.UserConfigurable )]
        [NoAuditDetail( NoAuditDetailAttributeOptions.IsObjectKeyProperty )]
        public ObjectKey PrimaryReportTypeObject
        {
            get
            {
                // Unlike the other key properties, this getter returns null when no type is set.
                // Otherwise it resolves the stored full name through TypeManager and wraps that
                // type with ID 0, so the key names a class rather than a stored object.
                if( string.IsNullOrEmpty( PrimaryObjectType ) )
                {
					 return null;
                }
                else
                {
						  return new ObjectKey( TypeManager.Instance[this.PrimaryObjectType], 0 );
                }
            }
            set
            {
                // Stores the key's class full name. A null key, or one without a ClassType, sets
                // the field to an empty string, which Validate then rejects.
                if( value != null && value.ClassType != null )
                {
                    PrimaryObjectType = value.ClassType.FullName;
                }
                else
                {
						  PrimaryObjectType = "";
                }
            }
        }

        [UserSelectable(UserSelectableParams.ShowInList)]
        [UserInterfaceProperty(ControlType=selectionControlType, QuickSearch = false)]
        [ToolTipText(typeof(Report), "PartitionToolTipText")]
        [PropertyCacheEnabled(partitionReportIdFieldName)]
        [NoAuditDetail(NoAuditDetailAttributeOptions.IsObjectKeyProperty)]
        [ConfigurableAttribute(ConfigurableParams.PartitionConfigurable)]
        public ObjectKey PartitionKey
        {
            get
            {
                // Values below 1, including 0 and the unset int.MinValue, give ID 0. A PartitionID
                // of 3 gives a Partition key with ID 3.
                if (PartitionID < 1)
                {
                    return new ObjectKey(typeof(Partition), 0);
                }
                else
                {
                    return new ObjectKey(typeof(Partition), PartitionID);
                }
            }
            set
            {
                // A null key, null Values or a null first value all store the application server's
                // default partition ID instead of 0. Otherwise the first value is cast to int.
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

        #endregion HideProperties

		/// <summary>
		/// Gets the layout of the report form assigned to this report, or null if none is found.
		/// </summary>
		public string XmlEncodedFormLayout
		{
			get
			{
				string formLayout = null;
				// Only 0 skips the lookup. The connection's FindObject is called on every read,
				// and a found object that does not implement IReportForm is handled as if no form
				// were found.
				if( ReportFormID != 0 )
				{
					ObjectKey reportFormKey = new ObjectKey( typeof( ReportForm ), ReportFormID );
					IReportForm reportForm = ClientServerConnection.Instance.FindObject( reportFormKey, true ) as IReportForm;
					if( reportForm != null )
					{
						formLayout = reportForm.XmlEncodedLayout;
					}
				}
				return formLayout;
			}
		}

		/// <summary>
		/// Gets the dynamic parameters of the report form with this report's name. Assigned values are ignored.
		/// </summary>
		public ICollection Parameters
		{
			// The form's parameters are fetched by this report's Name, not by ReportFormID.
			// CreateReportResult copies this collection into each new result.
			get { return (ICollection)ReportForm.GetDynamicParameters( Name ); }
			set { }
		}

		public override string ToString()
		{
			// Returns the Name getter's value, so an unnamed report prints as an empty string.
			return Name;
		}

		  #region IDataFetcherReference Members

		  /// <summary>
		  /// These explicit IDataFetcherReference members forward to the public properties. Because
		  /// those getters turn null into an empty string, DataFetcherTag is handed out as a string
		  /// and never as null.
		  /// </summary>
		  string IDataFetcherReference.PrimaryObjectType
		  {
			  get { return PrimaryObjectType; }
		  }

		  string IDataFetcherReference.DataFetcherType
		  {
			  get { return DataFetcherType; }
		  }

		  object IDataFetcherReference.DataFetcherTag
		  {
			  get { return DataFetcherTag; }
		  }

		  #endregion /* IDataFetcherReference Members */

		  #region protected overrides Functions

		  /// <summary>
		  /// Detaches all report results from this report by clearing their ReportID, then deletes the report.
		  /// </summary>
		  protected override void Delete()
		  {
			  // Results are selected by ReportID, with the ? placeholder bound to this report's
			  // ObjectID from the parameters array.
			  string query = "ReportID = ?";
			  object[] parameters = new object[] { this.ObjectID };

			  // The result is cast with as to DataServiceCollection. If the returned object is not
			  // of that type, the variable is null and no results are detached.
			  IDataServiceCollection reportResultCollection =
				  ClientServerConnection.Instance.FindCollection( typeof( ReportResult ), query, parameters, null ) as DataServiceCollection;

			  if( reportResultCollection != null && reportResultCollection.Count > 0 )
			  {
				  // Each result's ReportID is set to int.MinValue, the value the integer getters
				  // use for an unset field. The results therefore outlive the report but no longer
				  // point to it.
				  string[] propertyList = new string[] { "ReportID" };
				  object[] parameterList = new object[] { int.MinValue };

				  ServerResult result = null;

				  // Results are updated one at a time. On the first failure, a
				  // DataServiceException is thrown carrying the server's message followed by a
				  // resource text. base.Delete is then never reached, and any results updated
				  // before the failure stay detached.
				  foreach( ReportResult reportResult in reportResultCollection )
				  {
					  result = ClientServerConnection.Instance.UpdateObject( reportResult.ObjectKey, propertyList, parameterList );
					  if( result.Exception != null )
					  {
						  string reason = result.Exception.Message + " : " + Properties.Resources.UpdateReportResults;
						  DataServiceException DSE = new DataServiceException( reason, ClassType );
						  DSE.ReasonCode = DataServiceLayerExceptionCode.CouldNotPerformValidation;
						  throw DSE;
					  }
				  }
			  }

			  // The report is deleted only after every matching result has been detached without
			  // error.
			  base.Delete();
		  }


		  protected override void Validate()
		  {
			  // Checks run in a fixed order and the first failure throws. A report with both a
			  // blank name and a blank type therefore reports only BlankNameField.
			  if( String.IsNullOrEmpty( Name ) )
			  {
				this.throwValidationException( "BlankNameField" );
			}

			if( String.IsNullOrEmpty( PrimaryObjectType ) )
			{
				throwValidationException("BlankFieldReportClassType");
			}

			// The data schema is required only when a data fetcher type is set, so with a blank
			// DataFetcherType an empty schema passes. The layout check that follows applies in
			// every case.
			if( XmlEncodedDataSchema == null || XmlEncodedDataSchema.Length == 0 )
			{
				if( !String.IsNullOrWhiteSpace( DataFetcherType ) )
				{
					throwValidationException("BlankFieldReportDataSchema");
				}
			}
            if (XmlEncodedLayout == null || XmlEncodedLayout.Length == 0)
            {
                throwValidationException("BlankFieldReportLayout");
            }


			AppServerValidationHelper.ValidateLocalOnlyObject( this );

			// The partition links of the query and report form are checked only in an authorized
			// multi-server environment, and only for positive IDs. A value of 0 or the unset
			// int.MinValue skips the check.
			if (ApplicationServerClient.Instance.IsMultiServerEnvironmentAuthorized)
			{
				if (PredefinedQueryID > 0)
				{
					AppServerReferenceValidationHelper.Instance.ValidateSingleLinkObjectPartition(PartitionID, typeof(Query).Name, PredefinedQueryKey);
				}

				if (ReportFormID > 0)
				{
					AppServerReferenceValidationHelper.Instance.ValidateSingleLinkObjectPartition(PartitionID, typeof(ReportForm).Name, ReportFormKey);
				}
			}
		}


		/// <summary>
		/// This method never returns normally. The message is passed through unchanged, and the
		/// exception carries the Report type and the CouldNotPerformValidation reason code, which
		/// is the same code Delete uses when a result update fails.
		/// </summary>
		private void throwValidationException( string message )
		{
			DataServiceException exception =
				new DataServiceException( message, typeof( Report ) );
			exception.ReasonCode =
				DataServiceLayerExceptionCode.CouldNotPerformValidation;
			throw exception;
		}


		/// <summary>
		/// Event-driven routine that notifies the Audit Trail server when this object is changed.
		/// Note that this routine converts the nameable element IDs back into names for consumption
		/// by the Audit Trail.
		/// </summary>
		/// <param name="messageType">The type of message passed to the Journal.</param>
		/// <param name="args">Changed arguments passed to the Journal.</param>
		/// <param name="noAuditDetailList">Hashtable of noAudit properties.</param>
		/// <param name="auditProperties">Hashtable of replaced nameable element ID values.</param>
		/// <param name="enableFieldAudit">Were @Field Accesses audited.</param>
		/// <param name="enableNoDetailAudit">Were @NoAudits audited.</param>
		/// <param name="reserved">Currently not used.</param>
		/// <returns>The Audit object</returns>
		protected override object[] ObjectAuditInfo( string messageType, PropertyChangedEventArgs[] args, Hashtable noAuditDetailList, Hashtable auditProperties, bool enableFieldAudit, bool enableNoDetailAudit, object reserved )
		{
			// IDs are replaced by names only for ObjectChanged messages, with field auditing on
			// and both the argument array and the replacement table present. args is passed by
			// reference, so the converted array is what reaches the base call.
			if( enableFieldAudit && messageType.Equals( "ObjectChanged" ) && args != null && auditProperties != null )
			{
				LookupNameWithID.ConvertIdsToNames( this, ref args, enableFieldAudit, auditProperties );
			}

			return base.ObjectAuditInfo( messageType, args, noAuditDetailList, auditProperties, enableFieldAudit, enableNoDetailAudit, reserved );
		}

		#endregion /* protected overrides Functions */


		#region Public Functions

		/// <summary>
		/// Lists the selected fields of the data schema that are unknown to the data descriptor.
		/// </summary>
		/// <param name="noAccessFieldNames">Receives the selected fields the current operator has no access to.</param>
		/// <returns>The translated names of the unknown fields, or null if there are none.</returns>
		public string GetInvalidProperties( ref string noAccessFieldNames )
		{
			// noAccessFieldNames starts as an empty string while the return value starts as null.
			// If nothing is wrong, the caller gets an empty string through the ref parameter and
			// null as the result.
			noAccessFieldNames = "";
			int noAccessCount = 0;
			int invalidCount = 0;
			string invalidFieldNames = null;
			string translatedName = null;

			// The schema XML is decoded once. Tables that are not selected, or whose names
			// TypeManager cannot resolve to a type, are skipped without being reported.
			DataSelector dataSelector = DataSelector.XmlDecode( XmlEncodedDataSchema );
			foreach( DataSelector.TableSelector tableSelector in dataSelector.Selector )
			{
				string tableName = tableSelector.TableName;
				if( !tableSelector.IsSelected )
				{
					continue;
				}

				Type tableType = TypeManager.Instance[tableName];
				if( tableType == null )
				{
					continue;
				}

				// A default descriptor is built for each selected table from its type, and each
				// selected field is then looked up in it by table and field name.
				DataQueryService queryService = new DataQueryService();
				DataDescriptor descriptor = queryService.CreateDefaultDescriptor( tableType );
				ExtendedDataColumn column = null;

				foreach( DataSelector.FieldSelector fieldSelector in tableSelector.Fields )
				{
					string fieldName = fieldSelector.FieldName;
					if( !fieldSelector.IsSeleted )
					{
						continue;
					}

					// A field missing from the descriptor counts as invalid, and its name is
					// translated from the resources of the table type's assembly. A field that
					// exists but is marked no-access goes to the separate no-access list instead.
					column = descriptor.GetColumn( tableName, fieldName );
					if( column == null )
					{
						ResourceManager resources = new ResourceManager( tableType.Namespace + ".Properties.Resources", tableType.Assembly );
						translatedName = CoreUtilities.GetTranslatedStringFromResourceId( resources, fieldName );
						// The post-increment lets the first name stand alone and joins later names
						// with a comma and two spaces. Unknown fields translated as A and B
						// therefore give "A,  B".
						if( invalidCount++ == 0 )
						{
							invalidFieldNames = translatedName;
						}
						else
						{
							invalidFieldNames = string.Format( "{0},  {1}", invalidFieldNames, translatedName );
						}
					}
					else if( column.IsNoAccess )
					{
						translatedName = CoreUtilities.GetTranslatedStringFromResourceId( tableType, fieldName );
						// Built the same way as the invalid list, but the name is translated
						// through the overload that takes the table type.
						if( noAccessCount++ == 0 )
						{
							noAccessFieldNames = translatedName;
						}
						else
						{
							noAccessFieldNames = string.Format( "{0},  {1}", noAccessFieldNames, translatedName );
						}
					}
				}
			}

			return invalidFieldNames;
		}

		/// <summary>
		/// Creates a new ReportResult object.
		/// </summary>
		/// <param name="currentOperator">Operator object used to populate the new object.</param>
		/// <returns>A new <see cref="IReportResult"/> object.</returns>
		public IReportResult CreateReportResult( IOperator currentOperator )
		{
			// The operator is checked first because its ObjectID fills both CreatedByID and
			// LastModifiedByID.
			if( currentOperator == null )
			{
				throw new ArgumentNullException( "currentOperator" );
			}

			// The result is created through the connection and filled from this report. The cast
			// uses as, and the assignments that follow expect the created object to be a
			// ReportResult.
			ReportResult result = ClientServerConnection.Instance.CreateObject( typeof( ReportResult ) ) as ReportResult;

			result.Status = ReportResultStatus.Starting;
			result.Name = this.Name;
			result.Description = this.Description;
			result.ReportID = this.ObjectID;
			result.ReportFactoryType = this.ReportFactoryType;
			result.PrimaryObjectType = this.PrimaryObjectType;
			result.XmlEncodedDataSchema = this.XmlEncodedDataSchema;
			result.Parameters = this.Parameters;
			// The query text starts out null. When PredefinedQueryID is 0, the result gets no
			// query text at all; the report's own XmlEncodedQuery is used only in the catch below.
			result.XmlEncodedQuery = null;
			// Any ID other than 0 attempts the lookup, including the unset int.MinValue, for which
			// PredefinedQueryKey supplies ID 0.
			if( this.PredefinedQueryID != 0 )
			{
				try
				{
					// On success, the result takes the query's criteria and name. Any exception
					// from the lookup or the downcast is swallowed and the report's own query text
					// is used instead. The unnamed-query label is set only when that text is
					// non-empty, so an empty fallback leaves QueryName unchanged.
					IQuery predefinedQuery = DataUtilities.Downcast<IQuery>( ClientServerConnection.Instance.FindObject( this.PredefinedQueryKey ) );

					result.XmlEncodedQuery = predefinedQuery.XmlEncodedCriteria;
					result.QueryName = predefinedQuery.Name;
				}
				catch( Exception )
				{
					result.XmlEncodedQuery = this.XmlEncodedQuery;
					if( this.XmlEncodedQuery != null && this.XmlEncodedQuery.Length > 0 )
					{
						result.QueryName = Properties.Resources.ReportUnnamedQuery;
					}
				}
			}


			result.CreatedByID = currentOperator.ObjectID;
			result.LastModifiedByID = currentOperator.ObjectID;
			result.AllowAutoDelete = this.AllowAutoDeleteResults;
			// The deletion date is computed from the local DateTime.Now. With KeepResultTimeSpan
			// set to 30, it falls thirty days after creation, while a value of 0 or less leaves it
			// unset.
			if( KeepResultTimeSpan > 0 )
			{
				result.DeleteByDateTime = System.DateTime.Now.AddDays( KeepResultTimeSpan );
			}

			return result;
		}

		/// <summary>
		/// Loads every Report with an empty filter and collects the distinct non-empty categories
		/// in the order they are first seen. List Contains uses case-sensitive string equality, so
		/// "Sales" and "sales" both appear. The collection is disposed after the loop. No state of
		/// this instance is read.
		/// </summary>
		public ICollection<string> GetAllCategories()
		{
			ICollection<string> reportCategories = new List<string>();

			using (IDataServiceCollection reportCollection = ClientServerConnection.Instance.FindCollection(typeof(Report), "", null) as IDataServiceCollection)
			{
				foreach (Report iReport in reportCollection)
				{
					if (iReport.ReportCategory.Length > 0 && !reportCategories.Contains(iReport.ReportCategory))
					{
						reportCategories.Add(iReport.ReportCategory);
					}
				}
			}
			return reportCategories;
		}


		/// <summary>
		/// This method copies a report object to another existing
		/// report object setting all properties from source to target.
		/// </summary>
		/// <param name="newObject">The target report object.</param>
		public override void CopyTo( IDataServiceObject newObject )
		{
			// A target that is not a Report is left unchanged. Name, ObjectID, GUID, PartitionID,
			// Protected, DefaultRecord, SpecialEditingRequired and the last-modified fields are
			// not copied. Template is forced to false, so a copy made from a template is never
			// itself a template.
			Report newReport = newObject as Report;
			if( newReport != null )
			{
                newReport.Description = Description;
				newReport.XmlEncodedDataSchema = XmlEncodedDataSchema;
                newReport.XmlEncodedLayout = XmlEncodedLayout;
                newReport.XmlEncodedParameters = XmlEncodedParameters;
                newReport.ReportFactoryType = ReportFactoryType;
                newReport.KeepResultTimeSpan = KeepResultTimeSpan;
                newReport.ReportFormID = ReportFormID;
                newReport.XmlEncodedQuery = XmlEncodedQuery;
                newReport.ReportCategory = ReportCategory;
                newReport.AllowAutoDeleteResults = AllowAutoDeleteResults;
                newReport.PredefinedQueryID = PredefinedQueryID;
                newReport.PrimaryObjectType = PrimaryObjectType;
                newReport.DataFetcherType = DataFetcherType;
                newReport.DataFetcherTag = DataFetcherTag;
                newReport.XmlEncodedWizardProperties = XmlEncodedWizardProperties;
                newReport.LayoutWizardType = LayoutWizardType;
                newReport.Template = false;
                newReport.PromptForQuery = PromptForQuery;
			}
		}

		#endregion /* Public Functions */

		#region Notify Members

		public DataServiceObject ObjectForNotify
		{
			get
			{
				try
				{
					// CopyTo fills the descriptive fields, then the five XML payloads are cleared.
					// The identity fields that CopyTo skips are set by hand, with ObjectID written
					// through the indexer because the property has no setter. The copy is marked
					// New.
					Report newReport = ClientServerConnection.Instance.CreateObject( this.ObjectKey.ClassType ) as Report;
					this.CopyTo( newReport );
					newReport.XmlEncodedDataSchema = null;
					newReport.XmlEncodedLayout = null;
					newReport.XmlEncodedParameters = null;
					newReport.XmlEncodedQuery = null;
					newReport.XmlEncodedWizardProperties = null;
					newReport.Name = this.Name;
					newReport[objectIDFieldName] = this.ObjectID;
					newReport.GUID = this.GUID;
					newReport.PartitionID = this.PartitionID;
					newReport.State = ObjectState.New;

					return newReport;
				}
				catch
				{
					return this;
				}
			}
		}

		#endregion /* Notify Members */
    }
}
