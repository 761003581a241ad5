namespace LanneDex.CrossFire.Common.Shared
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Text;
    using LanneDex.CrossFire.Common.Core;
    using LanneDex.CrossFire.Common.DataServiceLayer;

    /// <summary>
    /// Simple implementation of IPropertyValue interface
    /// </summary>
    /// <typeparam name="TValue">Type of property value</typeparam>
    public class SimplePropertyValue<TValue> : IPropertyValue, IPropertyValueTracker, IPropertyValue<TValue>
    {
        /// <summary>
        /// The stored value
        /// </summary>
        private object _value;

        /// <summary>
        /// The flag indicating that value is modified
        /// </summary>
        private bool _isModified;

        /// <summary>
        /// If value has been assigned.
        /// </summary>
        private bool _isAssigned;

        /// <summary>
        /// Initializes a new instance of the <see cref="SimplePropertyValue&lt;TValue&gt;"/> class.
        /// </summary>
        public SimplePropertyValue()
        {
            this._value = null;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SimplePropertyValue&lt;TValue&gt;"/> class.
        /// </summary>
        /// <param name="value">The initial value.</param>
        public SimplePropertyValue(TValue value)
        {
            // Assigning through the interface marks the value as assigned, and AcceptChanges then
            // clears the modified flag, so a value given to the constructor starts out unmodified.
            IPropertyValue g = this;
            g.Value = value;
            g.AcceptChanges();
        }

        /// <summary>
        /// Gets or sets the value.
        /// </summary>
        /// <value>The value.</value>
        public TValue Value
        {
            get
            {
                // A null store gives default(TValue), so for a value type a cleared value cannot
                // be told from zero or false without checking IsNull.
                if (this._value == null)
                {
                    return default(TValue);
                }

                // An object stored through the untyped Value that is not a TValue throws
                // InvalidCastException here, not at the time of assignment.
                return (TValue)this._value;
            }

            set
            {
                ((IPropertyValue)this).Value = value;
            }
        }

        /// <summary>
        /// Gets or sets the value.
        /// </summary>
        /// <value>The value.</value>
        object IPropertyValue.Value
        {
            get
            {
                return this._value;
            }

            set
            {
                // Modified is set only when the value really changes by Equals, so assigning an
                // equal value leaves the flag as it was; the flag goes back to false only through
                // AcceptChanges or Clear.
                if ((this._value == null && value != null) || (this._value != null && !this._value.Equals(value)))
                {
                    this._isModified = true;
                }

                this._value = value;
                // Assigned stays true even when null is written, so it means "was set" rather than
                // "has a value".
                this._isAssigned = true;
            }
        }

        /// <summary>
        /// True if value is null.
        /// </summary>
        bool IPropertyValueTracker.IsNull
        {
            get { return this._value == null; }
        }

        /// <summary>
        /// True if value has been assigned.
        /// This value is always true for interfaces which represents assignment operators
        /// </summary>
        bool IPropertyValueTracker.IsAssigned
        {
            get { return this._isAssigned; }
        }

        /// <summary>
        /// Gets a value indicating whether this instance is modified.
        /// </summary>
        /// <value><c>true</c> if this instance is modified; otherwise, <c>false</c>.</value>
        bool IPropertyValueTracker.IsModified
        {
            get { return this._isModified; }
        }

        /// <summary>
        /// Accepts the changes.
        /// </summary>
        void IPropertyValueTracker.AcceptChanges()
        {
            this._isModified = false;
        }

        /// <summary>
        /// Clears value
        /// </summary>
        void IPropertyValueTracker.Clear()
        {
            _value = null;
            _isModified = false;
            // After Clear the value counts as assigned to null, which differs from a freshly
            // created value where assigned is false.
            _isAssigned = true;
        }
    }

    /// <summary>
    /// Simple implementation of IPropertyBag
    /// </summary>
    public class SimplePropertyBag : IPropertyBag, IEnumerable<IPropertyValue>
    {
        /// <summary>
        /// Internal storage of properties
        /// </summary>
        private Dictionary<string, IPropertyValue> _properties = new Dictionary<string, IPropertyValue>();

        /// <summary>
        /// Data container
        /// </summary>
        public IPropertyBag Data
        {
            get
            {
                return this;
            }
        }

        /// <summary>
        /// Gets the value.
        /// </summary>
        /// <typeparam name="TValue">The type of the value.</typeparam>
        /// <param name="propertyName">Name of the property.</param>
        /// <returns>Object which implements IPropertyValue interface</returns>
        public IPropertyValue<TValue> GetValue<TValue>(string propertyName)
        {
            IPropertyValue value;
            // A missing name is created on first access as an empty typed value, so reading can
            // add entries to the bag.
            if (!_properties.TryGetValue(propertyName, out value))
            {
                value = new SimplePropertyValue<TValue>();
                _properties.Add(propertyName, value);
            }

            // If the name already holds a value made for another TValue, this cast throws.
            return (IPropertyValue<TValue>)value;
        }

        /// <summary>
        /// Copies from notification.
        /// </summary>
        /// <param name="args">The ObjectChangedEventArgs</param>
        public virtual void CopyFromNotification(ObjectChangedEventArgs args)
        {
            foreach (PropertyChangedEventArgs change in args.ChangedProperties)
            {
                // Only names already in the bag are copied, so incoming properties the bag has
                // never heard of are ignored.
                if (this.ContainsProperty(change.Property))
                {
                    this[change.Property].Value = change.NewValue;
                }
            }

            UpdateState();
        }

        /// <summary>
        /// Copies from data service layer or client object.
        /// </summary>
        /// <param name="dataObj">The data object.</param>
        public virtual void CopyFromObject(CoreDSO dataObj)
        {
            object value = null;
            // The bag's own names decide what is copied; keys that exist only in the source are
            // skipped, and bag entries missing from the source keep their values.
            foreach (var p in AllProperties)
            {
                if (dataObj.TryGetValue(p, out value))
                {
                    this[p].Value = value;
                }
            }

            UpdateState();
        }

        /// <summary>
        /// Copies from data service layer or client object.
        /// </summary>
        /// <param name="dataObj">The data object.</param>
        public virtual void CopyFromObject(IDataServiceObject dataObj)
        {
            foreach (var p in AllProperties)
            {
                if (dataObj.Property.Contains(p))
                {
                    this[p].Value = dataObj.Property[p];
                }
            }

            UpdateState();
        }

        /// <summary>
        /// Copies from object key.
        /// </summary>
        /// <param name="objectKey">The object key.</param>
        public virtual void CopyFromObjectKey(ObjectKey objectKey)
        {
            // Without a Tag nothing is copied and UpdateState is not called.
            if (objectKey.Tag != null)
            {
                foreach (var key in objectKey.Tag.Keys)
                {
                    if (this.ContainsProperty(key))
                    {
                        this[key].Value = objectKey.Tag[key];
                    }
                }

                UpdateState();
            }
        }

        /// <summary>
        /// Copies from dictionary.
        /// </summary>
        /// <param name="properties">The properties.</param>
        public virtual void CopyFromDictionary(IDictionary<string, object> properties)
        {
            object value = null;
            foreach (var p in AllProperties)
            {
                if (properties.TryGetValue(p, out value))
                {
                    this[p].Value = value;
                }
            }

            UpdateState();
        }

        /// <summary>
        /// Copies from propery bag.
        /// </summary>
        /// <param name="properties">The properties.</param>
        public virtual void CopyFromPropertyBag(IPropertyBag properties)
        {
            foreach (var p in AllProperties)
            {
                if (properties.ContainsProperty(p))
                {
                    this[p].Value = properties[p].Value;
                }
            }

            UpdateState();
        }

        /// <summary>
        /// Updates state to Apply state machine rules.
        /// </summary>
        protected virtual void UpdateState()
        {
        }
        
        /// <summary>
        /// Gets the <see cref="T:LanneDex.CrossFire.Common.Core.IPropertyValue"/> with the specified property name.
        /// </summary>
        /// <param name="propertyName">Name of the property.</param>
        /// <returns>Value of specified property</returns>
        public IPropertyValue this[string propertyName]
        {
            get { return _properties[propertyName]; }
            // The setter replaces the entry or adds a new one, so this is how values of custom
            // types enter the bag.
            set { _properties[propertyName] = value; }
        }

        /// <summary>
        /// Gets the all properties.
        /// </summary>
        public IEnumerable<string> AllProperties
        {
            get { return _properties.Keys; }
        }

        /// <summary>
        /// Containses the property.
        /// </summary>
        /// <param name="propertyName">Name of the property.</param>
        /// <returns>True if property exists in bag</returns>
        public bool ContainsProperty(string propertyName)
        {
            return _properties.ContainsKey(propertyName);
        }

        /// <summary>
        /// To the dictionary.
        /// </summary>
        /// <returns>Dictionary which maps properties names into the properties values</returns>
        public IDictionary<string, object> ToDictionary()
        {
            // The result is a snapshot of untyped values; changing it does not affect the bag.
            return _properties.ToDictionary(property => property.Key, property => property.Value.Value);
        }

        #region IEnumerable<IPropertyValue> Members

        /// <summary>
        /// Returns an enumerator that iterates through collection.
        /// </summary>
        /// <returns>IEnumerator</returns>
        IEnumerator<IPropertyValue> IEnumerable<IPropertyValue>.GetEnumerator()
        {
            return _properties.Values.GetEnumerator();
        }

        #endregion

        #region IEnumerable Members

        /// <summary>
        /// Returns an enumerator that iterates through a collection.
        /// </summary>
        /// <returns>IEnumerator</returns>
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return _properties.Values.GetEnumerator();
        }

        #endregion

        /// <summary>
        /// True if the bag holds no properties.
        /// </summary>
        bool IPropertyValueTracker.IsNull
        {
            get { return _properties.Count == 0; }
        }

        /// <summary>
        /// True if any property value has been assigned.
        /// </summary>
        bool IPropertyValueTracker.IsAssigned
        {
            // This is true when any entry has been assigned; an empty bag gives false.
            get { return _properties.Values.Where(value => value.IsAssigned).FirstOrDefault() != null; }
        }

        /// <summary>
        /// True if any property value has been modified.
        /// </summary>
        bool IPropertyValueTracker.IsModified
        {
            get { return _properties.Values.Where(value => value.IsModified).FirstOrDefault() != null; }
        }

        /// <summary>
        /// Calls AcceptChanges.
        /// </summary>
        void IPropertyValueTracker.AcceptChanges()
        {
            this.AcceptChanges();
        }

        /// <summary>
        /// Clears this bag.
        /// </summary>
        void IPropertyValueTracker.Clear()
        {
            this.Clear();
        }

        /// <summary>
        /// This function may be used by property bag implementations to mark all 
        /// properties as unchanged
        /// </summary>
        public virtual void AcceptChanges()
        {
            foreach (IPropertyValue value in _properties.Values)
            {
                value.AcceptChanges();
            }
        }


        /// <summary>
        /// Clears property bag
        /// </summary>
        public virtual void Clear()
        {
            _properties.Clear();
        }

        /// <summary>
        /// Dump of values stored in a property bag
        /// </summary>
        /// <returns>String which contain all the values stored in a property bag</returns>
        public string Dump()
        {
            var dumpre = new StringBuilder();
            foreach (var p in this.AllProperties)
            {
                // Indexing gives the IPropertyValue entry, so the branch for IPropertyValue
                // normally prints its inner Value.
                object value = this[p];
                if (value == null)
                {
                    dumpre.AppendFormat(" {0} = NULL ", p);
                }
                else if (value.ToString().Trim() == string.Empty)
                {
                    dumpre.AppendFormat(" {0} = '' ", p);
                }
                else if (value is IPropertyBag)
                {
                    dumpre.AppendFormat(" {0} = {1} ", p, (value as IPropertyBag).Dump());
                }
                else if (value is IPropertyValue)
                {
                    dumpre.AppendFormat(" {0} = {1} ", p, (value as IPropertyValue).Value);
                }
                else
                {
                    dumpre.AppendFormat(" {0} = {1} ", p, value);
                }

                dumpre.AppendLine();
            }

            return dumpre.ToString();
        }
    }
}
