/*
 * Stores user-defined labels for other object types as persistent records and serves them,
 * translated, to the resource manager. CustomerLabels reads and writes its persistent fields
 * through the base indexer (this["..."]). It decodes XmlEncodedLabels into a TranslateableLabel on
 * demand and in Initialize, checks the partition when a new record is validated, and builds
 * readable messages for failed sync changes. CustomLabelsResourceExtension keeps a per-type cache
 * of label Name to translated text, built by querying CustomerLabels by OwnerClassType. It empties
 * that cache whenever a CustomerLabels record is created, changed or deleted, and whenever the
 * requested culture differs from the last one it built for.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using System.Threading;
using System.Xml;
using TORLEVO.Enterprise.Common.Services;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Objects.Properties;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Shared;

#pragma warning disable 1591

namespace LanneDex.CrossFire.Common.Objects
{
	/// <summary>
	/// Persistent object mapped to the "CustomerLabels" store; its PartitionKey is looked up
	/// against Partition by ObjectID and Name.
	/// </summary>
	[CLSCompliant(false)]
	[LookUpID(typeof(Partition), "PartitionKey", "PartitionID", "ObjectID", "Name")]
	[ConfigurableClass(IsGroupable = false, LocalityType = ConfigurableClassLocalityType.None)]
	[Guid("365e360b-8c20-45e2-90a6-a9ad5bcd02fb")]
	[PersistentClassAttribute("CustomerLabels", false)]
	[ClassDescriptionAttribute(typeof(CustomerLabels), "CustomerLabelsDescription")]
	[UserSelectable(UserSelectableParams.False)]
	[DataContract(Namespace = "LanneDex.CrossFire.Common.Objects")]
	public class CustomerLabels : DataServiceObject, ICustomerLabels
	{
		/// <summary>
		/// Cache for OwnerClassName. Null means it has not been computed yet, and a single space
		/// means it was computed but no owner type could be resolved. Because the field is a data
		/// member, the cached value travels with the serialized object.
		/// </summary>
		[DataMember]
		private string _relatedClassName;

		/// <summary>
		/// Decoded form of XmlEncodedLabels. It is not a data member, so after deserialization the
		/// TransLateableLabels getter rebuilds it.
		/// </summary>
		private TranslateableLabel _translatableLabel;


 		[PropertyCacheEnabled("OwnerClassType")]
        [UserSelectable(UserSelectableParams.Update)]
        [ToolTipText(typeof(CustomerLabels), "CustomLabelsOwnerClassNameToolTipText")]
        public string OwnerClassName
        {
            get
            {
                // After the first read the cached value is returned as is; later changes to
                // OwnerClassType are not picked up from this field.
                if (_relatedClassName != null)
                    return _relatedClassName;
                // Set before the lookups so that an owner type that cannot be resolved leaves the
                // single space cached instead of null.
                _relatedClassName = " ";
                // OwnerClassType can be null, in which case the single space is returned.
                Type ownerType = OwnerClassType;
                // Resolves the type again through TypeManager by its full name, the same way
                // OwnerClassType itself resolved it.
                Type t = ownerType != null ? TypeManager.Instance[ownerType.FullName] : null;
                if (t != null)
                {
                    // Uses the owner type's translated display name, looked up by the type's own
                    // Name as the resource id.
                    _relatedClassName = CoreUtilities.GetTranslatedStringFromResourceIdNoExtension(t, t.Name);
                }
                return _relatedClassName;
            }
        }

        /// <summary>
        /// Gets/sets a property that encapsulates PartitionID.
        /// </summary>
        /// <value>
        /// The encapsulating PartitionKey.
        /// </value>
		[PropertyCacheEnabled("PartitionID")]
		[ToolTipText(typeof(Export), "PartitionToolTipText")]
		[NoAuditDetail(NoAuditDetailAttributeOptions.FieldAudit | NoAuditDetailAttributeOptions.AlarmAudit)]
		[Configurable(ConfigurableParams.View | ConfigurableParams.Update)]
		[UserSelectable(UserSelectableParams.Update)]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl", QuickSearch = false)]
        public ObjectKey PartitionKey
		{
			get
			{
				// Covers the unset case, where PartitionID returns Int32.MinValue, as well as zero
				// and negative ids; all of these map to a key with value 0.
				if (PartitionID < 1)
				{
					return new ObjectKey(typeof(LanneDex.CrossFire.Common.Objects.Partition), 0);
				}
				return new ObjectKey(typeof(LanneDex.CrossFire.Common.Objects.Partition), PartitionID);
			}

			set
			{
				// A null key, or one with no first value, falls back to the application server's
				// default partition id.
				if (value == null ||
				    value.Values == null ||
				    value.Values[0] == null)
				{
					PartitionID = ApplicationServerClient.Instance.ApplicationServer.DefaultPartitionId;
				}
				else
				{
					// The unboxing cast requires the first key value to be a boxed int; any other
					// boxed type throws InvalidCastException.
					PartitionID = (int)value.Values[0];
				}
			}
		}

		[UserSelectable(UserSelectableParams.Update)]
		[PropertyCacheEnabled("XmlEncodedLabels")]
        [ToolTipText(typeof(CustomerLabels), "CustomLabelsDisplayableLabelsToolTipText")]
        [UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.SelectionControl", QuickSearch = false)]
        public string DisplayableLabels
        {
            get
            {
                // Returns the label list of the decoded labels, not the raw XML text.
                return TransLateableLabels.GetLabelList();
            }
            set
            {
                this["DisplayableLabels"] = value;
            }
        }

        public TranslateableLabel TransLateableLabels
        {
            get
            {
                // Decoded once and kept. Later writes to XmlEncodedLabels are only reflected after
                // this property is set, or after GetTranslatedLabel or Initialize decode the XML
                // again.
                if (_translatableLabel == null)
                {
                    _translatableLabel = TranslateableLabel.XmlDecode(XmlEncodedLabels);
                }
                return _translatableLabel;
            }

            set
            {
                _translatableLabel = value;
            }
        }

        public string GetTranslatedLabel()
        {
            // Decodes again on every call, so the result always follows the current
            // XmlEncodedLabels rather than an older cached decode.
            TransLateableLabels = TranslateableLabel.XmlDecode(XmlEncodedLabels);
            // The language is taken from the thread's current UI culture. The resource extension
            // switches that culture before calling this method, which is how the requested culture
            // reaches this point.
            return TransLateableLabels.GetLabel(Thread.CurrentThread.CurrentUICulture.ToString(), true);
        }

        public string GetTooltip()
        {
            return "XXX";
        }

        protected override void Initialize(bool loadAggregateCollection)
        {
            // When the stored labels carry no base language, the current culture (not the UI
            // culture) is written in and the labels are re-encoded into XmlEncodedLabels, so the
            // stored XML records it.
            _translatableLabel = TranslateableLabel.XmlDecode(XmlEncodedLabels);
            if (string.IsNullOrEmpty(_translatableLabel.BaseLanguage))
            {
                _translatableLabel.BaseLanguage = Thread.CurrentThread.CurrentCulture.ToString();
                XmlEncodedLabels = TranslateableLabel.XmlEncode(_translatableLabel);
            }
        }

		protected override void Delete()
		{
		}

		protected override object[] ObjectAuditInfo(String messageType, PropertyChangedEventArgs[] args, Hashtable noAuditDetailList, Hashtable auditProperties, bool enableFieldAudit, bool enableNoDetailAudit, object reserved)
		{
			return base.ObjectAuditInfo(messageType, args, noAuditDetailList, auditProperties, enableFieldAudit, enableNoDetailAudit, reserved);
		}

		public override string ToString()
		{
			// Returns an empty string when Name has not been set.
			return Name;
		}

        protected override void Validate(IDataServiceObject currentOperator)
        {
            // Only new objects are checked; updates to existing records skip the partition check.
            if (State == ObjectState.New)
            {
                if (!ValidatePartition(currentOperator))
                {
                    // This text is used in the message when the partition key does not resolve to
                    // a Partition object.
                    string partitionName = Properties.Resources.UnknownPartition;
                    Partition partition = ClientServerConnection.Instance.FindObject(PartitionKey) as Partition;
                    if (partition != null)
                    {
                        partitionName = partition.Name;
                    }
                    // These become the format arguments, label name and then partition name, for
                    // the "InvalidCustomerLabelPartition" message.
                    object[] message = { Name, partitionName };
                    DataServiceException ex = new DataServiceException("InvalidCustomerLabelPartition", typeof(CustomerLabels), message)
                    {
                        ReasonCode = DataServiceLayerExceptionCode.FailedToValidate
                    };
                    throw ex;
                }
            }
        }
		
		private bool ValidatePartition(IDataServiceObject dsoOperator)
		{
			bool validPartition = true;
			Operator currentOperator = dsoOperator as Operator;

			// Outside a multi-server environment only partition 1 is accepted. For example,
			// PartitionID 2 or the unset value Int32.MinValue both fail.
			if (!ApplicationServerClient.Instance.IsMultiServerEnvironmentAuthorized)
			{
				if (PartitionID != 1)
				{
					validPartition = false;
				}
			}
			else
			{
				// In a multi-server environment the id must be one of the global partitions.
				if (!CoreAppServerPartitions.GlobalPartitions.Contains(PartitionID))
				{
					validPartition = false;
				}
			}

			return validPartition;
		}

		/// <summary>
		/// Event handler for a failed change apply during synchronization; sets a custom sync error message rather than throwing an exception.
		/// </summary>
		internal static void SyncApplyChangeFailed(object sender, EventArgs args)
		{
			ApplyChangeFailedEnhancedEventArgs eventArgs = args as ApplyChangeFailedEnhancedEventArgs;
			// Reset first, so the check further down can tell whether a specific message has
			// already been chosen.
			eventArgs.CustomSyncError = "";

			// This is null when the sync error is not a SqlException.
			System.Data.SqlClient.SqlException sqlEx = eventArgs.SyncEvent.Error as System.Data.SqlClient.SqlException;
			DataServiceObject dso = SyncConflictUtilities.returnConflictDso(eventArgs);
			if (dso == null)
			{
				// Without a conflicting object, only a generic message is given, carrying the SQL
				// text or nothing.
				eventArgs.CustomSyncError = string.Format(Properties.Resources.SqlErrorWithNoDSO, sqlEx != null ? sqlEx.Message : string.Empty);
				return;
			}

			if (sqlEx != null)
			{
				// SQL Server error 2601 is a duplicate key in a unique index. When the message
				// names the Name index, the duplicate-name message is filled in with the
				// conflicting object's Name.
				if (sqlEx.Number == 2601 &&
				    sqlEx.Message.IndexOf(@"IX_CustomerLabels_Name", StringComparison.OrdinalIgnoreCase) >= 0)
				{
					string msg = Properties.Resources.CustomerFieldNameDuplicate;
					eventArgs.CustomSyncError = string.Format(msg, dso["Name"]);
				}

				// Any other SQL error gets the generic unknown-error message. A non-SQL error with
				// a conflicting object leaves the message empty.
				if (eventArgs.CustomSyncError == "")
				{
					eventArgs.CustomSyncError = string.Format(Properties.Resources.UnknownSqlError, sqlEx.Message);
				}
			
			}
		}

        /// <summary>
        /// Null xmlString, fieldName or fieldValue return false and leave xmlString unchanged. For
        /// an empty xmlString a new document is built. For example, root "R", field "F" and value
        /// "a&amp;b" give "&lt;R&gt;&lt;F&gt;a&amp;amp;b&lt;/F&gt;&lt;/R&gt;", but the method still
        /// returns false. It returns true only when an existing document gains or updates the
        /// field.
        /// </summary>
        public static bool UpdateFieldInXml(ref string xmlString, string xmlRoot, string fieldName, string fieldValue)
        {
            bool returnValue = false;

            if (xmlString == null)
                return returnValue;

            if (fieldName == null)
                return returnValue;

            if (fieldValue == null)
                return returnValue;

            try
            {
                XmlDocument document = new XmlDocument();
                // With no resolver, no external DTDs or entities are fetched while the text is
                // loaded.
                document.XmlResolver = null;

                if (xmlString.Length == 0)
                {
                    xmlString = string.Format("<{0}><{1}>{2}</{3}></{4}>", xmlRoot, fieldName, System.Security.SecurityElement.Escape(fieldValue), fieldName, xmlRoot);
                    document.LoadXml(xmlString);
                }
                else
                {
                    document.LoadXml(xmlString);
                    // GetElementsByTagName searches every depth, so the first matching element in
                    // document order is the one updated.
                    XmlNodeList nodeList = document.GetElementsByTagName(fieldName);

                    if (nodeList.Count == 0)
                    {
                        XmlNode node = document.CreateElement(fieldName);
                        if (node != null)
                        {
                            node.InnerText = fieldValue;
                            XmlNode root = document.DocumentElement;
                            // A missing field is added as the last child of the document element.
                            root.AppendChild(node);
                            returnValue = true;
                        }
                    }
                    else
                    {
                        XmlNode node = nodeList[0];
                        if (node != null)
                        {
                            node.InnerText = fieldValue;
                            returnValue = true;
                        }
                    }
                }
                // The caller's string is replaced with the reserialized document. In the non-empty
                // branch, a parse failure is caught before this line runs, so xmlString stays
                // unchanged and the method returns false.
                xmlString = document.OuterXml;
            }
            catch (Exception)
            {
            }

            return returnValue;
        }

        /// <summary>
        /// Any empty result, whether a missing field, empty text or unparsable XML, yields the
        /// default. For example, "&lt;R&gt;&lt;F&gt;&lt;/F&gt;&lt;/R&gt;" with default "x" returns
        /// "x".
        /// </summary>
        public static string GetFieldValueFromXml(string xmlString, string fieldName, string defaultValue)
        {
            string retVal = GetFieldValueFromXml(xmlString, fieldName);
            if (retVal.Length != 0)
                defaultValue = retVal;
            return defaultValue;
        }

        /// <summary>
        /// Returns an empty string for null inputs, empty XML, no matching element or malformed
        /// XML. Otherwise it returns the InnerText of the first match, which joins all of that
        /// element's descendant text.
        /// </summary>
        public static string GetFieldValueFromXml(string xmlString, string fieldName)
        {
            string retVal = string.Empty;

            if (xmlString == null)
                return retVal;

            if (fieldName == null)
                return retVal;

            try
            {
                XmlDocument document = new XmlDocument();
                document.XmlResolver = null;
                if (xmlString.Length == 0)
                {
                    return retVal;
                }
                document.LoadXml(xmlString);
                XmlNodeList nodeList = document.GetElementsByTagName(fieldName);

                if (nodeList.Count == 0)
                {
                    return retVal;
                }

                XmlNode node = nodeList[0];
                if (node != null)
                {
                    retVal = node.InnerText;
                }
            }
            catch (Exception)
            {
            }

            return retVal;
        }

		[PersistentProperty("ObjectID", DbType.Int32, PrimaryKey = true, AutoGenerated = true, IsIndex = false)]
		[ToolTipText(typeof(CustomerLabels), "CustomLabelsObjectIDToolTipText")]
		[Configurable(ConfigurableParams.View)]
		[ControlIntegerRangeValidation(Int32.MinValue, Int32.MaxValue)]
		public virtual int ObjectID
		{
			get
			{
				object val = this["ObjectID"];
				if (val == null)
				{
					return Int32.MinValue;
				}
				return (int) val;
			}
		}

		[PersistentProperty("Name", DbType.String, Nullable = false, Size = 100, IsIndex = true)]
		[ToolTipText(typeof(CustomerLabels), "CustomLabelsNameToolTipText")]
		[UserSelectable(UserSelectableParams.False)]
		[UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = true)]
		public virtual string Name
		{
			get
			{
				object val = this["Name"];
				if (val == null)
				{
					return "";
				}
				return (string) val;
			}

			set
			{
				this["Name"] = value;
			}
		}

		[PersistentProperty("OwnerClassType", DbType.String, Size = 300, Nullable = true, IsIndex = false)]
		[ToolTipText(typeof(CustomerLabels), "CustomLabelsOwnerClassNameToolTipText")]
		[UserSelectable(UserSelectableParams.View)]
		[UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = true)]
		public virtual Type OwnerClassType
		{
			get
			{
				// The value is stored as the type's full name and resolved through TypeManager; a
				// stored value that is not a string resolves to null.
				object val = this["OwnerClassType"];
				if (val == null)
				{
					return null;
				}
				else if (val.GetType() != typeof (string))
				{
					return null;
				}
				else
				{
					return TypeManager.Instance[(string)val];
				}
			}

			set
			{
				// Null types, and types whose FullName is null (such as generic type parameters),
				// are stored as null.
				if (value == null)
				{
					this["OwnerClassType"] = null;
				}
				else if (value.FullName != null)
				{
					this["OwnerClassType"] = value.FullName;
				}
				else
				{
					this["OwnerClassType"] = null;
				}
			}
		}

		[PersistentProperty("XmlEncodedLabels", DbType.Xml, Nullable = true, IsIndex = false)]
		[ToolTipText(typeof(CustomerLabels), "CustomLabelsXmlEncodedLabelsToolTipText")]
		[NoAuditDetail(NoAuditDetailAttributeOptions.AlarmAudit)]
		public virtual string XmlEncodedLabels
		{
			get
			{
				// An unset value reads as an empty string, which TranslateableLabel.XmlDecode then
				// receives.
				object val = this["XmlEncodedLabels"];
				if (val == null)
				{
					return "";
				}
				return (string) val;
			}

			set
			{
				this["XmlEncodedLabels"] = value;
			}
		}

		[PersistentProperty("PartitionID", DbType.Int32, Nullable = true, IsIndex = true)]
		[ToolTipText(typeof(LanneDex.CrossFire.Common.Objects.Export), "ExportPartitionIDToolTipText")]
		[Configurable(ConfigurableParams.View)]
		[ControlIntegerRangeValidation(Int32.MinValue, Int32.MaxValue)]
		public virtual int PartitionID
		{
			get
			{
				// An unset value reads as Int32.MinValue, so PartitionKey turns it into key 0 and
				// ValidatePartition rejects it.
				object val = this["PartitionID"];
				if (val == null)
				{
					return Int32.MinValue;
				}
				return (int) val;
			}

			set
			{
				this["PartitionID"] = value;
			}
		}

		public static string XmlUdfRoot = @"UdfUIMiscellaneousRoot";
	}
	/// <summary>
	/// Class CustomLabelsResourceExtension.
	/// </summary>
	public class CustomLabelsResourceExtension : IResourceManagerExtension
	{
		/// <summary>
		/// Culture used for the last cache build; a request for a different culture empties the
		/// cache.
		/// </summary>
		private CultureInfo _lastCulture;
		/// <summary>
		/// Maps a type's full name to a dictionary of label Name to translated text, with
		/// ampersands removed.
		/// </summary>
		private Dictionary<string, Dictionary<string, string>> _typeMap = new Dictionary<string, Dictionary<string, string>>();

		public CustomLabelsResourceExtension()
		{
			// Creation, change and deletion notifications for CustomerLabels all lead to
			// CustomLabelsChanged.
			ClientServerConnection.Instance.RegisterTypeClientCallback(typeof(ObjectChangedEventArgs), new string[] { typeof(CustomerLabels).FullName }, CustomLabelsChanged, NotificationReturn.All);
			ClientServerConnection.Instance.RegisterTypeClientCallback(typeof(ObjectCreatedEventArgs), new string[] { typeof(CustomerLabels).FullName }, CustomLabelsChanged, NotificationReturn.All);
			ClientServerConnection.Instance.RegisterTypeClientCallback(typeof(ObjectDeletedEventArgs), new string[] { typeof(CustomerLabels).FullName }, CustomLabelsChanged, NotificationReturn.All);
		}

		private void CustomLabelsChanged(object sender, EventArgs eventArgs)
		{
			// Drops the cached labels for every type, not only for the type that changed.
			_typeMap.Clear();
		}
		#region IResourceManagerExtension Members

		string IResourceManagerExtension.GetTranslatedStringFromResourceId(Type type, string resourceId, CultureInfo cultureInfo)
		{
			string retval = null;
			Dictionary<string, string> typedDictionary = null;
			lock (_typeMap)
			{
                // Saved so the UI culture can be put back after a cache build.
                var lastCultureInfo = Thread.CurrentThread.CurrentUICulture;

				// On the first call or a culture change, the thread UI culture is switched and the
				// cache is emptied. Emptying the cache guarantees the build branch below runs, and
				// that branch restores the saved culture.
				if (_lastCulture == null || !cultureInfo.ToString().Equals(_lastCulture.ToString()))
				{
					Thread.CurrentThread.CurrentUICulture = cultureInfo;
					_typeMap.Clear();
				}

				// On a cache miss, every CustomerLabels record whose OwnerClassType equals this
				// type's full name is loaded.
				if (!_typeMap.TryGetValue(type.FullName, out typedDictionary))
				{
					typedDictionary = new Dictionary<string, string>();
					string filter = "OwnerClassType = ?";
					object[] param = { type.FullName };
					IDataServiceCollection collection = ClientServerConnection.Instance.FindCollection(typeof (CustomerLabels), filter, param) as IDataServiceCollection;
					if (collection != null)
					{
						foreach (CustomerLabels label in collection)
						{
							// Translates using the UI culture that was set above.
							string translatedLabel = label.GetTranslatedLabel();
							// remove any ampresands from the translated label or the resource manager will mess up
							translatedLabel = translatedLabel.Replace("&", "");
							// Dictionary.Add throws ArgumentException if two labels for the same
							// type share a Name.
							typedDictionary.Add(label.Name, translatedLabel);
						}
						collection.Dispose();
					}
					_typeMap.Add(type.FullName, typedDictionary);

					Thread.CurrentThread.CurrentUICulture = lastCultureInfo;
					_lastCulture = cultureInfo;
				}
			}

			// A missing or empty label returns null.
			if (!typedDictionary.TryGetValue(resourceId, out retval) || String.IsNullOrEmpty(retval))
			{
				retval = null;
			}

			return retval;
		}

		IEnumerable<string> IResourceManagerExtension.SupportedTypes
		{
			get 
			{
				List<string> resourceTypes = new List<string>();
				// Each type implementing ICustomerLabelsSupport is instantiated through its public
				// parameterless constructor, only to read its TableType. The full names of those
				// table types are what is returned.
				Type[] types = TypeManager.Instance.FindTypesByInterface(typeof(ICustomerLabelsSupport));
				foreach (Type type in types)
				{
					var cls = type.InvokeMember(null, System.Reflection.BindingFlags.DeclaredOnly | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.CreateInstance, null, null, null, CultureInfo.InvariantCulture) as ICustomerLabelsSupport;
					resourceTypes.Add(cls.TableType.FullName);
				}

				return resourceTypes;	
			}
		}
		#endregion
	}
}
#pragma warning restore 1591
