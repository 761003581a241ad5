using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Collections;
using LanneDex.CrossFire.Common.ReportServiceLayer;
using LanneDex.CrossFire.Common.Shared;
using System.Reflection;

namespace LanneDex.CrossFire.Client.ClientComponents.Reports
{
    /// <summary>
    /// Property bag that exposes report parameters to a property grid.
    /// </summary>
    /// <example>
    /// <![CDATA[
    /// ParameterPropertyBag bag = new ParameterPropertyBag();
    /// bag.AddRange(parameters);
    /// grid.SelectedObject = bag;
    /// grid.Refresh();
    /// ]]>
    /// </example>
    [CLSCompliant(false)]
    public class ParameterPropertyBag : List<IParameter>, ICustomTypeDescriptor
    {
        /// <summary>
        /// Default constructor
        /// </summary>
        public ParameterPropertyBag()
            : base()
        {
        }

        /// <summary>
        /// Adds a range of objects into the underline container
        /// </summary>
        /// <param name="collection"></param>
        public void AddRange(ICollection collection)
        {
            // A null collection is ignored. Each element is cast to IParameter, so a foreign
            // element throws InvalidCastException partway through, leaving the earlier items
            // already added.
            if (collection != null)
                foreach (IParameter obj in collection)
                    Add(obj);
        }

        /// <summary>
        /// Return an empty AttributeCollection associated with this object. This class
        /// clusters itself on it's constructor to return a lot of properties that belongs
        /// to different clases/categories, using attributes wouldn't make sense.
        /// </summary>
        /// <returns>An empty collection should be returned cause no attribute information
        /// could be returned from this method</returns>
        public AttributeCollection GetAttributes()
        {
            return AttributeCollection.Empty;
        }
        /// <summary>
        /// This method wouldn't make sense based on the same reasons of <see cref="GetAttributes"/>
        /// </summary>
        /// <returns>Returns always null</returns>
        public string GetClassName()
        {
            return null;
        }
        /// <summary>
        /// This method wouldn't make sense based on the same reasons of <see cref="GetAttributes"/>
        /// </summary>
        /// <returns>Never returns, always throws</returns>
        public string GetComponentName()
        {
            throw null;
        }
        /// <summary>
        /// This method wouldn't make sense based on the same reasons of <see cref="GetAttributes"/>
        /// </summary>
        /// <returns>Returns always null</returns>
        public TypeConverter GetConverter()
        {
            return null;
        }
        /// <summary>
        /// This method wouldn't make sense based on the same reasons of <see cref="GetAttributes"/>
        /// </summary>
        /// <returns>Returns always null</returns>
        public EventDescriptor GetDefaultEvent()
        {
            return null;
        }
        /// <summary>
        /// This method gets the default property for the first object in this container, and returns its value
        /// </summary>
        /// <returns>The default property found for the first object in this container, null if none is found</returns>
        public PropertyDescriptor GetDefaultProperty()
        {
            PropertyDescriptor defaultProperty = null;
            if (Count > 0)
                defaultProperty = TypeDescriptor.GetDefaultProperty(this[0]);
            return defaultProperty;
        }
        /// <summary>
        /// Returns an editor based on the requested base type
        /// </summary>
        /// <param name="editorBaseType">A base type that defines which kind of editor will be returned</param>
        /// <returns>An editor capable of manipulating the requested type</returns>
        public object GetEditor(Type editorBaseType)
        {
            return TypeDescriptor.GetEditor(this, editorBaseType, true);
        }
        /// <summary>
        /// Returns the events used by the current instance of the object
        /// </summary>
        /// <param name="attributes">Additional attributes to restrict the list</param>
        /// <returns>The events described by the specified attributes</returns>
        public EventDescriptorCollection GetEvents(Attribute[] attributes)
        {
            return TypeDescriptor.GetEvents(this, attributes, true);
        }
        /// <summary>
        /// Overload version of <see cref="GetEvents(System.Attribute[])"/> without attributes. 
        /// Returns the events used by the current instance of the object
        /// </summary>
        /// <returns>A list containing all events of the type of the current instances</returns>
        public EventDescriptorCollection GetEvents()
        {
            return TypeDescriptor.GetEvents(this, true);
        }

