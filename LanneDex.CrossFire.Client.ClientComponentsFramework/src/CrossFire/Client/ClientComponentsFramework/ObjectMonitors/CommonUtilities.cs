using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.Shared;
using System;
using System.Collections.Generic;
using System.Linq;

namespace LanneDex.CrossFire.Client.ClientComponentsFramework.ObjectMonitors
{
  /// <summary>
  /// Contains utility methods that the object monitors use.
  /// </summary>
  /// <remarks>
  /// <para>Documentation Status: Draft</para>
  /// </remarks>
  public static class CommonUtilities
  {
    #region Methods (5)

    // Public Methods (5) 

    /// <summary>
    /// Extracts the ID from the specified <see cref="ObjectKey"/>.
    /// </summary>
    /// <param name="objectKey">The object key.</param>
    /// <returns>The object ID.</returns>
    /// <remarks>
    /// <para>Documentation Status: Completed.</para>
    /// </remarks>
    public static int GetObjectID(ObjectKey objectKey)
    {
      // Returns 0 when the key has no values, the first value is null, or its text is not an
      // integer; only the first value is read, so keys with several values yield just the first.
      int objectID = 0;
      if (objectKey.Values != null && objectKey.Values.Length > 0 && objectKey.Values[0] != null)
      {
        int.TryParse(objectKey.Values[0].ToString(), out objectID);
      }
      
      return objectID;
    }

    /// <summary>
    /// Gets the type of the default.
    /// </summary>
    /// <param name="type">The type.</param>
    /// <returns></returns>
    /// <remarks>
    /// <para>Documentation Status: Completed.</para>
    /// </remarks>
    public static object GetDefaultValue(this Type type)
    {
      // Only non-nullable value types get an instance (for example 0 for int, false for bool);
      // reference types, Nullable<T> and a null type all give null.
      if (type != null && type.IsValueType && Nullable.GetUnderlyingType(type) == null)
      {
        return Activator.CreateInstance(type);
      }

      return null;
    }

		public static IEnumerable<string> FindTypeNamesByBase(string baseTypeName)
		{
			var types = LanneDex.CrossFire.Common.Core.TypeManager.Instance.FindTypesByBase(baseTypeName);

			// Union keeps the base name itself in the result even when no derived types are found,
			// and drops duplicate names.
			return types.Select(type => type.FullName).Union(new string[] { baseTypeName });
		}

    /// <summary>
    /// Finds the object.
    /// </summary>
    /// <param name="connection">The connection.</param>
    /// <param name="dataKey">The data key.</param>
    /// <returns></returns>
    /// <remarks>
    /// <para>Documentation Status: Completed.</para>
    /// </remarks>
    public static IDataServiceObject FindObject(LanneDex.CrossFire.Common.ClientInterfaceLayer.ClientServerConnection connection, LanneDex.CrossFire.Common.Core.ObjectKey dataKey)
    {
      IDataServiceObject dataObj = null;

      // Any exception from the lookup or the downcast is swallowed, so callers only ever see null
      // for a missing or failing object.
      try
      {
        dataObj = LanneDex.CrossFire.Common.Shared.DataUtilities.Downcast<IDataServiceObject>(connection.FindObject(dataKey, false));
      }
      catch
      {
      }

      return dataObj;
    }

    /// <summary>
    /// Finds the core DSO.
    /// </summary>
    /// <param name="connection">The connection.</param>
    /// <param name="dataKey">The data key.</param>
    /// <returns></returns>
    /// <remarks>
    /// <para>Documentation Status: Completed.</para>
    /// </remarks>
    public static LanneDex.CrossFire.Common.DataServiceLayer.CoreDSO FindCoreDSO(LanneDex.CrossFire.Common.ClientInterfaceLayer.ClientServerConnection connection, LanneDex.CrossFire.Common.Core.ObjectKey dataKey)
    {
      LanneDex.CrossFire.Common.DataServiceLayer.CoreDSO dataObj = null;

      // As with FindObject, every failure is turned into a null result rather than an exception.
      try
      {
        dataObj = LanneDex.CrossFire.Common.Shared.DataUtilities.Downcast<CoreDSO>(connection.FindCoreDSO(dataKey, false));
      }
      catch
      {
      }

      return dataObj;
    }

    /// <summary>
    /// Gets the data descriptor.
    /// </summary>
    /// <param name="objectType">Type of the object.</param>
    /// <returns></returns>
    /// <exception cref="InvalidOperationException"></exception>
    /// <remarks>
    /// <para>Documentation Status: Completed.</para>
    /// </remarks>
    public static DataDescriptor GetDataDescriptor(Type objectType)
    {
      using (IDataQueryService dataQueryService = new DataQueryService())
      {
        DataDescriptor descriptor = dataQueryService.CreateDefaultDescriptor(objectType);
        // A type without a default descriptor is treated as a schema error and reported with the
        // type's full name.
        if (descriptor == null)
        {
          throw new InvalidOperationException(String.Format(LanneDex.CrossFire.Client.ClientComponentsFramework.Properties.Resources.SchemaError_NoDescription, objectType.FullName));
        }

        return descriptor;
      }
    }

    /// <summary>
    /// Gets the name of the translated property.
    /// </summary>
    /// <param name="objectType">Type of the object.</param>
    /// <param name="propertyName">Name of the property.</param>
    /// <returns></returns>
    /// <remarks>
    /// <para>Documentation Status: Completed.</para>
    /// </remarks>
    public static string GetTranslatedPropertyName(Type objectType, string propertyName)
    {
      var result = CoreUtilities.GetTranslatedPropertyName(objectType, propertyName);

      // A result starting with "***" is taken to mean no translation was found, so the resource-id
      // lookup is tried as a fallback.
      if (result.StartsWith("***"))
        result = CoreUtilities.GetTranslatedStringFromResourceId(objectType, propertyName);

      return result;
    }

