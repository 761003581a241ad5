using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Collections;
using System.Collections.Concurrent;
using System.ComponentModel;
using System.Data;
using System.Management;
using System.Diagnostics;

using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Shared.Properties;
using System.Windows.Forms;

namespace LanneDex.CrossFire.Common.Shared
{
	/// <summary>
	/// Description of the DataUtilities class.
	/// </summary>
	public static class DataUtilities
	{
		/// <summary>
		/// Simple lookup cache keyed oft the type name to access the cached ClassInfo.
		/// </summary>
		private static Dictionary<string, ClassInfo> _classInfoLookup;

		static DataUtilities()
		{
			//The dictionary is keyed off of the fully qualified type name with ClassInfo as the values.
			_classInfoLookup = new Dictionary<string, ClassInfo>();

			//We setup a delegate to the TypeDescriptor.Refreshed event so that we can listen for
			//schemas that need to be refreshed.
			System.ComponentModel.TypeDescriptor.Refreshed += new System.ComponentModel.RefreshEventHandler(OnTypeRefreshed);

			//need to find down type for DataQueryService in the object set
			Type type = TypeManager.Instance["LanneDex.CrossFire.Common.Objects.DataQueryService"];
			// If the type is not loaded, DescriptorFactory stays null and GetPropertyDbType throws
			// NullReferenceException on its first use. If the type does not implement
			// IDataDescriptorFactory, the as cast also leaves it null.
			if (type != null)
			{
				DescriptorFactory = Activator.CreateInstance(type) as IDataDescriptorFactory;
			}
		}

        /// <summary>
        /// Instance of the descriptor factory implementation to use.
        /// </summary>
        private static IDataDescriptorFactory DescriptorFactory { get; set; }


        /// <summary>
        /// Helps to refresh the cached instance of type metadata for the type referenced in the e.Component 
        /// if the metadata might have changed.
        /// </summary>
        /// <param name="e"></param>
        private static void OnTypeRefreshed (System.ComponentModel.RefreshEventArgs e)
		{
			// Locks the same dictionary that GetClassInfo locks when adding, so an eviction never
			// interleaves with an insert.
			lock (_classInfoLookup)
			{
				// TypeChanged null means the refresh covered a component or an assembly rather
				// than a single type. Its scope is unknown, so all cached ClassInfo entries are
				// dropped and rebuilt lazily.
				if (e.TypeChanged != null)
				{
					//Modifying the cache to remove just the refreshed cache.
					_classInfoLookup.Remove(e.TypeChanged.FullName);
				}
				else
				{
					//We don't know what changed so we will clear the entire cache.
					_classInfoLookup.Clear();
				}
			}
		}

		/// <summary>
        /// Find the real type to use for CrossFire model types by using just the full type name.
        /// </summary>
		/// <param name="typeName">Fully qualified type name to find</param>
        /// <returns>The first found down type for this type name.</returns>
        public static Type FindTypeByName(string typeName)
		{
		    Type foundType = null;

		    if (!String.IsNullOrEmpty(typeName))
		    {
		        foundType = TypeManager.Instance[typeName];
		    }

		    return foundType;
		}

        /// <summary>
        /// Find the property type and returns the actual type of the property in the specified type. This will look up the type of the property including interfaces.
        /// </summary>
		/// <param name="type">Type that owns the property.</param>
		/// <param name="propertyName">Name of the property</param>
        /// <returns></returns>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope")]
        public static Type GetPropertyType(Type type, string propertyName)
		{
		    Type retVal = null;

            if (type != null)
            {
                // TypeDescriptor honours custom type descriptors and providers, so it can report
                // properties that reflection would not. A null name makes the
                // PropertyDescriptorCollection indexer throw.
                PropertyDescriptor propertyDescriptor = TypeDescriptor.GetProperties(type)[propertyName];
                if (propertyDescriptor != null)
                {
                    retVal = propertyDescriptor.PropertyType;
                }
            }

			return retVal;
		}

        /// <summary>
        /// Retrieves the appropriate <see cref="DbType"/> value for the specified CrossFire property.
        /// </summary>
        /// <param name="ownerType"></param>
		/// <param name="propertyName"></param>
        /// <returns></returns>
        public static DbType? GetPropertyDbType(Type ownerType, string propertyName)
        {
            // Throws when DescriptorFactory was not created in the static constructor. Returns
            // null when the descriptor or the column is missing.
            var descriptor = DescriptorFactory.CreateDefaultDescriptor(ownerType);
            if (descriptor != null)
            {
                var column = descriptor.GetColumn(descriptor.MainTable, propertyName);
                if (column != null)
                {
                    return column.DbType;
                }
            }

            return null;
        }

	    public static CoreDSO SetProperty(this CoreDSO obj, string propertyName, object value)
	    {
	        if (obj != null)
            {
                // Null objects are passed back unchanged so chained calls do not throw. The value
                // is assigned through the indexer, which may have rules of its own.
                obj[propertyName] = value;
            }

	        return obj;
	    }

        public static bool IsTranslationMissing(string translatedString)
        {
            return String.IsNullOrEmpty(translatedString) || translatedString.StartsWith("***");
        }

        public static string GetTranslatedNameFromType(string fullTypeName)
        {
            var type = FindTypeByName(fullTypeName);

            if (type != null)
            {
                return GetTranslatedNameFromType(type);
            }

            return fullTypeName;
		}

        public static string GetTranslatedNameFromType(this Type type)
        {
            string translatedName = type.FullName;

            // System types are translated from this library's resources. Resource keys replace '.'
            // with '_'. Example: System.String[] becomes System_String[], loses its last two
            // characters to give System_String, and the array format string then wraps that name.
            if (translatedName.StartsWith("System."))
            {
                //Lookup for commonly used translations from the shared resources.
                
                // Arrays are still allowed to be listed, but these lookups will fail.  We need to look up the type that is in the array,
                // remove the 2 characters that reflection appends to the type name, and then format the translated name of the type
                // in the array with the array resource.
                var isArray = translatedName.EndsWith("[]");
                translatedName = translatedName.Replace('.', '_');
                if (isArray)
                {
                    translatedName = translatedName.Substring(0, translatedName.Length - 2);
                }
                // When no resource exists, GetString returns null. For a non-array type the null
                // falls through to FullName below. For an array the null is formatted into the
                // array text first, so FullName is never reached.
                translatedName = Resources.ResourceManager.GetString(translatedName.Replace('.', '_'));
                if (isArray)
                {
                    translatedName = String.Format(Resources.System_Array, translatedName);
                }
            }
            else
            {
                translatedName = CoreUtilities.GetTranslatedNameFromType(type);
                // Missing means null, empty, or the *** marker that the translation layer uses for
                // unfound keys.
                if (IsTranslationMissing(translatedName))
			    {
				    //we could not find a translated name for the type so we will just use the property name.
				    translatedName = type.Name;
			    }
            }

            // Only an empty result falls back to FullName. A *** marker coming from the System
            // branch is returned as it is.
            if (!String.IsNullOrEmpty(translatedName))
            {
                return translatedName;
            }

            return type.FullName;
        }

        /// <summary>
        /// Get the translated name for the property.
        /// </summary>
		/// <param name="ownerType"></param>
		/// <param name="propertyName"></param>
        /// <returns></returns>
        public static string GetTranslatedNameFromProperty(Type ownerType, string propertyName)
		{
			string translatedName = propertyName;

		    // A null owner type returns the untranslated property name.
		    if (ownerType != null)
		    {
		        translatedName = CoreUtilities.GetTranslatedPropertyName(ownerType, propertyName);
		        // Falls back to the resource-id lookup only when the property translation is
		        // missing. That second result is returned even when it is missing too.
		        if (IsTranslationMissing(translatedName))
		        {
		            translatedName = CoreUtilities.GetTranslatedStringFromResourceId(ownerType, propertyName);
		        }
		    }

		    return translatedName;
		}

	    public static TClass Downcast<TClass>(this object serverResult) where TClass: class 
        {
		    // A result that is already TClass passes through. A ServerResult is unwrapped: a fault
		    // is raised as CrossFireException before any stored exception, and otherwise its
		    // OperationResult is cast. Anything else returns null.
		    var obj = serverResult as TClass;
            if (obj == null)
            {
                ServerResult result = serverResult as ServerResult;
                                
                if (result != null)
                {
                    CrossFireServiceFault fault = result.Fault;

				    if (fault != null)
				    {
					    throw new CrossFireException(fault);
				    }

				    Exception exception = result.Exception;

				    if (exception != null)
				    {
					    // Rethrowing the stored exception object resets its stack trace to this
					    // point.
					    throw exception;
				    }

				    obj = result.OperationResult as TClass;
	            }
            }

            return obj;
	    }

        /// <summary>
        /// Search for an attribute in the list.
        /// </summary>
        /// <typeparam name="TAttrType">Type of the attribute that we are looking for.</typeparam>
		/// <param name="attributes">List of attributes to search</param>
        /// <returns>Returns the attribute as found or null if the attribute could not be found in the list.</returns>
        public static TAttrType FindAttribute<TAttrType>(object [] attributes) where TAttrType : class 
        {
            return FindAttribute(typeof(TAttrType), attributes) as TAttrType;
        }

        /// <summary>
        /// Search for an attribute in the list.
        /// </summary>
        /// <param name="attributeType">Type of the attribute that we are looking for.</param>
        /// <param name="attributes">List of attributes to search</param>
        /// <returns>Returns the attribute as found or null if teh attribute could not be found in the list.</returns>
        public static Attribute FindAttribute(Type attributeType, IEnumerable<object> attributes)
        {
            Attribute attr = null;

            if (attributes != null)
            {
                // Elements are cast to Attribute, so a non-Attribute element throws
                // InvalidCastException. The first assignable match wins, including subclasses.
                foreach (Attribute attrTmp in attributes)
                {
                    if (attributeType.IsAssignableFrom(attrTmp.GetType()))
                    {
                        attr = attrTmp;
                        break;
                    }
                }
            }
            return attr;
        }

        /// <summary>
        /// Finds the property attribute based on the owning type and the property name.
        /// </summary>
        /// <param name="attributeType">Type of the attribute that we are looking for.</param>
        /// <param name="ownerType">Type that is examined for the metadata we are interested in.</param>
        /// <param name="propertyName">Name of the property that the attribute descriptors are found in.</param>
        /// <returns></returns>
        public static Attribute FindPropertyAttribute(Type attributeType, Type ownerType, string propertyName)
        {
            Attribute attr = null;

            if (ownerType != null)
            {
                PropertyDescriptor prop = TypeDescriptor.GetProperties(ownerType)[propertyName];

                if (prop != null)
                {
                    attr = FindAttribute(attributeType, prop.Attributes.OfType<object>());
                }
            }
            return attr;
        }

