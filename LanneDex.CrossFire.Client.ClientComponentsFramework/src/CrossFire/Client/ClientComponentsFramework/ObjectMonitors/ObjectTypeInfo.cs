using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Shared;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace LanneDex.CrossFire.Client.ClientComponentsFramework.ObjectMonitors
{
  /// <summary>
  /// Contains information for performance optimization when dealing with <see cref="ObjectInfo"/>
  /// objects of a certain type.
  /// </summary>
  internal class ObjectTypeInfo
  {
    #region Attributes (2)

    /// <summary>
    /// Shared across all instances and filled once per type name; entries are never removed,
    /// including those for unknown types.
    /// </summary>
    static Dictionary<string, ObjectTypeInfo> _typeInfoCache = new Dictionary<string, ObjectTypeInfo>(100);
    Type _objectType;
    PropertyInfo[] _monitorStateProperties;

    #endregion Attributes

    #region Constructors (1)

    /// <summary>
    /// Initializes a new instance of the <see cref="ObjectTypeInfo"/> class.
    /// </summary>
    /// <param name="typeName">Name of the type.</param>
    /// <remarks>
    /// <para>Documentation Status: Completed.</para>
    /// </remarks>
    public ObjectTypeInfo(string typeName)
    {
      _objectType = DataUtilities.FindTypeByName(typeName);
      if (_objectType != null)
      {
        _monitorStateProperties = FindMonitorStateProperty(_objectType);
      }
    }

    #endregion Constructors

    #region Properties (3)

    /// <summary>
    /// Gets a value indicating whether this instance is valid.
    /// </summary>
    /// <value>
    /// 	<c>true</c> if this instance is valid; otherwise, <c>false</c>.
    /// </value>
    /// <remarks>
    /// <para>Documentation Status: Completed.</para>
    /// </remarks>
    public bool IsValid
    {
      get
      {
        // Invalid when the type name did not resolve or no enum property carries
        // MonitorStateAttribute.
        return _objectType != null && (_monitorStateProperties != null && _monitorStateProperties.Length > 0);
      }
    }

    /// <summary>
    /// Gets a value indicating whether the monitor state relies only on non-persistent
    /// properties to calculate the state image.
    /// </summary>
    /// <value>
    /// 	<c>true</c> if the monitor state relies only on non-persistent properties to calculate the state image; otherwise, <c>false</c>.
    /// </value>
    /// <remarks>
    /// <para>Documentation Status: Completed.</para>
    /// </remarks>
    public bool IsMonitorStateNotPersistent
    {
      get
      {
        // A single property means there are no required properties, so the state is read directly
        // from the object instead of being computed in a buffer.
        return (_monitorStateProperties != null && _monitorStateProperties.Length == 1);
      }
    }

    /// <summary>
    /// Gets the monitor state property.
    /// </summary>
    /// <value>
    /// The monitor state property.
    /// </value>
    /// <remarks>
    /// <para>Documentation Status: Completed.</para>
    /// </remarks>
    public string MonitorStateProperty
    {
      get
      {
        if (!IsValid)
        {
          return "";
        }
        return _monitorStateProperties[0].Name;
      }
    }
    #endregion Properties

    #region Methods (5)

    // Public Methods (5) 

    /// <summary>
    /// Creates the value buffer.
    /// </summary>
    /// <returns></returns>
    /// <remarks>
    /// <para>Documentation Status: Completed.</para>
    /// </remarks>
    public object CreateValueBuffer()
    {
      object valueBuffer = null;

      // With required properties, a real instance of the type is built so its monitor-state getter
      // can compute from the copied values.
      if (!IsMonitorStateNotPersistent && IsValid)
      {
        valueBuffer = new PropertyIndexer(Activator.CreateInstance(_objectType));
      }

      return valueBuffer;
    }
    /// <summary>
    /// Gets the monitor state property and its required properties.
    /// </summary>
    /// <returns></returns>
    /// <remarks>
    /// <para>Documentation Status: Completed.</para>
    /// </remarks>
    public string[] GetMonitorStateRelatedProperties()
    {
      return _monitorStateProperties.Select(prop => prop.Name).ToArray();
    }

    /// <summary>
    /// Gets the monitor state.
    /// </summary>
    /// <param name="dataObject">The data object.</param>
    /// <param name="valueBuffer">The value buffer.</param>
    /// <returns></returns>
    /// <remarks>
    /// <para>Documentation Status: Completed.</para>
    /// </remarks>
    public object GetMonitorState(CoreDSO dataObject, object valueBuffer)
    {
      object monitorState = null;

      if (IsMonitorStateNotPersistent)
      {
        monitorState = dataObject[this.MonitorStateProperty];
      }
      else if (IsValid)
      {
        // For performance, we special case for the PropertyIndexer. Its indexer is faster than the native reflection property setter.
        PropertyIndexer indexer = valueBuffer as PropertyIndexer;

        // Index 0 is the monitor-state property itself; entries from 1 onward are its inputs,
        // copied into the buffer before the getter at index 0 runs.
        for (int i = 1; i < _monitorStateProperties.Length; i++)
        {
          // A missing value becomes the property type's default so a value-type setter does not
          // receive null.
          var value = dataObject[_monitorStateProperties[i].Name] ?? _monitorStateProperties[i].PropertyType.GetDefaultValue();
          if (indexer != null)
          {
            indexer[_monitorStateProperties[i].Name] = value;
          }
          else
          {
            _monitorStateProperties[i].SetValue(valueBuffer, value, null);
          }
        }

        if (indexer != null)
        {
          monitorState = indexer[_monitorStateProperties[0].Name];
        }
        else
        {
          monitorState = _monitorStateProperties[0].GetValue(valueBuffer, null);
        }
      }
      
      return monitorState;
    }

		/// <summary>
		/// Gets the monitor state.
		/// </summary>
		/// <param name="dataObject">The data object.</param>
		/// <returns></returns>
		/// <remarks>
		/// <para>Documentation Status: Completed.</para>
		/// </remarks>
		public object GetMonitorState(IDataServiceObject dataObject)
		{
			return dataObject.Property[this.MonitorStateProperty];
		}

    /// <summary>
    /// Gets the monitor state.
    /// </summary>
    /// <param name="args">The args.</param>
    /// <param name="valueBuffer">The value buffer.</param>
    /// <returns></returns>
    /// <remarks>
    /// <para>Documentation Status: Completed.</para>
    /// </remarks>
    public object GetMonitorState(ObjectChangedEventArgs args, object valueBuffer)
    {
      object monitorState = null;

      if (IsMonitorStateNotPersistent)
      {
        monitorState = args.Contains(this.MonitorStateProperty) ? args[this.MonitorStateProperty].NewValue : null;
      }
      else if (IsValid)
      {
        // For performance, we special case for the PropertyIndexer. Its indexer is faster than the native reflection property setter.
        PropertyIndexer indexer = valueBuffer as PropertyIndexer;

        for (int i = 1; i < _monitorStateProperties.Length; i++)
        {
          PropertyInfo property = _monitorStateProperties[i];
          // Only properties present in the notification are written; the rest keep the values left
          // in the buffer by earlier updates.
          if (args.Contains(property.Name))
          {
            var value = args[property.Name].NewValue ?? _monitorStateProperties[i].PropertyType.GetDefaultValue();
            if (indexer != null)
            {
              indexer[_monitorStateProperties[i].Name] = value;
            }
            else
            {
              property.SetValue(valueBuffer, value, null);
            }
          }
        }

        if (indexer != null)
        {
          monitorState = indexer[_monitorStateProperties[0].Name];
        }
        else
        {
          monitorState = _monitorStateProperties[0].GetValue(valueBuffer, null);
        }
      }
      
      return monitorState;
    }

    /// <summary>
    /// Gets the type information.
    /// </summary>
    /// <param name="typeName">Name of the type.</param>
    /// <returns></returns>
    /// <remarks>
    /// <para>Documentation Status: Completed.</para>
    /// </remarks>
    public static ObjectTypeInfo GetTypeInfo(string typeName)
    {
      ObjectTypeInfo objectTypeInfo = null;
      // The lookup and the add both run inside the lock, which stops two threads adding the same
      // key and keeps reads from overlapping a write.
      lock (_typeInfoCache)
      {
        if (!_typeInfoCache.TryGetValue(typeName, out objectTypeInfo))
        {
          objectTypeInfo = new ObjectTypeInfo(typeName);
          _typeInfoCache.Add(typeName, objectTypeInfo);
        }
      }

      return objectTypeInfo;
    }

    // Private Methods (1) 

    /// <summary>
    /// Finds the monitor state property.
    /// </summary>
    /// <param name="type">The type.</param>
    /// <returns></returns>
    /// <remarks>
    /// <para>Documentation Status: Completed.</para>
    /// </remarks>
    private static PropertyInfo[] FindMonitorStateProperty(Type type)
    {
      List<PropertyInfo> monitorStateProperties = new List<PropertyInfo>(5);
      PropertyInfo[] properties = type.GetProperties(BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public);
      for (int i = 0; i < properties.Length; i++)
      {
        Attribute[] arr = properties[i].GetCustomAttributes(typeof(MonitorStateAttribute), true) as Attribute[];
        // Only enum-typed properties count; the first match wins and the search stops there.
        if (arr != null && arr.Length > 0 && properties[i].PropertyType.BaseType == typeof(Enum))
        {
          monitorStateProperties.Add(properties[i]);

          object[] cacheEnabled = properties[i].GetCustomAttributes(typeof(PropertyCacheEnabledAttribute), true);
          if (cacheEnabled == null || cacheEnabled.Length == 0)
          {
            break;
          }
          
          // Required properties are added after the state property, keeping it at index 0, and
          // names that do not resolve to a property are skipped.
          foreach (string requiredProperty in (cacheEnabled[0] as PropertyCacheEnabledAttribute).RequiredProperties)
          {
            PropertyInfo requiredPropInfo = type.GetProperty(requiredProperty);
            if (requiredPropInfo != null)
            {
              monitorStateProperties.Add(requiredPropInfo);
            }
          }

          break;
        }
      }

      return monitorStateProperties.ToArray();
    }
    #endregion Methods
  }
}