        /// <summary>
        /// Returns all properties with their names IDENTIFIED by the class they belong
        /// </summary>
        /// <param name="attributes"></param>
        /// <returns></returns>
        public PropertyDescriptorCollection GetProperties(Attribute[] attributes)
        {
            // creates a new list of properties
            PropertyDescriptorCollection newCollection = new PropertyDescriptorCollection(new PropertyDescriptor[0]);
            // creates a dictionary to keep track of standard and custom properties^^
            IDictionary<Type, int> dict = new Dictionary<Type, int>();

            // we want to see all the objects we have
            foreach (IParameter obj in this)
            {
                // the group name will be empty by now
                string idx = "";

                // see if this type is listed on the dictionary
                if (!dict.ContainsKey(obj.GetType()))
                    dict.Add(obj.GetType(), 0);
                else
                {
                    // The first instance of a type stays unnumbered, and later ones get "(1)",
                    // "(2)" and so on. Unlike the parameterless overload, the counter is
                    // pre-incremented, so the numbers do not lag.
                    idx = "(";
                    idx += (++dict[obj.GetType()]);
                    idx += ")";
                }

                // we should iterate this object to get its properties
                foreach (PropertyDescriptor descript in TypeDescriptor.GetProperties(obj, attributes, true))
                    // adds all the properties from this instance into our list
                    newCollection.Add(new OwnedPropertyDescriptor(descript, obj, idx));
            }
            
            return newCollection;
        }
        /// <summary>
        /// Returns all the properties of this object
        /// </summary>
        /// <returns>All properties describing information of partitions</returns>
        public PropertyDescriptorCollection GetProperties()
        {
            // creates a new list of properties
            PropertyDescriptorCollection newCollection = new PropertyDescriptorCollection(new PropertyDescriptor[0]);
            // creates a dictionary to keep track of standard and custom properties^^
            IDictionary<Type, int> dict = new Dictionary<Type, int>();

            // we want to see all the objects we have
            foreach (IParameter obj in this)
            {
                // the group name will be empty by now
                string idx = "";

                // see if this type is listed on the dictionary
                if (!dict.ContainsKey(obj.GetType()))
                    dict.Add(obj.GetType(), 0);
                else
                {
                    // The counter is read before it is incremented, so the first two instances of
                    // a type both have no index and the third gets "1". This differs from the
                    // attribute-filtered overload.
                    idx = (dict[obj.GetType()] <= 0 ? "" : dict[obj.GetType()].ToString());
                    dict[obj.GetType()]++;
                }

                // we should iterate this object to get its properties
                foreach (PropertyDescriptor descript in TypeDescriptor.GetProperties(obj, true))
                // adds all the properties from this instance into our list
                newCollection.Add(new OwnedPropertyDescriptor(descript, obj, idx));
            }
            
            return newCollection;
        }
        /// <summary>
        /// This method gets the owner of the specified property
        /// </summary>
        /// <param name="pd">The property's name</param>
        /// <returns>The instance of the object which declared the specified property</returns>
        public object GetPropertyOwner(PropertyDescriptor pd)
        {
            // this object is the owner
            object owner = this;

            // now we check if the descriptor has an object declared
            OwnedPropertyDescriptor ownedDescriptor = pd as OwnedPropertyDescriptor;
            if (ownedDescriptor != null)
                owner = ownedDescriptor.Owner;

            return owner;
        }

        /// <summary>
        /// This class represents a new PropertyDescriptor customized
        /// to describe its firm value.
        /// </summary>
        private class OwnedPropertyDescriptor : PropertyDescriptor
        {
            #region members

            /// <summary>
            /// Mantains the original instance of PropertyDescriptor that is
            /// describing the object's property.
            /// </summary>
            private PropertyDescriptor _descriptor;
            /// <summary>
            /// The real object declaring the specified property
            /// </summary>
            private IParameter _obj;

            private string _categoryIndex;
            #endregion

            internal OwnedPropertyDescriptor(PropertyDescriptor descriptor, IParameter obj)
                : this(descriptor, obj, "")
            {

            }