        /// <summary>
        /// Finds an attribute that was applied to the indicated property.
        /// </summary>
        /// <typeparam name="TAttrType">Type of the attribute that we are looking for.</typeparam>
        /// <param name="ownerType">Type that is examined for the metadata we are interested in.</param>
        /// <param name="propertyName">Name of the property that the attribute descriptors are found in.</param>
        /// <returns></returns>
        public static TAttrType FindPropertyAttribute<TAttrType>(Type ownerType, string propertyName) where TAttrType : class 
        {
            return FindPropertyAttribute(typeof(TAttrType), ownerType, propertyName) as TAttrType;
        }

		/// <summary>
		/// Finds the look up attribute on the property if it exists.
		/// </summary>
		/// <param name="objectType">Object Type that is examined for the metadata we are interested in.</param>
		/// <param name="propertyName">Name of the property that the look up attribute is applied to.</param>
		/// <returns>LookUpIDAttribute or null if the attribute does not exist.</returns>
		public static LookUpIDAttribute FindLookupAttribute(Type objectType, string propertyName)
		{
			// Throws on a null type, and returns null when no LookUpIDAttribute names the
			// property.
			var info= GetClassInfo(objectType);
			return info.FindLookupInfo(propertyName);
		}

	    public static bool IsObjectKeyTypeOnly (ObjectKey objectKey)
	    {
		    // Key-type-only means no Guid and no positive id. Null or empty Values qualify, as
		    // does a first value that is an int of 0 or less. A non-int first value qualifies only
		    // when Values is empty, so a long 0 does not count.
		    return objectKey.Guid == Guid.Empty
				    &&
				    (objectKey.Values == null || objectKey.Values.Length <= 0 || (objectKey.Values [0] is int && !((int) objectKey.Values [0] > 0)));
	    }

        public static int CountObjects(Type objectType, string whereClause, object[] whereArgs)
        {
            // -1 tells callers the server returned no collection, as distinct from a real count of
            // 0.
            int objectCount = -1;

            var collection = ClientServerConnection.Instance.FindCollection (objectType, whereClause, whereArgs, null, CollectionOptions.CountOnly) as IDataServiceCollection;

            if (collection != null)
            {
                objectCount = collection.Count;
                collection = null;
            }

            return objectCount;
        }

        public static bool IsPartitioned(Type objectType)
        {
		    var info = GetClassInfo(objectType);
		    bool ret = info.IsPartitioned;
		    info = null;
		    return ret;
        }

        public static bool IsMaintenanceModeSupported(Type objectType)
        {
            var info = GetClassInfo(objectType);
            bool ret = info.IsMaintenanceModeSupported;
            info = null;
            return ret;
        }

        /// <summary>
        /// Copies PartitionID and MaintenanceMode into the key's Tag only when the object has them.
        /// A filter test that reads those tags must allow for them to be absent.
        /// </summary>
        public static ObjectKey GetObjectKeyForFilterTest(CoreDSO dataObject)
        {
            var objectKey = new ObjectKey(dataObject.ObjectIdentifier);

            // Add the partition, and maintenance mode, to the object key if they exist
            if (dataObject.ContainsKey("PartitionID"))
            {
                objectKey.Tag ["PartitionID"] = dataObject ["PartitionID"];
            }

            if (dataObject.ContainsKey("MaintenanceMode"))
            {
                objectKey.Tag ["MaintenanceMode"] = dataObject ["MaintenanceMode"];
            }

            return objectKey;
        }


        public static bool IsTempalteLinkPersistent(Type objectType)
        {
		    var info = GetClassInfo(objectType);
		    bool ret = info.IsTempalteLinkPersistent;
		    info = null;
		    return ret;
        }

        public static bool IsUserSelectable(this Type objectType)
        {
		    var info = GetClassInfo(objectType);
		    bool ret = info.IsUserSelectable;
		    info = null;
		    return ret;
        }

		public static bool IsImportTopLevelAlways(Type objectType)
		{
			if (objectType != null)
			{
				ClassInfo info = GetClassInfo(objectType);
				if (info != null)
				{
					// Null or unattributed types return false rather than throwing. Most other
					// wrappers here throw on a null type, via FullName in GetClassInfo.
					if (info.ConfigClassAttribute == null)
					{
						return false;
					}
					return info.ConfigClassAttribute.ImportTopLevelAlways;
				}
			}
			return false;
        }

        public static UserSelectableParams IsUserSelectable(Type objectType, System.Reflection.PropertyInfo propertyInfo)
        {
		    var info = GetClassInfo(objectType);
		    UserSelectableParams ret = info.IsPropertyUserSelectable(propertyInfo);
		    info = null;
		    return ret;
        }

        public static UserSelectableParams IsUserSelectable(PropertyDescriptor property)
        {
            // The owning type comes from ComponentType, so the cached ClassInfo is the one for the
            // declaring component type.
            var info = GetClassInfo(property.ComponentType);
            UserSelectableParams ret = info.IsPropertyUserSelectable(property);
            info = null;
            return ret;
        }

        public static bool IsExportable(Type objectType)
        {
		    var info = GetClassInfo(objectType);
		    bool ret = info.IsExportable;
		    info = null;
		    return ret;
        }

        public static bool IsSupportedInVersion(Type objectType)
        {
		    var info = GetClassInfo(objectType);
		    bool ret = info.IsSupportedInVersion;
		    info = null;
		    return ret;
        }

        public static bool IsLookup(Type objectType, string propertyName, out string linkedPropertyName)
        {
		    var info = GetClassInfo(objectType);
		    bool ret = info.IsPropertyLookup(propertyName, out linkedPropertyName);
		    info = null;
		    return ret;
        }

        public static bool IsSupportedInVersion(Type objectType, System.Reflection.PropertyInfo propertyInfo)
        {
		    var info = GetClassInfo(objectType);
		    bool ret = info.IsPropertySupportedInVersion(propertyInfo);
		    info = null;
		    return ret;
        }

        public static Type[] FindSelectableDerivedClasses (Type baseClassType, bool includeAll = false)
        {
            Type[] types = null;

            if (baseClassType != null)
            {
                var derivedTypes = TypeManager.Instance.FindTypesByBase(baseClassType);
                // includeAll returns every concrete derived type. Otherwise only user-selectable
                // types are returned, which also excludes types not supported in the running
                // version. A null base type returns null, not an empty array.
                types = includeAll? derivedTypes.Where(type => !type.IsAbstract).ToArray() : derivedTypes.Where(type => IsUserSelectable(type)).ToArray() ;
            }

            return types;
        }

        public static bool IsTypeLicensed (Type type)
        {
            bool typeLicensed = false;
            Guid? optionsGuid = null;

            if (type != null)
            {
                // GetMethod by name alone throws AmbiguousMatchException if the type has
                // overloaded GetOptionsGuid methods.
                var member = type.GetMethod("GetOptionsGuid");

                // A type with no static GetOptionsGuid counts as licensed without asking the
                // server. An instance-only method is treated the same way. A null type is
                // unlicensed.
                if ((member != null) && (member.IsStatic))
                {
                    // The unboxing cast requires the method to return Guid. Any other return type
                    // throws InvalidCastException here.
                    optionsGuid = (Guid) member.Invoke(null, null);
                }
                else
                {
                    // Innate is automatically licensed
                    typeLicensed = true;
                }
            }

            if (optionsGuid != null)
            {
                var response = ClientServerConnection.Instance.ServiceRequest(typeof (IConsentAuthority).FullName, "IsOptionLicensed", new object[] {optionsGuid.Value});
                // A null or non-bool server answer counts as unlicensed. A null response object
                // throws instead, because it is not guarded here.
                typeLicensed = (bool?) response.OperationResult ?? false;
            }

            return typeLicensed;
        }

        public static bool IsFeatureLicensed(string featureGuid)
        {
            try
            {
                var response = ClientServerConnection.Instance.ServiceRequest(typeof(TORLEVO.Enterprise.Common.Services.ILicenseProvider).FullName,
                                                                              "IsFeatureLicensed",
                                                                              new object[] { featureGuid, string.Empty });
                // Any failure, including a thrown exception or a non-bool result, reports the
                // feature as unlicensed.
                return response.OperationResult as bool? ?? false;
            }
            catch (Exception)
            {
                return false;
            }
        }

		private static ClassInfo GetClassInfo(Type objectType)
		{
			ClassInfo info = null;
			// The lookup and the add are made under the same lock as the refresh handler.
			//Lookup the class info to see if it has been loaded.
			lock (_classInfoLookup)
			{
				if (!_classInfoLookup.TryGetValue(objectType.FullName, out info))
				{
					info = new ClassInfo(objectType);
					_classInfoLookup.Add(objectType.FullName, info);
				}
			}
			return info;
		}

		
		/// <summary>Convert a string containing XML data into a byte array so it will fit in the an image columns in the DB */</summary>
		public static byte[] ConvertXmlToBytes(string xmlString)
		{ 
			byte[] returnValue = null;
			if (!string.IsNullOrEmpty(xmlString))
			{
				// Null or empty input returns null rather than an empty array. The reverse
				// conversion returns "" for both, so an empty string does not round-trip as it is.
				returnValue = System.Text.Encoding.UTF8.GetBytes(xmlString);
			}
			return returnValue;		
		}

		/// <summary>Convert a byte string containing XML data into a string so the application can use it */</summary>
		public static string ConvertBytesToXml(byte [] theBytes)
		{ 
			string returnValue = "";
			if (theBytes != null && theBytes.Length > 0)
			{
				returnValue = Encoding.UTF8.GetString(theBytes);
			}
			return returnValue;		
		}

        public static ConfigurableClassLocalityType LocalityType(Type objectType)
        {
		    var info = GetClassInfo(objectType);
		    var ret = info.LocalityType;
		    info = null;
		    return ret;
        }

		public static bool ExistInDefaultPartitionOnly(Type objectType)
		{
			var info = GetClassInfo (objectType);
			bool ret = info.ExistInDefaultPartitionOnly;
			info = null;
			return ret;
		}

		public static bool ExistOnMAS(Type objectType)
		{
			var info = GetClassInfo(objectType);
			bool ret = info.ExistOnMAS;
			info = null;
			return ret;
		}

