using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using LanneDex.CrossFire.Common.Core;

namespace LanneDex.CrossFire.Server.DataServiceLayer
{
    /// <summary>
    /// A container for sending sync items between application servers. 
    /// </summary>        
    [DataContract(Namespace = "LanneDex.CrossFire.Server.DataServiceLayer")]
    [KnownType("GetKnownTypes")]
    [Serializable()]
    public class SynchronizationItems : IList<SynchronizationItem>, INotifier
    {
        #region Non Contract fields
        /// <summary>
        /// Returned by GetKnownTypes through the KnownType attribute so the serializer can read
        /// NotificationDirections and the item list.
        /// </summary>
        private static readonly Type[] KnownTypes = new Type[] { typeof(NotificationDirections), typeof(List<SynchronizationItem>) };

        private static Type[] GetKnownTypes()
        {
            return KnownTypes;
        }
        #endregion

        #region Contract fields
        [DataMember]
        internal NotificationDirections NotificationDirection { get; set; }
        [DataMember]
        public string ApplicationServer { get; set; }
        [DataMember]
        public Guid ContextId { get; set; }
        [DataMember]
        public RoutingInfo RoutingInfo { get; set; }
        /// <summary>
        /// The list is initialised inline, but DataContract deserialization skips field
        /// initializers, so it can arrive null; every member below checks for that.
        /// </summary>
        [DataMember]
        private List<SynchronizationItem> _items = new List<SynchronizationItem>();
        #endregion

        #region Constructor
        // default constructor that ensures that the serialization will work
        public SynchronizationItems()
        {
            // Each new batch is stamped with the machine that created it.
            ApplicationServer = CoreEnvironment.MachineName;
        }
        #endregion

        #region virtual functions for derived synctems
        public virtual void PreSync()
        {
        }

        public virtual void PostSync()
        {
        }
        #endregion
        
        #region Notifier implementations
        public object NotificationKey
        {
            // All batches of the same runtime type share one notification key.
            get { return GetType().FullName; }
        }

        public INotifier NotificationObject
        {
            get { return this; }
        }

        public INotifier NotificationObjectCheck
        {
            get { return NotificationObject; }
        }

        public INotifier OptimizedObject
        {
            get { return this; }
        }
        #endregion
        #region IList members

        /// <summary>
        /// Determines a SynchronizationItem's index in the collection
        /// </summary>
        public int IndexOf(SynchronizationItem item)
        {
            int index = -1;
            if (_items != null)
            {
                index = _items.IndexOf(item);
            }
            return index;
        }

        /// <summary>
        /// Inserts a SynchronizationItem into the specified position
        /// </summary>
        public void Insert(int index, SynchronizationItem item)
        {
            if (_items != null)
            {
                _items.Insert(index, item);
            }
        }

        /// <summary>
        /// Removes the SynchronizationItem from the specified position
        /// </summary>
        public void RemoveAt(int index)
        {
            if (_items != null)
            {
                _items.RemoveAt(index);
            }
        }

        /// <summary>
        /// Gets or sets SynchronizationItem by given index
        /// </summary>
        public SynchronizationItem this[int index]
        {
            get 
            {
                if (_items != null)
                {
                    return _items[index];
                }
                else
                {
                    // With no list, a read returns null instead of throwing, even for an
                    // out-of-range index.
                    return null;
                }
            }
            set 
            {
                if (_items != null)
                {
                    // Like the other mutators here, the set silently does nothing when the list is
                    // null.
                    _items[index] = value;
                }
            }
        }

        /// <summary>
        /// Adds a range of Synchronization items
        /// </summary>
        public void AddRange(IEnumerable<SynchronizationItem> items)
        {
            if (_items != null)
            {
                _items.AddRange(items);
            }
        }

        /// <summary>
        /// Removes a range of Synchronization items
        /// </summary>
        public void RemoveRange(int index, int count)
        {
            if (_items != null)
            {
                _items.RemoveRange(index, count);
            }
        }

        /// <summary>
        /// Adds a SynchronizationItem to the collection
        /// </summary>
        public void Add(SynchronizationItem item)
        {
            if (_items != null)
            {
                _items.Add(item);
            }
        }

        /// <summary>
        /// Clears the whole collection
        /// </summary>
        public void Clear()
        {
            if (_items != null)
            {
                _items.Clear();
            }
        }

        /// <summary>
        /// Determines whether a SynchronizationItem is into the collection
        /// </summary>
        public bool Contains(SynchronizationItem item)
        {
            return _items != null ? _items.Contains(item) : false;
        }

        /// <summary>
        /// Copies the SynchronizationItems to an array starting at the specified index
        /// </summary>
        public void CopyTo(SynchronizationItem[] array, int arrayIndex)
        {
            if (_items != null)
            {
                _items.CopyTo(array, arrayIndex);
            }
        }

        /// <summary>
        /// Counts the collection
        /// </summary>
        public int Count
        {
            get
            {
                if (_items != null)
                {
                    return _items.Count;
                }
                else
                {
                    return 0;
                }
            }
        }

        /// <summary>
        /// Checks if the collection id read only
        /// </summary>
        public bool IsReadOnly
        {
            get { return false; }
        }

        /// <summary>
        /// Removes a SynchronizationItem from the collection
        /// </summary>
        public bool Remove(SynchronizationItem item)
        {
            return _items != null ? _items.Remove(item) : false;
        }
        /// <summary>
        /// Gets a generic enumerator of the items in the collection
        /// </summary>
        
        public IEnumerator<SynchronizationItem> GetEnumerator()
        {
            if (_items != null)
            {
                return _items.GetEnumerator();
            }
            else
            {
                return new List<SynchronizationItem>().GetEnumerator();
            }
        }

        /// <summary>
        /// Gets an IEnumerator of the items in the collection
        /// </summary>
        IEnumerator IEnumerable.GetEnumerator()
        {
            if (_items != null)
            {
                return _items.GetEnumerator();
            }
            else
            {
                // An empty array enumerator keeps foreach working when the list is null.
                return new SynchronizationItem[] {}.GetEnumerator();
            }
        }
        #endregion
    }
}
