/*
 * Supplies component-model type descriptors that add user-defined fields to a type's properties.
 * DataTypeProvider builds one DataTypeDescriptor per type full name from the default descriptor
 * and the field list from DataTypeService, caches it under a lock, and empties the cache whenever
 * TypeDescriptor raises Refreshed. DataTypeDescriptor returns the base properties followed by a
 * DataPropertyDescriptor for each field flagged IsUdf. HolidayGroupComparer compares holiday
 * groups by Id only.
 */
namespace LanneDex.CrossFire.Common.Objects
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using DataServiceLayer;
    using LanneDex.CrossFire.Common.Core;

    internal class DataTypeProvider : TypeDescriptionProvider
    {
        /// <summary>
        /// Cache keyed by type full name; every read and write happens inside a lock on
        /// _lockDescriptions.
        /// </summary>
        private Dictionary<string, ICustomTypeDescriptor> _typeDescriptions = new Dictionary<string, ICustomTypeDescriptor>();
        private object _lockDescriptions = new object();

        /// <summary>
        /// The provider already registered for the type becomes the parent, so descriptors built
        /// here start from its default description.
        /// </summary>
        public DataTypeProvider(Type type) : base(TypeDescriptor.GetProvider(type))
        {
            // Any refresh of any type clears every cached descriptor, so the next request rebuilds
            // it with current field data.
            TypeDescriptor.Refreshed += OnTypeRefreshed;
        }

        protected void OnTypeRefreshed(RefreshEventArgs e)
        {
            lock (_lockDescriptions)
            {
                _typeDescriptions.Clear();
            }
        }

        /// <summary>
        /// Resolves the name through TypeManager, then behaves like the Type constructor.
        /// </summary>
        public DataTypeProvider(string typeName) : this(TypeManager.Instance[typeName])
        {
        }

        public override ICustomTypeDescriptor GetTypeDescriptor(Type objectType, object instance)
        {
            ICustomTypeDescriptor description = null;
            lock (_lockDescriptions)
            {
                if (!_typeDescriptions.TryGetValue(objectType.FullName, out description))
                {
                    // A UDFExtendedType is swapped for its underlying system type, so both the
                    // base descriptor and the field lookup use the real type.
                    if (typeof(UDFExtendedType).IsInstanceOfType(objectType))
                    {
                        objectType = ((UDFExtendedType)objectType).UnderlyingSystemType;
                    }
                    description = base.GetTypeDescriptor(objectType, instance);
                    description = new DataTypeDescriptor(description, DataTypeService.Instance.GetTypeDescription(objectType.FullName));
                    _typeDescriptions.Add(objectType.FullName, description);
                }
            }
            return description;
        }
    }

    internal class DataTypeDescriptor : CustomTypeDescriptor
    {
        private IList<FieldDescriptor> _dataProeprties;
        private string _className;

        internal DataTypeDescriptor(ICustomTypeDescriptor defaultDescriptor, IList<FieldDescriptor> dataProperties) : base(defaultDescriptor)
        {
            // Copies the list, so later changes to the caller's list do not alter this descriptor.
            _dataProeprties = new List<FieldDescriptor>(dataProperties);
        }

        public override string GetClassName()
        {
            // The class name is fetched once and reused, since GetProperties asks for it for every
            // UDF field.
            if (_className == null)
            {
                _className = base.GetClassName();
            }
            return _className;
        }

        public override PropertyDescriptorCollection GetProperties()
        {
            // Builds a new collection on each call, so callers can change it without touching
            // other results.
            var collection = new PropertyDescriptorCollection(new PropertyDescriptor[] { });
            foreach (PropertyDescriptor item in base.GetProperties())
            {
                collection.Add(item);
            }
            foreach (var item in _dataProeprties.Where((value) => value.IsUdf))
            {
                collection.Add(new DataPropertyDescriptor(
                    TypeManager.Instance[GetClassName()],
                    item));
            }
            return collection;
        }

        public override PropertyDescriptorCollection GetProperties(Attribute[] attributes)
        {
            var collection = new PropertyDescriptorCollection(new PropertyDescriptor[] { });
            foreach (PropertyDescriptor item in base.GetProperties(attributes))
            {
                collection.Add(item);
            }

            foreach (var item in _dataProeprties.Where(
                (value) => value.IsUdf))
            {
                // A UDF field is included only if its attributes contain every requested
                // attribute; an empty filter array lets all UDF fields through.
                bool hasAttributes = true;
                foreach (var attribute in attributes)
                {
                    if (!item.Attributes.Contains(attribute))
                    {
                        hasAttributes = false;
                        break;
                    }
                }
                if (hasAttributes)
                {
                    collection.Add(
                        new DataPropertyDescriptor(
                            TypeManager.Instance[GetClassName()],
                            item));
                }
            }
            return collection;
        }
    }

    public class HolidayGroupComparer : IEqualityComparer<HolidayGroup>
    {
        public bool Equals(HolidayGroup x, HolidayGroup y)
        {
            // Two groups with the same Id are equal even if their names differ.
            return (x.Id == y.Id);
        }

        public int GetHashCode(HolidayGroup obj)
        {
            return obj.Id.GetHashCode();
        }
    }
}