		/// <summary>
		/// Returns true if a string contains invalid xml characters.
		/// </summary>
		/// <param name="stringToCheck">The string to check</param>
		/// <returns>True if the string contains invalid characters that cannot be placed inside XML.</returns>
		public static bool ContainsInvalidXMLCharacters(string stringToCheck)
		{
			// Each UTF-16 char is tested on its own. Surrogate halves (D800 to DFFF) fall outside
			// both allowed ranges, so any supplementary character such as an emoji is reported
			// invalid even though XML allows it. A null string throws.
			bool hasInvalidXMLCharacter = false;
			//XML invalid characters are possible for throwing exceptions.
			//   0x10000 -> 0xFFFFF / 0x10FFFF
			//   0xD800  -> 0xDBFF  / 0xDC00  -> 0xDFFF
			//   0xE000  -> 0xFFFD / 0x10FFFF / 0xFFFE  -> 0xFFFF
			for (int i = 0; i < stringToCheck.Length && hasInvalidXMLCharacter == false; i++)
			{
				//only valid characters are tab, LF, CR, 0x20 to 0xD7FF, 0xE000 to 0xFFFD, and 0x10000 to 0x10FFFF.  
				 char charToCheck = stringToCheck[i];
				 if (charToCheck != '\t' && charToCheck != '\n' && charToCheck != '\r')
				 {
					// Allowed: tab, LF, CR, 0x20 to 0xD7FF, and 0xE000 to 0xFFFD. Example: 0x0B
					// fails the first test and then the second, so it is flagged.
					if (charToCheck < 0x20 || charToCheck > 0xD7FF)
					{
						if (charToCheck < 0xE000 || charToCheck > 0xFFFD)
						{
							hasInvalidXMLCharacter = true;
						}
					}
				 }
			}
			return hasInvalidXMLCharacter;
		}

		/// <summary>
		/// Private Support class for handling the caching of type information.
		/// </summary>
		private class ClassInfo
        {
            private Type _objectType;
            private bool? _isUserSelectable;
            private bool? _isExportable;
            private bool? _isPartitioned;
            private bool? _isSupportedInVersion;
            private bool? _isTempalteLinkPersistent;
            private ConfigurableClassLocalityType? _localityType;
			private ConfigurableClassAttribute _configClassAttribute;

		    private bool? _existInDefaultPartitionOnly;
		    private bool? _existOnMAS;
            private bool? _isMaintenanceModeSupported;

            /// <summary>Code constructor deferring to DataUtilities. </summary>
			internal ClassInfo (Type objectType)
			{
				_objectType = objectType;
			}
            /// <summary>Get the ConfigurableClassAttribute.</summary>
			internal ConfigurableClassAttribute ConfigClassAttribute
			{
				get {
					if (_configClassAttribute == null) {
						var attributes = _objectType.GetCustomAttributes (typeof (ConfigurableClassAttribute), true);
						if (attributes != null && attributes.Length > 0) {
							_configClassAttribute = (ConfigurableClassAttribute)attributes [0];
						}
					}
					return _configClassAttribute;
				}
			}
            /// <summary>Based on the TypeInformation determine if the object type is user selectable including the version check.</summary>
            internal bool IsUserSelectable
            {
                get 
                {
                    if (_isUserSelectable == null)
                    {
                        // A type not supported in this version is never user selectable, whatever
                        // its attribute says. A type without UserSelectableAttribute is not
                        // selectable either.
                        if (!IsSupportedInVersion)
                        {
                            _isUserSelectable = false;
                        }
                        else
                        {
                            var attributes = _objectType.GetCustomAttributes(typeof(UserSelectableAttribute), true);
                            if (attributes == null || attributes.Length == 0)
                            {
                                _isUserSelectable = false;
                            }
                            else
                            {
                                _isUserSelectable = ((UserSelectableAttribute)attributes[0]).UserSelectableParam != UserSelectableParams.False;
                                attributes = null;
                            }
                        }
                    }
                    return _isUserSelectable.Value;
                }
            }
            /// <summary>Based on the TypeInformation determine if the object type is exportable including the version check.</summary>
            internal bool IsExportable
            {
                get
                {
                    if (_isExportable == null)
                    {
                        if (!IsSupportedInVersion)
                        {
                            _isExportable = false;
                        }
                        else
                        {
                            // Exportable requires user selectable. Without
                            // ConfigurableClassAttribute a selectable type stays exportable, and
                            // with the attribute its IsExportable value decides.
                            _isExportable = IsUserSelectable;
                            if (_isExportable.Value)
                            {
                                var attributes = _objectType.GetCustomAttributes(typeof(ConfigurableClassAttribute), true);
                                //Only need to do all this checking if the object is still user selectable and
                                //if the object is supported in the appServerVersion.
                                if(attributes != null && attributes.Length > 0)
                                {
                                    _isExportable = ((ConfigurableClassAttribute)attributes[0]).IsExportable;
                                    attributes=null;
                                }
                            }
                        }
                    }
                    return _isExportable.Value;
                }
            }
            /// <summary>Checks for the existance of PartitionID to determine if the object type is partitioned including the version check.</summary>
            internal bool IsPartitioned
            {
                get
                {
                    if (_isPartitioned == null)
                    {
                        // GetProperty by name throws AmbiguousMatchException if the type has more
                        // than one PartitionID property, for example when one hides another. The
                        // same applies to TemplateID and MaintenanceMode below.
                        var prop = _objectType.GetProperty("PartitionID");
                        _isPartitioned = (prop != null);
                        prop = null;
                    }
                    return _isPartitioned.Value;
                }
            }
            /// <summary>Checks to see if the object type is supported in the current application server version.</summary>
            internal bool IsSupportedInVersion
            {
                get
                {
                    if (_isSupportedInVersion == null)
                    {
                        //If the assembly file version of the object type is less than the MinimumSupportedVersion then the object type is not supported.
                        _isSupportedInVersion = true;
                        var attributes = _objectType.GetCustomAttributes(typeof(UserSelectableAttribute), true);
                        if (attributes != null && attributes.Length > 0 && ((UserSelectableAttribute)attributes[0]).MinimumSupportedVersion != null)
                        {
                            // The Version constructor throws on a string it cannot parse, and that
                            // exception escapes the property getter. Only major and minor are
                            // compared, so build and revision in the minimum are ignored.
                            Version minVersion = new Version(((UserSelectableAttribute)attributes[0]).MinimumSupportedVersion);
                            int minMajorVersion = minVersion.Major;
                            int minMinorVersion = minVersion.Minor;
                            if (minVersion != null)
                            {
                                minVersion = null;
                            }

							int majorVersion = AssemblyFileVersionInfo.Major(_objectType);
							int minorVersion = AssemblyFileVersionInfo.Minor(_objectType);

                            // Example: the minimum is 3.2 and the assembly is 3.1, so the type is
                            // unsupported. 4.0 against the same minimum is supported.
                            if (majorVersion < minMajorVersion || (majorVersion == minMajorVersion && minorVersion < minMinorVersion))
                            {
                                _isSupportedInVersion = false;
                            }
                        }

                        //We have a supported minimum version then we still have to make sure we are either the MAS or a standalone and if it's the standalone we need to check to see
                        //if it's multiserver enabled.
                        if (_isSupportedInVersion.Value)
                        {
                            attributes = _objectType.GetCustomAttributes(typeof(ConfigurableClassAttribute), true);
                            if (attributes != null && attributes.Length > 0)
                            {
                                var configurableClassAttribute = (ConfigurableClassAttribute)attributes[0];

                                // With ConfigurableClassAttribute present, support also depends on
                                // the server mode. Standalone-supported types need multi-server
                                // not authorized, and app-server types need it authorized. The
                                // result is cached, so a later change of mode is not seen until
                                // the entry is refreshed.
                                _isSupportedInVersion = (configurableClassAttribute.SupportedByStandalone &&
                                                         !TORLEVO.Enterprise.Common.Services.ApplicationServerClient.Instance.IsMultiServerEnvironmentAuthorized)
                                                        || (configurableClassAttribute.SupportedByAppServer &&
                                                            TORLEVO.Enterprise.Common.Services.ApplicationServerClient.Instance.IsMultiServerEnvironmentAuthorized);
                                configurableClassAttribute = null;
                            }
                        }
                        attributes = null;
                    }
                    return _isSupportedInVersion.Value;
                }
            }
            /// <summary>Get the user selectable parameters for a specified class property.</summary>
            internal UserSelectableParams IsPropertyUserSelectable(PropertyDescriptor property)
            {
                UserSelectableParams ret = UserSelectableParams.False;

                // Any property not supported in this version is reported as False before its
                // attribute is looked at. The first UserSelectableAttribute found decides.
                if (IsPropertySupportedInVersion(property))
                {
                    foreach (var attr in property.Attributes)
                    {
                        if (attr is UserSelectableAttribute)
                        {
                            ret = ((UserSelectableAttribute)attr).UserSelectableParam;
                            break;
                        }
                    }
                }
                return ret;
            }
            internal UserSelectableParams IsPropertyUserSelectable(System.Reflection.PropertyInfo propertyInfo)
            {
                if (!IsPropertySupportedInVersion(propertyInfo))
                {
                    return UserSelectableParams.False;
                }

                var attributes = propertyInfo.GetCustomAttributes(typeof(UserSelectableAttribute), true);
                if(attributes == null || attributes.Length == 0)
                {
                    return UserSelectableParams.False;
                }
                var ret = ((UserSelectableAttribute)attributes[0]).UserSelectableParam;
                attributes = null;
                return ret;
            }
            /// <summary>Checks to see if the property is a LookUp based on the DataServiceLayer attributes.</summary>
            internal bool IsPropertyLookup(string propertyName, out string linkedPropertyName)
            {
                linkedPropertyName = null;
                LookUpIDAttribute lookUpAttribute = FindLookupInfo(propertyName);
                bool isLookup = (lookUpAttribute != null);
                if (isLookup)
                {
                    // A linked property name is given only for type lookups, or for lookups with
                    // no fixed target type. Otherwise the property is still a lookup but
                    // linkedPropertyName stays null.
                    if (lookUpAttribute.TargetType == null ||
                        (lookUpAttribute.IsTypeLookup))
                    {
                        linkedPropertyName = lookUpAttribute.PersistentTypeProperty;
                    }
                }
                return isLookup;
            }
			internal LookUpIDAttribute FindLookupInfo(string propertyName)
			{
				LookUpIDAttribute foundAttribute =null;
				// LookUpIDAttribute is read from the class, not the property. Each attribute names
				// its property, and the first match by exact, case-sensitive name wins.
				var attributes = _objectType.GetCustomAttributes(typeof(LookUpIDAttribute), true);
				if (attributes != null)
				{
					foreach (LookUpIDAttribute lookUpAttribute in attributes)
					{
						if (lookUpAttribute.PropertyName == propertyName)
						{
							foundAttribute = lookUpAttribute;
							break;
						}
					}
					attributes = null;
				}
				return foundAttribute;
			}
			/// <summary>Checks to see if the property is supported in the current application server version.</summary>
            internal bool IsPropertySupportedInVersion(System.Reflection.PropertyInfo propertyInfo)
            {
                //If the assembly file version of the object type is less than the MinimumSupportedVersion of the property then the property is not supported.
                bool returnValue = true;
                var attributes = propertyInfo.GetCustomAttributes(typeof(UserSelectableAttribute), true);
                if (attributes != null && attributes.Length > 0)
                {
                    returnValue = IsPropertySupportedInVersion((UserSelectableAttribute)attributes[0]);
                    attributes = null;
                }
                return returnValue;
            }
            /// <summary>Checks to see if the property is supported in the current application server version.</summary>
            internal bool IsPropertySupportedInVersion(PropertyDescriptor property)
            {
                //If the assembly file version of the object type is less than the MinimumSupportedVersion of the property then the property is not supported.
                bool returnValue = true;
                foreach (var attr in property.Attributes)
                {
                    if (attr is UserSelectableAttribute)
                    {
                        returnValue = IsPropertySupportedInVersion((UserSelectableAttribute)attr);
                        break;
                    }
                }
                return returnValue;
            }
            /// <summary>
            /// Compares the property's minimum against the owning type's assembly file version, the
            /// same rule the class-level check uses.
            /// </summary>
            internal bool IsPropertySupportedInVersion(UserSelectableAttribute attr)
            {
                bool returnValue = true;
                if (attr.MinimumSupportedVersion != null)
                {
                    Version minVersion = new Version(attr.MinimumSupportedVersion);
                    int minMajorVersion = minVersion.Major;
                    int minMinorVersion = minVersion.Minor;
                    minVersion = null;

					int majorVersion = AssemblyFileVersionInfo.Major(_objectType);
					int minorVersion = AssemblyFileVersionInfo.Minor(_objectType);

                    if (majorVersion < minMajorVersion || (majorVersion == minMajorVersion && minorVersion < minMinorVersion))
                    {
                        returnValue = false;
                    }
                }
                return returnValue;
            }
            /// <summary>Checks to see if the object type has a TemplateID existing as a persistant field into the DB.</summary>
            internal bool IsTempalteLinkPersistent
            {
                get
                {
                    if (_isTempalteLinkPersistent == null)
                    {
                        var prop = _objectType.GetProperty("TemplateID");
                        _isTempalteLinkPersistent = (prop != null);
                    }
                    return _isTempalteLinkPersistent.Value;
                }
            }


