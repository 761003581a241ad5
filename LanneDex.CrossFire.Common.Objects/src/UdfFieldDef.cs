using System;
using System.Collections.Generic;
using System.Collections;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Xml;
using System.Data;
using System.Globalization;
using System.Threading;
using System.Runtime.Serialization;
using TORLEVO;
using TORLEVO.Enterprise.Common.Services;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Common.ObjectDefinitions;

namespace LanneDex.CrossFire.Common.Objects
{
	[CLSCompliant(false)]
	[LookUpID(typeof(Partition), "PartitionKey", "PartitionID", "ObjectID", "Name")]
	[LookUpID(typeof(UdfSupportedType), "RelatedObjectKey", "UdfSupportedTypeID", "ObjectID", "Name")]
    [LookUpID(typeof(UdfSupportedType), "RelatedObjectClassType", "UdfSupportedTypeID", "ObjectID", "RelatedObjectType", IsUserSelectable = false)]
	[ChildCollection("LanneDex.CrossFire.Common.Objects.UdfEnumValue", "ObjectID", "FieldID", ChildCollectionAccess.All | ChildCollectionAccess.All | ChildCollectionAccess.All, 34)]
	[DefaultSelectionColumnsAttribute("Name, DatabaseFieldName, FieldType, RelatedObjectKey, DefaultValueViewable, MinValueViewable, MaxValueViewable", "RelatedObjectKey")]
	[ConfigurableClassAttribute(IsGroupable = false, LocalityType = ConfigurableClassLocalityType.Partition)]
	[PersistentClass("UdfFieldDef", false)]
    [UdfFieldDef.UpdateFieldLabel]
    [UdfFieldDef.UpdateEnumLabel]
    [UdfFetcherOptions]
    [Guid("83c53bfd-b09c-4905-97c4-3fd57aaac611")]
    [ClassDescription(typeof(UdfFieldDef), "UdfFieldDefDescription")]
    [UserSelectable]
    [DataContract(Namespace = "LanneDex.CrossFire.Common.Objects")]
	public class UdfFieldDef : LanneDex.CrossFire.Common.DataServiceLayer.CoreUdfFieldDef, IUdfFieldDef, LanneDex.CrossFire.Common.DataServiceLayer.Import.IImportable
	{
        #region UI properties

        [PropertyCacheEnabled("PartitionID")]
        [ToolTipTextAttribute(typeof(UdfFieldDef), "PartitionToolTipText")]
        [NoAuditDetail(NoAuditDetailAttributeOptions.ReserializationRequired)]
        [Configurable(ConfigurableParams.SiteRegistration | ConfigurableParams.BackUpConfiguration)]
		[UserSelectable]
		[UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl", QuickSearch = false)]
		public LanneDex.CrossFire.Common.Core.ObjectKey PartitionKey
		{
			// A PartitionID below 1 is shown as key 0 rather than a negative key.
			get
			{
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
                // A null key, or a key without a first value, falls back to the application
                // server's default partition instead of clearing the property.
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

        [PropertyCacheEnabled("UdfSupportedTypeID")]
        [ToolTipTextAttribute(typeof(UdfFieldDef), "UdfFieldDefRelatedObjectKey")]
        [NoAuditDetail(NoAuditDetailAttributeOptions.ReserializationRequired)]
        [Configurable(ConfigurableParams.SiteRegistration)]
        [UserSelectable]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl", QuickSearch = false)]
        public LanneDex.CrossFire.Common.Core.ObjectKey RelatedObjectKey
        {
            get
            {
                if (UdfSupportedTypeID < 1)
                {
                    return new ObjectKey(typeof(UdfSupportedType), 0);
                }
                else
                {
                    return new ObjectKey(typeof(UdfSupportedType), UdfSupportedTypeID);
                }
            }
        }

	    /// <summary>
	    /// Maps a fully qualified related class name to the ObjectID of its UdfSupportedType.
	    /// Returns -1 for a null or empty name, or when no type matches.
	    /// </summary>
	    internal static int ConvertClassToId(string classType)
	    {
	        int result = -1;

	        if (!string.IsNullOrEmpty(classType))
	        {
	            UdfSupportedType theClass = null;
	            theClass =
                    ClientServerConnection.Instance.FindObject(
                    typeof(UdfSupportedType), "RelatedObjectType = ?", new object[] { classType }) as UdfSupportedType;
	            if (theClass != null)
	            {
	                result = theClass.ObjectID;
	            }
	        }

	        return result;
	    }

        /// <summary>
        /// Finds every field definition of one related class, either templates or non-templates. An
        /// unknown class maps to ID -1, which normally matches no rows.
        /// </summary>
        internal static IDataServiceCollection FindCollection(string classType, bool findTempaltes)
        {
            int id = ConvertClassToId(classType);

            IDataServiceCollection collection =
                ClientServerConnection.Instance.FindCollection(typeof(LanneDex.CrossFire.Common.Objects.UdfFieldDef),
                "UdfSupportedTypeID = ? and Template = ?", new object[] { id, findTempaltes }) as IDataServiceCollection;
            return collection;
        }

	    private const string AccessRequestCustomTypeName = "LanneDex.NextGen.Common.SecurityObjects.AccessRequestCustom";
	    private const string VisitTypeName = "LanneDex.NextGen.Common.SecurityObjects.Visit";

	    [DataMember]
	    private string _relatedClassName;

	    [PropertyCacheEnabled("UdfSupportedTypeID")]
        [UserSelectable(UserSelectableParams.False)]
	    public string RelatedClassName
	    {
            // The class name is translated once and cached. A single space marks "looked up, no
            // type found", so a failed lookup is not repeated. The cache is not reset when
            // RelatedObjectClassType changes.
            get
            {
                if (null != _relatedClassName) return _relatedClassName;

                _relatedClassName = " ";

                var theType = TypeManager.Instance[RelatedObjectClassType];
                if (theType != null)
                {
                    _relatedClassName =
                        CoreUtilities.GetTranslatedStringFromResourceIdNoExtension(theType, theType.Name);
                }
                return _relatedClassName;
            }
		}

        [DataMember]
        private string _relatedClassTypeName;

        [PropertyCacheEnabled("UdfSupportedTypeID")]
        [UserSelectable(UserSelectableParams.False)]
	    public string RelatedObjectClassType
		{
			// The type name is looked up on the server once and cached. An empty string means no
			// UdfSupportedType matched UdfSupportedTypeID.
			get
			{
				if (_relatedClassTypeName != null) return _relatedClassTypeName;

				_relatedClassTypeName = "";
				UdfSupportedType theClass = null;

				// try to get the udfSupportedType from the server
				theClass = ClientInterfaceLayer.ClientServerConnection.Instance.FindObject(typeof(UdfSupportedType), "ObjectID = ?", new object[] { UdfSupportedTypeID })
                    as UdfSupportedType;
				if (theClass != null)
				{
					_relatedClassTypeName = theClass.RelatedObjectType;
				}
				return _relatedClassTypeName;
			}

			// Setting a value resets both the cached name and the ID. An empty value leaves the ID
			// at -1, and an unknown class name also leads to -1 through ConvertClassToId.
			set
			{
                _relatedClassTypeName = null;
			    UdfSupportedTypeID = -1;

                if (!string.IsNullOrEmpty(value))
                {
                    _relatedClassTypeName = value;
                    UdfSupportedTypeID = ConvertClassToId(value);
                }
			}
		}

        public bool IsMandatory
        {
            // Both partition-level and system-wide mandatory count as mandatory. Only NotMandatory
            // does not.
            get { return Mandatory == UdfMandatory.MandatoryInPartition || Mandatory == UdfMandatory.MandatoryInSystem; }
        }

        /// <summary>
        /// Builds a unique column name from the field name. The name is cut to 29 characters, each
        /// listed punctuation or space character becomes '_', and a trailing '_' is added. For
        /// example, "Badge No." becomes "Badge_No__".
        /// </summary>
        private string AdjustDatabaseName(string name)
        {
            var adjustedName = name.Length > 29 ? name.Substring(0, 29) : name;

            // Each character in this set, including tab and space, becomes an underscore, so the
            // result contains only characters that are valid in a column identifier.
            const string specialChars = "\t !@#$%^&*()?><{}[]\\|+=;:'\",./?`~|-";
            foreach (char c in specialChars)
            {
                adjustedName = adjustedName.Replace(c, '_');
            }
            // The trailing underscore keeps the generated name apart from names that do not end in
            // '_'. With the 29-character cut, the base name is at most 30 characters long.
            adjustedName += "_";

            // Personnel and Credential share one pool of column names. The IDs of their supported
            // types are looked up once and cached in a static list for the life of the process. A
            // type that is not found (-1) is left out.
            if (_commonSupportedIDs == null)
            {
                _commonSupportedIDs = new List<object>();

                int commonSupportedId = ConvertClassToId("LanneDex.NextGen.Common.SecurityObjects.Personnel");
                if (commonSupportedId >= 0)
                {
                    _commonSupportedIDs.Add(commonSupportedId);
                }

                commonSupportedId = ConvertClassToId("LanneDex.NextGen.Common.SecurityObjects.Credential");
                if (commonSupportedId >= 0)
                {
                    _commonSupportedIDs.Add(commonSupportedId);
                }
            }

            CollectionCriteria collectionCriteria = new CollectionCriteria(this.GetType(),
                                                                            "DataBaseFieldName = ?",
                                                                            new object[] { adjustedName });
            collectionCriteria.InStatementInfo = new InStatementInfo(
                                                    null,
                                                    "UdfSupportedTypeID", null);
            // A field on Personnel or Credential is checked against the names of both types. Any
            // other type is checked only against its own fields.
            collectionCriteria.InStatementInfo.InStatementValues = _commonSupportedIDs.Contains(UdfSupportedTypeID) ?
                                                    _commonSupportedIDs.ToArray() : new object[] { UdfSupportedTypeID };
            // The search ignores the load filter and the partition because the column is shared by
            // every partition of the related type.
            collectionCriteria.CollectionOptions = CollectionOptions.IgnoreLoadFilter
                                                    | CollectionOptions.IgnorePartition;

            var testNames =
                ClientServerConnection.Instance.FindCollection(collectionCriteria) as IDataServiceCollection;
            
            int ndx = 0;
            var newName = adjustedName;
            var strPartitionId = PartitionID.ToString();
            
            // Collisions are resolved by adding the partition ID, then the partition ID plus a
            // counter. For example, with partition 12 the attempts are "Badge_No_12", then
            // "Badge_No_12_1", then "Badge_No_12_2", and so on. Each attempt is queried again
            // until no row matches.
            while (testNames.Count > 0)
            {
                // The first retry cuts the base so that base plus partition ID fits in 29
                // characters. Later retries cut it to 25 minus the length of the partition ID,
                // which leaves room for "_" and the counter.
                if (ndx == 0)
                {
                    // first try, limited to 29 characters
                    newName = string.Format("{0}{1}",
                        adjustedName.Length > 29 - strPartitionId.Length
                        ? adjustedName.Substring(0, 29 - strPartitionId.Length) 
                        : adjustedName,
                        strPartitionId);
                }
                else
                {
                    // further tries, limited to 25 characters plus the index
                    newName = string.Format("{0}{1}_{2}",
                        adjustedName.Length > 25 - strPartitionId.Length
                        ? adjustedName.Substring(0, 25 - strPartitionId.Length) 
                        : adjustedName,
                        strPartitionId,
                        ndx.ToString());
                }

                // Only the argument is replaced. The IN restriction on the supported type IDs
                // stays the same between attempts.
                collectionCriteria.Arguments[0] = newName;
                testNames =
                    ClientServerConnection.Instance.FindCollection(collectionCriteria) as IDataServiceCollection;
                ++ndx;
            }

            return newName;
        }

        /// <summary>
        /// Specifies the display mask template.
        /// </summary>
        /// <remarks>This is persisted data, stored in the XmlUIMiscellaneous field.</remarks>
        [ToolTipTextAttribute(typeof(UdfFieldDef), "UdfFieldDefDisplayMaskToolTipText")]
        [PropertyCacheEnabled("XmlUIMiscellaneous")]
        [UserSelectable]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false)]
        public virtual string DisplayMask
        {
            // Reads the DisplayMask element of the XmlUIMiscellaneous XML. It returns an empty
            // string when the XML or the element is missing.
            get
            {
                string result = "";
                string value = XmlUIMiscellaneous;
                if (!string.IsNullOrEmpty(value))
                {
                    result = UdfFieldDef.GetFieldValueFromXml(value, "DisplayMask");
                }
                return result;
            }
            set
            {
                this["DisplayMask"] = value;
            }
        }

        /// <summary>
        /// Specifies whether the UDF should allow spaces.
        /// </summary>
        /// <remarks>This is persisted data, stored in the XmlUIMiscellaneous field.</remarks>
        [ToolTipTextAttribute(typeof(UdfFieldDef), "UdfFieldDefAllowSpacesToolTipText")]
        [PropertyCacheEnabled("XmlUIMiscellaneous")]
        [UserSelectable]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false)]
        public virtual bool AllowSpaces
        {
            get
            {
                // Spaces are allowed unless the stored element is present and holds something
                // other than "1". A missing XML document or element means allowed.
                string allowSpaces = "1";
                string value = XmlUIMiscellaneous;
                if (!string.IsNullOrEmpty(value))
                {
                    allowSpaces = UdfFieldDef.GetFieldValueFromXml(value, "AllowSpaces", "1");
                }

                return (allowSpaces == "1" ? true : false);
            }
            set
            {
                this["AllowSpaces"] = value;
            }
        }

