/*
 * Resolves lookup values found during an import to the IDs of stored objects, and answers whether
 * types and properties are importable and which attributes apply to them. The public ReverseLookup
 * overloads find the target type and pass to the private one. That method rewrites the value and
 * where clause through UpdateGuidLookup and then UpdatePartitionLookup before it queries
 * ClientServerConnection. Successful lookups, partition IDs, type and property answers and
 * attributes are kept in per-instance dictionaries, so each distinct key is normally fetched or
 * reflected only once.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.DataServiceLayer.Import;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using IImportContext = LanneDex.CrossFire.Common.DataServiceLayer.Import.IImportContext;
using ImportHelperPropertyAttribute = LanneDex.CrossFire.Common.DataServiceLayer.Import.ImportHelperPropertyAttribute;
using IImportPropertyBag = LanneDex.CrossFire.Common.DataServiceLayer.Import.IImportPropertyBag;

namespace LanneDex.CrossFire.Common.Objects
{
	internal class ImportContext : IImportContext
	{
		internal static readonly object VAL_INT_ZERO = 0;
		internal static readonly object VAL_INT_NULL = int.MinValue;

		/// <summary>
		/// Keys are "value:type:TargetName". Only hits are stored, so a value that found nothing is
		/// queried again the next time.
		/// </summary>
		private Dictionary<string, object> _reverseLookupCache = new Dictionary<string, object>(500);
		/// <summary>
		/// Stores -1 for a type that is not importable, 0 for an importable non-entity and 1 for an
		/// importable entity.
		/// </summary>
		private Dictionary<Type, int> _typeInfoCache = new Dictionary<Type, int>();
		private Dictionary<Type, DataDescriptor> _propertyInfoCache = new Dictionary<Type, DataDescriptor>();
		private IDataQueryService _fetcherService = new DataQueryService();
		private AttributeCache<LookUpIDAttribute> _lookupPropertyCache = new AttributeCache<LookUpIDAttribute>();
		private AttributeCache<ImportHelperPropertyAttribute> _helperPropertyCache = new AttributeCache<ImportHelperPropertyAttribute>();
		/// <summary>
		/// Outer key is the attribute type and inner key is the object type. Null entries are
		/// stored too, so a missing attribute is not reflected again.
		/// </summary>
		private Dictionary<Type, Dictionary<Type, Attribute>> _attributeCache = new Dictionary<Type, Dictionary<Type, Attribute>>();
		/// <summary>
		/// Only positive IDs are stored, so unknown partition names are looked up again each time.
		/// </summary>
		private Dictionary<string, int> _partitionCache = new Dictionary<string, int>();

		#region IImportContext Members

		// Statics:
		private const string PartitionIDField = "PartitionID";
		private const string GuidField = "GUID";
		private const string NameField = "Name";
		/// <summary>
		/// A lookup value such as "Alpha [[Sales]]" names object Alpha in partition Sales.
		/// </summary>
		private const string partitionNameStart = "[[";
		private const string partitionNameEnd = "]]";
		private const string partitionNameDefault = "$$Default$$";
		private const string partitionNameGlobal = "$$Global$$";

		//*** Static utily method for getting a Type from the actual value.
		internal static Type GetValueAsType(object value)
		{
			// A Type passes through unchanged, a string is resolved by name through TypeManager,
			// and any other value gives null.
			Type ret = value as Type;
			if (ret == null && value is string)
			{
				ret = TypeManager.Instance[(string)value];
			}
			return ret;
		}

		public object ReverseLookup(LookUpIDAttribute lookup, IDataServiceObject currentObject, object lookupIdTargetPropertyvalue)
		{
			// An explicit TargetType wins; otherwise the type is read from the current object's
			// property named by PersistentTypeProperty.
			Type type = lookup.TargetType == null ? GetValueAsType(currentObject.Property[lookup.PersistentTypeProperty]) : lookup.TargetType;
			return ReverseLookup(lookup, type, lookupIdTargetPropertyvalue);
		}

		public object ReverseLookup(LookUpIDAttribute lookup, IImportPropertyBag currentObject, object lookupIdTargetPropertyvalue)
		{
			Type type = lookup.TargetType == null ? GetValueAsType(currentObject.GetValue(lookup.PersistentTypeProperty)) : lookup.TargetType;
			return ReverseLookup(lookup, type, lookupIdTargetPropertyvalue);
		}

		private object ReverseLookup(LookUpIDAttribute lookup, Type targetType, object lookupIdTargetPropertyvalue)
		{
			// Null or blank input returns this boxed zero, and no query is made.
			object ret = VAL_INT_ZERO;
			//*** Call the owner back to do a reverse lookup on the enity.
			if ((lookupIdTargetPropertyvalue != null) &&
				(!(string.IsNullOrWhiteSpace(lookupIdTargetPropertyvalue.ToString()))))
			{
				// With type Widget and hash 42, the value "Alpha" and TargetName "Name", the key
				// is "Alpha:Widget42:Name".
				string type = (targetType == null) ?
					"0" : targetType.Name + targetType.GetHashCode();
				string cacheKey = lookupIdTargetPropertyvalue.ToString() + ":" + type + ":" + lookup.TargetName;
				// A value that finds no object returns null, not zero, so callers can tell a
				// failed lookup from blank input.
				ret = null;
				if (!(_reverseLookupCache.TryGetValue(cacheKey, out ret)))
				{
					string whereClause = lookup.TargetName + "=?";
					// A GUID value skips partition handling. UpdatePartitionLookup returns false
					// only when a "[[...]]" suffix names a partition that is not found, and then
					// no query runs.
					if (UpdateGuidLookup(ref lookupIdTargetPropertyvalue, ref whereClause) == true ||
					UpdatePartitionLookup(ref lookupIdTargetPropertyvalue, ref whereClause))
					{
						// Partitions are matched by name through FindPartitionID. A GUID value is
						// no longer a string here, so it yields 0 and the result stays null.
						if (targetType == typeof(Partition))
						{
							int id = FindPartitionID(lookupIdTargetPropertyvalue as string);
							if (id > 0)
							{
								ret = id;
								_reverseLookupCache[cacheKey] = ret;
							}
						}
						else
						{
							DataServiceObject lookupObj = ClientServerConnection.Instance.FindObject(targetType, whereClause, new Object[] { lookupIdTargetPropertyvalue }, false) as DataServiceObject;
							// A miss on a derived type is retried once against its direct base
							// type, unless that base is DataServiceObject itself.
							if (lookupObj == null && targetType != null && targetType.BaseType != typeof(DataServiceObject))
							{
								lookupObj = ClientServerConnection.Instance.FindObject(targetType.BaseType, whereClause, new Object[] { lookupIdTargetPropertyvalue }, false) as DataServiceObject;
							}
							if (lookupObj != null)
							{
								// The result is the property named by TargetObjectID on the found
								// object, not the object itself.
								ret = lookupObj.Property[lookup.TargetObjectID];
								_reverseLookupCache[cacheKey] = ret;
							}
						}
					}
				}
			}
			return ret;
		}

		private bool ShouldResolveLookupIDPropertyNameValue(string whereClause)
		{
			// "Name=?" gives true, while "Name=? AND PartitionID=3" gives false.
			return (whereClause.Contains(NameField) && !(whereClause.Contains(PartitionIDField)));
		}

		private static DataServiceObject ResolveLookupIDPropertyNameValue(Type targetType, object lookupIdPropertyNameValue)
		{
			// An ObjectKey is resolved by key and an int by ID within targetType. Any other value
			// returns null.
			DataServiceObject lookupObj = null;
			//*** If its ObjectKey resolve it.
			if (lookupIdPropertyNameValue is ObjectKey)
			{
				lookupObj = ClientServerConnection.Instance.FindObject(lookupIdPropertyNameValue as ObjectKey, false) as DataServiceObject;
			}
			else if (lookupIdPropertyNameValue is int)
			{
				lookupObj = ClientServerConnection.Instance.FindObject(targetType, (int)lookupIdPropertyNameValue, false) as DataServiceObject;
			}
			return lookupObj;
		}

		public bool IsImportableType(Type objectType, out bool isImportableEntity)
		{
			int result = -1;

			if (!_typeInfoCache.TryGetValue(objectType, out result))
			{
				bool typeExist = Import.IsImportableType(objectType, out isImportableEntity);
				// TryGetValue set result to 0 on the miss, so it is reset here; otherwise an
				// unknown type would be cached as importable.
				result = -1;
				if (typeExist)
				{
					result = isImportableEntity ? 1 : 0;
				}
				_typeInfoCache[objectType] = result;
			}
			// For example, a cached 0 returns true with isImportableEntity false.
			isImportableEntity = (result > 0);
			return result >= 0;

		}

		public bool IsImportableProperty(Type objectType, string propertyName)
		{
			DataDescriptor dataDescriptor = null;

			if (!_propertyInfoCache.TryGetValue(objectType, out dataDescriptor))
			{
				// One default descriptor is built per type. A property is importable only if its
				// main-table column exists and is marked importable.
				dataDescriptor = _fetcherService.CreateDefaultDescriptor(objectType);
				_propertyInfoCache.Add(objectType, dataDescriptor);
			}
			ExtendedDataColumn c = dataDescriptor.GetColumn(dataDescriptor.MainTable, propertyName);
			if (c == null)
			{
				return false;
			}
			return c.IsImportable;
		}

		public LookUpIDAttribute FindLookupIDAttribute(Type objectType, string propertyName)
		{
			return _lookupPropertyCache.FindAttribute(objectType, propertyName);
		}

		public ImportHelperPropertyAttribute FindHelperPropertyAttribute(Type objectType, string propertyName)
		{
			return _helperPropertyCache.FindAttribute(objectType, propertyName);
		}

		public Attribute FindClassAttribute(Type attributeType, Type objectType)
		{
			Attribute attribute = null;

			Dictionary<Type, Attribute> attributesByObjectType = null;
			if (!_attributeCache.TryGetValue(attributeType, out attributesByObjectType))
			{
				attributesByObjectType = new Dictionary<Type, Attribute>();
				_attributeCache.Add(attributeType, attributesByObjectType);
			}
			if (!attributesByObjectType.TryGetValue(objectType, out attribute))
			{
				// Inherited attributes are included, and only the first one returned is kept.
				object[] attributes = objectType.GetCustomAttributes(attributeType, true);
				if (attributes != null && attributes.Length > 0)
				{
					attribute = (attributes[0] as Attribute);
				}
				attributesByObjectType.Add(objectType, attribute);
			}
			return attribute;
		}

		#endregion

		private bool UpdateGuidLookup(ref object value, ref string where)
		{
			bool idle = false;
			string stringValue = value as string;
			stringValue = stringValue != null ? stringValue.Trim() : "";
			// After trimming, "{{<guid>}}" becomes "<guid>" and the where clause becomes "GUID=?".
			// Text that is not a valid GUID makes the Guid constructor throw.
			if (stringValue.StartsWith("{{") && stringValue.EndsWith("}}") && stringValue.Length > 4)
			{
				stringValue = stringValue.Substring(2, stringValue.Length - 4);
				value = new Guid(stringValue);
				where = GuidField + "=?";
				idle = true;
			}
			return idle;
		}

		private bool UpdatePartitionLookup(ref object value, ref string where)
		{
			// Starts true, so non-strings and strings without "[[" let the lookup proceed
			// unchanged.
			bool idle = true;
			if (value is string)
			{
				int partitionId = 0;
				string partitionName = ExtractPartitionName((string)value);
				if (!string.IsNullOrEmpty(partitionName))
				{
					idle = false;
					partitionId = FindPartitionID(partitionName);
				}
				if (partitionId > 0)
				{
					// If Sales has ID 7, "Alpha [[Sales]]" becomes value "Alpha" with where clause
					// "Name=? AND PartitionID=7".
					value = TrimPartitionName((string)value);
					where +=
						" AND " + PartitionIDField + "=" + partitionId;
					idle = true;
				}
			}
			return idle;
		}

		private string ExtractPartitionName(string value)
		{
			string partitionName = null;
			if (value.Contains(partitionNameStart))
			{
				// The last "[[" is used, so "A [[B]] [[C]]" yields "C". With no closing "]]" the
				// rest of the string is returned, and with no "[[" the result is null.
				partitionName = value.Substring(value.LastIndexOf(partitionNameStart));
				if (partitionName.Length > partitionNameStart.Length)
				{
					partitionName = partitionName.Substring(partitionNameStart.Length);
					if (partitionName.Contains(partitionNameEnd))
					{
						partitionName = partitionName.Substring(0, partitionName.IndexOf(partitionNameEnd));
					}
				}
			}
			return partitionName;
		}

		private string TrimPartitionName(string value)
		{
			string unqualifiedName = value;
			if (unqualifiedName.Contains(partitionNameStart))
			{
				// Keeps the trimmed text before the last "[[", so "Alpha [[Sales]]" becomes
				// "Alpha".
				unqualifiedName = unqualifiedName.Substring(0, unqualifiedName.LastIndexOf(partitionNameStart)).Trim();
			}
			return unqualifiedName;
		}

		private int FindPartitionID(string partitionName)
		{
			int result = 0;
			// A null or empty name returns 0 without any lookup.
			if (!string.IsNullOrEmpty(partitionName) && !_partitionCache.TryGetValue(partitionName, out result))
			{
				if (partitionName == partitionNameDefault)
				{
					result = TORLEVO.Enterprise.Common.Services.ApplicationServerClient.Instance.ApplicationServer.DefaultPartitionId;
				}
				else if (partitionName == partitionNameGlobal)
				{
					int[] globalIDs = TORLEVO.Enterprise.Common.Services.CoreAppServerPartitions.GlobalPartitions;
					// Takes the first global partition, or the default partition when there are no
					// global partitions.
					result = (globalIDs != null && globalIDs.Length > 0)
						? TORLEVO.Enterprise.Common.Services.CoreAppServerPartitions.GlobalPartitions[0]
						: TORLEVO.Enterprise.Common.Services.ApplicationServerClient.Instance.ApplicationServer.DefaultPartitionId;
				}
				else
				{
					string constraint = "Name=?";
					IPartition infoObject = ClientServerConnection.Instance.FindObject(typeof(Partition), constraint, new Object[] { partitionName }, false) as IPartition;
					if (infoObject != null)
					{
						result = infoObject.ObjectID;
					}
				}

				if (result > 0)
				{
					_partitionCache[partitionName] = result;
				}
			}
			return result;
		}

		/// <summary>
		/// Indexes the class-level AttributeT attributes of each type by their PropertyName value,
		/// read by reflection. If two attributes share a PropertyName, the later one replaces the
		/// earlier one. An unknown property returns null.
		/// </summary>
		private class AttributeCache<AttributeT>
			where AttributeT : Attribute
		{
			private Dictionary<Type, Dictionary<string, AttributeT>> _cache = new Dictionary<Type, Dictionary<string, AttributeT>>();

			internal AttributeT FindAttribute(Type objectType, string propertyName)
			{
				AttributeT ret = null;
				Dictionary<string, AttributeT> propAttrs = null;
				if (!_cache.TryGetValue(objectType, out propAttrs))
				{
					propAttrs = new Dictionary<string, AttributeT>();
					_cache[objectType] = propAttrs;
					PropertyInfo propNameProp = typeof(AttributeT).GetProperty("PropertyName");
					foreach (AttributeT attr in objectType.GetCustomAttributes(typeof(AttributeT), true))
					{
						propAttrs[(string)propNameProp.GetValue(attr, null)] = attr;
					}
				}
				if (!propAttrs.TryGetValue(propertyName, out ret))
				{
					ret = null;
				}
				return ret;
			}
		}
	}
}