            internal bool IsMaintenanceModeSupported
            {
                get
                {
                    if (_isMaintenanceModeSupported == null)
                    {
                        var prop = _objectType.GetProperty("MaintenanceMode");
                        _isMaintenanceModeSupported = (prop != null);
                        prop = null;
                    }

                    return _isMaintenanceModeSupported.Value;
                }
            }

            internal ConfigurableClassLocalityType LocalityType
            {
                get
                {
                    if (_localityType == null)
                    {
                        var attributes = _objectType.GetCustomAttributes(typeof(ConfigurableClassAttribute), true);
                        if (attributes != null && attributes.Length > 0)
                        {
                            _localityType = ((ConfigurableClassAttribute)attributes[0]).LocalityType;
                            attributes = null;
                        }
                        // No attribute, or an attribute without a value, defaults to LocalOnly.
                        if (_localityType == null)
                        {
                            _localityType = ConfigurableClassLocalityType.LocalOnly;
                        }
                    }
                    return _localityType.Value;
                }
            }



		internal bool ExistInDefaultPartitionOnly
		{
			get
			{
				if (_existInDefaultPartitionOnly == null)
				{
					var attributes = _objectType.GetCustomAttributes(typeof(ConfigurableClassAttribute), true);
					if (attributes != null && attributes.Length > 0)
					{
						_existInDefaultPartitionOnly = ((ConfigurableClassAttribute)attributes[0]).ExistInDefaultPartitionOnly;
						attributes = null;
					}
					if (_existInDefaultPartitionOnly == null)
					{
						_existInDefaultPartitionOnly = false;
					}
				}
				return _existInDefaultPartitionOnly.Value;
			}
		}

		internal bool ExistOnMAS
		{
			get
			{
				if (_existOnMAS == null)
				{
					var attributes = _objectType.GetCustomAttributes(typeof(ConfigurableClassAttribute), true);
					if (attributes != null && attributes.Length > 0)
					{
						_existOnMAS = ((ConfigurableClassAttribute)attributes[0]).ExistOnMAS;
						attributes = null;
					}
					// Without ConfigurableClassAttribute a type is assumed to exist on the MAS.
					// ExistInDefaultPartitionOnly instead defaults to false.
					if (_existOnMAS == null)
					{
						_existOnMAS = true;
					}
				}
				return _existOnMAS.Value;
			}
		}
		}

        /// <summary>
        /// Hands out one lock object per id, so callers can serialise work on a single object
        /// without one global lock. The lock objects are created and owned here. Callers only lock
        /// on them.
        /// </summary>
        public class ObjectLocks<ObjectID>
        {
            public const int     DefaulMaxtNumObjectLocks = 1000;

            public ObjectLocks(int maxNumObjectLocks = DefaulMaxtNumObjectLocks)
            {
                _maxNumObjectLocks = maxNumObjectLocks;

                // A maximum of -1 means no limit and no preset capacity. Any other value is passed
                // on as the initial capacity, so a negative value other than -1 makes the
                // Dictionary constructor throw.
                if (_maxNumObjectLocks == -1)
                {
                    _objectLocks = new Dictionary<ObjectID, object>();
                }
                else
                {
                    _objectLocks = new Dictionary<ObjectID, object>(_maxNumObjectLocks);
                }
            }

            public virtual object GetLock(ObjectID objectID, bool trace = false)
            {
                // One synchronizer guards lookup and insertion, so two threads asking for a new id
                // at once get the same lock object. The field is static, so every instance of the
                // same closed generic type shares it. Instances with the same ObjectID type
                // contend with each other even though their dictionaries are separate.
                lock (_getLockSynchronizer)
                {
                    object objectLock = null;
                    if (_objectLocks.TryGetValue(objectID, out objectLock))
                    {
                        Trace.WriteLineIf(trace, string.Format(" ObjectLocks: \r\n\r\n Returning lock for object with id: {0} ", objectID));

                        return objectLock;
                    }

                    // The cache is dropped all at once, not trimmed, once it holds more than the
                    // maximum. With the default of 1000, the 1002nd distinct id clears all 1001
                    // entries first, because the test is Count > max rather than >=. After a
                    // clear, a caller that asks again for an id it already held gets a new object.
                    // Two threads can then hold different lock objects for the same id, so the
                    // mapping is only stable between clears.
                    if (_maxNumObjectLocks != -1 && _objectLocks.Count > _maxNumObjectLocks)
                    {
                        Trace.WriteLineIf(trace, string.Format(" ObjectLocks: \r\n\r\n Clearing locks: Max Locks Allowed: {0} ", _maxNumObjectLocks));

                        _objectLocks.Clear();
                    }

                    objectLock = new object();

                    // Note that this could replacing an existing key, add or update
                    _objectLocks [objectID] = objectLock;

                    Trace.WriteLineIf(trace, string.Format(" ObjectLocks: \r\n\r\n Adding and returning lock for object with id: {0} ", objectID));

                    return objectLock;
                }
            }

            private int _maxNumObjectLocks;
            private IDictionary<ObjectID, object> _objectLocks;

            private static object _getLockSynchronizer = new object();
        }


        public class DataServiceLayerHelper
        {
            #region PUBLIC METHODS

            /// <summary>
            /// Find an existing object in the database. The object will be uniquely queried using the objectID and
            /// the objectType. No GUIDs are used in the process and no objects will be cached locally.
            /// </summary>
            /// <param name="objectKey">Key containing the ObjectID to find in the database.</param>
            /// <param name="loadContainer">True to load the container columns.</param>
            /// <param name="traceMessage">Return any trace messages that occured when trying to find the Object.</param>
            /// <param name="errorMessage">Return any error message that may have been returned by the operation</param>
            /// <returns></returns>
            static public IDataServiceObject FindObject(ObjectKey objectKey, bool loadContainer, ref string traceMessage, ref string errorMessage)
            {
                object result = ClientServerConnection.Instance.FindObject(objectKey, loadContainer);

                if (result == null)
                {
                    // Trace text is produced only when the caller passes a non-null traceMessage.
                    // Passing null turns it off and keeps the stack capture from running.
                    if (traceMessage != null)
                    {
                        var st = new StackTrace();
                        traceMessage = string.Format ("DataServiceLayerHelper: FindObject: Unable to find a '{0}' object with ObjectID={1}, Guid={2}{3}{4}",
                                                        objectKey.ClassType.FullName,
                                                        (objectKey.Values != null && objectKey.Values.Count() > 0) ? objectKey.Values [0] : 0,
                                                        objectKey.Guid, Environment.NewLine, st.ToString());
                    }
                }
                else if (result is ServerResult)
                {
                    ServerResult serverResult = result as ServerResult;
                    if (serverResult != null)
                    {
                        if (serverResult.Fault != null)
                        {
                            var st = new StackTrace();
                            errorMessage =
                                string.Format("DataServiceLayerHelper: FindObject: The following fault '{0}' occurred while attempting to find a '{1}' object with ObjectID={2}, Guid={3}{4}{5}",
                                                serverResult.Fault,
                                                objectKey.ClassType,
                                                (objectKey.Values != null && objectKey.Values.Count() > 0) ? objectKey.Values [0] : 0,
                                                objectKey.Guid, Environment.NewLine, st.ToString());
                        }
                        else if (serverResult.Exception != null)
                        {
                            var st = new StackTrace();
                            errorMessage =
                                string.Format("DataServiceLayerHelper: FindObject: The following exception '{0}' occurred while attempting to find a '{1}' object with ObjectID={2}, Guid={3}{4}{5}",
                                                serverResult.Exception,
                                                objectKey.ClassType,
                                                (objectKey.Values != null && objectKey.Values.Count() > 0) ? objectKey.Values [0] : 0,
                                                objectKey.Guid, Environment.NewLine, st.ToString());
                        }
                    }
                }

                //ok let's see if the result is a CoreDSO
                return result as IDataServiceObject;
            }

