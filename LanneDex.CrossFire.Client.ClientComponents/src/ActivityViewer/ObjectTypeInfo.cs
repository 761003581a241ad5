using System;

using System.Collections.Generic;

using System.Linq;


using LanneDex.CrossFire.Common.Core;

using LanneDex.CrossFire.Common.DataServiceLayer;

using System.Reflection;

using LanneDex.CrossFire.Common.Shared;



namespace LanneDex.CrossFire.Client.ClientComponents.ActivityViewer

{
    /// <summary>

    /// Metadata about an object that can be monitored using the activity viewer.

    /// </summary>

    /// <remarks>

    /// <para>

    /// Any CrossFire object type that can be monitored using the activity viewer

    /// requires an enum property marked with the custom <c>MonitorStateAttribute</c>.

    /// The property specifies the object's runtime state.

    /// </para>

    /// </remarks>

    internal class ObjectTypeInfo

    {

        private Type _objectType;

        private PropertyInfo[] _monitorStateProperties;



        /// <summary>

        /// Initializes a new instance of the <c>ObjectTypeInfo</c> class.

        /// </summary>

        /// <remarks>

        /// The constructor attempts to find the given type. If the

        /// type cannot be found, or does not have a state property, the object will

        /// be set in an invalid state. In that case, the creator of the instance

        /// should call the IsValid property of the object to determine if the object

        /// is properly initialized.

        /// </remarks>

        /// <param name="typeName">Name of the type managed by this instance.</param>

        public ObjectTypeInfo(string typeName)

        {

            _objectType = DataUtilities.FindTypeByName(typeName);



            if (_objectType != null)

            {

                // Stays null when the type name does not resolve; IsValid checks for both null and
                // empty.
                _monitorStateProperties = FindMonitorStateProperty(_objectType);

            }

        }



        public bool IsValid

        {

            get

            {

                return _objectType != null && _monitorStateProperties != null && _monitorStateProperties.Length != 0;

            }

        }


        public bool IsMonitorStateNotPersistent
        {
            get
            {
                // A length of one means the state property has no required properties, so its
                // value is stored and read directly; a longer array means index 0 is computed from
                // the properties after it.
                return _monitorStateProperties != null && _monitorStateProperties.Length == 1;
            }

        }


        public object CreateValueBuffer()
        {
            object valueCopyBuffer = null;

            if (!IsMonitorStateNotPersistent && IsValid)
            {
                // The buffer is an instance of the monitored type. Related values are copied into
                // it so that the state property's getter can compute the state from them.
                valueCopyBuffer = Activator.CreateInstance(_objectType);
            }
            return valueCopyBuffer;
        }

        public string MonitorStateProperty
        {

            get

            {

                if (!IsValid)

                    return "";

                return _monitorStateProperties[0].Name;

            }

        }


        public string[] GetMonitorStateRelatedProperties()
        {
            return _monitorStateProperties.Select(prop => prop.Name).ToArray();
        }


        public object GetMonitorState(CoreDSO dataObject, object valueBuffer)
        {
            if (IsMonitorStateNotPersistent)
            {
                return dataObject[MonitorStateProperty];
            }

            // Starts at 1 because index 0 is the state property itself, which is computed on the
            // buffer rather than copied.
            for (int i = 1; i < _monitorStateProperties.Length; i++)
            {
                _monitorStateProperties[i].SetValue(valueBuffer, dataObject[_monitorStateProperties[i].Name], null);
            }

            if (!IsValid)
                    return null;
            return _monitorStateProperties[0].GetValue(valueBuffer, null);
        }

        public object GetMonitorState(ObjectChangedEventArgs args, object valueBuffer)
        {
            if (IsMonitorStateNotPersistent)
            {
                // A notification that does not include the state property yields null rather than
                // a state.
                if (!args.Contains(MonitorStateProperty))
                {
                    return null;
                }
                return args[MonitorStateProperty].NewValue;
            }

            if (!IsValid)
                return null;

            for (int i = 1; i < _monitorStateProperties.Length; i++)
            {
                PropertyInfo prop = _monitorStateProperties[i];

                // Only properties present in the notification are copied. The others keep whatever
                // earlier calls left in the same buffer, so the buffer carries state from one
                // notification to the next.
                if (args.Contains(prop.Name))
                {

                    prop.SetValue(valueBuffer, args[prop.Name].NewValue, null);

                }
            }

            return _monitorStateProperties[0].GetValue(valueBuffer, null);
        }


        // Cached version of object type information

        static Dictionary<string, ObjectTypeInfo> _typeInfoCache = new Dictionary<string, ObjectTypeInfo>(100);

        /// <summary>
        /// Gets an instance of type metadata from the cache, creating a new
        /// one if necessary.
        /// </summary>
        public static ObjectTypeInfo GetTypeInfo(string typeName)
        {
            ObjectTypeInfo typeInfo = null;

            // The lookup and the add both run inside the lock, so two callers missing at the same
            // time do not both reach Add, and no read overlaps a write.
            lock (_typeInfoCache)
            {
                if (!_typeInfoCache.TryGetValue(typeName, out typeInfo))
                {
                    // Invalid instances are cached as well, so a type name that cannot be
                    // resolved is looked up only once.
                    typeInfo = new ObjectTypeInfo(typeName);
                    _typeInfoCache.Add(typeName, typeInfo);
                }

            }

            return typeInfo;
        }




        static PropertyInfo[] FindMonitorStateProperty(Type type)
        {
            var properties = new List<PropertyInfo>(5);
            
            var propertyCollection = type.GetProperties(

                BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);



            foreach (PropertyInfo prop in propertyCollection)

            {

                var attributes = prop.GetCustomAttributes(

                    typeof(MonitorStateAttribute), true) as Attribute[];



                // Only the first enum-typed property marked with MonitorStateAttribute is used;
                // the loop stops after it.
                if (attributes != null && 

                    attributes.Length > 0 &&

                    prop.PropertyType.BaseType == typeof(Enum))

                {
                    properties.Add(prop);

                    var moreAttributes = prop.GetCustomAttributes(typeof(PropertyCacheEnabledAttribute), true);
                    // Without PropertyCacheEnabledAttribute the result holds just the state
                    // property, which makes the state non-persistent.
                    if (moreAttributes == null || moreAttributes.Length == 0)
                        break;

                    foreach (string requiredProperty in ((PropertyCacheEnabledAttribute)moreAttributes[0]).RequiredProperties)
                    {
                        // GetProperty with no binding flags finds only public instance properties.
                        // Required names that do not resolve are skipped without error.
                        var requiredPropertyInfo = type.GetProperty(requiredProperty);
                        if (requiredPropertyInfo != null)
                            properties.Add(requiredPropertyInfo);
                    }

                    break;

                }

            }



            // Empty when no property qualifies, which makes IsValid false.
            return properties.ToArray();
        }


    }

}