    /// <summary>
    /// Gets the user selectable fields.
    /// </summary>
    /// <param name="objectType">Type of the object.</param>
    /// <returns></returns>
    /// <remarks>
    /// <para>Documentation Status: Completed.</para>
    /// </remarks>
    public static IEnumerable<string> GetUserSelectableFields(Type objectType)
    {
      DataDescriptor descriptor = GetDataDescriptor(objectType);

      return descriptor.GetColumns(descriptor.MainTable, DataDescriptor.ExtendedColumnFlags.IsUserSelectable, DataDescriptor.FlagConcatination.FlagsAnd);
    }
    /// <remarks>
    /// <para>Documentation Status: Completed.</para>
    /// </remarks>
    public static IEnumerable<ObjectKey> GetReferencedObjects(IDataServiceObject dataObj)
    {
      // Type lookups and properties whose names contain "Partition" or "TimeZone" are left out of
      // the referenced objects.
      var attributes = dataObj.GetType().GetCustomAttributes(typeof(LookUpIDAttribute), true)
        .OfType<LookUpIDAttribute>()
        .Where(attr => !attr.IsTypeLookup && !attr.PropertyName.Contains("Partition") && !attr.PropertyName.Contains("TimeZone"));

      // Without a TargetType, the referenced type is read from the object's own
      // PersistentTypeProperty value, so it can differ per instance.
      var items = attributes
        .Select(attr => new
        {
          attr,
          key = attr.TargetType == null
            ? new ObjectKey(dataObj.Property[attr.PersistentTypeProperty] as Type, new object[] { dataObj.Property[attr.PersistProperty] })
            : new ObjectKey(attr.TargetType.FullName, new object[] { dataObj.Property[attr.PersistProperty] })
        })
        .Select(a => new
        {
          Key = a.key,
          PropertyName = a.attr.PropertyName,
          PropertyDisplayName = CoreUtilities.GetTranslatedStringFromResourceId(a.key.ClassType, a.attr.PropertyName)
        });

      // Keys with no type name are dropped before tagging, so unresolved references never reach
      // the caller.
      return items
        .Where(item => !string.IsNullOrWhiteSpace(item.Key.TypeFullName))
        .Select(item =>
        {
          // The property names are stored in the key's Tag; when Distinct merges duplicates, the
          // tags of the first key seen survive.
          item.Key.Tag["PropertyName"] = item.PropertyName;
          item.Key.Tag["PropertyDisplayName"] = item.PropertyDisplayName;
          return item.Key;
        })
        .Distinct(new ObjectKeyComparer())
        .OrderBy(key => key.ClassType.FullName)
        .ToList();
    }

    /// <summary>
    /// Returns true if the specified operator can see the object with the specified ID.
    /// </summary>
    /// <param name="currentOperator">The current operator.</param>
    /// <param name="dataObject">The data object.</param>
    /// <returns>True if the operator can see the object; otherwise false.</returns>
    /// <remarks>
    /// <para>Documentation Status: Completed.</para>
    /// </remarks>
    [CLSCompliant(false)]
    public static bool CanShowObject(this TORLEVO.Enterprise.Common.Services.CoreOperator currentOperator, CoreDSO dataObject)
    {
      // Operators that do not implement IOperator always yield false.
      if (currentOperator is IOperator)
      {
        ObjectKey objectKey = new ObjectKey(dataObject.ObjectIdentifier);
        // The partition is copied into the key tag only when the object carries one, so the access
        // check can take it into account.
        if (dataObject.ContainsKey("PartitionID"))
          objectKey.Tag["PartitionID"] = dataObject["PartitionID"];

        return ((IOperator)currentOperator).IsNoAccess(objectKey);
      }

      return false;
    }
    #endregion Methods

    #region Classes (1)

    /// <summary>
    /// Equality comparer for <see cref="ObjectKey"/>. Two object keys are equal if their
    /// <see cref="ObjectKey.TypeFullName"/> and <see cref="ObjectKey.Values"/> are the same.
    /// </summary>
    /// <exclude/>
    public class ObjectKeyComparer : IEqualityComparer<ObjectKey>
    {
      public bool Equals(ObjectKey key1, ObjectKey key2)
      {
        bool result = key1 == key2;

        // Keys of different but related types match when their first values are equal and one
        // class type derives from the other.
        if (!result && key1 != null && key2 != null && key1.Values.Length == key2.Values.Length && key1.Values.Length > 0 && object.Equals(key1.Values[0], key2.Values[0]))
        {
          result = key1.ClassType.IsAssignableFrom(key2.ClassType) || key2.ClassType.IsAssignableFrom(key1.ClassType);
        }

        return result;
      }

      public int GetHashCode(ObjectKey obj)
      {
        // regenerate into base dso classtype
        // creates the same hashcode for equal keys
        Type classtype = obj.ClassType;
        // Walks up to the class just below DataServiceObject (or object) so that a base and a
        // derived key with equal values produce the same hash, as Equals requires.
        while (classtype != null && classtype.BaseType != typeof(DataServiceObject) && classtype.BaseType != typeof(object) && classtype.BaseType != null)
          classtype = classtype.BaseType;

        return new ObjectKey(classtype, obj.Values).GetHashCode();
      }
    }
    #endregion Classes
  }
}