            /// <summary>
            /// Find an existing object in the database. The object will be uniquely queried using the objectID and
            /// the objectType. No GUIDs are used in the process and no objects will be cached locally.
            /// </summary>
            /// <param name="objectID">ObjectID to find in the database.</param>
            /// <param name="objectType">Type of object to find i.e CapabilitiesObject.</param>
            /// <param name="loadContainer">True to load the container columns.</param>
            /// <param name="traceMessage">Return any trace messages that occured when trying to find the Object.</param>
            /// <param name="errorMessage">Return any error message that may have been returned by the operation</param>
            /// <returns></returns>
            /// <summary>
            /// The object of type T with the ID, as FindObject by ID finds it; false when there is
            /// none (or it is not a T).
            /// </summary>
            static public bool FindObject<T>(int objectID, bool loadContainer, ref string traceMessage, ref string errorMessage, out T result) where T : class
            {
                result = FindObject(objectID, typeof(T), loadContainer, ref traceMessage, ref errorMessage) as T;
                return result != null;
            }

            /// <summary>
            /// The object of type T with the GUID, as FindObject by GUID finds it; false when there
            /// is none (or it is not a T).
            /// </summary>
            static public bool FindObject<T>(Guid guid, bool loadContainer, ref string traceMessage, ref string errorMessage, out T result) where T : class
            {
                result = FindObject(guid, typeof(T), loadContainer, ref traceMessage, ref errorMessage) as T;
                return result != null;
            }

            /// <summary>
            /// The first object of type T that the where clause finds; false when there is none. A
            /// fault or exception from the server is put in errorMessage.
            /// </summary>
            static public bool FindObject<T>(string whereClause, object[] args, bool loadContainer, ref string traceMessage, ref string errorMessage, out T result) where T : class
            {
                object found = ClientServerConnection.Instance.FindObject(typeof(T), whereClause, args, loadContainer);
                ServerResult serverResult = found as ServerResult;
                if (serverResult != null)
                {
                    if (serverResult.Fault != null)
                    {
                        errorMessage = string.Format("DataServiceLayerHelper: FindObject: The following fault '{0}' occurred while attempting to find a '{1}' where {2}", serverResult.Fault, typeof(T).FullName, whereClause);
                    }
                    else if (serverResult.Exception != null)
                    {
                        errorMessage = string.Format("DataServiceLayerHelper: FindObject: The following exception '{0}' occurred while attempting to find a '{1}' where {2}", serverResult.Exception, typeof(T).FullName, whereClause);
                    }
                }
                result = found as T;
                if (result == null && traceMessage != null && serverResult == null)
                {
                    traceMessage = string.Format("DataServiceLayerHelper: FindObject: Unable to find a '{0}' object where {1}", typeof(T).FullName, whereClause);
                }
                return result != null;
            }

            static public IDataServiceObject FindObject (int objectID, Type objectType, bool loadContainer, ref string traceMessage, ref string errorMessage)
            {
                ObjectKey objectKey = new ObjectKey();
                objectKey.TypeFullName = objectType.FullName;
                objectKey.Values = new object[] { objectID };
    
                return FindObject(objectKey, loadContainer, ref traceMessage, ref errorMessage);
            }

            /// <summary>
            /// Find an existing object in the database. The object will be uniquely queried using the objectGuid and
            /// the objectType. 
            /// </summary>
            /// <param name="guid">Guid to find in the database and create locally.</param>
            /// <param name="objectType">Type of object to find i.e CapabilitiesObject.</param>
            /// <param name="loadContainer">True to load the container columns.</param>
            /// <param name="traceMessage">Return any trace messages that occured when trying to find the Object.</param>
            /// <param name="errorMessage">Return any error message that may have been returned by the operation</param>
            /// <returns></returns>
            static public IDataServiceObject FindObject(Guid guid, Type objectType, bool loadContainer, ref string traceMessage, ref string errorMessage)
            {
                // The query is on the GUID column, so this overload's result does not depend on
                // ObjectID.
                object result = ClientServerConnection.Instance.FindObject(objectType, "GUID = ?", new object[] { guid});

                if (result is ServerResult)
                {
                    ServerResult serverResult = result as ServerResult;
                    if (serverResult != null)
                    {
                        if (serverResult.Fault != null)
                        {
                            var st = new StackTrace();
                            errorMessage =
                                string.Format ("DataServiceLayerHelper: FindObject: The following fault '{0}' occurred while attempting to find a '{1}', Guid={2}{3}{4}",
                                                serverResult.Fault,
                                                objectType.FullName,
                                                guid, Environment.NewLine, st.ToString());
                        }
                        else if (serverResult.Exception != null)
                        {
                            var st = new StackTrace();
                            errorMessage =
                                string.Format("DataServiceLayerHelper: FindObject: The following exception '{0}' occurred while attempting to find a '{1}' Guid={2}{3}{4}",
                                                serverResult.Exception,
                                                objectType.FullName,
                                                guid, Environment.NewLine, st.ToString());
                        }
                    }
                }
                else if (result != null)
                {
                    // A result that is neither a ServerResult nor null is cast directly. Any other
                    // type throws InvalidCastException, unlike the key overload, which returns
                    // null.
                    return (IDataServiceObject)result;
                }
                else if (traceMessage != null)
                {
                    var st = new StackTrace();
                    traceMessage =
                        string.Format("DataServiceLayerHelper: FindObject: Unable to find a '{0}', with Guid={1}{2}{3}",
                                        objectType.FullName,
                                        guid, Environment.NewLine, st.ToString());
                }

                return null;
            }

            /// <summary>
            /// Find the number of objects that match the where clause.  This call is much more efficienct then FindCollection call.
            /// </summary>
            /// <typeparam name="T">Type of the object which includes eg: StringValue so we can access the DB.</typeparam>
            /// <param name="where">Where string to use when looking for records in the database.</param>
            /// <param name="args">Arguments for the where clause.</param>
            /// <param name="errorMessage">Return any error message that may have been returned by the operation</param>
            /// <param name="count">Count of objects found.</param>
            /// <returns></returns>
            static public bool FetchCountOnly<T>(string where, object[] args, ref string errorMessage, out int count) where T : DataServiceObject
            {
                Type targetType = typeof(T);

                return FetchCountOnly(targetType, where, args, ref errorMessage, out count);
            }

            /// <summary>
            /// Find the number of objects that match the where clause using the specified type name.  This call is much more efficienct then FindCollection call.
            /// </summary>
            /// <param name="targetType">Target Type.</param>
            /// <param name="where">Where string to use when looking for records in the database.</param>
            /// <param name="args">Arguments for the where clause.</param>
            /// <param name="errorMessage">Return any error message that may have been returned by the operation</param>
            /// <param name="count">Count of objects found.</param>
            /// <returns></returns>
            static public bool FetchCountOnly(Type targetType, string where, object[] args, ref string errorMessage, out int count)
            {
                count = 0;

                var collectionCriteria = new CollectionCriteria();
                // CountOnly asks the server for the count without the rows. Returns true with the
                // count on success. On failure it returns false with count left at 0, and
                // errorMessage is set only when the server reported a fault or exception.
                collectionCriteria.CollectionOptions = CollectionOptions.CacheOnClient | CollectionOptions.CountOnly;
                collectionCriteria.TypeFullName = targetType.FullName;
                collectionCriteria.WhereClause = where;
                collectionCriteria.Arguments = args;

                var theObject = ClientServerConnection.Instance.FindCollection(collectionCriteria);

                var myDSC = theObject as DataServiceCollection;
                if (myDSC != null)
                {
                    count = myDSC.Count;
                    return true;
                }

                var result = theObject as ServerResult;

                if (result != null)
                {
                    if (result.Fault != null)
                    {
                        var st = new StackTrace();
                        var theParameters = new StringBuilder();

                        if (args != null)
                        {
                            for (int i = 0; i < args.Length; i++)
                            {
                                theParameters.Append(string.Format("Arg_{0}={1}{2}", i, args[i] == null ? "NULL" : args[i].ToString(), Environment.NewLine));
                            }
                        }

                        errorMessage =
                            string.Format("DataServiceLayerHelper: FetchCountOnly: The following fault '{0}' occurred while attempting to find how many objects of type {1} exist with whereClause={2} and args={3}{4}{5}",
                                            result.Fault, targetType.FullName,
                                            @where, theParameters, Environment.NewLine, st.ToString());
                    }
                    else if (result.Exception != null)
                    {
                        var st = new StackTrace();
                        var theParameters = new StringBuilder();

                        if (args != null)
                        {
                            for (int i = 0; i < args.Length; i++)
                            {
                                theParameters.Append(string.Format("Arg_{0}={1}{2}", i, args[i] == null ? "NULL" : args[i].ToString(), Environment.NewLine));
                            }
                        }


                        errorMessage =
                            string.Format("DataServiceLayerHelper: FetchCountOnly: The following exception '{0}' occurred while attempting to find how many objects of type {1} exist with whereClause={2} and args={3}{4}{5}",
                                            result.Exception, targetType.FullName,
                                            @where, theParameters, Environment.NewLine, st.ToString());
                    }
                }

                return false;
            }

            /// <summary>
            /// Find an existing DataServiceCollection in the database based on the passed in parameters.
            /// </summary>
            /// <typeparam name="T">Type of the object which includes eg: StringValue so we can access the DB.</typeparam>
            /// <param name="where">Where string to use when looking for collection items in the database.</param>
            /// <param name="args">Arguments for the where clause.</param>
            /// <param name="traceMessage">Return any trace messages that occured when trying to find the Object.</param>
            /// <param name="errorMessage">Return any error message that may have been returned by the operation</param>
            /// <param name="dsc">DataServiceCollection object to be returned.</param>
            /// <returns></returns>
            static public bool FindCollection<T> (string @where, object [] args, ref string traceMessage, ref string errorMessage, out DataServiceCollection dsc) where T: DataServiceObject
            {
                return FindCollection<T>(@where, args, ref traceMessage, ref errorMessage, null, out dsc);
            }