        [Configurable(ConfigurableParams.SiteRegistration)]
        [PropertyCacheEnabled("DefaultValue, FieldType")]
        [UserSelectable]
        [ToolTipTextAttribute(typeof(UdfFieldDef), "UdfFieldDefDefaultValueViewableToolTipText")]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false)]
        public string DefaultValueViewable
        {
            get
            {
                return ConvertToLocalDisplay(FieldType,DefaultValue);
            }
        }

        [Configurable(ConfigurableParams.SiteRegistration)]
        [PropertyCacheEnabled("MinValue, FieldType")]
        [UserSelectable]
        [ToolTipTextAttribute(typeof(UdfFieldDef), "UdfFieldDefMinValueViewableToolTipText")]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false)]
        public string MinValueViewable
        {
            get
            {
                return ConvertToLocalDisplay(FieldType,MinValue);
            }
        }

        [Configurable(ConfigurableParams.SiteRegistration)]
        [PropertyCacheEnabled("MaxValue, FieldType")]
        [UserSelectable]
        [ToolTipTextAttribute(typeof(UdfFieldDef), "UdfFieldDefMaxValueViewableToolTipText")]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false)]
        public string MaxValueViewable
        {
            get
            {
                return ConvertToLocalDisplay(FieldType, MaxValue);
            }
        }

        /// <summary>
        /// Turns a stored value, kept in fixed en-US database formats, into text for the current
        /// culture. A value that cannot be parsed is returned unchanged.
        /// </summary>
        private string ConvertToLocalDisplay(UdfFieldType fieldType, string theValue)
        {
            string result = theValue;
            CultureInfo ci = System.Threading.Thread.CurrentThread.CurrentCulture;
            // Stored values are always parsed as en-US so that the database text is the same
            // whatever the client's culture is.
            CultureInfo enUS = new CultureInfo("en-US"); // Use a fixed format for the database

            if (FieldType == UdfFieldType.DateTime)
            {
                // The UDF_NOW token is shown as the localized word for "now", never as a date.
                if (theValue ==  UDF_NOW)
                {
                    result = Objects.Properties.Resources.Now;
                }
                else if (!string.IsNullOrEmpty(theValue))
                {
                    try
                    {
                        string format = UDF_DATE_TIME_FORMAT; // this is a database format
                        string displayFormat = UDF_DATE_TIME_DISPLAY_FORMAT;
                        // Any capitalization of "now" other than the exact token is replaced by
                        // the current UTC time before parsing.
                        if (!string.IsNullOrEmpty(theValue) && theValue.ToUpper().Equals("NOW"))
                        {
                            theValue = DateTime.UtcNow.ToString(format);
                        }
                        DateTime theData = DateTime.ParseExact(theValue, format, enUS);
                        var dtf = ci.DateTimeFormat;
                        displayFormat = dtf.ShortDatePattern + " " + dtf.LongTimePattern;
                        // DateTime values are stored as UTC and shown in local time. Date values
                        // are shown as they are, with no time-zone shift.
                        result = theData.ToLocalTime().ToString(displayFormat, ci);
                    }
                    catch
                    {
                        // use the universal format
                    }
                }
            }
            else if (FieldType == UdfFieldType.Date)
            {
                if (theValue == UDF_NOW)
                {
                    result = Objects.Properties.Resources.Now;
                }
                else if (!string.IsNullOrEmpty(theValue))
                {
                    try
                    {
                        string format = UDF_DATE_FORMAT; // this is a database format
                        if (!string.IsNullOrEmpty(theValue))
                        {
                            DateTime theData = DateTime.ParseExact(theValue, format, enUS);
                            DateTimeFormatInfo dtf = ci.DateTimeFormat;
                            result = theData.ToString("d", dtf);
                        }
                    }
                    catch
                    {
                        // Use the universal format
                    }
                }
            }
            else if (FieldType == UdfFieldType.Time)
            {
                if (theValue == UDF_NOW)
                {
                    result = Objects.Properties.Resources.Now;
                }
                else if (!string.IsNullOrEmpty(theValue))
                {
                    try
                    {
                        string format = UDF_TIME_FORMAT;
                        string displayFormat = UDF_TIME_DISPLAY_FORMAT;
                        if (!string.IsNullOrEmpty(theValue))
                        {
                            result = DateTime.ParseExact(theValue, format, enUS).ToString(displayFormat, ci);
                        }
                    }
                    catch
                    {
                        // Use the universal format
                    }
                }
            }
            else if (FieldType == UdfFieldType.Decimal)
            {
                if (!string.IsNullOrEmpty(theValue))
                {
                    // Fixed-point values are stored with the en-US decimal separator. For example,
                    // "1234.5" is shown as "1234,5" under a comma culture. Unlike the date
                    // branches, a parse failure here is not caught.
                    result = (Convert.ToDecimal(theValue, enUS)).ToString(ci);
                }
            }
            return result;
        }
        
        private LanneDex.CrossFire.Common.Shared.TranslateableLabel _translatableLabel;

        private Dictionary<string, UdfRuntimeEnum> _enums;

        [PersistentProperty("XmlEncodedLabels", System.Data.DbType.Xml, Nullable = true, IsIndex = false)]
        [ToolTipTextAttribute(typeof(UdfFieldDef), "UdfFieldDefXmlEncodedLabelsToolTipText")]
        [NoAuditDetail(NoAuditDetailAttributeOptions.SerializableOldAndNew)]
        public virtual string XmlEncodedLabels
        {
            get
            {
                object o = this["XmlEncodedLabels"];
                if (o == null)
                    return "";
                else
                    return (string)o;
            }
            set
            {
                this["XmlEncodedLabels"] = value;
            }
        }
              

        [PropertyCacheEnabled("XmlEncodedLabels")]
        [ToolTipTextAttribute(typeof(UdfFieldDef), "UdfFieldDefDisplayableLabelsToolTipText")]
        [UserSelectable]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl", QuickSearch = false)]
        public string DisplayableLabels
        {
            get
            {
                return (TransLateableLabels.GetLabelList());
            }
            set
            {
                this["DisplayableLabels"] = value;
            }

        }


        /// <summary>
        /// Gets or sets the translatable labels.
        /// </summary>
        /// <value></value>
        public LanneDex.CrossFire.Common.Shared.TranslateableLabel TransLateableLabels
        {
            get
            {
                // Labels are decoded from XmlEncodedLabels on first use only. Later changes to the
                // XML are not seen until GetTranslatedLabel or Initialize decodes it again.
                if (_translatableLabel == null)
                {
                    _translatableLabel = Common.Shared.TranslateableLabel.XmlDecode(XmlEncodedLabels);
                }
                return _translatableLabel;
            }
            set
            {
                _translatableLabel = value;
            }
        }

        /// <summary>
        /// Gets the display translated label.
        /// </summary>
        /// <returns></returns>
        public string GetTranslatedLabel()
        {
            // The XML is decoded again on every call, so the label shown always matches the
            // persisted XML rather than unsaved edits in the cached object.
            TransLateableLabels = Common.Shared.TranslateableLabel.XmlDecode(XmlEncodedLabels);
            return TransLateableLabels.GetLabel(Thread.CurrentThread.CurrentUICulture.ToString(), true);
        }

        public string GetTooltip()
        {
            // Types that are not listed, such as RelatedObjectReferenceAggregation, keep the
            // generic tooltip.
            string tooltip = Objects.Properties.Resources.UdfGenericTooltip;
            switch (FieldType)
            {
                case UdfFieldType.Character:
                    if (string.IsNullOrEmpty(this.DisplayMask))
                   {
                       tooltip = string.Format(Objects.Properties.Resources.UdfTooltipString, this.MaxLength);
                   }
                   else
                   {
                       tooltip = Objects.Properties.Resources.UdfTooltipStringMask;
                   }
                    break;

                case UdfFieldType.DateTime:
                case UdfFieldType.Date:
                    tooltip = string.Format(Objects.Properties.Resources.UdfTooltipDate, this.MinValueViewable, this.MaxValueViewable);
                    break;

                case UdfFieldType.Time:
                    tooltip = Objects.Properties.Resources.UdfTooltipTimeNoMinMax;
                    break;

                case UdfFieldType.Integer:
                case UdfFieldType.Decimal:
                    // Integer and fixed-point fields use the raw stored MinValue and MaxValue.
                    // Date fields use the localized Viewable forms.
                    tooltip = string.Format(Objects.Properties.Resources.UdfTooltipInt, this.MinValue, this.MaxValue);
                    break;

                case UdfFieldType.Logical:
                    tooltip = Objects.Properties.Resources.UdfTooltipLogical;
                    break;

                case UdfFieldType.MultiLine:
                    tooltip = string.Format(Objects.Properties.Resources.UdfTooltipMultiLine, this.MaxLength);
                    break;

                case UdfFieldType.Enumerated:
                    tooltip = Objects.Properties.Resources.UdfTooltipEnum;
                    break;
            }
            return tooltip;
        }

        #endregion

        /// <summary>
        /// When the aggregate collection is loaded, every enum value is loaded into Container with
        /// its labels decoded, so TransLateableLabels is ready before anyone reads it.
        /// </summary>
        protected override void Initialize(bool loadAggregateCollection)
		{
			if (loadAggregateCollection)
			{
				object[] theValues = { ObjectID };
				IDataServiceCollection collection = ClientServerConnection.Instance.FindCollection(typeof(UdfEnumValue), "FieldID = ? ", theValues)
                    as IDataServiceCollection;
				if (collection != null)
				{
					foreach (UdfEnumValue value in collection)
					{
                        value.TransLateableLabels = Common.Shared.TranslateableLabel.XmlDecode(value.XmlEncodedLabels);
						Container.Add(value);
					}
				}
			}

		    _translatableLabel = Common.Shared.TranslateableLabel.XmlDecode(XmlEncodedLabels);
            // Definitions saved without a base language get the current culture's base language,
            // using the same parent-culture rule as Validate. The XML is written back at once, so
            // the object is changed by loading it.
            if (String.IsNullOrEmpty(_translatableLabel.BaseLanguage))
            {
                string culture = System.Threading.Thread.CurrentThread.CurrentCulture.ToString();
                if (culture.Length > 2 && !culture.StartsWith("cn") && System.Threading.Thread.CurrentThread.CurrentCulture.Parent != null)
                {
                    _translatableLabel.BaseLanguage = System.Threading.Thread.CurrentThread.CurrentCulture.Parent.ToString();
                }
                else
                {
                    _translatableLabel.BaseLanguage = System.Threading.Thread.CurrentThread.CurrentCulture.ToString();
                }

                XmlEncodedLabels = Common.Shared.TranslateableLabel.XmlEncode(_translatableLabel);
            }
        }

		/// <summary>
		/// Only the child enum values are marked here. The definition itself is still deleted by
		/// the framework, and the CascadeDelete child collection removes the enum rows.
		/// </summary>
		protected override void Delete()
		{
			foreach (object dso in this.Container)
			{
				UdfEnumValue uEnum = dso as UdfEnumValue;
				if (uEnum != null)
				{
					uEnum.MarkForDeletion = true;
				}
			}
		}

		protected override object[] ObjectAuditInfo(string messageType, LanneDex.CrossFire.Common.Core.PropertyChangedEventArgs[] args, Hashtable noAuditDetailList, Hashtable auditProperties, bool enableFieldAudit, bool enableNoDetailAudit, object reserved)
		{
			return (base.ObjectAuditInfo(messageType, args, noAuditDetailList, auditProperties, enableFieldAudit, enableNoDetailAudit, reserved));
		}

		/// <summary>
		/// Any exception while formatting is swallowed, so ToString always returns whatever text
		/// was built up to that point.
		/// </summary>
		public override string ToString()
		{
			StringBuilder result = new StringBuilder();
			try
			{
				result.Append("((UdfFieldDef Start__________________________________________________))").AppendLine();
				result.AppendFormat("((Name={0}))", this.Name).AppendLine();
				result.AppendFormat("((Description={0}))", this.Description).AppendLine();
				result.AppendFormat("((FieldType={0}))", this.FieldType).AppendLine();
				result.AppendFormat("((PropertyName={0}))", this.PropertyName).AppendLine();
				result.AppendFormat("((PropertyType={0}))", this.PropertyType).AppendLine();
				result.AppendFormat("((RelatedObjectKey={0}))", this.UdfSupportedTypeID).AppendLine();
				result.AppendFormat("((Mandatory={0}))", this.Mandatory).AppendLine();
				result.AppendFormat("((MinLength={0}))", this.MinLength).AppendLine();
				result.AppendFormat("((MinValue={0}))", this.MinValue).AppendLine();
				result.AppendFormat("((MaxLength={0}))", this.MaxLength).AppendLine();
				result.AppendFormat("((MaxValue={0}))", this.MaxValue).AppendLine();
				result.AppendFormat("((DefaultValue={0}))", this.DefaultValue).AppendLine();
				result.AppendFormat("((AutoIncrement={0}))", this.AutoIncrement).AppendLine();
				result.AppendFormat("((Uniqueness={0}))", this.Uniqueness).AppendLine();
				result.AppendFormat("((SeedValue={0}))", this.SeedValue).AppendLine();
				result.AppendFormat("((FieldDetails={0}))", this.FieldDetails).AppendLine();
				result.AppendFormat("((UdfSupportedTypeID={0}))", this.UdfSupportedTypeID).AppendLine();
				result.AppendFormat("((XmlUIMiscellaneous={0}))", this.XmlUIMiscellaneous).AppendLine();
				result.AppendFormat("((DatabaseFieldNames={0}))", this.DatabaseFieldName).AppendLine();
				result.AppendFormat("((DBType={0}))", this.DBType).AppendLine();
				result.AppendFormat("((RelatedClassName={0}))", RelatedClassName).AppendLine();
				result.AppendFormat("((RelatedObjectKey={0}))", RelatedObjectKey).AppendLine();
				result.AppendFormat("((SupportedType={0}))", SupportedType).AppendLine();
				result.AppendFormat("((UdfSupportedTypeID={0}))", UdfSupportedTypeID).AppendLine();
				if (this.Container.Count > 0)
				{
					foreach (DataServiceObject dso in this.Container)
					{
						UdfEnumValue uEnum = dso as UdfEnumValue;
						if (uEnum != null)
						{
							result.Append("((UdfEnumValue Start__________________________________________________))").AppendLine();
							result.AppendFormat("((ObjectID={0}))", uEnum.ObjectID).AppendLine();
							result.AppendFormat("((GUID={0}))", uEnum.GUID).AppendLine();
							result.AppendFormat("((Name={0}))", uEnum.Name).AppendLine();
							result.AppendFormat("((Name={0}))", uEnum.FieldID).AppendLine();
							result.Append("((UdfEnumValue End__________________________________________________))").AppendLine();
						}
					}
				}
				result.Append("((UdfFieldDef End__________________________________________________))").AppendLine();
			}
			catch (Exception)
			{
			}
			return result.ToString();
		}

		/// <summary>
		/// A target that does not implement IUdfFieldDef is rejected. Name, PartitionID and
		/// DatabaseFieldName are not copied here; anything else is left to base.CopyTo.
		/// </summary>
		public override void CopyTo(IDataServiceObject newObject)
		{
            IUdfFieldDef def = newObject as IUdfFieldDef;
			if (def == null)
			{
				DataServiceException cfe = new DataServiceException("InvalidCopyToObject", typeof(UdfFieldDef));
				cfe.ReasonCode = DataServiceLayerExceptionCode.PropertyInvalidArgument;
				throw cfe;
			}
			def.Description = this.Description;
			def.FieldType = FieldType;
			def.Mandatory = this.Mandatory;
			def.MinLength = this.MinLength;
			def.MinValue = this.MinValue;
			def.MaxLength = this.MaxLength;
			def.MaxValue = this.MaxValue;
			def.DefaultValue = this.DefaultValue;
			def.AutoIncrement = this.AutoIncrement;
			def.Uniqueness = this.Uniqueness;
			def.SeedValue = this.SeedValue;
			def.FieldDetails = this.FieldDetails;
			def.UdfSupportedTypeID = this.UdfSupportedTypeID;
			def.XmlUIMiscellaneous = this.XmlUIMiscellaneous;
			if (this.Container.Count > 0)
			{
				foreach (DataServiceObject dso in this.Container)
				{
					UdfEnumValue uEnum = dso as UdfEnumValue;
					if (uEnum != null)
					{
                        // Each enum value is copied into a newly created object, so the copy never
                        // shares child objects with the source.
                        UdfEnumValue theValue = ClientServerConnection.Instance.CreateObject(typeof(UdfEnumValue)) as UdfEnumValue;
						if (theValue != null)
						{
							uEnum.CopyTo(theValue);
							def.Container.Add(theValue);
						}
					}
				}
			}
			base.CopyTo(newObject);
		}

		public bool ValidateName()
		{
			return true;
        }


        /// <summary>
        /// MinVersion has the form "schema,major,minor,build", for example "Core,5,2,0". Numbers
        /// that are missing or cannot be parsed count as 0.
        /// </summary>
        public static string CheckMinVersion(CoreUdfSupportedType st)
        {
            string minVersion = st.MinVersion;

            if (!string.IsNullOrWhiteSpace(minVersion))
            {
                int[] arrayVersionInfo = new int[3];
                string schema = null;

                var schemaVersionArray = minVersion.Split(new [] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                if (schemaVersionArray.Length > 0)
                {
                    schema = schemaVersionArray[0];
                    for (int i = 1; i < schemaVersionArray.Length; i++)
                    {
                        int.TryParse(schemaVersionArray[i], out arrayVersionInfo[i-1]);
                    }
                }
                
                if (!ApplicationServerClient.Instance.CheckMinSchemaVersion(schema, arrayVersionInfo[0], arrayVersionInfo[1], arrayVersionInfo[2]))
                {
                    // Return the Minimum Version String so it may be logged
                    return minVersion;
                }
            }

            return null;
        }

        /// <summary>
        /// Decides whether a new field of this supported type may be created in the given
        /// partition. Outside a multi-server setup there is no restriction.
        /// </summary>
        public static bool UdfLocationAllowed(CoreUdfSupportedType udfSupportedType, int partitionID)
        {
            UDFLocatlity udfLocation = udfSupportedType.AllowedUDFLocation;

            // No restrictions if not multiServer
            if (!ApplicationServerClient.Instance.IsMultiServerEnvironmentAuthorized)
                return true;

            // Allow any change in any limitation.
            if (udfLocation == UDFLocatlity.Unrestricted)
                return true;

            // Allow based on partition restrictions
            // this is same as PartitionResponsiblity.IsGlobalPartition, this is needed because cache may not be populated at client.
            if (TORLEVO.Enterprise.Common.Services.CoreAppServerPartitions.GlobalPartitions.Contains(partitionID))
            {
                // Global Partition: Limit based on Global Location flag
                return ((udfLocation & UDFLocatlity.Global) ==
                    UDFLocatlity.Global);
            }

            // Next check where AppServer is running this
            if (ApplicationServerClient.Instance.FindResponsibleApplicationServer(partitionID)
                .Equals(ApplicationServerClient.Instance.MasterApplicationServer))
            {
                // Master AppServer
                return ((udfLocation & UDFLocatlity.Local) ==
                    UDFLocatlity.Local);
            }

            // Slave AppServer: AllowedInGlobalPartition flag not an issue by this point
            return ((udfLocation & UDFLocatlity.NotMASLocal) ==
                UDFLocatlity.NotMASLocal);
        }

        /// <summary>
        /// Validate the UDF
        /// </summary>
        /// <param name="currentOperator"></param>
        protected override void Validate(IDataServiceObject currentOperator)
		{
			base.Validate(currentOperator);
            
            // Both version and location checks apply only when the field definition is first
            // created; an existing field is never rejected later because the supported type's
            // limits changed.
            if (State == ObjectState.New)
            {
                // CheckMinVersion returns null when the schema is new enough, otherwise the raw
                // MinVersion text, which becomes the message argument.
                var minVer = CheckMinVersion(SupportedType);
                if (minVer != null)
                {
                    // If not valid, throw exception
                    DataServiceException cfe = new DataServiceException("UdfSupportedTypeMinVersion", typeof(UdfFieldDef), new object[] { minVer });
                    cfe.ReasonCode = DataServiceLayerExceptionCode.PropertyInvalidArgument;
                    throw cfe;
                }
            }

            // Validate that the type is allowed with the current partition
            if (State == ObjectState.New)
            {
                // Placement is judged against this definition's own PartitionID, so the partition
                // must be set before the first save.
                if (!UdfFieldDef.UdfLocationAllowed(SupportedType, PartitionID))
                {
                    // If not valid, throw exception
                    DataServiceException cfe = new DataServiceException("UdfSupportedTypeLocation", typeof(UdfFieldDef), new object[] { SupportedType.AllowedUDFLocation });
                    cfe.ReasonCode = DataServiceLayerExceptionCode.PropertyInvalidArgument;
                    throw cfe;
                }
            }
            // Partition and field type are fixed once the field exists, because the database
            // column and the stored values depend on them. A non-null entry in
            // ChangedPropertyDictionary means the value really changed.
            if (ChangedPropertyDictionary.ContainsKey("PartitionID") && ChangedPropertyDictionary["PartitionID"] != null)
            {
                DataServiceException cfe = new DataServiceException("UdfPartitionCantChange", typeof(UdfFieldDef));
                cfe.ReasonCode = DataServiceLayerExceptionCode.PropertyInvalidArgument;
                throw cfe;
            }
            if (ChangedPropertyDictionary.ContainsKey("FieldType") && ChangedPropertyDictionary["FieldType"] != null)
            {
                DataServiceException cfe = new DataServiceException("UdfFieldTypeCantChange", typeof(UdfFieldDef));
                cfe.ReasonCode = DataServiceLayerExceptionCode.PropertyInvalidArgument;
                throw cfe;
            }
            
            // Changed-property rules run before the default checks so that a forbidden edit is
            // reported as such, rather than as a default-value error.
            ValidateChangedProperties();
			bool validState = false;

            // Access-request and visit fields skip the mandatory-default and uniqueness-default
            // checks. Every other related type must satisfy both.
            if (string.Compare(RelatedObjectClassType, AccessRequestCustomTypeName) != 0 && string.Compare(RelatedObjectClassType, VisitTypeName) != 0)
            {
                validState = ValidateMandatoryInitialValue();

                if (validState == false)
                {
                    DataServiceException cfe = new DataServiceException("UdfMandatoryDefault", typeof(UdfFieldDef));
                    cfe.ReasonCode = DataServiceLayerExceptionCode.PropertyInvalidArgument;
                    throw cfe;
                }
            }

            if (string.Compare(RelatedObjectClassType, AccessRequestCustomTypeName) != 0 && string.Compare(RelatedObjectClassType, VisitTypeName) != 0)
            {
                validState = ValidateUniqnessDefault();
                if (validState == false)
                {
                    DataServiceException cfe = new DataServiceException("UdfUniqueNoDefaultValue", typeof(UdfFieldDef));
                    cfe.ReasonCode = DataServiceLayerExceptionCode.PropertyInvalidArgument;
                    throw cfe;
                }
            }

            if (ValidateNameCharacters() == false)
			{
                DataServiceException cfe = new DataServiceException("UdfInvalidFieldName", typeof(UdfFieldDef));
                cfe.ReasonCode = DataServiceLayerExceptionCode.PropertyInvalidArgument;
                throw cfe;
            }

            if (this.State == ObjectState.New && ValidateName() == false)
            {
                DataServiceException cfe = new DataServiceException("UdfNotUniqueName", typeof(UdfFieldDef), new object[] { Name });
                cfe.ReasonCode = DataServiceLayerExceptionCode.PropertyInvalidArgument;
                throw cfe;
            }

            // The label is decoded again from XML here, so any unsaved edit held in
            // TransLateableLabels is replaced by the stored value before the base-language label
            // is filled.
            _translatableLabel = Common.Shared.TranslateableLabel.XmlDecode(XmlEncodedLabels);
            string culture = System.Threading.Thread.CurrentThread.CurrentCulture.ToString();
            string baseCulture = Thread.CurrentThread.CurrentCulture.ToString();
            // The base culture is the parent of a specific culture, for example "de-DE" becomes
            // "de". Two-letter cultures and names starting with "cn" are kept whole. This is the
            // same rule Initialize uses, so both write to the same dictionary key.
            if (culture.Length > 2 && !culture.StartsWith("cn") && Thread.CurrentThread.CurrentCulture.Parent != null)
            {
                baseCulture = Thread.CurrentThread.CurrentCulture.Parent.ToString();
            }

            string t = _translatableLabel.GetLabel(baseCulture);
            // Only a missing base-language label is filled in, using Name. An existing translation
            // is never overwritten.
            if (string.IsNullOrEmpty(t))
            {
                _translatableLabel.SetLabel(baseCulture, this.Name);
                XmlEncodedLabels = Common.Shared.TranslateableLabel.XmlEncode(_translatableLabel);
            }

            // This relies on the UdfFieldType values from Alphanumeric to
            // RelatedObjectReferenceAggregation being contiguous. A value cast from an
            // out-of-range integer is rejected here.
            int i = (int)this.FieldType;
            if (i < (int)UdfFieldType.Character || i > (int)UdfFieldType.RelatedObjectReferenceAggregation)
            {
                DataServiceException cfe = new DataServiceException("UdfInvalidFieldType", typeof(UdfFieldDef));
                cfe.ReasonCode = DataServiceLayerExceptionCode.PropertyInvalidArgument;
                throw cfe;
            }

			// The column name is generated only for new objects. ValidateChangedProperties rejects
			// any later change to DatabaseFieldName, so the generated name is permanent.
			if (base.State == ObjectState.New)
			{
                // Override the value for DatabaseFieldName to be created
			    this.DatabaseFieldName = AdjustDatabaseName(Name);
			}
			// The type-specific checks run after the column name is assigned, so a range error
			// still leaves the adjusted name on the object.
			switch (FieldType)
			{
				case UdfFieldType.Character:
                case UdfFieldType.MultiLine:
                    ValidateCharacterLengths();
                    break;

				case UdfFieldType.Integer:
                case UdfFieldType.Logical:
                case UdfFieldType.DateTime:
                case UdfFieldType.Date:
                case UdfFieldType.Decimal:
                    ValidateMinMaxValue();
					break;

				case UdfFieldType.Enumerated:
					ValidateEnumDefault();
					ValidateEnumValues();
					break;

                // no validation for time
                case UdfFieldType.Time:
                    break;
                
                default:
					break;
            }
		}

		/// <summary>
		/// Only templates are exempt from the rules below the Name check. On real fields, mandatory
		/// and uniqueness rules may only be loosened, because existing records could break the
		/// stricter rule.
		/// </summary>
		private void ValidateChangedProperties()
		{
			if (ChangedPropertyDictionary.ContainsKey("Name") && this.Template == false)
			{
				if ((ChangedPropertyDictionary["Name"] != null) && (ValidateName() == false))
				{
                    DataServiceException cfe = new DataServiceException("UdfInvalidFieldName", typeof(UdfFieldDef));
                    cfe.ReasonCode = DataServiceLayerExceptionCode.PropertyInvalidArgument;
                    throw cfe;
				}
			}
			if (this.Template == true) 
				return; 
			if (ChangedPropertyDictionary.ContainsKey("Mandatory") && this.Template == false)
			{
				if (ChangedPropertyDictionary["Mandatory"] != null)
				{
					PropertyChangedEventArgs oldNewValueObject = ChangedPropertyDictionary["Mandatory"];
					UdfMandatory oldValue = (UdfMandatory)oldNewValueObject.OldValue;
					UdfMandatory newValue = (UdfMandatory)oldNewValueObject.NewValue;
					// A change to System_wide mandatory is refused, and so is a change from
					// NotMandatory to Individual_Partition. Changes that relax the rule are
					// allowed.
					if (newValue == UdfMandatory.MandatoryInSystem)
					{
						DataServiceException cfe = new DataServiceException("UdfMandatoryChangeInvalid1", typeof(UdfFieldDef));
                        cfe.ReasonCode = DataServiceLayerExceptionCode.PropertyInvalidArgument;
                        throw cfe;
					}
					else if (newValue == UdfMandatory.MandatoryInPartition && oldValue == UdfMandatory.NotMandatory)
					{
						DataServiceException cfe = new DataServiceException("UdfMandatoryChangeInvalid2", typeof(UdfFieldDef));
                        cfe.ReasonCode = DataServiceLayerExceptionCode.PropertyInvalidArgument;
                        throw cfe;
					}
				}
			}
			if (ChangedPropertyDictionary.ContainsKey("Uniqueness") && this.Template == false)
			{
				if (ChangedPropertyDictionary["Uniqueness"] != null)
				{
					PropertyChangedEventArgs oldNewValueObject = ChangedPropertyDictionary["Uniqueness"];
					UdfUniqueness oldValue = (UdfUniqueness)oldNewValueObject.OldValue;
					UdfUniqueness newValue = (UdfUniqueness)oldNewValueObject.NewValue;
					// The same rule as for Mandatory: a change to system-wide uniqueness is
					// refused, and so is moving from No_duplicates to Partition, since both could
					// conflict with data already stored.
					if (newValue == UdfUniqueness.UniqueInSystem)
					{
						DataServiceException cfe = new DataServiceException("UdfInvalidUniquenessChange1", typeof(UdfFieldDef));
                        cfe.ReasonCode = DataServiceLayerExceptionCode.PropertyInvalidArgument;
                        throw cfe;
					}
                    else if (newValue == UdfUniqueness.UniqueInPartition && oldValue == UdfUniqueness.NotUnique)
					{
						DataServiceException cfe = new DataServiceException("UdfInvalidUniquenessChange2", typeof(UdfFieldDef));
                        cfe.ReasonCode = DataServiceLayerExceptionCode.PropertyInvalidArgument;
                        throw cfe;
					}
				}
			}

            if (ChangedPropertyDictionary.ContainsKey("Miscellaneous") && this.Template == false)
            {
                // For fixed-point fields the scale cannot change, because stored values were
                // already rounded to the old scale.
                if (ChangedPropertyDictionary["Miscellaneous"] != null && this.FieldType == UdfFieldType.Decimal)
                {
                    DataServiceException cfe = new DataServiceException("UdfChangeScaleNotAllowed", typeof(UdfFieldDef));
                    cfe.ReasonCode = DataServiceLayerExceptionCode.PropertyInvalidArgument;
                    throw cfe;
                }
            }

            if (ChangedPropertyDictionary.ContainsKey("DatabaseFieldName"))
            {
                DataServiceException cfe = new DataServiceException("UdfChangedDatabaseNameNotAllowed", typeof(UdfFieldDef));
                cfe.ReasonCode = DataServiceLayerExceptionCode.PropertyInvalidArgument;
                throw cfe;
            }

            // Text length limits can only widen. A smaller MaxLength or a larger MinLength could
            // make existing values invalid.
            if (FieldType == UdfFieldType.Character || FieldType == UdfFieldType.MultiLine)
			{
                if (ChangedPropertyDictionary.ContainsKey("MaxLength") && ChangedPropertyDictionary["MaxLength"] != null)
				{
                    PropertyChangedEventArgs oldNewValueObject = ChangedPropertyDictionary["MaxLength"];
					int oldValue = (int)oldNewValueObject.OldValue;
					int newValue = (int)oldNewValueObject.NewValue;
					if (newValue < oldValue)
					{
						DataServiceException cfe = new DataServiceException("UdfInvalidMaxLenChange", typeof(UdfFieldDef));
                        cfe.ReasonCode = DataServiceLayerExceptionCode.PropertyInvalidArgument;
                        throw cfe;
					}
				}
                if (ChangedPropertyDictionary.ContainsKey("MinLength") && ChangedPropertyDictionary["MinLength"] != null)
				{
                    PropertyChangedEventArgs oldNewValueObject = ChangedPropertyDictionary["MinLength"];
					int oldValue = (int)oldNewValueObject.OldValue;
					int newValue = (int)oldNewValueObject.NewValue;
					if (newValue > oldValue)
					{
						DataServiceException cfe = new DataServiceException("UdfInvalidMinLengthChange", typeof(UdfFieldDef));
                        cfe.ReasonCode = DataServiceLayerExceptionCode.PropertyInvalidArgument;
                        throw cfe;
					}
				}
			}

            // Value ranges can only widen as well. ValidateMinMaxChanges throws if MaxValue goes
            // down or MinValue goes up.
            if (ChangedPropertyDictionary.ContainsKey("MaxValue") && ChangedPropertyDictionary["MaxValue"] != null)
			{
                PropertyChangedEventArgs oldNewValueObject = ChangedPropertyDictionary["MaxValue"];
				ValidateMinMaxChanges(false, (string)oldNewValueObject.OldValue, (string)oldNewValueObject.NewValue);
			}
            if (ChangedPropertyDictionary.ContainsKey("MinValue") && ChangedPropertyDictionary["MinValue"] != null)
			{
                PropertyChangedEventArgs oldNewValueObject = ChangedPropertyDictionary["MinValue"];
                ValidateMinMaxChanges(true, (string)oldNewValueObject.OldValue, (string)oldNewValueObject.NewValue);
			}
		}

		/// <summary>
		/// An empty default is normalized to "". Otherwise the default must name an enum value that
		/// is not being deleted. If it names a value that is being deleted, it is cleared instead
		/// of failing.
		/// </summary>
		private void ValidateEnumDefault()
		{
			if (string.IsNullOrEmpty(DefaultValue))
			{
				DefaultValue = "";
                return;
			}
            foreach (object o in this.Container)
            {
                UdfEnumValue enumValue = o as UdfEnumValue;
                if (enumValue != null && enumValue.MarkForDeletion == false)
                {
                    if (string.Equals(DefaultValue, enumValue.Name) == true)
                        return;
                }
                else if (enumValue != null && (enumValue.MarkForDeletion && string.Equals(DefaultValue, enumValue.Name)))
				{
					DefaultValue = "";
					return;
				}
            }
			{
				DataServiceException cfe = new DataServiceException("UdfInvalidEnumValue", typeof(UdfFieldDef));
                cfe.ReasonCode = DataServiceLayerExceptionCode.PropertyInvalidArgument;
                throw cfe;
			}
		}

		/// <summary>
		/// At least one enum value must remain, and the names of those kept must be unique. A value
		/// marked for deletion is refused while any record of the related type still holds it, in
		/// any partition.
		/// </summary>
		private void ValidateEnumValues()
		{
			if (this.Container.Count == 0)
			{
				DataServiceException cfe = new DataServiceException("UdfInvalidEnumValueCount", typeof(UdfFieldDef));
                cfe.ReasonCode = DataServiceLayerExceptionCode.PropertyInvalidArgument;
                throw cfe;
			}
			List<string> enumNames = new List<string>();
			int nonDeletedCount = 0;
			foreach (object o in this.Container)
			{
				UdfEnumValue enumValue = o as UdfEnumValue;
				if (enumValue != null && enumValue.MarkForDeletion == false)
				{
					nonDeletedCount++;
					if (enumNames.Contains(enumValue.Name) == true)
					{
						DataServiceException cfe = new DataServiceException("UdfInvalidEnumDuplicate", typeof(UdfFieldDef));
                        cfe.ReasonCode = DataServiceLayerExceptionCode.PropertyInvalidArgument;
                        throw cfe;
					}
					else
					{
						enumNames.Add(enumValue.Name);
					}
				}
				else if (enumValue.MarkForDeletion == true)
				{
					Type typeToCheck = TypeManager.Instance[RelatedObjectClassType];
					string whereClause = PropertyName + " = ?";
					object[] args = new object[]{enumValue.Name};
					IDataServiceCollection collection = ClientInterfaceLayer.ClientServerConnection.Instance.FindCollection(typeToCheck, whereClause, args, null, CollectionOptions.IgnoreLoadFilter | CollectionOptions.IgnorePartition) as IDataServiceCollection;
					collection = ClientInterfaceLayer.ClientServerConnection.Instance.FindCollection(typeToCheck, whereClause, args, null, CollectionOptions.IgnoreLoadFilter | CollectionOptions.IgnorePartition) as IDataServiceCollection;
					if (collection.Count > 0)
					{
                        string culture = System.Threading.Thread.CurrentThread.CurrentCulture.ToString();
                        string label = this.TransLateableLabels.GetLabel(culture);
                        string className = RelatedClassName;
                        object[] msgargs = new object[] { label, className };

						DataServiceException cfe = new DataServiceException("UdfEnumValueCantBeDeleted", typeof(UdfFieldDef), msgargs);
                        cfe.ReasonCode = DataServiceLayerExceptionCode.PropertyInvalidArgument;
                        throw cfe;
					}
				}
			}
			// The container may hold only deleted entries, so the count check runs again on the
			// values that survive.
			if (nonDeletedCount == 0)
			{
				DataServiceException cfe = new DataServiceException("UdfInvalidEnumValueCount", typeof(UdfFieldDef));
                cfe.ReasonCode = DataServiceLayerExceptionCode.PropertyInvalidArgument;
                throw cfe;
			}
		}

		/// <summary>
		/// Compares old and new limits of the field's type. Values that cannot be parsed are not
		/// treated as a narrowing, so malformed text never blocks the change here. Time fields are
		/// not checked.
		/// </summary>
		private void ValidateMinMaxChanges(bool doMin, string oldValue, string newValue)
		{
			bool invalidChange = false;
			CultureInfo enUS = new CultureInfo("en-US");
			bool invalidWithLessThanMax = false;
            UdfFieldType type = FieldType;
			switch (type)
			{
				case UdfFieldType.Integer:
				{
					try
					{
						int oldInt = Convert.ToInt32(oldValue);
						int newInt = Convert.ToInt32(newValue);
						if (doMin)
						{
							if (newInt > oldInt)
							{
								invalidChange = true;
							}
						}
						else
						{
							if (newInt < oldInt)
							{
                                invalidWithLessThanMax = true;
							}
						}

					}
					catch
					{
						// no change
					}
				}
				break;
                case UdfFieldType.Decimal:
                {
                    try
                    {
                        decimal oldDecimal = Convert.ToDecimal(oldValue,enUS);
                        decimal newDecimal = Convert.ToDecimal(newValue,enUS);
                        if (doMin)
                        {
                            if (newDecimal > oldDecimal)
                            {
                                invalidChange = true;
                            }
                        }
                        else
                        {
                            if (newDecimal < oldDecimal)
                            {
                                invalidWithLessThanMax = true;
                            }
                        }

                    }
                    catch
                    {
                        // no change
                    }
                }
                break;

				case UdfFieldType.Date:
                    {
                        try
                        {
                            // Date limits are parsed leniently with en-US rules here, while
                            // DateTime limits must match UDF_DATE_TIME_FORMAT exactly.
                            DateTime theNewDate = DateTime.Parse(newValue, enUS);
                            DateTime theOld = DateTime.Parse(oldValue, enUS);
                            if (doMin)
                            {
                                if (DateTime.Compare(theNewDate, theOld) > 0)
                                {
                                    invalidChange = true;
                                }
                            }
                            else
                            {
                                if (DateTime.Compare(theNewDate, theOld) < 0)
                                {
                                    invalidWithLessThanMax = true;
                                }
                            }
                        }
                        catch
                        {
                            // no change
                        }
                    }
                    break;

                case UdfFieldType.DateTime:
                    {
                        string format = UDF_DATE_TIME_FORMAT;
                        try
                        {
                            DateTime theNewDate = DateTime.ParseExact(newValue, format, enUS);
                            DateTime theOld = DateTime.ParseExact(oldValue, format, enUS);
                            if (doMin)
                            {
                                if (DateTime.Compare(theNewDate, theOld) > 0)
                                {
                                    invalidChange = true;
                                }
                            }
                            else
                            {
                                if (DateTime.Compare(theNewDate, theOld) < 0)
                                {
                                    invalidWithLessThanMax = true;
                                }
                            }
                        }
                        catch
                        {
                            // no change
                        }
                    }
                    break;
			}
		    if (invalidWithLessThanMax)
		    {
		        var cfe = new DataServiceException("UdfInvalidMaxValueChange", typeof (UdfFieldDef));
		        cfe.ReasonCode = DataServiceLayerExceptionCode.PropertyInvalidArgument;
		        throw cfe;
		    }
            if (invalidChange)
            {
                var cfe = new DataServiceException("UdfInvalidMinValueChange", typeof(UdfFieldDef));
                cfe.ReasonCode = DataServiceLayerExceptionCode.PropertyInvalidArgument;
                throw cfe;
            }
        }

		/// <summary>
		/// Unique fields are exempt because one shared default would clash. Any other mandatory
		/// field needs a non-empty default so that existing records can be filled in.
		/// </summary>
		private bool ValidateMandatoryInitialValue()
		{
			if (this.Uniqueness == UdfUniqueness.UniqueInPartition || this.Uniqueness == UdfUniqueness.UniqueInSystem)
			{
				return (true);
			}
            if (this.Mandatory != UdfMandatory.NotMandatory && string.IsNullOrEmpty(DefaultValue))
			{
				return (false);
			}
			return (true);
		}

		/// <summary>
		/// Unique fields may not have a real default, since every record would share it. Text must
		/// be empty and numbers must be exactly "0"; "0.0" would fail. Other types pass.
		/// </summary>
		private bool ValidateUniqnessDefault()
		{
            if (this.Uniqueness == UdfUniqueness.NotUnique) 
				return (true);
			if (this.FieldType == UdfFieldType.Character)
			{
				if (string.IsNullOrEmpty(DefaultValue) == false)
				{
					return (false);
				}
			}
            else if (this.FieldType == UdfFieldType.Integer)
			{
				if (DefaultValue != "0")
				{
					return (false);
				}
			}
            else if (this.FieldType == UdfFieldType.Decimal)
            {
                if (DefaultValue != "0")
                {
                    return (false);
                }
            }
			return (true);
		}

        /// <summary>
        /// Length rules: 0 &lt;= MinLength &lt;= MaxLength, 1 &lt;= MaxLength &lt;= 1000 (10000 for
        /// memo text), and a non-empty default must fall within these lengths. Min greater than max
        /// is reported first.
        /// </summary>
        private void ValidateCharacterLengths()
        {
            ValidationValueError error = ValidationValueError.NoError;
            int maxAllowedLength = 1000;
            if (FieldType == UdfFieldType.MultiLine)
            {
                maxAllowedLength = 10000;
            }

            if (MinLength > MaxLength)
            {
                error = ValidationValueError.InvalidMinGtMax;
            }
            else if (MinLength < 0 || MinLength > maxAllowedLength)
            {
                error = ValidationValueError.InvalidMinLength;
            }
            else if (MaxLength < 1 || MaxLength > maxAllowedLength)
            {
                error = ValidationValueError.InvalidMaxLength;
            }
            else if (!string.IsNullOrEmpty(DefaultValue))
            {
                if (DefaultValue.Length > MaxLength || DefaultValue.Length < MinLength)
                {
                    error = ValidationValueError.InvalidDefaultNotInRange;
                }
            }

            switch (error)
            {
                case ValidationValueError.InvalidMaxLength:
                {
                    DataServiceException cfe = new DataServiceException("UdfInvalidMaxLength", typeof(UdfFieldDef));
                    cfe.ReasonCode = DataServiceLayerExceptionCode.PropertyInvalidArgument;
                    throw cfe;
                }
                case ValidationValueError.InvalidMinLength:
                {
                    DataServiceException cfe = new DataServiceException("UdfInvalidMinLength", typeof(UdfFieldDef));
                    cfe.ReasonCode = DataServiceLayerExceptionCode.PropertyInvalidArgument;
                    throw cfe;
                }
                case ValidationValueError.InvalidMinGtMax:
                {
                    DataServiceException cfe = new DataServiceException("UdfInvalidMinMaxLength", typeof(UdfFieldDef));
                    cfe.ReasonCode = DataServiceLayerExceptionCode.PropertyInvalidArgument;
                    throw cfe;
                }
                case ValidationValueError.InvalidDefaultNotInRange:
                {
                    DataServiceException cfe = new DataServiceException("UdfInvalidDefaultLength", typeof(UdfFieldDef));
                    cfe.ReasonCode = DataServiceLayerExceptionCode.PropertyInvalidArgument;
                    throw cfe;
                }
                default:
                {
                    break;
                }
            }
        }

		/// <summary>
		/// Range rules per type. Integer and fixed-point limits cannot be negative and min must be
		/// strictly below max. A Logical default must be "0" or "1". Only the last error found is
		/// reported.
		/// </summary>
		private void ValidateMinMaxValue()
		{
            ValidationValueError error = ValidationValueError.NoError;

            switch (FieldType)
            {
                case UdfFieldType.Integer:
                {
                    int min = 0;
                    int max = 0;
                    int def = 0;
                    // GetValue turns text that is not an integer into -1, so malformed text is
                    // reported as a negative limit.
                    object value = GetValue("MinValue");
                    if ((int)value < 0)
                    {
                        error = ValidationValueError.InvalidMinValue;
                    }
                    else
                    {
                        min = (int)value;
                        value = GetValue("MaxValue");
                        if ((int)value < 0)
                        {
                            error = ValidationValueError.InvalidMaxValue;
                        }
                        else
                        {
                            max = (int)value;
                            if (min >= max)
                            {
                                error = ValidationValueError.InvalidMinGtMax;
                            }
                            else
                            {
                                value = GetValue("DefaultValue");
                                if ((int)value < 0)
                                {
                                    error = ValidationValueError.InvalidDefaultValue;
                                }
                                else
                                {
                                    def = (int)value;
                                    // an empty default is allowed when not mandatory
                                    bool checkDefault = def != 0 || Mandatory != UdfMandatory.NotMandatory;
                                    if (checkDefault && (def > max || def < min))
                                    {
                                        error = ValidationValueError.InvalidDefaultNotInRange;
                                    }
                                }
                            }
                        }
                    }
                }
                break;

                case UdfFieldType.Decimal:
                {
                    CultureInfo enUS = new CultureInfo("en-us");
                    decimal min = 0;
                    decimal max = 0;
                    decimal def = 0;

                    // Check Scale
                    int scale = FieldDetails;
                    // The scale is FieldDetails, the number of digits after the point. More than
                    // 18 is refused, but the checks below still run and may replace this error.
                    if (scale > 18)
                    {
                        error = ValidationValueError.InvalidScale;
                    }

                    // Min
                    try
                    {
                        min = Convert.ToDecimal(MinValue, enUS);
                        if (min < 0)
                        {
                            error = ValidationValueError.InvalidMinValue;
                            // This break leaves the whole switch case, so a negative minimum skips
                            // the max and default checks.
                            break;
                        }
                    }
                    catch
                    {
                        error = ValidationValueError.InvalidMinValue;
                    }

                    // Max
                    try
                    {
                        max = Convert.ToDecimal(MaxValue, enUS);
                        if (min >= max)
                        {
                            error = ValidationValueError.InvalidMinGtMax;
                            break;
                        }

                        // The maximum must fit the scaled precision. For example, a scale of 2
                        // allows at most 999999999999999.99.
                        decimal maxDecimal = GetMaxDecimalValue(FieldDetails);
                        if (max > maxDecimal)
                        {
                            error = ValidationValueError.InvalidDecimalMax;
                        }
                    }
                    catch
                    {
                        error = ValidationValueError.InvalidMaxValue;
                    }

                    // Default
                    try
                    {
                        if (!string.IsNullOrEmpty(DefaultValue))
                        {
                            def = Convert.ToDecimal(DefaultValue, enUS);
                        }

                        // an empty default is allowed when not mandatory
                        bool checkDefault = def != 0 || Mandatory != UdfMandatory.NotMandatory;
                        if (checkDefault && (def > max || def < min))
                        {
                            error = ValidationValueError.InvalidDefaultNotInRange;
                        }
                    }
                    catch
                    {
                        error = ValidationValueError.InvalidDefaultValue;
                    }
                }
                break;

                case UdfFieldType.DateTime:
                case UdfFieldType.Date:
                {
                    DateTime max = DateTime.MaxValue;
                    DateTime min = DateTime.MinValue;
                    DateTime def = DateTime.MinValue;
                    object value = GetValue("MinValue");
                    if (value == null)
                    {
                        error = ValidationValueError.InvalidMinValue;
                    }
                    else
                    {
                        min = (DateTime)value;
                        // GetValue maps empty text and UDF_NOW to MicrosoftMinDate, so a missing
                        // or "Now" minimum is refused here.
                        if (min == PlatformValues.MicrosoftMinDate)
                        {
                            error = ValidationValueError.InvalidMinValue;
                        }
                        else
                        {
                            value = GetValue("MaxValue");
                            if (value == null)
                            {
                                error = ValidationValueError.InvalidMaxValue;
                            }
                            else
                            {
                                max = (DateTime)value;
                                if (min >= max)
                                {
                                    error = ValidationValueError.InvalidMinGtMax;
                                }
                                else
                                {
                                    value = GetValue("DefaultValue");
                                    // A "Now" default is checked as today's date at midnight
                                    // against the range.
                                    if (DefaultValue == UDF_NOW)
                                    {
                                        DateTime now = DateTime.Now;
                                        def = new DateTime(now.Year, now.Month, now.Day);
                                    }
                                    else
                                    {
                                        if (value == null)
                                        {
                                            error = ValidationValueError.InvalidDefaultValue;
                                            break;
                                        }
                                        def = (DateTime)value;
                                    }

                                    // an empty default is allowed when not mandatory
                                    bool checkDefault = def != PlatformValues.MicrosoftMinDate || Mandatory != UdfMandatory.NotMandatory;
                                    if (checkDefault && (def > max || def < min))
                                    {
                                        error = ValidationValueError.InvalidDefaultNotInRange;
                                    }
                                }
                            }
                        }
                    }
                }
                break;

                case UdfFieldType.Logical:
                {
                    if (string.IsNullOrEmpty(DefaultValue))
                    {
                        error = ValidationValueError.InvalidDefaultValue;
                    }
                    else if (!string.Equals(DefaultValue, "1") && !string.Equals(DefaultValue, "0"))
                    {
                        error = ValidationValueError.InvalidDefaultValue;
                    }
                }
                break;
            }

            switch (error)
			{
                case ValidationValueError.NoError:
				{
					break;
				}
                case ValidationValueError.InvalidDefaultValue:
				{
					DataServiceException cfe = new DataServiceException("UdfInvalidDefault", typeof(UdfFieldDef));
					cfe.ReasonCode = DataServiceLayerExceptionCode.PropertyInvalidArgument;
					throw cfe;
				}
                case ValidationValueError.InvalidMaxValue:
				{
					DataServiceException cfe = new DataServiceException("UdfInvalidMax", typeof(UdfFieldDef));
					cfe.ReasonCode = DataServiceLayerExceptionCode.PropertyInvalidArgument;
					throw cfe;
				}
                case ValidationValueError.InvalidMinValue:
				{
					DataServiceException cfe = new DataServiceException("UdfInvalidMin", typeof(UdfFieldDef));
					cfe.ReasonCode = DataServiceLayerExceptionCode.PropertyInvalidArgument;
					throw cfe;
				}
                case ValidationValueError.InvalidMinGtMax:
				{
					DataServiceException cfe = new DataServiceException("UdfInvalidMinMax", typeof(UdfFieldDef));
					cfe.ReasonCode = DataServiceLayerExceptionCode.PropertyInvalidArgument;
					throw cfe;
				}
                case ValidationValueError.InvalidDefaultNotInRange:
				{
					DataServiceException cfe = new DataServiceException("UdfInvalidDefaultNotInRange", typeof(UdfFieldDef));
					cfe.ReasonCode = DataServiceLayerExceptionCode.PropertyInvalidArgument;
					throw cfe;
				}
                case ValidationValueError.InvalidScale:
                {
                    DataServiceException cfe = new DataServiceException("UdfInvalidScale", typeof(UdfFieldDef));
                    cfe.ReasonCode = DataServiceLayerExceptionCode.PropertyInvalidArgument;
                    throw cfe;
                }
                case ValidationValueError.InvalidDecimalMax:
                {
                    DataServiceException cfe = new DataServiceException("UdfInvalidDecimalMax", typeof(UdfFieldDef));
                    cfe.ReasonCode = DataServiceLayerExceptionCode.PropertyInvalidArgument;
                    throw cfe;
                }

                default:
				{
					break;
				}
			}
		}

		private bool ValidateDefaultLength()
		{
			if (string.IsNullOrEmpty(this.DefaultValue) == false)
			{
                if (this.DefaultValue.Length > MaxLength || this.DefaultValue.Length < MinLength)
				{
					return (false);
				}
			}
			else
			{
				DefaultValue = "";
			}
			return true;
		}

		public int GetInt(string property)
		{
			int tempValue = -1;
			try
			{
				tempValue = Convert.ToInt32(Property[property]);
			}
			catch
			{
				// value not set
			}
			return tempValue;
		}

		public bool ValidateNameCharacters()
		{
            return char.IsLetter(Name, 0);
		}

		/// <summary>
		/// Parses DefaultValue, MinValue or MaxValue from the raw property bag into the field's
		/// type. Any other property, or a missing one, gives null. Empty and UDF_NOW both give
		/// MicrosoftMinDate for date and time types.
		/// </summary>
		private object GetValue(string property)
		{
			object value = null;
			CultureInfo enUS = new CultureInfo("en-US");
			string theValue = null;
			if (!string.Equals(property, "DefaultValue") &&
                !string.Equals(property, "MinValue") &&
                !string.Equals(property, "MaxValue"))
			{
				return null;
			}
			if (Property.Contains(property) == false)
				return null;
			theValue = (string)Property[property];

			switch (FieldType)
			{
				case UdfFieldType.Date:
				{
					DateTime now;
				    if (string.Equals(theValue, UDF_NOW))
				    {
				        now = PlatformValues.MicrosoftMinDate;
				    }
				    else if (string.IsNullOrEmpty(theValue))
					{
                        now = PlatformValues.MicrosoftMinDate;
					}
					else
					{
                        try
						{
							now = DateTime.Parse(theValue, enUS);
						    // The lenient parse runs first, but only the exact M/d/yyyy parse is
						    // kept. A value in any other layout ends in the catch and gives null.
						    now = DateTime.ParseExact(theValue, UDF_DATE_FORMAT, enUS); 
						}
						catch
						{
							value = null;
							break;
						}
					}
					value = now;
				}
				break;

                case UdfFieldType.DateTime:
                {
                    DateTime now;
                    if (string.Equals(theValue, UDF_NOW))
                    {
                        now = PlatformValues.MicrosoftMinDate;
                    }
                    else if (string.IsNullOrEmpty(theValue))
                    {
                        now = PlatformValues.MicrosoftMinDate;
                    }
                    else
                    {
                        try
                        {
                            now = DateTime.ParseExact(theValue, UDF_DATE_TIME_FORMAT, enUS);
                        }
                        catch
                        {
                            value = null;
                            break;
                        }
                    }
                    value = now;
                }
                break;

                case UdfFieldType.Time:
                {
                    DateTime now;
                    if (string.Equals(theValue, UDF_NOW))
                    {
                        now = PlatformValues.MicrosoftMinDate;
                    }
                    else if (string.IsNullOrEmpty(theValue))
                    {
                        now = PlatformValues.MicrosoftMinDate;
                    }
                    else
                    {
                        try
                        {
                            DateTime temp = DateTime.Parse(theValue);
                            // Time-only values are placed on 1 January 1753 so that only the clock
                            // part takes part in comparisons.
                            now = new DateTime(1753,1,1,temp.Hour,temp.Minute,temp.Second);
                        }
                        catch
                        {
                            value = null;
                            break;
                        }
                    }
                    value = now;
                }
                break;

                case UdfFieldType.Integer:
                {
					// -1 marks text that is not an integer. Callers treat any negative value as
					// invalid.
					int theIntValue = -1;
					try
					{
						theIntValue = Convert.ToInt32(theValue);
					}
					catch
					{
						// value not int
					}
					value = theIntValue;
				}
				break;

                case UdfFieldType.Decimal:
				{
					decimal theIntValue = -1;
					try
					{
						theIntValue = Convert.ToDecimal(theValue);
					}
					catch
					{
						// value not decimal
					}
					value = theIntValue;
				}
				break;

				case UdfFieldType.Character:
                case UdfFieldType.MultiLine:
                {
					value = theValue;
				}
				break;
            }
			return value;
		}

        /// <summary>
        /// Divides UDF_MAX_DECIMAL by 10^digits. For example, digits = 3 gives 99999999999999.999.
        /// The power is computed as a double, so large digit counts may lose precision.
        /// </summary>
        public decimal GetMaxDecimalValue(int digits)
        {
            var unscaledValueLimit = UDF_MAX_DECIMAL;

            double doubleScalar = Math.Pow(10, digits);
            decimal decimalScalar = (decimal)doubleScalar;

            decimal result = unscaledValueLimit / decimalScalar;

            return result;
        }

		/// <summary>
		/// Checks one value of this field on a record of the related type. The check runs only for
		/// new records, or when this property or the record's partition changed, so untouched
		/// records are not revalidated.
		/// </summary>
		protected override void ValidateValue(IDataServiceObject currentOperator, object value, LanneDex.CrossFire.Common.DataServiceLayer.DataServiceObject theObject, UDFPropertyInfo pi)
		{

			if (theObject.State != ObjectState.New && (theObject.ChangedPropertyDictionary.ContainsKey(this.PropertyName) == false) && (theObject.ChangedPropertyDictionary.ContainsKey("PartitionID") == false))
			{
				return;
			}
			
			string propName = this.PropertyName;
			// On existing records, null is refused for every type except date, time, text and
			// aggregation. Those types treat null as "empty".
			if ((theObject.State != ObjectState.New) && (value == null) && (this.FieldType != UdfFieldType.Date) && (this.FieldType != UdfFieldType.DateTime) && (this.FieldType != UdfFieldType.Time) && (this.FieldType != UdfFieldType.Character) && (this.FieldType != UdfFieldType.RelatedObjectReferenceAggregation))
			{
				DataServiceException cfe = new DataServiceException("UdfValidationNullValue", typeof(UdfFieldDef), null, new Type[] { TypeManager.Instance[this.RelatedObjectClassType] }, new object[] { propName });
				cfe.ReasonCode = DataServiceLayerExceptionCode.PropertyInvalidArgument;
				throw cfe;
			}

			if ((FieldType == UdfFieldType.Character) || (FieldType == UdfFieldType.MultiLine))
			{
				if (value == null)
				{
					value = "";
				}
                string stringValue = (string)value;
				// Blank also covers a masked field whose value equals the configured
				// BlankDefaultValue, so an empty mask counts as missing.
				bool isBlank = IsBlankString(value);
				if (isBlank)
				{
					CheckMandatoryNeeded(propName, theObject);
				}
				else if ((stringValue.Length > MaxLength) || (stringValue.Length < MinLength))
				{
					DataServiceException cfe = new DataServiceException("UdfValidationMinMaxLength", typeof(UdfFieldDef), null, new Type[] { TypeManager.Instance[this.RelatedObjectClassType] }, new object[] { propName, MinLength.ToString(), MaxLength.ToString() });
					cfe.ReasonCode = DataServiceLayerExceptionCode.PropertyInvalidArgument;
					throw cfe;
				}
				// Memo text is never checked for uniqueness.
				if ((isBlank == false) && (FieldType != UdfFieldType.MultiLine))
				{
					CheckUniqueness(propName, theObject, value);
				}
			}
			else if (FieldType == UdfFieldType.Integer)
			{
				int theValue = GetInt(propName, propName, value);
				int theMin = Convert.ToInt32(MinValue);
				int theMax = Convert.ToInt32(MaxValue);
				// 0 means "not entered" and skips the range check, so the mandatory rule decides
				// whether 0 is acceptable.
				if (theValue != 0)
				{
					if ((theValue < theMin) || (theValue > theMax))
					{
						object[] args = new object[] { propName, theMin.ToString(), theMax.ToString() };

						DataServiceException cfe = new DataServiceException("UdfValidationMinMaxValue", typeof(UdfFieldDef), null, new Type[] { TypeManager.Instance[this.RelatedObjectClassType] }, args);
						cfe.ReasonCode = DataServiceLayerExceptionCode.PropertyInvalidArgument;
						throw cfe;
					}
				}
				// A 0 on a mandatory field still takes part in the uniqueness check.
				// CheckUniqueness itself returns early for 0.
				if ((theValue > 0) || ((theValue == 0) && (this.Mandatory != UdfMandatory.NotMandatory)))
				{
					CheckUniqueness(propName, theObject, value);
				}
				if (theValue < 0)
				{
					CheckMandatoryNeeded(propName, theObject);
				}
			}
            else if (FieldType == UdfFieldType.Decimal)
            {
                decimal theValue = GetDecimal(propName, propName, value);
                CultureInfo enUS = new CultureInfo("en-us");
                decimal theMin = Convert.ToDecimal(MinValue, enUS);
                decimal theMax = Convert.ToDecimal(MaxValue, enUS);
                if (theValue != 0.0M)
                {
                    if ((theValue < theMin) || (theValue > theMax))
                    {
                        object[] args = new object[] { propName, theMin.ToString(), theMax.ToString() };

                        DataServiceException cfe = new DataServiceException("UdfValidationMinMaxValue", typeof(UdfFieldDef), null, new Type[] { TypeManager.Instance[this.RelatedObjectClassType] }, args);
                        cfe.ReasonCode = DataServiceLayerExceptionCode.PropertyInvalidArgument;
                        throw cfe;
                    }
                }
                if ((theValue > 0) || ((theValue == 0) && (this.Mandatory != UdfMandatory.NotMandatory)))
                {
                    CheckUniqueness(propName, theObject, value);
                }
                if (theValue < 0)
                {
                    CheckMandatoryNeeded(propName, theObject);
                }
                // The value is rounded to the scale and written back into the record, so the
                // stored value always has at most FieldDetails decimals. For example, at scale 2,
                // 3.14159 becomes 3.14.
                if (FieldDetails > 0)
                {
                    var actualValue = Math.Round(theValue, FieldDetails);
                    theObject.Property[this.PropertyName] = actualValue; //This is a workaround to overwrite the passed value
                }
            }
            else if ((FieldType == UdfFieldType.Date) ||
                (FieldType == UdfFieldType.DateTime) ||
                (FieldType == UdfFieldType.Time))
				{
				DateTime theDate = GetDate(propName, propName, value);
				// An empty date is stored as database NULL rather than MicrosoftMinDate, after the
				// mandatory check.
				if (theDate == PlatformValues.MicrosoftMinDate)
				{
					CheckMandatoryNeeded(propName, theObject);
					theObject.SetNull(this.PropertyName);
				}
                else if (FieldType  == UdfFieldType.Date || FieldType == UdfFieldType.DateTime)
				{
					DateTime theMin = (DateTime)GetValue("MinValue");
					DateTime theMax = (DateTime)GetValue("MaxValue");
				    // The normalized value (midnight for Date) is written back before the range
				    // check, so even a value that fails holds the truncated form.
				    theObject.Property[this.PropertyName] = theDate;
					if ((theDate < theMin) || (theDate > theMax))
					{
						string minString = Common.Shared.Utilities.DateToLocalString(theMin,FieldType == UdfFieldType.DateTime);
						string maxString = Common.Shared.Utilities.DateToLocalString(theMax,FieldType == UdfFieldType.DateTime);

						object[] args = new object[] { propName, minString, maxString };
                        DataServiceException cfe = new DataServiceException("UdfValidationMinMaxDateTimeValue", typeof(UdfFieldDef), null, new Type[] { TypeManager.Instance[this.RelatedObjectClassType] }, args);
						cfe.ReasonCode = DataServiceLayerExceptionCode.PropertyInvalidArgument;
						throw cfe;
						}
					}
				}
			else if (FieldType == UdfFieldType.Enumerated)
					{
				string uEnum = (string)value;
				if (string.IsNullOrEmpty(uEnum) == false)
						{
					// The value is matched on FieldID and Name in the database. Enum values that
					// were added but not yet saved are therefore not accepted.
					UdfEnumValue enumValue = ClientInterfaceLayer.ClientServerConnection.Instance.FindObject(typeof(UdfEnumValue), "FieldID = ? and Name = ?", new object[] { ObjectID, (string)value }) as UdfEnumValue;
					if (enumValue == null)
							{
						object[] args = new object[] { propName, uEnum };
						DataServiceException cfe = new DataServiceException("UdfValidationInvalidEnumValue", typeof(UdfFieldDef), null, new Type[] { TypeManager.Instance[this.RelatedObjectClassType] }, args);
						cfe.ReasonCode = DataServiceLayerExceptionCode.PropertyInvalidArgument;
						throw cfe;
							}
					if (enumValue.Name != uEnum)
							{
						object[] args = new object[] { propName, uEnum };
						DataServiceException cfe = new DataServiceException("UdfValidationInvalidEnumValue", typeof(UdfFieldDef), null, new Type[] { TypeManager.Instance[this.RelatedObjectClassType] }, args);  
						cfe.ReasonCode = DataServiceLayerExceptionCode.PropertyInvalidArgument;
						throw cfe;
					}
				}
				else
					{
					CheckMandatoryNeeded(propName, theObject);
						}
			}
		}

		/// <summary>
		/// Memo text is blank only when null or empty. Alphanumeric text with a display mask is
		/// blank when it equals BlankDefaultValue, so an empty string is not blank when that
		/// default is set.
		/// </summary>
		private bool IsBlankString(object value)
		{
			string theValue = (string)value;
			if (theValue == null)
				return true;
			bool result = string.IsNullOrEmpty(theValue);
			if (FieldType == UdfFieldType.MultiLine)
				return (result);
			string xmlString = XmlUIMiscellaneous;
			string displayMask = "";
			string customValue = "";
			if (string.IsNullOrEmpty(xmlString) == false)
			{
				customValue = UdfFieldDef.GetFieldValueFromXml(xmlString, "BlankDefaultValue");
				displayMask = UdfFieldDef.GetFieldValueFromXml(xmlString, "DisplayMask");
			}
			if (string.IsNullOrEmpty(displayMask) == false)
			{
				result = (string.Compare(customValue, theValue) == 0);
			}
			return result;
		}

		/// <summary>
		/// Unlike the public GetInt, a value that cannot be converted throws a validation error
		/// instead of returning -1.
		/// </summary>
		private int GetInt(string strInvalid, string name, object theValue)
		{
			int value = -1;
			try
			{
				value = Convert.ToInt32(theValue);
			}
			catch
			{
				// error processing in ValidateValue
				object[] args = new object[] { strInvalid };
				DataServiceException cfe = new DataServiceException("UdfValidationInvalidInt", typeof(UdfFieldDef), null, new Type[] { TypeManager.Instance[this.RelatedObjectClassType] }, args);
				cfe.ReasonCode = DataServiceLayerExceptionCode.PropertyInvalidArgument;
				throw cfe;
			}
			return value;
		}

		private decimal GetDecimal(string strInvalid, string name, object theValue)
		{
			decimal value = -1;
			try
			{
				value = Convert.ToDecimal(theValue);
			}
			catch
			{
				// error processing in ValidateValue
				object[] args = new object[] { strInvalid };
				DataServiceException cfe = new DataServiceException("UdfValidationInvalidInt", typeof(UdfFieldDef), null, new Type[] { TypeManager.Instance[this.RelatedObjectClassType] }, args);
				cfe.ReasonCode = DataServiceLayerExceptionCode.PropertyInvalidArgument;
				throw cfe;
			}
			return value;
		}

		/// <summary>
		/// Null becomes MicrosoftMinDate, which callers treat as empty. Date values lose their time
		/// part, and Time values are placed on 1 January 1753.
		/// </summary>
		private DateTime GetDate(string strInvalid, string name, object theValue)
		{
			DateTime value = PlatformValues.MicrosoftMinDate;
			if (theValue == null)
			{
				value = PlatformValues.MicrosoftMinDate;
			}
			else
			{
				try
				{
					value = (DateTime)theValue;
				}
				catch
				{
					// error processing in ValidateValue
					object[] args = new object[] { strInvalid };
					DataServiceException cfe = new DataServiceException("UdfValidationInvalidDateTime", typeof(UdfFieldDef), null, new Type[] { TypeManager.Instance[this.RelatedObjectClassType] }, args);
					cfe.ReasonCode = DataServiceLayerExceptionCode.PropertyInvalidArgument;
					throw cfe;
				}
			}

			DateTime result = value;
			if (value != PlatformValues.MicrosoftMinDate)
			{
				if (FieldType == UdfFieldType.Date)
				{
					result = new DateTime(value.Year, value.Month, value.Day);
				}
                else if (FieldType == UdfFieldType.Time)
				{
                    result = new DateTime(1753,1,1, value.Hour, value.Minute, value.Second);

				}
			}
			return result;
		}

		/// <summary>
		/// Records without an ObjectID are skipped. Only alphanumeric, integer and fixed-point
		/// values are checked, and blank or zero values never count as duplicates. The record
		/// itself is excluded by ObjectID.
		/// </summary>
		private void CheckUniqueness(string strInvalid, IDataServiceObject theObject, object value)
		{
			int objectID = 0;
			if (theObject.Property.Contains("ObjectID"))
			{
				objectID = (int)theObject.Property["ObjectID"];
			}
			else
			{
				return;
			}

			if (FieldType == UdfFieldType.Character)
			{
				if (IsBlankString(value) == true)
				{
					return;
				}
			}
			else if (FieldType == UdfFieldType.Integer)
			{
				if ((int)value == 0)
				{
					return;
				}
			}
            else if (FieldType == UdfFieldType.Decimal)
            {
                if ((decimal)value == 0.0M)
                {
                    return;
                }
            }
			else
			{
				return;
			}

			// Partition uniqueness looks only at records in the same partition. A record with no
			// PartitionID is not checked.
			if (Uniqueness == UdfUniqueness.UniqueInPartition)
			{
				if (theObject.Property.Contains("PartitionID") == false)
				{
					return;
				}
                int partitionID = (int)theObject.Property["PartitionID"];
                Type typeToCheck = TypeManager.Instance[this.RelatedObjectClassType];
				string whereClause = this.PropertyName + " = ? and PartitionID = ? and ObjectID != ?";
				object[] args = new object[]{value,partitionID,objectID};
				IDataServiceCollection collection = ClientInterfaceLayer.ClientServerConnection.Instance.FindCollection(typeToCheck, whereClause, args, null, CollectionOptions.IgnoreLoadFilter | CollectionOptions.IgnorePartition) as IDataServiceCollection;
				if (collection != null)
				{
					if (collection.Count > 0)
				{
						string name = Partition.GetPartitionName(partitionID);
						object[] args2 = new object[] { strInvalid, name };
						DataServiceException cfe = new DataServiceException("UdfValidationNotUniquePartition", typeof(UdfFieldDef), null, new Type[] { TypeManager.Instance[this.RelatedObjectClassType] }, args2);
						cfe.ReasonCode = DataServiceLayerExceptionCode.PropertyInvalidArgument;
						throw cfe;
				}
			}
			}
			else if (Uniqueness == UdfUniqueness.UniqueInSystem)
			{
				Type typeToCheck = TypeManager.Instance[this.RelatedObjectClassType];
				QueryExpression expression = new QueryExpression(typeToCheck, null);
				expression.AppendCriteria(new CriteriaExpression(CriteriaOperator.NoneBefore, typeToCheck, this.PropertyName, QueryOperator.Equals, value), false);
				expression.AppendCriteria(new CriteriaExpression(CriteriaOperator.AutomaticAnd, typeToCheck, "ObjectID", QueryOperator.NotEquals, objectID), false);
				// In multi-server setups, system-wide uniqueness is limited to the partitions this
				// server can see: the global partitions for global records, all local partitions
				// on the master server, or this server's own partitions on other servers.
				if (ApplicationServerClient.Instance.IsMultiServerEnvironmentAuthorized)
				{
                    // Use the partition, or the same partition attribute as the UDF
                    CoreApplicationServer cAppSrv = ApplicationServerClient.Instance.ApplicationServer;
                    if (theObject.IsGlobal()) // IsGlobal isExtentionMethod of IDataServiceObject
                    {
					    expression.AppendCriteria(new CriteriaExpression(CriteriaOperator.AutomaticAnd, typeToCheck, "PartitionID", QueryOperator.ValueInList, TORLEVO.Enterprise.Common.Services.CoreAppServerPartitions.GlobalPartitions), false);
                    }
                    else if (cAppSrv.IsMasterApplicationServer)
					{
                        // Master Partition: Include all Master Partitions
                        System.Collections.Generic.List<int> partitionIDs = DataUtilities.GetLocalPartitions(cAppSrv);
                        expression.AppendCriteria(new CriteriaExpression(CriteriaOperator.AutomaticAnd, typeToCheck, "PartitionID", QueryOperator.ValueInList, partitionIDs), false);
                    }
                    else
					{
                        // Slave Partition: only those attached to current App Server
                        expression.AppendCriteria(new CriteriaExpression(CriteriaOperator.AutomaticAnd, typeToCheck, "PartitionID", QueryOperator.ValueInList, ApplicationServerClient.Instance.ApplicationServer.PartitionResponsibilities), false);
					}
				}


                string whereClause = expression.WhereClause;
				object[] args = expression.WhereArgs.ToArray();
				IDataServiceCollection collection = ClientInterfaceLayer.ClientServerConnection.Instance.FindCollection(typeToCheck, whereClause, args, null, CollectionOptions.IgnoreLoadFilter | CollectionOptions.IgnorePartition) as IDataServiceCollection;
				if (collection != null)
				{
					if (collection.Count > 0)
					{
						string uName = RelatedClassName;

						object[] args2 = new object[] { strInvalid, uName };
                        var cfe = new DataServiceException("UdfValidationNotUniqueSystem", typeof(UdfFieldDef), null, new Type[] { TypeManager.Instance[RelatedObjectClassType] }, args2);
						cfe.ReasonCode = DataServiceLayerExceptionCode.PropertyInvalidArgument;
						throw cfe;
					}
				}
			}
		}

		/// <summary>
		/// Throws when a required value is missing. Individual_Partition fields are required only
		/// in the record's own partition. The record's PartitionID is used if present, otherwise
		/// the definition's own.
		/// </summary>
		private void CheckMandatoryNeeded(string strInvalid, IDataServiceObject theObject)
		{
			if (Mandatory == UdfMandatory.MandatoryInSystem)
			{
				string messageKey = "UdfValidationMandatoryInSystem";
				if ((FieldType == UdfFieldType.Integer) || (FieldType == UdfFieldType.Decimal))
				{
					messageKey = "UdfValidationMandatoryInSystemInt";
				}
				string strMessage = String.Format(Objects.Properties.Resources.UdfValidationMandatoryInSystem, strInvalid);
				DataServiceException cfe = new DataServiceException(messageKey, typeof(UdfFieldDef), null, new Type[] { TypeManager.Instance[this.RelatedObjectClassType] }, new object[] { strInvalid });
				cfe.ReasonCode = DataServiceLayerExceptionCode.PropertyInvalidArgument;
				throw cfe;
			}
			else if (Mandatory == UdfMandatory.MandatoryInPartition)
			{
				int partitionID = PartitionID;
				if (theObject.Property.Contains("PartitionID"))
				{
					partitionID = (int)theObject.Property["PartitionID"];
				}
				if (this.PartitionID == partitionID)
				{
					string messageKey = "UdfValidationMandatoryInPartition";
					if ((FieldType == UdfFieldType.Integer) || (FieldType == UdfFieldType.Decimal))
					{
						messageKey = "UdfValidationMandatoryInPartitionInt";
					}
					string strMessage = String.Format(Objects.Properties.Resources.UdfMandatory_MandatoryInPartition, strInvalid);
					DataServiceException cfe = new DataServiceException(messageKey, typeof(UdfFieldDef), null, new Type[] { TypeManager.Instance[this.RelatedObjectClassType] }, new object[] { strInvalid });
					cfe.ReasonCode = DataServiceLayerExceptionCode.PropertyInvalidArgument;
					throw cfe;
				}
			}
		}

		/// <summary>
		/// Sets or adds one child element under the root and writes the result back through ref. An
		/// empty string starts a new document with an escaped value. Returns true only when an
		/// existing document was changed. Any XML error leaves the string unchanged.
		/// </summary>
		public static bool UpdateFieldInXml(ref string xmlString, string xmlRoot, string fieldName, string fieldValue)
		{
			bool result = false;
			if (xmlString == null) return (result);
			if (fieldName == null) return (result);
			if (fieldValue == null) return (result);
			try
			{
				XmlDocument node = new XmlDocument();
				if (xmlString.Length == 0)
				{
					xmlString = string.Format("<{0}><{1}>{2}</{3}></{4}>", xmlRoot, fieldName, System.Security.SecurityElement.Escape(fieldValue), fieldName, xmlRoot);
					node.LoadXml(xmlString);
				}
				else
				{
					node.LoadXml(xmlString);
					XmlNodeList theList = node.GetElementsByTagName(fieldName);
					if (theList.Count == 0)
					{
						XmlNode temp = node.CreateElement(fieldName);
						if (temp != null)
						{
							temp.InnerText = fieldValue;
                            XmlNode nodeToChange = node.DocumentElement;
							nodeToChange.AppendChild(temp);
							result = true;
						}
					}
					else
					{
						XmlNode temp = theList[0];
						if (temp != null)
						{
							temp.InnerText = fieldValue;
							result = true;
						}
					}
				}
				xmlString = node.OuterXml;
			}
			catch (Exception)
			{
			}
			return (result);
		}

		/// <summary>
		/// An empty element counts as absent, so defaultValue is returned for both missing and
		/// empty elements.
		/// </summary>
		public static string GetFieldValueFromXml(string xmlString, string fieldName, string defaultValue)
		{
			string result = GetFieldValueFromXml(xmlString, fieldName);
			if (result.Length > 0)
			{
				defaultValue = result;
			}
			return (defaultValue);
		}

        /// <summary>
        /// Reads the culture keys from serialized label XML, which uses the "d2p1:Key" element
        /// names. Malformed or empty XML gives an empty list.
        /// </summary>
        public static System.Collections.Generic.List<string> GetLanguageListFromXml(string xmlString)
        {
            System.Collections.Generic.List<string> languageList = new System.Collections.Generic.List<string>();
            if (string.IsNullOrEmpty(xmlString))
                return new System.Collections.Generic.List<string>();
            try
            {
                XmlDocument node = new XmlDocument();
                node.LoadXml(xmlString);
                XmlNodeList nodeList = node.GetElementsByTagName("d2p1:Key");
                foreach (XmlNode n in nodeList)
                {
                    languageList.Add(n.InnerText);
                }
            }
            catch (Exception)
            {
            }
            return (languageList);
        }

		/// <summary>
		/// Returns the inner text of the first element with this name anywhere in the document.
		/// Null input, empty input, malformed XML or a missing element all give an empty string.
		/// </summary>
		public static string GetFieldValueFromXml(string xmlString, string fieldName)
		{
			string result = string.Empty; 
			if (xmlString == null) return (result);
			if (fieldName == null) return (result);
			try
			{
				XmlDocument node = new XmlDocument();
				if (xmlString.Length == 0)
				{
					return (result);
				}
				else
				{
					node.LoadXml(xmlString);
					XmlNodeList theList = node.GetElementsByTagName(fieldName);
					if (theList.Count == 0)
					{
						return (result);
					}
					else
					{
						XmlNode temp = theList[0];
						if (temp != null)
						{
							result = temp.InnerText;
						}
					}
				}
			}
			catch (Exception)
			{
			}
			return (result);
		}

		/// <summary>
		/// The enum cache is filled as a side effect of TranslateEnum, so the first read loads the
		/// values from the server. Later changes to Container are not reflected.
		/// </summary>
		public string[] Enumerations
		{
			get
			{
				string[] enumValues = new string[]{};
				if (_enums == null)
				{
					if (FieldType == UdfFieldType.Enumerated)
					{
						// The lookup value does not matter. The call is made only to fill _enums.
						TranslateEnum("Foo", null);
					}
				}
				if (_enums != null)
				{
					enumValues = _enums.Keys.ToArray();
				}
				return enumValues;
			}
		}

		public override string TranslateEnum(string enumValue, CultureInfo ci)
		{
			try
			{
				// The enum values are loaded from the server once. A duplicate Name makes Add
				// throw, which the catch turns into the base translation.
				if (_enums == null)
				{
					_enums = new Dictionary<string, UdfRuntimeEnum>();
					IDataServiceCollection enums = ClientInterfaceLayer.ClientServerConnection.Instance.FindCollection(typeof(UdfEnumValue), "FieldID=?", new object[] { ObjectID }) as IDataServiceCollection;
					foreach (UdfEnumValue u in enums)
					{
						_enums.Add(u.Name, new UdfRuntimeEnum(u));
					}
				}
				if (_enums.ContainsKey(enumValue))
				{
					string result = _enums[enumValue].GetTranslatedName(ci != null ? ci : Thread.CurrentThread.CurrentCulture);
                    // An empty translation falls back to the parent culture, except for names
                    // starting with "cn".
                    if (string.IsNullOrEmpty(result))
                    {
                        if (((ci != null && !ci.Name.StartsWith("cn") && ci.Name.Length > 2 && ci.Parent != null) ||
                            (!Thread.CurrentThread.CurrentCulture.Name.StartsWith("cn") && Thread.CurrentThread.CurrentCulture.Parent != null)))
                        {
                            result = _enums[enumValue].GetTranslatedName(ci != null ? ci.Parent : Thread.CurrentThread.CurrentCulture.Parent);
                        }
                    }
                    return result;
				}
			}
			catch
			{
			}
			// Also reached when the value is not a known enum name or the lookup fails.
			return base.TranslateEnum(enumValue, ci);
		}

	    [ToolTipTextAttribute(typeof(UdfFieldDef), "UdfFieldDefObjectIDToolTipText")]
		[ControlIntegerRangeValidation(0, 2147483647)]
		public override int ObjectID { get { return base.ObjectID; } }

		[ToolTipTextAttribute(typeof(UdfFieldDef), "UdfFieldDefNameToolTipText")]
		[UserSelectable]
		[UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = true)]
		public override string Name { get { return base.Name; } set { base.Name = value; } }

		[ToolTipTextAttribute(typeof(UdfFieldDef), "UdfFieldDefDescriptionToolTipText")]
		[UserSelectable]
		[UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBoxMultiLine", QuickSearch = false)]
		public override string Description { get { return base.Description; } set { base.Description = value; } }

		[ToolTipTextAttribute(typeof(UdfFieldDef), "UdfFieldDefFieldTypeToolTipText")]
		[UserSelectable]
		[UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox", QuickSearch = false)]
		public override UdfFieldType FieldType { get { return base.FieldType; } set { base.FieldType = value; } }

		[ToolTipTextAttribute(typeof(UdfFieldDef), "UdfFieldDefGUIDToolTipText")]
        public override System.Guid GUID { get { return (base.GUID); } set { base.GUID = value; } }

		[ToolTipTextAttribute(typeof(UdfFieldDef), "UdfFieldDefLastModifiedByIDToolTipText")]
		[ControlIntegerRangeValidation(0, 2147483647)]
		[Configurable(ConfigurableParams.SiteRegistration)]
		public override int LastModifiedByID { get { return base.LastModifiedByID; } set { base.LastModifiedByID = value; } }
		[ToolTipTextAttribute(typeof(UdfFieldDef), "UdfFieldDefLastModifiedTimeToolTipText")]
        [NoAuditDetail(NoAuditDetailAttributeOptions.ReserializationRequired)]
        [Configurable(ConfigurableParams.SiteRegistration)]
		public override System.DateTime LastModifiedTime { get { return base.LastModifiedTime; } set { base.LastModifiedTime = value; } }
		[ToolTipTextAttribute(typeof(UdfFieldDef), "UdfFieldDefProtectedToolTipText")]
		public override bool Protected { get { return base.Protected; } set { base.Protected = value; } }

		[ToolTipTextAttribute(typeof(UdfFieldDef), "UdfFieldDefTemplateToolTipText")]
		[UserSelectable]
		[UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch = true)]
		public override bool Template { get { return base.Template; } set { base.Template = value; } }

		[ToolTipTextAttribute(typeof(UdfFieldDef), "UdfFieldDefMinValueToolTipText")]
		[UserSelectable(UserSelectableParams.False)]
		[UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false)]
		public override string MinValue { get { return base.MinValue; } set { base.MinValue = value; } }

        [ToolTipTextAttribute(typeof(UdfFieldDef), "UdfFieldDefMaxValueToolTipText")]
		[UserSelectable(UserSelectableParams.False)]
		public override string MaxValue { get { return base.MaxValue; } set { base.MaxValue = value; } }

		[ToolTipTextAttribute(typeof(UdfFieldDef), "UdfFieldDefMaxLengthToolTipText")]
		[UserSelectable]
		[UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false)]
		[ControlIntegerRangeValidation(0, 2147483647)]
		public override int MaxLength { get { return base.MaxLength; } set { base.MaxLength = value; } }

		[ToolTipTextAttribute(typeof(UdfFieldDef), "UdfFieldDefMinLengthToolTipText")]
		[UserSelectable]
		[ControlIntegerRangeValidation(0, 2147483647)]
		public override int MinLength { get { return base.MinLength; } set { base.MinLength = value; } }

        [ToolTipTextAttribute(typeof(UdfFieldDef), "UdfFieldDefPartitionIDToolTipText")]
		[ControlIntegerRangeValidation(-2147483648, 2147483647)]
		[Configurable(ConfigurableParams.SiteRegistration)]
		public override int PartitionID { get { return base.PartitionID; } set { base.PartitionID = value; } }

		[ToolTipTextAttribute(typeof(UdfFieldDef), "UdfFieldDefDefaultValueToolTipText")]
		[UserSelectable(UserSelectableParams.False)]
		[UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false)]
		public override string DefaultValue { get { return base.DefaultValue; } set { base.DefaultValue = value; } }

		[ToolTipTextAttribute(typeof(UdfFieldDef), "UdfFieldDefSeedValueToolTipText")]
		[UserSelectable(UserSelectableParams.False)]
		[UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false)]
		[Configurable(ConfigurableParams.SiteRegistration)]
		[ControlIntegerRangeValidation(0, 9223372036854775807)]
		public override long SeedValue { get { return base.SeedValue; } set { base.SeedValue = value; } }

        [ToolTipTextAttribute(typeof(UdfFieldDef), "UdfFieldDefUniquenessToolTipText")]
		[UserSelectable]
		[UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox", QuickSearch = false)]
		public override UdfUniqueness Uniqueness { get { return base.Uniqueness; } set { base.Uniqueness = value; } }

        [ToolTipTextAttribute(typeof(UdfFieldDef), "UdfFieldDefAutoIncrementToolTipText")]
		[UserSelectable(UserSelectableParams.False)]
		[UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox", QuickSearch = false)]
		[Configurable(ConfigurableParams.SiteRegistration)]
        public override bool AutoIncrement { get { return base.AutoIncrement; } set { base.AutoIncrement = value; } }

        [ToolTipTextAttribute(typeof(UdfFieldDef), "UdfFieldDefUdfSupportedTypeIDToolTipText")]
		[ControlIntegerRangeValidation(-2147483648, 2147483647)]
		[Configurable(ConfigurableParams.SiteRegistration)]
        public override int UdfSupportedTypeID { get { return base.UdfSupportedTypeID; } set { base.UdfSupportedTypeID = value; } }

        [ToolTipTextAttribute(typeof(UdfFieldDef), "UdfFieldDefMandatoryToolTipText")]
		[UserSelectable]
		[UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ComboBox", QuickSearch = false)]
        public override UdfMandatory Mandatory { get { return base.Mandatory; } set { base.Mandatory = value; } }

        [ToolTipTextAttribute(typeof(UdfFieldDef), "UdfFieldDefDatabaseFieldNameToolTipText")]
		[UserSelectable]
		[Configurable(ConfigurableParams.SiteRegistration | ConfigurableParams.BackUpConfiguration)]
		[UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false)]
        public override string DatabaseFieldName { get { return base.DatabaseFieldName; } set { base.DatabaseFieldName = value; } }

        [ToolTipTextAttribute(typeof(UdfFieldDef), "UdfFieldDefFieldDetailsToolTipText")]
		[ControlIntegerRangeValidation(0, 2147483647)]
        public override int FieldDetails { get { return base.FieldDetails; } set { base.FieldDetails = value; } }

        [PersistentProperty("XmlUIMiscellaneous", System.Data.DbType.Xml, Nullable = true, IsIndex = false)]
        [ToolTipTextAttribute(typeof(UdfFieldDef), "UdfFieldDefXmlUIMiscellaneousToolTipText")]
        [NoAuditDetail(NoAuditDetailAttributeOptions.SerializableOldAndNew)]
        public virtual string XmlUIMiscellaneous
        {
            get
            {
                object o = this["XmlUIMiscellaneous"];
                if (o == null)
                    return "";
                else
                    return (string)o;
            }
            set
            {
                this["XmlUIMiscellaneous"] = value;
            }
        }

        [PersistentProperty("CustomControlType", System.Data.DbType.String, Nullable = true, IsIndex = false)]
        [ToolTipTextAttribute(typeof(UdfFieldDef), "UdfFieldDefCustomControlTypeToolTipText")]
        [NoAuditDetail(NoAuditDetailAttributeOptions.SerializableOldAndNew)]
        public virtual string CustomControlType
        {
            get
            {
                object o = this["CustomControlType"];
                if (o == null)
                    return "";
                else
                    return (string)o;
            }
            set
            {
                this["CustomControlType"] = value;
            }
        }

        /// <summary>
        /// These format strings define how values are stored in the database and must not change,
        /// or stored values will no longer parse. DateTime is stored as UTC, for example "3/7/2020
        /// 9:5" for 7 March 2020, 09:05.
        /// </summary>
        public static string UDF_NOW = "Now";
        /// <summary>
        /// Maps to (H 24 hr basis without leading zero, just like Micorsoft "M/d/yyyy H:m"
        /// </summary>
        public static string UDF_DATE_TIME_FORMAT = "M/d/yyyy H:m";
        public static string UDF_DATE_TIME_DISPLAY_FORMAT = "M/dd/yyyy h:mm tt";
        public static string UDF_DATE_FORMAT = "M/d/yyyy";
        /// <summary>
        /// Maps to h 24 hr basis without leading zero, just like Micorsoft "H:m"
        /// </summary>
        public static string UDF_TIME_FORMAT = "H:m";
        public static string UDF_TIME_DISPLAY_FORMAT = "h:mm tt";

        /// <summary>
        /// The largest unscaled value, 17 nines. Dividing by 10^scale gives the largest value
        /// allowed at each scale.
        /// </summary>
        public static decimal UDF_MAX_DECIMAL = 99999999999999999M;


		private enum ValidationValueError
		{
			NoError,
			InvalidMinValue,
            InvalidMaxValue,
            InvalidMinGtMax,
            InvalidDefaultValue,
            InvalidDefaultNotInRange,
            InvalidMinLength,
            InvalidMaxLength,
            InvalidScale,
            InvalidDecimalMax
        }

		/// <summary>
		/// Static and filled once per process. It is shared by every instance and never refreshed.
		/// </summary>
		private static List<object> _commonSupportedIDs = null;

        public static string XmlUdfRoot = "UdfUIMiscellaneousRoot";

        /// <summary>
        /// Import helper for label columns. Values are split by the import delimiter. "-*" clears
        /// all labels, "-" removes one, and "+" or no prefix adds or replaces one. The text after
        /// the prefix is parsed by the subclass.
        /// </summary>
        private abstract class UpdateLabelImportAttribute : Common.DataServiceLayer.Import.ImportHelperPropertyAttribute
        {
            #region Protected classes
            protected class LabelInfo
            {
                public string ItemValue { get; set; }
                public string ItemLabel { get; set; }
                public string CultureName { get; set; }
            }
            #endregion

            #region Protected properties

            protected const string PREF_REMOVE_ALL = "-*";
            protected const string PREF_REMOVE = "-";
            protected const string PREF_ADD = "+";
            protected const string PREF_ALL = "*";
            protected const char VALUE_DELIMITER_INTERNAL = ':';

            #endregion

            #region Constructors

            protected UpdateLabelImportAttribute(string propertyName)
                : base(propertyName)
            {
            }

            #endregion

            #region Protected methods

            protected virtual IUdfFieldDef CheckTarget(IUdfFieldDef udfField)
            {
                if (udfField == null) throw new CrossFireException("The attribute UpdateLabelImport can be applied to UdfFueldDef objects only.");
                return udfField;
            }

            protected abstract LabelInfo ParseLabelInfo(string labelValue);

            protected abstract void UpdateLabel(IUdfFieldDef targetObject, LabelInfo labelInfo);

            protected abstract void RemoveLabel(IUdfFieldDef targetObject, LabelInfo labelInfo);

            protected abstract void ClearAllLabels(IUdfFieldDef targetObject, LabelInfo labelInfo);

            #endregion

            #region Public methods

            public override void AssignValue(Common.DataServiceLayer.Import.IImportContext context, Common.DataServiceLayer.IDataServiceObject targetObject, string value)
            {
                if (!string.IsNullOrEmpty(value))
                {
                    IUdfFieldDef udfField = CheckTarget(targetObject as IUdfFieldDef);

                    // Each entry is trimmed, and entries are applied in order, so a clear followed
                    // by adds in one cell leaves only those adds.
                    var labelInfos = value.Split(ImportExportConstant.VALUE_DELIMITER.ToArray())
                        .Select(val => val.Trim());

                    foreach (var labelInfoText in labelInfos)
                    {
                        if (labelInfoText.StartsWith(PREF_REMOVE_ALL))
                        {
                            ClearAllLabels(udfField,ParseLabelInfo(labelInfoText.Substring(PREF_REMOVE_ALL.Length)));
                        }
                        else if (labelInfoText.StartsWith(PREF_REMOVE))
                        {
                            RemoveLabel(udfField,ParseLabelInfo(labelInfoText.Substring(PREF_REMOVE.Length)));
                        }
                        else if (labelInfoText.StartsWith(PREF_ADD))
                        {
                            UpdateLabel(udfField,ParseLabelInfo(labelInfoText.Substring(PREF_ADD.Length)));
                        }
                        else
                        {
                            UpdateLabel(udfField,ParseLabelInfo(labelInfoText));
                        }
                    }
                }
            }

            #endregion
        }

        private class UpdateFieldLabelAttribute : UpdateLabelImportAttribute
        {
            #region Private fields

            private const string PROP_NAME = "UpdateFieldLabel";

            #endregion

            #region Constructors

            internal UpdateFieldLabelAttribute()
                : base(PROP_NAME)
            {
            }

            #endregion

            #region Protected Methods

            /// <summary>
            /// The format is "label[:culture]". For example, "Badge:fr-FR" sets the French label;
            /// without a culture, the current UI culture is used. The culture part is not trimmed.
            /// </summary>
            protected override LabelInfo ParseLabelInfo(string labelValue)
            {
                var parts = labelValue.Split(VALUE_DELIMITER_INTERNAL);
                var labelInfo = new LabelInfo()
                {
                    ItemValue = "",
                    ItemLabel = parts[0]?.Trim(),
                    CultureName = parts.Length > 1 ? parts[1] : System.Threading.Thread.CurrentThread.CurrentUICulture.Name
                };
                return labelInfo;
            }

            /// <summary>
            /// Removes every translation, including the base language.
            /// </summary>
            protected override void ClearAllLabels(IUdfFieldDef udfField, LabelInfo labelInfo)
            {
                var tLabel = udfField.TransLateableLabels;
                tLabel.LabelDictionary.Clear();
                udfField.XmlEncodedLabels = TranslateableLabel.XmlEncode(tLabel);
            }

            protected override void RemoveLabel(IUdfFieldDef udfField, LabelInfo labelInfo)
            {
                var tLabel = udfField.TransLateableLabels;
                tLabel.LabelDictionary.Remove(labelInfo.CultureName);
                udfField.XmlEncodedLabels = TranslateableLabel.XmlEncode(tLabel);
            }

            protected override void UpdateLabel(IUdfFieldDef udfField, LabelInfo labelInfo)
            {
                var tLabel = udfField.TransLateableLabels;
                tLabel.LabelDictionary[labelInfo.CultureName] = labelInfo.ItemLabel;
                udfField.XmlEncodedLabels = TranslateableLabel.XmlEncode(tLabel);
            }

            #endregion
        }

        private class UpdateEnumLabelAttribute : UpdateLabelImportAttribute
        {
            #region Private fields

            private const string PROP_NAME = "UpdateEnumLabel";

            #endregion

            #region Constructors

            internal UpdateEnumLabelAttribute()
                : base(PROP_NAME)
            {
            }

            #endregion

            #region Protected methods


            protected override IUdfFieldDef CheckTarget(IUdfFieldDef udfField)
            {
                udfField = base.CheckTarget(udfField);
                if (udfField.FieldType != UdfFieldType.Enumerated)
                {
                    throw new CrossFireException($"Targeted UDF is not an enumeration field. Field name: '{udfField.Name}', field type: '{udfField.FieldType.ToString()}'");
                }
                return udfField;
            }

            /// <summary>
            /// The format is "value[:label[:culture]]". For example, "RED:Rot:de-DE". When no label
            /// is given, the value itself is used as the label.
            /// </summary>
            protected override LabelInfo ParseLabelInfo(string labelValue)
            {
                var parts = labelValue.Split(new char[] { VALUE_DELIMITER_INTERNAL });
                var labelInfo = new LabelInfo()
                {
                    ItemValue = parts[0]?.Trim(),
                    ItemLabel = (parts.Length > 1 ? parts[1]?.Trim() : parts[0]?.Trim()),
                    CultureName = parts.Length > 2 ? parts[2] : System.Threading.Thread.CurrentThread.CurrentUICulture.Name
                };
                return labelInfo;
            }

            /// <summary>
            /// Marks every enum value for deletion. Validation later refuses values still used by
            /// records, and refuses a field left with no values.
            /// </summary>
            protected override void ClearAllLabels(IUdfFieldDef udfField, LabelInfo labelInfo)
            {
                foreach (var enumVal in udfField.Container.OfType<UdfEnumValue>())
                {
                    enumVal.MarkForDeletion = true;
                }
            }

            protected override void RemoveLabel(IUdfFieldDef udfField, LabelInfo labelInfo)
            {
                var enumVal = udfField.Container.OfType<UdfEnumValue>()
                    .FirstOrDefault(candidate => candidate.Name == labelInfo.ItemValue);
                if (enumVal != null)
                {
                    // A culture of "*", for example "-RED::*", deletes the value itself instead of
                    // one translation. The label XML is not encoded again here, unlike
                    // UpdateLabel.
                    if (labelInfo.CultureName == PREF_ALL)
                    {
                        enumVal.MarkForDeletion = true;
                    }
                    else
                    {
                        enumVal.TransLateableLabels.LabelDictionary.Remove(labelInfo.CultureName);
                    }
                }
            }

            protected override void UpdateLabel(IUdfFieldDef udfField, LabelInfo labelInfo)
            {
                var enumVal = udfField.Container.OfType<UdfEnumValue>()
                    .FirstOrDefault(candidate => candidate.Name == labelInfo.ItemValue);
                if (enumVal != null)
                {
                    // Updating a value also restores it if an earlier entry in the same import
                    // marked it for deletion.
                    enumVal.MarkForDeletion = false;
                    enumVal.TransLateableLabels.LabelDictionary[labelInfo.CultureName] = labelInfo.ItemLabel;
                    enumVal.XmlEncodedLabels = TranslateableLabel.XmlEncode(enumVal.TransLateableLabels);
                }
                else
                {
                    // An unknown value is created and added to Container. Its FieldID is expected
                    // to be set when the child collection is saved.
                    enumVal = DataUtilities.Downcast<UdfEnumValue>(ClientServerConnection.Instance.CreateObject(typeof(UdfEnumValue)));
                    enumVal.Name = labelInfo.ItemValue;
                    enumVal.TransLateableLabels = new TranslateableLabel();
                    enumVal.TransLateableLabels.Name = enumVal.Name;
                    enumVal.TransLateableLabels.LabelDictionary[labelInfo.CultureName] = labelInfo.ItemLabel;
                    enumVal.XmlEncodedLabels = TranslateableLabel.XmlEncode(enumVal.TransLateableLabels);
                    udfField.Container.Add(enumVal);
                }
            }

            #endregion
        }
    }
}