            internal OwnedPropertyDescriptor(PropertyDescriptor descriptor, IParameter obj, string categoryIndex)
                : base(descriptor)
            {
                _descriptor = descriptor;
                _obj = obj;
                _categoryIndex = categoryIndex;
            }

            #region property descriptor overrides

            /// <summary>
            /// This property returns the object that owns this property
            /// </summary>
            public object Owner
            {
                get { return _obj; }
            }

            /// <summary>
            /// This method returns the descriptor's owner Category
            /// </summary>
            public override string Category
            {
                // The category comes from the parameter itself, so the _categoryIndex computed by
                // GetProperties never reaches the grid.
                get { return _obj.Category; }
            }

            /// <summary>
            /// This method returns the descriptor's owner Description
            /// </summary>
            public override string Description
            {
                get
                {
                    return _obj.Description;
                }
            }

            /// <summary>
            /// This method returns the descriptor's owner Name
            /// </summary>
            public override string DisplayName
            {
                get
                {
                    // return the inner name because the category already identifies the owner
                    return Name;
                }
            }

            /// <summary>
            /// This method returns the descriptor's owner Name
            /// </summary>
            public override string Name
            {
                // Every descriptor of one parameter reports that parameter's name. A parameter
                // whose type exposes several properties yields several rows with the same name.
                get { return _obj.Name; }
            }
            /// <summary>
            /// This method returns a value selection editor when the parameter has predefined values
            /// </summary>
            /// <param name="editorBaseType"></param>
            /// <returns></returns>
            public override object GetEditor(Type editorBaseType)
            {
                object resultEditor = null;

                // A null editor lets the grid fall back to its default editor for PropertyType.
                // The pick list is offered only when at least one predefined value exists.
                if(_obj.PredefinedValues != null && _obj.PredefinedValues.Count > 0)
                    resultEditor = new ParameterValueSelectionEditor(_obj);
                
                return resultEditor;
            }

            /// <summary>
            /// This method simply invokes the original instance of PropertyDescriptor
            /// </summary>
            /// <param name="component"></param>
            /// <returns></returns>
            public override bool CanResetValue(object component)
            {
                return _descriptor.CanResetValue(_obj);
            }

            /// <summary>
            /// This property returns the type of the owner object
            /// </summary>
            public override Type ComponentType
            {
                get { return _obj.GetType(); }
            }

            /// <summary>
            /// This method simply invokes the original instance of PropertyDescriptor
            /// </summary>
            /// <param name="component"></param>
            /// <returns></returns>
            public override object GetValue(object component)
            {
                return _descriptor.GetValue(_obj);
            }

            /// <summary>
            /// This method simply invokes the original instance of PropertyDescriptor
            /// </summary>
            public override bool IsReadOnly
            {
                get { return _descriptor.IsReadOnly; }
            }

            /// <summary>
            /// This property returns the type of the parameter's raw value
            /// </summary>
            public override Type PropertyType
            {
                // This casts the parameter to IValue and reads RawValue on every call. It throws
                // InvalidCastException if the parameter does not implement IValue. While RawValue
                // is null, the type of the wrapped descriptor is returned.
                get
                {
                    object rawValue = _obj.RawValue;
                    return rawValue != null ? rawValue.GetType() : _descriptor.PropertyType;
                }
            }

            /// <summary>
            /// This method simply invokes the original instance of PropertyDescriptor
            /// </summary>
            /// <param name="component"></param>
            public override void ResetValue(object component)
            {
                _descriptor.ResetValue(_obj);
            }

            /// <summary>
            /// This method simply invokes the original instance of PropertyDescriptor
            /// </summary>
            /// <param name="component"></param>
            /// <param name="value"></param>
            public override void SetValue(object component, object value)
            {
                _descriptor.SetValue(_obj, value);
            }

            /// <summary>
            /// This method simply invokes the original instance of PropertyDescriptor
            /// </summary>
            /// <param name="component"></param>
            /// <returns></returns>
            public override bool ShouldSerializeValue(object component)
            {
                return _descriptor.ShouldSerializeValue(_obj);
            }
            #endregion
        }
    }
}