            /// <summary>
            /// Find an existing DataServiceCollection in the database based on the passed in parameters.
            /// </summary>
            /// <typeparam name="T">Type of the object which includes eg: StringValue so we can access the DB.</typeparam>
            /// <param name="where">Where string to use when looking for collection items in the database.</param>
            /// <param name="args">Arguments for the where clause.</param>
            /// <param name="traceMessage">Return any trace messages that occured when trying to find the Object.</param>
            /// <param name="errorMessage">Return any error message that may have been returned by the operation.</param>
            /// <param name="properties">List of properties to load up.</param>
            /// <param name="dsc">DataServiceCollection object to be returned.</param>
            /// <returns></returns>
            static public bool FindCollection<T>(string @where, object[] args, ref string traceMessage, ref string errorMessage, string[] properties, out DataServiceCollection dsc) where T : DataServiceObject
            {
                var collectionCriteria = new CollectionCriteria();
                collectionCriteria.TypeFullName = typeof (T).FullName;
                collectionCriteria.WhereClause = @where;
                collectionCriteria.Properties = properties;
                collectionCriteria.Arguments = args;

                var theObject = ClientServerConnection.Instance.FindCollection(collectionCriteria);

                dsc = theObject as DataServiceCollection;
                if (dsc == null)
                {
                    var result = theObject as ServerResult;
                    if (result != null)
                    {
                        if (result.Fault != null)
                        {
                            var st = new StackTrace();
                            var theParameters = new StringBuilder();

                            if (args != null)
                            {
                                for (int i = 0; i < args.Length; i++)
                                {
                                    theParameters.Append(string.Format("Arg_{0}={1}{2}", i, args[i] == null ? "NULL" : args[i].ToString(), Environment.NewLine));
                                }
                            }

                             errorMessage =
                                 string.Format("DataServiceLayerHelper: FindCollection: The following fault '{0}' occurred while attempting to find a list of {1} objects with whereClause={2} and args={3}{4}{5}",
                                                result.Fault, typeof (T).FullName,
                                                @where, theParameters, Environment.NewLine, st.ToString());
                        }
                        else if (result.Exception != null)
                        {
                            var st = new StackTrace();
                            var theParameters = new StringBuilder();

                            if (args != null)
                            {
                                for (int i = 0; i < args.Length; i++)
                                {
                                    theParameters.Append(string.Format("Arg_{0}={1}{2}", i, args[i]==null?"NULL":args[i].ToString(), Environment.NewLine));
                                }
                            }


                                errorMessage =
                                    string.Format("DataServiceLayerHelper: FindCollection: The following exception '{0}' occurred while attempting to find a list of {1} objects with whereClause={2} and args={3}{4}{5}",
                                                    result.Exception, typeof (T).FullName,
                                                    @where, theParameters, Environment.NewLine, st.ToString());
                        }
                    }
                    else if (traceMessage!= null)
                    {
                        var st = new StackTrace();
                        var theParameters = new StringBuilder();

                        if (args != null)
                        {
                            for (int i = 0; i < args.Length; i++)
                            {
                                theParameters.Append(string.Format("Arg_{0}={1}{2}", i, args[i] == null ? "NULL" : args[i].ToString(), Environment.NewLine));
                            }
                        }

                        traceMessage =
                            string.Format("DataServiceLayerHelper: FindCollection: Unabled to find an {0} object with whereClause={1} and args={2}{3}{4}",
                                            typeof (T).FullName, @where,
                                            theParameters, Environment.NewLine, st.ToString());
                    }

                    return false;
                }
                else
                {
                    // A found but empty collection returns false while dsc is still set, so false
                    // does not by itself mean the query failed.
                    return dsc.Count > 0;
                }
            }

            static public bool FindCollection(string type, string @where, object[] args, ref string traceMessage, ref string errorMessage, string[] properties, out DataServiceCollection dsc)
            {
                var collectionCriteria = new CollectionCriteria();
                collectionCriteria.TypeFullName = type;
                collectionCriteria.WhereClause = @where;
                collectionCriteria.Properties = properties;
                collectionCriteria.Arguments = args;

                var theObject = ClientServerConnection.Instance.FindCollection(collectionCriteria);


                dsc = theObject as DataServiceCollection;
                if (dsc == null)
                {
                    var result = theObject as ServerResult;
                    if (result != null)
                    {
                        if (result.Fault != null)
                        {
                            var st = new StackTrace();
                            var theParameters = new StringBuilder();

                            if (args != null)
                            {
                                for (int i = 0; i < args.Length; i++)
                                {
                                    theParameters.Append(string.Format("Arg_{0}={1}{2}", i, args[i] == null ? "NULL" : args[i].ToString(), Environment.NewLine));
                                }
                            }


                            errorMessage =
                                string.Format("DataServiceLayerHelper: FindCollection: The following fault '{0}' occurred while attempting to find a list of {1} objects with whereClause={2} and args={3}{4}{5}",
                                                result.Fault, type,
                                                @where, theParameters, Environment.NewLine, st.ToString());
                        }
                        else if (result.Exception != null)
                        {
                            var st = new StackTrace();
                            var theParameters = new StringBuilder();

                            if (args != null)
                            {
                                for (int i = 0; i < args.Length; i++)
                                {
                                    theParameters.Append(string.Format("Arg_{0}={1}{2}", i, args[i] == null ? "NULL" : args[i].ToString(), Environment.NewLine));
                                }
                            }


                            errorMessage =
                                string.Format("DataServiceLayerHelper: FindCollection: The following exception '{0}' occurred while attempting to find a list of {1} objects with whereClause={2} and args={3}{4}{5}",
                                                result.Exception, type,
                                                @where, theParameters, Environment.NewLine, st.ToString());
                        }
                    }
                    else if (traceMessage != null)
                    {
                        var st = new StackTrace();
                        var theParameters = new StringBuilder();

                        if (args != null)
                        {
                            for (int i = 0; i < args.Length; i++)
                            {
                                theParameters.Append(string.Format("Arg_{0}={1}{2}", i, args[i] == null ? "NULL" : args[i].ToString(), Environment.NewLine));
                            }
                        }

                        traceMessage =
                            string.Format("DataServiceLayerHelper: FindCollection: Unabled to find an {0} object with whereClause={1} and args={2}{3}{4}",
                                            type, @where,
                                            theParameters, Environment.NewLine, st.ToString());
                    }

                    return false;
                }

                // Unlike the generic overload, this returns true for an empty collection.
                return true;
            }

            /// <summary>
            /// This method is used to mark a specific object for deletion, and then persist it
            /// if it is a capability object.
            /// </summary>
            /// <param name="dso">Generic type of the object that is to be deleted</param>
            /// <param name="errorMessage">Return any error message that may have been returned by the operation</param>
            /// <returns></returns>
            static public bool DeleteObject <T> (T dso, ref string errorMessage) where T: DataServiceObject
            {
                // The object is flagged before persisting, and the flag stays set even if the
                // persist fails.
                dso.MarkForDeletion = true;

                return PersistObject (dso, ref errorMessage);
            }

            /// <summary>
            /// Persist an object to the database.
            /// </summary>
            /// <typeparam name="T">Type of the object which includes eg: StringValue so we can access the DB.</typeparam>
            /// <param name="dso">Object to be sent to the DB..</param>
            /// <param name="errorMessage">Returns an error string.</param>
            /// <returns></returns>
            static public bool PersistObject<T>(T dso, ref string errorMessage) where T: class, IDataServiceObject
            {
                var result = ClientServerConnection.Instance.PersistObject(dso, null);

                // A null result counts as success. Only a reported fault or exception returns
                // false.
                if (result != null && result.Fault != null)
                {
                    var st = new StackTrace();

                    errorMessage =
                        string.Format ("DataServiceLayerHelper: PersistObject: The following fault '{0}' occurred while attempting to {1} an {2} with ObjectID={3}{4}{5}",
                                        result.Fault, dso.MarkForDeletion ? "Delete" : "Persist",
                                        dso.GetType().FullName,
                                        dso.ObjectKey != null ? dso.ObjectKey.Values[0] : int.MinValue,
                                        Environment.NewLine, st.ToString());

                    return false;
                }

                if (result != null && result.Exception != null)
                {
                    var st = new StackTrace();

                    errorMessage =
                        string.Format ("DataServiceLayerHelper: PersistObject: The following exception '{0}' occurred while attempting to {1} an {2} with ObjectID={3}{4}{5}",
                                        result.Exception, dso.MarkForDeletion ? "Delete" : "Persist",
                                        dso.GetType().FullName,
                                        dso.ObjectKey != null ? dso.ObjectKey.Values[0] : int.MinValue,
                                        Environment.NewLine, st.ToString());

                    return false;
                }

                return true;
            }

            /// <summary>
            /// Persist an object to the database.
            /// </summary>
            /// <typeparam name="T">Type of the object which includes eg: StringValue so we can access the DB.</typeparam>
            /// <param name="dso">Object to be sent to the DB.</param>
            /// <param name="objectKey">Returns the ObjectKey of the object sent to the DB.</param>
            /// <param name="errorMessage">Returns an error string.</param>
            /// <returns></returns>
            static public bool PersistObject<T>(T dso, out ObjectKey objectKey, ref string errorMessage) where T: class, IDataServiceObject
            {
                objectKey = null;

                var result = ClientServerConnection.Instance.PersistObject(dso, null);

                if (result != null && result.Fault != null)
                {
                    var st = new StackTrace();

                    errorMessage =
                        string.Format("DataServiceLayerHelper: PersistObject: The following fault '{0}' occurred while attempting to {1} an {2} with ObjectID={3}{4}{5}",
                                        result.Fault, dso.MarkForDeletion ? "Delete" : "Persist",
                                        dso.GetType().FullName,
                                        dso.ObjectKey != null ? dso.ObjectKey.Values[0] : int.MinValue,
                                        Environment.NewLine, st.ToString());

                    return false;
                }

                if (result != null && result.Exception != null)
                {
                    var st = new StackTrace();

                    errorMessage =
                        string.Format ("DataServiceLayerHelper: PersistObject: The following exception '{0}' occurred while attempting to {1} an {2} with ObjectID={3}{4}{5}",
                                        result.Exception, dso.MarkForDeletion ? "Delete" : "Persist",
                                        dso.GetType().FullName,
                                        dso.ObjectKey != null ? dso.ObjectKey.Values[0] : int.MinValue,
                                        Environment.NewLine, st.ToString());

                    return false;
                }

                // A null result passes both checks above and throws here, because result is not
                // null-checked on the success path.
                objectKey = result.OperationResult as ObjectKey;

                return true;
            }

