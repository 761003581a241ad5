/*
 * Wraps one object and reads or writes its properties by name or by position, using reflection
 * with a fallback to TypeDescriptor descriptors. The constructor builds a case-insensitive map
 * from property name to PropertyInfo. The name array, the integer indexer and Contains all work
 * from that map, and AddProperty extends it. Writes pass a ReadOnly check on the wrapped object
 * and then InternalIndexSetter, which converts the value to the property's type before setting it.
 * Enumeration is handed to PropertyEnumerator over the wrapped object.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using System.Linq;
using sh = LanneDex.CrossFire.Common.Core.Properties;

namespace LanneDex.CrossFire.Common.Core
{
    [Serializable]
    public class PropertyIndexer : IEnumerable, IDisposable
    {
        PropertyInfo[] _properties;
        /// <summary>
        /// Built with OrdinalIgnoreCase, so "Name" and "name" find the same entry; a missing key
        /// yields null rather than throwing.
        /// </summary>
        Hashtable _propNameMap;

        /// <summary>
        /// The constructor's flags plus GetProperty; used both for PropertyInfo.GetValue and for
        /// the InvokeMember fallback in the string getter.
        /// </summary>
        BindingFlags _getFlags;
        object _object;
        Type _type;

        private const BindingFlags DefaultBindingFlags =
            BindingFlags.IgnoreCase | BindingFlags.Instance | BindingFlags.Public;

        /// <summary>
        /// Not serialized, so after deserialization it is null and is rebuilt from the map on first
        /// use.
        /// </summary>
        [NonSerialized]
        string[] _propertyNames = null;

        /// <summary>
        /// An array of property names in the object
        /// </summary>
        public virtual string[] PropertyNames
        {
            get
            {
                if (_propertyNames == null)
                {
                    // Order follows the Hashtable's key enumeration, not declaration order, so an
                    // integer index means whatever position the name has here; positions can
                    // change after AddProperty clears this cache.
                    _propertyNames = (string[])new ArrayList(_propNameMap.Keys).ToArray(typeof(string));
                }
                return _propertyNames;
            }
        }

        /// <summary>
        /// Returns the type of a property or null if the property
        /// isn't found.
        /// </summary>
        public virtual Type this[string propertyName, bool returnType]
        {
            get
            {
                PropertyInfo pi = (PropertyInfo)_propNameMap[propertyName];
                if (pi != null)
                    return pi.PropertyType;

                // Any exception from the descriptor lookup is swallowed so the indexer reports
                // null instead.
                try
                {
                    PropertyDescriptor pd = TypeDescriptor.GetProperties(_type)[propertyName];
                    if (pd != null)
                        return pd.PropertyType;
                }
                catch
                {
                }

                return null;
            }
        }

        public bool ReadOnly
        {
            get
            {
                // The owner is searched once, including non-public members, for a property named
                // ReadOnly; the result is cached in the two fields below.
                if (!_ownerSupportsReadonly.HasValue)
                {
                    PropertyInfo pi = _object.GetType().GetProperty("ReadOnly", BindingFlags.Public | BindingFlags.Instance | BindingFlags.NonPublic);
                    _ownerSupportsReadonly = pi != null;
                    _readonlyProp = pi;
                }

                // An owner without such a property is always writable; otherwise the property's
                // value is unboxed to bool on every call.
                return _readonlyProp != null && (bool)_readonlyProp.GetValue(_object, null);
            }
        }

        bool? _ownerSupportsReadonly = null;
        PropertyInfo _readonlyProp = null;


        public PropertyIndexer(object obj)
            : this(obj, DefaultBindingFlags)
        {
        }

        public PropertyIndexer(object obj, BindingFlags flags)
        {
            // Flags for constructors, fields or optional parameters are refused because this class
            // only resolves properties.
            if ((flags & (BindingFlags.CreateInstance |
                          BindingFlags.GetField |
                          BindingFlags.SetField |
                          BindingFlags.OptionalParamBinding)) != 0)
                throw new ArgumentException("Invalid binding flag set.");

            _getFlags = BindingFlags.GetProperty | flags;

            _object = obj;
            _type = obj.GetType();

            // Build an index map for properties
            _properties = _type.GetProperties(flags);
            _propNameMap = new Hashtable(StringComparer.OrdinalIgnoreCase);

            // When two properties share a name ignoring case, the first one returned by
            // GetProperties is kept and later ones are skipped.
            foreach (PropertyInfo pi in _properties)
            {
                if (!_propNameMap.Contains(pi.Name))
                    _propNameMap.Add(pi.Name, pi);
            }
        }

        public virtual object this[int propertyIndex]
        {
            get
            {
                // For example, index 2 takes the third entry of PropertyNames and reads it through
                // the string indexer.
                return this[PropertyNames[propertyIndex]];
            }
            set
            {
                // The ReadOnly check is made here and in the string setter only;
                // InternalIndexSetter does not repeat it.
                if (ReadOnly)
                    throw new ArgumentException("This object is ReadOnly and can not be modified.");

                InternalIndexSetter(propertyIndex, value);
            }
        }

        internal void InternalIndexSetter(int propertyIndex, object value)
        {
            this[PropertyNames[propertyIndex]] = value;
        }

        internal void InternalIndexSetter(string propertyName, object value)
        {
            PropertyInfo pi = (PropertyInfo)_propNameMap[propertyName];

            // A name not in the map is tried as a TypeDescriptor property; a missing or read-only
            // descriptor causes nothing to be written and no error.
            if (pi == null)
            {
                // See if it's a UDF
                PropertyDescriptor pd = TypeDescriptor.GetProperties(_type)[propertyName];
                if ((pd != null) && (pd.IsReadOnly == false))
                {
                    try
                    {
                        pd.SetValue(_object, Convert.ChangeType(value, pd.PropertyType));
                    }
                    catch (TargetException te)
                    {
                        throw new ArgumentException(string.Format(sh.Resource.INVALID_PROPERTY_VALUE, propertyName, value), te);
                    }
                    catch (MethodAccessException me)
                    {
                        throw new InvalidCastException(string.Format(sh.Resource.INVALID_PROPERTY_VALUE, propertyName, value), me);
                    }
                    catch
                    {
                        throw;
                    }
                }
            }

            // When the descriptor branch ran, pi is still null, so the block below is skipped; a
            // mapped property that cannot be written is likewise left unchanged without an error.
            string valueAsString = value as string;
            // If it isn't a UDF and we have a valid property info and it CanWrite
            if ((pi != null) && pi.CanWrite)
            {
                try
                {
                    // Strings go through Enum.Parse, which accepts member names or numeric text;
                    // other values go through Enum.ToObject, so 2 becomes the member whose value
                    // is 2.
                    if (pi.PropertyType.IsEnum)
                    {
                        // The runtime type is recognised by name, and the value is passed through
                        // without any enum conversion.
                        if (pi.GetType().Name == "UDFPropertyInfo")
                        {
                            // This is a UDFPropertyInfo class that is not public. We can't cast to it
                            // so we filter by name instead.
                            pi.SetValue(_object, value, null);
                        }
                        else if (valueAsString != null)
                            pi.SetValue(_object, Enum.Parse(pi.PropertyType, valueAsString), null);
                        else
                            pi.SetValue(_object, Enum.ToObject(pi.PropertyType, value), null);
                    }
                    else if ((value != null) && pi.PropertyType.IsInstanceOfType(value))
                        pi.SetValue(_object, value, null);
                    else if (pi.PropertyType == typeof(Type))
                    {
                        // A string is resolved with Type.GetType first and then
                        // TypeManager.Instance; if both give null, null is assigned. Any other
                        // value throws, since a Type instance would have matched the
                        // IsInstanceOfType branch above.
                        if (valueAsString != null)
                        {
                            // If we don't find it, try the type manager
                            Type type = Type.GetType(valueAsString);
                            if (type == null)
                                type = TypeManager.Instance[valueAsString];

                            pi.SetValue(_object, type, null);
                        }
                        else
                            throw new InvalidCastException(string.Format(sh.Resource.INVALID_PROPERTY_VALUE, propertyName, value));
                    }
                    else if (pi.PropertyType == typeof(System.Drawing.Color))
                    {
                        // A string is parsed as a signed ARGB integer: "-16777216" is 0xFF000000,
                        // which FromArgb turns into opaque black.
                        if (valueAsString != null)
                            value = int.Parse(valueAsString);
                        if(value is int)
                            value = System.Drawing.Color.FromArgb((int)value);

                        // Any other value reaches Convert.ChangeType.
                        pi.SetValue(_object, Convert.ChangeType(value, pi.PropertyType), null);
                    }
                    else
                        pi.SetValue(_object, Convert.ChangeType(value, pi.PropertyType), null);
                }
                catch (TargetException te)
                {
                    // Only these two exception types are translated; others, such as a
                    // FormatException from int.Parse or Enum.Parse, reach the caller unchanged.
                    throw new ArgumentException(string.Format(sh.Resource.INVALID_PROPERTY_VALUE, propertyName, value), te);
                }
                catch (MethodAccessException me)
                {
                    throw new InvalidCastException(string.Format(sh.Resource.INVALID_PROPERTY_VALUE, propertyName, value), me);
                }
                catch
                {
                    throw;
                }
            }
        }

        /// <summary>
        /// Accessor for string properties by name
        /// </summary>
        public virtual object this[string propertyName]
        {
            get
            {
                try
                {
                    // First see if we have a regular property

                    PropertyInfo pi = (PropertyInfo)_propNameMap[propertyName];

                    if (pi != null)
                    {
                        return
                            pi.GetValue(_object, _getFlags, null, null, null);
                    }

                    // If not see if it's a UDF
                    PropertyDescriptor pd = TypeDescriptor.GetProperties(_type)[propertyName];
                    // Without a descriptor, InvokeMember with _getFlags can still reach a property
                    // missing from the map; a name that matches nothing throws one of the
                    // exceptions caught below.
                    if (pd != null)
                    {
                        return pd.GetValue(_object);
                    }

                    // See if it's just some other field or property on the object.

                    return _type.InvokeMember(propertyName, _getFlags, null, _object, null);
                }
                catch (TargetException te)
                {
                    // Each lookup failure becomes an ArgumentException that names the propertyName
                    // parameter and keeps the original exception as its inner exception.
                    throw new ArgumentException(string.Format(sh.Resource.INVALID_PROPERTY_NAME, propertyName), "propertyName", te);
                }
                catch (MissingFieldException mex)
                {
                    throw new ArgumentException(string.Format(sh.Resource.INVALID_PROPERTY_NAME, propertyName), "propertyName", mex);
                }
                catch (MissingMemberException mmex)
                {
                    throw new ArgumentException(string.Format(sh.Resource.INVALID_PROPERTY_NAME, propertyName), "propertyName", mmex);
                }
            }

            set
            {
                if (ReadOnly)
                    throw new ArgumentException("This object is ReadOnly and can not be modified.");

                // Conversion and the descriptor fallback happen in InternalIndexSetter, which is
                // shared with the integer indexer.
                InternalIndexSetter(propertyName, value);
            }
        }

        public virtual bool Contains(string propertyName)
        {
            return Contains(propertyName, true);
        }

        public virtual bool Contains(string propertyName, bool doublcheckUDF)
        {
            // The comparison ignores case in the same way as the map's comparer.
            bool found = new List<string>(PropertyNames).Contains(propertyName, StringComparer.OrdinalIgnoreCase);

            if (found)
                return true;

            PropertyDescriptor propDescriptor = null;

            // When doublcheckUDF is false, only names in the map count.
            if (doublcheckUDF)
            {
                try
                {
                    propDescriptor = TypeDescriptor.GetProperties(_type)[propertyName];
                }
                catch
                {
                }
            }
            // A failed descriptor lookup leaves propDescriptor null, so the method returns false
            // rather than throwing.
            return propDescriptor != null;
        }

        public void AddProperty(System.Reflection.PropertyInfo pi)
        {
            // A name that already exists, ignoring case, is skipped; otherwise the cached name
            // array is cleared so PropertyNames and integer positions are rebuilt.
            if (!_propNameMap.Contains(pi.Name))
            {
                _propNameMap.Add(pi.Name, pi);
                _propertyNames = null;
            }
        }

        public IEnumerator GetEnumerator()
        {
            // The enumerator is built from the wrapped object, not from this indexer's name map.
            return new PropertyEnumerator(_object);
        }

        public void Dispose()
        {
            // The virtual overload is empty here; subclasses put their cleanup there, and
            // finalization is suppressed after it runs.
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
        }
    }
}