            /// <summary>
            /// Create an object and returns the objects.
            /// </summary>
            /// <typeparam name="T">Type of the object which includes eg: StringValue so we can access the DB.</typeparam>
            /// <param name="dso">Object that is returned.</param>
            /// <param name="errorMessage">Error Message that is returned with processing.</param>
            /// <returns></returns>
            static public bool CreateObject<T>(out T dso, ref string errorMessage) where T : class, IDataServiceObject
            {
                dso = null;

                var result = ClientServerConnection.Instance.CreateObject (typeof (T));

                // A server result of another type leaves errorMessage unchanged and still returns
                // false.
                dso = result as T;
                if (dso == null)
                {
                    var serverResult = result as ServerResult;
                    if (serverResult != null)
                    {
                        if (serverResult.Fault != null)
                        {
                            var st = new StackTrace();
                            errorMessage =
                                string.Format("DataServiceLayerHelper: CreateObject: The following fault '{0}' occurred while attempting to create a {1} object{2}{3}",
                                                serverResult.Fault, typeof (T).FullName,
                                                Environment.NewLine, st.ToString());
                        }
                        else if (serverResult.Exception != null)
                        {
                            var st = new StackTrace();
                            errorMessage =
                                string.Format("DataServiceLayerHelper: CreateObject: The following fault '{0}' occurred while attempting to create a {1} object{2}{3}",
                                                serverResult.Exception, typeof (T).FullName,
                                                Environment.NewLine, st.ToString());
                        }
                    }

                    return false;
                }

                return true;
            }

            /// <summary>
            /// Perform a server side service request.
            /// </summary>
            /// <typeparam name="T">Return Type of the request.</typeparam>
            /// <param name="interfaceType">Full type name of the interface that service is providing.  Must implement ServerInterface.</param>
            /// <param name="interfaceMethod">Name of the method to perform.</param>
            /// <param name="args">Methods arguments.</param>
            /// <param name="traceMessage">Trace Message that returns any trace information when making the call.</param>
            /// <param name="errorMessage">Error Message that returns any error information when making the call.</param>
            /// <param name="result">Return of type T that was specified in the method call</param>
            /// <returns></returns>
            static public bool PerformServiceRequest<T>(string interfaceType, string interfaceMethod, object[] args, ref string traceMessage, ref string errorMessage, out T result)
            {
                ServerResult response = ClientServerConnection.Instance.ServiceRequest(interfaceType, interfaceMethod, args);

                result = default (T);
                if (response != null && response.OperationResult != null)
                {
                    // The direct cast throws when OperationResult is not a T, for example a boxed
                    // value of a different type. A value-type T never equals null here, so a
                    // non-null result always returns true even for the default value.
                    result = (T)response.OperationResult;
                }

                if (result == null || (response != null && response.OperationResult == null))
                {
                    if (response != null)
                    {
                        if (response.Fault != null)
                        {
                            var st = new StackTrace();
                            var theParameters = new StringBuilder();

                            if (args != null)
                            {
                                for (int i = 0; i < args.Length; i++)
                                {
                                    theParameters.Append(string.Format("Arg_{0}={1}{2}", i, args[i] == null ? "NULL" : args[i].ToString(), Environment.NewLine));
                                }
                            }


                            errorMessage =
                                string.Format("DataServiceLayerHelper: PerformServiceRequest: The following fault '{0}' occurred while attempting to call Server Interface={1} and Server Interface Method={2} with args={3}{4}{5}",
                                                response.Fault,
                                                interfaceType,
                                                interfaceMethod,
                                                theParameters, Environment.NewLine, st.ToString());
                        }
                        else if (response.Exception != null)
                        {
                            var st = new StackTrace();
                            var theParameters = new StringBuilder();

                            if (args != null)
                            {
                                for (int i = 0; i < args.Length; i++)
                                {
                                    theParameters.Append(string.Format("Arg_{0}={1}{2}", i, args[i] == null ? "NULL" : args[i].ToString(), Environment.NewLine));
                                }
                            }


                            errorMessage =
                                string.Format("DataServiceLayerHelper: PerformServiceRequest: The following exception '{0}' occurred while attempting to call Server Interface={1} and Server Interface Method={2} with args={3}{4}{5}",
                                                response.Exception,
                                                interfaceType,
                                                interfaceMethod,
                                                theParameters, Environment.NewLine, st.ToString());
                        }
                    }
                    else if (traceMessage != null)
                    {
                        var st = new StackTrace();
                        var theParameters = new StringBuilder();

                        if (args != null)
                        {
                            for (int i = 0; i < args.Length; i++)
                            {
                                theParameters.Append(string.Format("Arg_{0}={1}{2}", i, args[i] == null ? "NULL" : args[i].ToString(), Environment.NewLine));
                            }
                        }


                        // This no-response branch runs only when traceMessage is non-null, yet it
                        // writes errorMessage.
                        errorMessage =
                            string.Format("DataServiceLayerHelper: PerformServiceRequest: No data returned after calling Server Interface={0} and Server Interface Method={1} with args={2}{3}{4}",
                                            interfaceType,
                                            interfaceMethod,
                                            theParameters, Environment.NewLine, st.ToString());
                    }

                    return false;
                }

                return true;
            }
            #endregion

        }

        /// <summary>
        /// Potential partitions:
        /// <list type="bullet">
        /// <item><description>Global partitions only (see CoreAppServerPartitions.GlobalPartitions)</description></item>
        /// <item><description>Local partitions if responsible appServer is master, or all its partitions if it's not a master</description></item>
        /// <item><description>All local partitions plus global partitions</description></item>
        /// </list>
        /// </summary>
        public enum AppServerFilterTypes
        {
            /// <summary>
            /// GlobalOnly: only CoreAppServerPartitions.GlobalPartitions.
            /// </summary>
            GlobalOnly,
            /// <summary>
            /// LocalOnly: a master's partitions minus the global ones, or all of a non-master's
            /// partitions.
            /// </summary>
            LocalOnly,
            /// <summary>
            /// LocalAndGlobal: a master's full list, which already holds the global partitions, or
            /// a non-master's list plus the global partitions.
            /// </summary>
            LocalAndGlobal,
        // members used by callers across the parts, added after the original ones
        MultiServerSelection = 3,
        LocalSystemObjects = 4,
        All = 5,
        ServerSpecific = 6,
        LocalObjectsOnly = 7,
        Combined = 8,
    }
        /// <summary>
        /// Returns a list of local partitions based on a savvy understanding of the appServer.PartitionResponsibilities from DefaultCoreAppServerPartitions.
        /// </summary>
        /// <param name="appServer"></param>
        /// <returns></returns>
        [CLSCompliant(false)]
        public static List<int> GetLocalPartitions(TORLEVO.Enterprise.Common.Services.CoreApplicationServer appServer)
        {
            List<int> localPartitions = new List<int>();
            // A master server also owns the global partitions, so they are filtered out here. A
            // non-master's responsibilities are returned as they are.
            if (appServer.IsMasterApplicationServer)
            {
                // ToArray takes a snapshot, so the loop does not enumerate the live list.
                foreach (int partitionID in appServer.PartitionResponsibilities.ToArray())
                {
                    if (!TORLEVO.Enterprise.Common.Services.CoreAppServerPartitions.GlobalPartitions.Contains(partitionID))
                    {
                        localPartitions.Add(partitionID);
                    }
                }
            }
            else
            {
                // This returns the server's own list rather than a copy, so a caller that changes
                // the result also changes appServer.PartitionResponsibilities.
                localPartitions = appServer.PartitionResponsibilities;
            }

            return localPartitions;
        }

		/// <summary>
		/// Builds an IN filter on PartitionID for one application server. GlobalOnly ignores the
		/// server. LocalOnly and LocalAndGlobal differ on master and non-master servers as the
		/// branches below show.
		/// </summary>
		[CLSCompliant(false)]
		public static InStatementInfo FilterForAppServer(string objectTypeFullName, TORLEVO.Enterprise.Common.Services.CoreApplicationServer appServer, AppServerFilterTypes filter)
		{
			InStatementInfo isi = null;
			object[] partitionIDs = null;
			if (filter == AppServerFilterTypes.GlobalOnly)
			{
				partitionIDs = new object[TORLEVO.Enterprise.Common.Services.CoreAppServerPartitions.GlobalPartitions.Length];
				TORLEVO.Enterprise.Common.Services.CoreAppServerPartitions.GlobalPartitions.CopyTo(partitionIDs, 0);
			}
			else if (filter == AppServerFilterTypes.LocalOnly)
			{
				if (!appServer.IsMasterApplicationServer)
				{
					partitionIDs = new object[appServer.PartitionResponsibilities.Count];
					appServer.PartitionResponsibilities.ToArray().CopyTo(partitionIDs, 0);
				}
				else
				{
					// On a master server the array is sized as responsibilities minus every global
					// partition. That size only matches the filtered count when all global
					// partitions appear in PartitionResponsibilities. Example: responsibilities
					// {1,2,3,4} with globals {1,2} give an array of 2, and the loop fills exactly
					// 2 slots.
					int arrayCount = appServer.PartitionResponsibilities.Count - TORLEVO.Enterprise.Common.Services.CoreAppServerPartitions.GlobalPartitions.Length;
					partitionIDs = new object[arrayCount];
					int j = 0;
					foreach (int partitionID in appServer.PartitionResponsibilities.ToArray())
					{
						if (!TORLEVO.Enterprise.Common.Services.CoreAppServerPartitions.GlobalPartitions.Contains(partitionID))
						{
							// j advances only for non-global ids, so the slots are packed from
							// index 0 in the order PartitionResponsibilities returns them.
							partitionIDs[j++] = partitionID;
						}
					}
				}
			}
			else
			{
				// A master server's responsibilities are copied as they are. A non-master gets the
				// global partitions appended after its own, at offset Count. Example:
				// responsibilities {5,6} and globals {1} give {5,6,1}.
				if (!appServer.IsMasterApplicationServer)
				{
					int arrayCount = appServer.PartitionResponsibilities.Count + TORLEVO.Enterprise.Common.Services.CoreAppServerPartitions.GlobalPartitions.Length;
					partitionIDs = new object[arrayCount];
					appServer.PartitionResponsibilities.ToArray().CopyTo(partitionIDs, 0);
					// The copy starts at PartitionResponsibilities.Count so the global ids follow
					// the local ones without overwriting them.
					TORLEVO.Enterprise.Common.Services.CoreAppServerPartitions.GlobalPartitions.CopyTo(partitionIDs, appServer.PartitionResponsibilities.Count);
				}
				else
				{
					int arrayCount = appServer.PartitionResponsibilities.Count;
					partitionIDs = new object[arrayCount];
					appServer.PartitionResponsibilities.ToArray().CopyTo(partitionIDs, 0);
				}
			}

			// Every branch above assigns partitionIDs, so the returned filter always carries an
			// array. That array can be empty, for example a master with only global partitions
			// under LocalOnly. The column name is fixed to PartitionID, so the target type must
			// carry that column.
			isi = new InStatementInfo(objectTypeFullName, "PartitionID", partitionIDs);

			return isi;
		}

		/// <summary>
		/// Maps the three flags onto a filter type. For a global object with the override set and
		/// LocalOnly false, no branch assigns the filter and null is returned. Callers must treat
		/// null as "no partition filter built".
		/// </summary>
		[CLSCompliant(false)]
		public static InStatementInfo FilterForAppServer(string objectTypeFullName, TORLEVO.Enterprise.Common.Services.CoreApplicationServer responsibleAppServer, bool isGlobalObject, bool GlobalOnlyOverride, bool LocalOnly)
		{
			InStatementInfo isi = null;
			//Either the information will be local plus global. If the flag is set the result will not contain the global information.
			if (isGlobalObject)
			{
				//First check to see if the RC has flage to override the isGlobalObjectFlag, and then check the flag to see if we want to return local only objects minus the globalOnly partition could return none if the global partition is the only partition for the RC.
				if (GlobalOnlyOverride == false)
				{
					isi = FilterForAppServer(objectTypeFullName, responsibleAppServer, AppServerFilterTypes.GlobalOnly);
				} else if (LocalOnly)
				{
					isi = FilterForAppServer(objectTypeFullName, responsibleAppServer, AppServerFilterTypes.LocalOnly);
				}
			} 
			else 
			{
				//If the record is local only then GlobalOnly flag should be false.
				if (LocalOnly)
				{
					isi = FilterForAppServer(objectTypeFullName, responsibleAppServer, AppServerFilterTypes.LocalOnly);
				}
				else
				{
					isi = FilterForAppServer(objectTypeFullName, responsibleAppServer, AppServerFilterTypes.LocalAndGlobal);
				}
			}
			return isi;
		}

       /// <summary>
        /// Method used for getting IDataServiceCollection from the server up to a specific limit.
        ///
        /// Waits until limit is reached or until the Complete Collection is true
        /// </summary>
        /// <param name="limit">If greater than 0, this is the number of records that the client requires form the server before proceeding. </param>
        /// <param name="collection">Collection of records filled from the server</param>
        /// <param name="trace">Turn trace informtion on or off</param>
        public static void WaitUntilWantedRecordsGotten(int limit, IDataServiceCollection collection, bool trace = false)
        {
            // CompleteCollection, Count and FullCollectionCount are read only for tracing here.
            // With trace false the format arguments are still evaluated, because WriteLineIf takes
            // an already built string.
            Trace.WriteLineIf(trace, string.Format(" WaitUntilWantedRecordsGotten: Entering: \r\n\r\n"
                    + " Limit: {0}, CompleteCollection: {1}, Collection Count: {2}, Full Collection Count: {3} ",
                    limit,
                    collection.CompleteCollection,
                    collection.Count,
                    collection.FullCollectionCount));
            int i = 0;
            // Loop until the server reports the whole collection has arrived, or until at least
            // limit records are present. A limit of zero or less turns off the count test, so only
            // CompleteCollection can end the wait. Nothing here bounds the wait in time: if the
            // collection never completes and never reaches the limit, this call does not return.
            while (!collection.CompleteCollection && (limit <= 0 || collection.Count < limit))
            {
                // The first pass sleeps 2 ms and every later pass sleeps 22 ms. A request that is
                // nearly done is seen quickly, and a long one is polled about 45 times a second
                // rather than in a tight loop.
                System.Threading.Thread.Sleep(2 + (20 * (i == 0 ? 0 : 1)));
                ++i;

                Trace.WriteLineIf(trace, string.Format(" WaitUntilWantedRecordsGotten: Waiting: \r\n\r\n"
                        + " Limit: {0}, CompleteCollection: {1}, Collection Count: {2}, Full Collection Count: {3} ",
                        limit,
                        collection.CompleteCollection,
                        collection.Count,
                        collection.FullCollectionCount));
            }
            // Stop paging to stop any additional records to continue coming down from the server.
            if (collection is DataServiceCollection && !collection.CompleteCollection)
            {
                (collection as DataServiceCollection).StopPaging(true);
            }
            // This leaving trace reports the state after StopPaging, so Count may be below
            // FullCollectionCount when the limit ended the wait.
            Trace.WriteLineIf(trace, string.Format(" WaitUntilWantedRecordsGotten: Leaving: \r\n\r\n"
                    + " Limit: {0}, CompleteCollection: {1}, Collection Count: {2}, Full Collection Count: {3} ",
                    limit,
                    collection.CompleteCollection,
                    collection.Count,
                    collection.FullCollectionCount));
        }

        //This class creates an in memory cache for objects and their respective items.
        public class ObjectItemsCache<ObjectKey, ItemKey, ItemValue>
        {
            public ConcurrentDictionary<ItemKey, ItemValue> GetItems(ObjectKey objectKey)
            {
                // A null key returns null instead of throwing from ConcurrentDictionary.
                if (objectKey == null)
                {
                    return null;
                }

                ConcurrentDictionary<ItemKey, ItemValue> items = null;
                // On a miss the object entry is created empty and then read back. If another
                // thread removes the key in between, the second TryGetValue leaves items null.
                if (!_objectCache.TryGetValue(objectKey, out items))
                {
                    AddObject(objectKey);
                    _objectCache.TryGetValue(objectKey, out items);
                }

                return items;
            }

            public ItemValue GetItem(ObjectKey objectKey, ItemKey itemKey)
            {
                if (objectKey == null)
                {
                    return default(ItemValue);
                }

                if (itemKey == null)
                {
                    return default(ItemValue);
                }

                ConcurrentDictionary<ItemKey, ItemValue> items = null;
                ItemValue item = default(ItemValue);
                if (_objectCache.TryGetValue(objectKey, out items))
                {
                    items.TryGetValue(itemKey, out item);
                }

                return item;
            }

            public void AddObject(ObjectKey objectKey)
            {
                if (objectKey == null)
                {
                    return;
                }

                ConcurrentDictionary<ItemKey, ItemValue> items = null;
                // TryAdd keeps whichever dictionary got in first. A loser's new dictionary is
                // dropped, so concurrent callers all end up sharing one entry.
                if (!_objectCache.TryGetValue(objectKey, out items))
                {
                    items = new ConcurrentDictionary<ItemKey, ItemValue>();
                    _objectCache.TryAdd(objectKey, items);
                }
            }

            public ConcurrentDictionary<ItemKey, ItemValue> RemoveObject(ObjectKey objectKey)
            {
                if (objectKey == null)
                {
                    return null;
                }

                // When TryRemove fails after ContainsKey succeeded, another thread has changed the
                // entry in between. Writing null here leaves the key present with a null value.
                // Other members cope with that in different ways: ClearItems checks for null,
                // while GetItems can hand null back to the caller.
                if (_objectCache.ContainsKey(objectKey))
                {
                    ConcurrentDictionary<ItemKey, ItemValue> items = null;
                    if (_objectCache.TryRemove(objectKey, out items))
                    {
                        return items;
                    }
                    else
                    {
                        _objectCache[objectKey] = null;
                    }
                }

                return null;
            }

            public ICollection<ObjectKey> GetObjectsKeys()
            {
                // Keys returns a snapshot copy, not a live view of the cache.
                return _objectCache.Keys;
            }

            public ICollection<ConcurrentDictionary<ItemKey, ItemValue>> GetObjects()
            {
                IList<ConcurrentDictionary<ItemKey, ItemValue>> objects = new List<ConcurrentDictionary<ItemKey, ItemValue>>();
                foreach (var value in _objectCache.Values)
                {
                    objects.Add(value);
                }

                return objects;
            }

            public void AddItem(ObjectKey objectKey, ItemKey itemKey, ItemValue itemValue)
            {
                if (objectKey == null)
                {
                    return;
                }

                if (itemKey == null)
                {
                    return;
                }

                ConcurrentDictionary<ItemKey, ItemValue> items = null;
                if (_objectCache.TryGetValue(objectKey, out items))
                {
                    // The item is only added if it does not already exist.
                    items.TryAdd(itemKey, itemValue);
                }
                else
                {
                    items = new ConcurrentDictionary<ItemKey, ItemValue>();
                    // If another thread added the object first, TryAdd fails and this item is not
                    // added at all, not even to the winner's dictionary.
                    if (_objectCache.TryAdd(objectKey, items))
                    {
                        items.TryAdd(itemKey, itemValue);
                    }
                }
            }

            public ItemValue RemoveItem(ObjectKey objectKey, ItemKey itemKey)
            {
                if (objectKey == null)
                {
                    return default(ItemValue);
                }

                if (itemKey == null)
                {
                    return default(ItemValue);
                }

                ConcurrentDictionary<ItemKey, ItemValue> items = null;
                if (_objectCache.TryGetValue(objectKey, out items))
                {
                    ItemValue item = default(ItemValue);
                    if (items.TryRemove(itemKey, out item))
                    {
                        return item;
                    }
                }

                return default(ItemValue);
            }

            public void AddItemToObjects(ItemKey itemKey, ItemValue itemValue)
            {
                if (itemKey == null)
                {
                    return;
                }

                // Enumerating ConcurrentDictionary.Keys takes a snapshot. Objects added during the
                // loop do not receive the item.
                foreach (var objectKey in _objectCache.Keys)
                {
                    AddItem(objectKey, itemKey, itemValue);
                }
            }

            public IList<ItemValue> RemoveItemFromObjects(ItemKey itemKey)
            {
                if (itemKey == null)
                {
                    return null;
                }

                IList<ItemValue> items = new List<ItemValue>();
                foreach (var objectKey in _objectCache.Keys)
                {
                    // One entry is added per object, including default(ItemValue) where the object
                    // lacked the item. The list length equals the object count, not the number of
                    // items actually removed.
                    items.Add(RemoveItem(objectKey, itemKey));
                }

                return items;
            }

            public void ClearItems(ObjectKey objectKey)
            {
                if (objectKey == null)
                {
                    return;
                }

                ConcurrentDictionary<ItemKey, ItemValue> items = null;
                if (_objectCache.TryGetValue(objectKey, out items) &&
                    items != null)
                {
                    items.Clear();
                }
            }

            public void ClearItems()
            {
                foreach (var objectKey in _objectCache.Keys)
                {
                    ConcurrentDictionary<ItemKey, ItemValue> items = null;
                    if (_objectCache.TryGetValue(objectKey, out items) &&
                        items != null)
                    {
                        items.Clear();
                    }
                }
            }

            public void ClearObjects()
            {
                _objectCache.Clear();
            }

            /// <summary>
            /// Created once per instance and never replaced. ClearObjects empties it in place.
            /// </summary>
            private ConcurrentDictionary<ObjectKey, ConcurrentDictionary<ItemKey, ItemValue>> _objectCache = new ConcurrentDictionary<ObjectKey, ConcurrentDictionary<ItemKey, ItemValue>>();
        }
    }
}
