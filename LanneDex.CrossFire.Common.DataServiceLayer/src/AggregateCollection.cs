using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.Serialization;
using LanneDex.CrossFire.Common.Core;

namespace LanneDex.CrossFire.Common.DataServiceLayer
{
	/// <summary>
	/// Represents a strongly typed list of IDataServiceObject objects that can be accessed by index.
	/// </summary>
	[DataContract(Namespace = "LanneDex.CrossFire.Common.DataServiceLayer")]
	public class AggregateCollection : IList<IDataServiceObject>
	{
		/// <summary>
		/// Only _list is a DataMember. _aggregate and _cleanContainer take their defaults (null and
		/// false) after deserialization until SetAggregate or CleanContainer sets them again.
		/// </summary>
		[DataMember]
		private List<IDataServiceObject> _list;
		private IDataServiceObject _aggregate;
        private bool _cleanContainer;

		/// <summary>
		/// Initializes a new instance of the <see cref="AggregateCollection"/> class.
		/// </summary>
		/// <param name="aggregate">The aggregate.</param>
		public AggregateCollection(IDataServiceObject aggregate)
		{
			_list = new List<IDataServiceObject>();
			// The cast keeps only DataServiceObject aggregates. Any other IDataServiceObject is
			// stored as null, and items added later get no aggregate.
			_aggregate = aggregate as DataServiceObject;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="AggregateCollection"/> class that is empty and has the specified initial capacity. 
		/// </summary>
		/// <param name="aggregate">The aggregate.</param>
		/// <param name="capacity">The number of elements that the new list can initially store.</param>
		/// <exception cref="ArgumentOutOfRangeException"></exception>
		public AggregateCollection(IDataServiceObject aggregate, int capacity)
		{
			_list = new List<IDataServiceObject>(capacity);
			_aggregate = aggregate as DataServiceObject;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="AggregateCollection"/> class that contains elements copied from the specified collection.
		/// </summary>
		/// <param name="aggregate">The aggregate.</param>
		/// <param name="collection">The collection whose elements are copied to the new list.</param>
		/// <exception cref="ArgumentNullException"></exception>
		public AggregateCollection(IDataServiceObject aggregate, IEnumerable<IDataServiceObject> collection)
		{
			_list = new List<IDataServiceObject>(collection);
			_aggregate = aggregate as DataServiceObject;
		}

		/// <summary>
		/// Adds the elements of the specified collection to the end of the List.
		/// </summary>
		/// <param name="collection">The collection whose elements should be added to the end of the System.Collections.Generic.List&lt;DataServiceObject&gt;. The collection itself cannot be a null, but it can contain elements that are a null, if type DataServiceObject is a reference type.</param>
		/// <exception cref="System.ArgumentNullException"><paramref name="collection"/> is a null.</exception>
		public void AddRange(ICollection<IDataServiceObject> collection)
		{
			if (collection == null)
			{
				throw new ArgumentNullException("collection");
			}

			foreach (IDataServiceObject file in collection)
			{
				// Items that are not DataServiceObject are skipped without error. A null element
				// is skipped the same way, because the cast yields null.
				DataServiceObject p = file as DataServiceObject;

				if (_aggregate != null && p != null)
				{
					p.Aggregate = (DataServiceObject)_aggregate;
				}

				if (p != null)
				{
					_list.Add(p);
				}
			}
		}


		/// <summary>
		/// Sets the id only on items present now. Items added afterwards keep their own ContextId.
		/// </summary>
		public void SetContextId(Guid contextId)
		{
			foreach (IDataServiceObject obj in _list)
			{
				obj.ContextId = contextId;
			}
		}
		/// <summary>
		/// MarkForDeletion for all IDataServiceObjects
		/// </summary>
		/// <param name="value">if set to <c>true</c> [value].</param>
		public void MarkForDeletion(bool value)
		{
			int c = _list.Count;
			int i = 0;
			for (int k = 0; k < c; k++)
			{
                IDataServiceObject dso = _list[i];

                // Items already in state MarkedForDeletion are not touched. Calling this with
                // false therefore leaves them marked and only clears the flag on the others.
                if (dso.State == ObjectState.MarkedForDeletion)
				{
					i++;
				}
                else
                {
                    dso.MarkForDeletion = value;
                    i++;
                }
			}

			// The clean flag is only ever raised here, never lowered. A later call with false
			// keeps an earlier true, so serialization still prunes new deleted items.
			if (value)
			{
				_cleanContainer = true;
			}
		}

		/// <summary>
		/// Sets the capacity to the actual number of elements in the AggregateCollection, if that number is less than a threshold value.
		/// </summary>
		public void TrimExcess()
		{
			_list.TrimExcess();
		}

		/// <summary>
		/// Only items without an aggregate are linked. Each linked item's own Container is then
		/// given that item as its aggregate, so the link spreads down the whole tree. Items that
		/// already have an aggregate, and their children, are skipped.
		/// </summary>
		internal void SetAggregate(DataServiceObject aggregate)
		{
			foreach (DataServiceObject p in _list)
			{
				if (p.Aggregate == null)
				{
					p.Aggregate = aggregate;
                    if (p.Container != null)
                        p.Container.SetAggregate(p);
				}
			}

			// Stored last, so later Add, Insert and AddRange calls link new items to this
			// aggregate.
			_aggregate = aggregate;
		}

		/// <summary>
		/// Runs just before the data contract serializer writes _list. When a deletion mark has
		/// been set, it drops items whose state is NewMarkedForDeletion, so they are never sent.
		/// </summary>
		[OnSerializing]
		private void CleanContainerOnSerialization(StreamingContext context)
		{
			if (_cleanContainer)
			{
				int toRemove = 0;

			    // The index only moves on when an item is kept. Removing an item shifts the rest
			    // left, so the next item is already at the same index. For example, with
			    // [new-deleted, kept], the first pass removes index 0 and the second pass checks
			    // the kept item at index 0.
			    while (toRemove < _list.Count)
			    {
			        IDataServiceObject obj = _list[toRemove];

			        if (obj.State == ObjectState.NewMarkedForDeletion)
			        {
			            _list.Remove(obj);
			        }
			        else
			        {
			            toRemove++;
			        }
			    }
			}
		}

		/// <summary>
		/// Lets internal code set or clear the pruning flag that CleanContainerOnSerialization
		/// reads.
		/// </summary>
		internal bool CleanContainer
		{
			get { return _cleanContainer; }
			set { _cleanContainer = value; }
		}

		/// <summary>
		/// Searches for the specified IDataServiceObject and returns the zero-based index of the first 
		/// occurrence within the entire AggregateCollection.
		/// </summary>
		/// <param name="item">The IDataServiceObject to locate in the List&lt;IDataServiceObject&gt;.</param>
		/// <returns>The zero-based index of the first occurrence of item within the entire List&lt;DataServiceObject&gt;, if found; otherwise, -1.</returns>
		public int IndexOf(IDataServiceObject item)
		{
			if (item == null)
			{
				throw new ArgumentNullException("item");
			}

			// Items with a key are matched by key equality, so a different instance with an equal
			// key counts as found. Items without a key only match the same reference.
			ObjectKey key = item.ObjectKey;
			if (key == null)
			{
				for (int i = 0; i < _list.Count; i++)
				{
					if (_list[i].ObjectKey == null && _list[i] == item)
						return i;
				}
			}
			else
			{
				return IndexOf(key);
			}

			return -1;
		}

		/// <summary>
		/// Searches for the specified ObjectIdentifier and returns the zero-based index of the first 
		/// occurrence within the entire AggregateCollection.
		/// </summary>
		/// <param name="oi">The ObjectIdentifier to locate in the List&lt;IDataServiceObject&gt;.</param>
		/// <returns>The zero-based index of the first occurrence of item within the entire List&lt;DataServiceObject&gt;, if found; otherwise, -1.</returns>
		public int IndexOf(ObjectIdentifier oi)
		{
			if (oi == null)
			{
				throw new ArgumentNullException("item");
			}

			for (int i = 0; i < _list.Count; i++)
			{
				// Keyless entries never match a key search.
				ObjectKey objKey = _list[i].ObjectKey;
				if (objKey == null)
				{
					if (oi == null)
						return i;
				}
				else if (_list[i].ObjectKey.Equals(oi))
				{
					return i;
				}
			}

			return -1;
		}

		/// <summary>
		/// Inserts an element into the AggregateCollection at the specified index.
		/// </summary>
		/// <param name="index">The zero-based index at which item should be inserted.</param>
		/// <param name="item">The IDataServiceObject to insert. The value can be a null reference (Nothing in Visual Basic) for reference types. </param>
		/// <exception cref="ArgumentNullException"><paramref name="item"/> is a null.</exception>
		/// <exception cref="ArgumentOutOfRangeException"><paramref name="index"/> is out of range.</exception>
		public void Insert(int index, IDataServiceObject item)
		{
			if (item == null)
			{
				throw new ArgumentNullException("item");
			}

			if (_aggregate != null)
			{
				(item as DataServiceObject).Aggregate = (DataServiceObject)_aggregate;
			}

			_list.Insert(index, item);
		}

		/// <summary>
		/// Removes the element at the specified index of the AggregateCollection.
		/// </summary>
		/// <param name="index">The zero-based index of the element to remove.</param>
		/// <exception cref="ArgumentOutOfRangeException"><paramref name="index"/> is out of range.</exception>
		public void RemoveAt(int index)
		{			
			// Removing an item does not clear its Aggregate.
			_list.RemoveAt(index);
		}

		/// <summary>
		/// Gets the total number of IDataServiceObjects used in the AggregateCollection.
		/// </summary>
		public int Count
		{ 
			get { return _list.Count; }		
		}

		/// <summary>
		/// Gets or sets the total number of elements the internal data structure can hold without resizing.
		/// </summary>
		/// <exception cref="ArgumentOutOfRangeException"><paramref name="value"/> is less than <see cref="Count"/>.-Or-<paramref name="value"/> requires reallocating memory, but the memory cannot be allocated.</exception>
		public int Capacity
		{
			get { return _list.Capacity; }
			set { _list.Capacity = value; }
		}

		/// <summary>
		/// Gets a value indicating whether the AggregateCollection is read-only.
		/// </summary>
		public bool IsReadOnly
		{
			get { return false; }
		}

		/// <summary>
		/// 	Gets or sets the element at the specified index.
		/// </summary>
		/// <param name="index">The zero-based index of the element to get or set.</param>
		public IDataServiceObject this[int index]
		{
			get { return _list[index]; }
			set 
			{
				if (value == null)
				{
					throw new ArgumentNullException("value");
				}

				// Unlike Add and Insert, assigning by index does not set the item's Aggregate.
				_list[index] = value; 
			}
		}

		/// <summary>
		/// Adds an object to the end of the List&lt;DataServiceObject&gt;.
		/// </summary>
		/// <param name="item">The IDataServiceObject to be added to the end of the List&lt;DataServiceObject&gt;. The value can be a null reference (Nothing in Visual Basic).</param>
		/// <exception cref="System.ArgumentNullException"><paramref name="item"/> is a null.</exception>
		public void Add(IDataServiceObject item)
		{
            DataServiceObject p = item as DataServiceObject;
			if (item == null)
			{
				throw new ArgumentNullException("item");
			}

			if (_aggregate != null)
			{
				p.Aggregate = (DataServiceObject)_aggregate;
			}

			_list.Add(item);
		}

		/// <summary>
		/// Removes all elements from the List&lt;DataServiceObject&gt;.
		/// </summary>
		public void Clear()
		{
			// Clear leaves CleanContainer and each removed item's Aggregate unchanged.
			_list.Clear();
		}

		/// <summary>
		/// Determines whether an element is in the List&lt;DataServiceObject&gt;.
		/// </summary>
		/// <param name="item">The IDataServiceObject to locate in the List&lt;DataServiceObject&gt;. The value can be a null reference (Nothing in Visual Basic) for reference types.</param>
		/// <returns>true if item is found in the List&lt;DataServiceObject&gt;; otherwise, false.</returns>
		public bool Contains(IDataServiceObject item)
		{
			// Uses the key-based IndexOf, so this is true for any object whose key equals one in
			// the list.
			return IndexOf(item) > -1;
		}

		/// <summary>
		/// Copies the entire List&lt;DataServiceObject&gt; to a compatible one-dimensional array, starting at the beginning of the target array.
		/// </summary>
		/// <param name="array">The one-dimensional System.Array that is the destination of the elements copied from List&lt;DataServiceObject&gt;. The System.Array must have zero-based indexing.</param>
		/// <exception cref="System.ArgumentException">The number of elements in the source List&lt;DataServiceObject&gt; is greater than the number of elements that the destination array can contain.</exception>
		public void CopyTo(IDataServiceObject[] array)
		{
			CopyTo(array, 0);
		}

		/// <summary>
		/// Copies the entire List&lt;DataServiceObject&gt; to a compatible one-dimensional array, starting at the specified index of the target array.
		/// </summary>
		/// <param name="array">The one-dimensional System.Array that is the destination of the elements copied from List&lt;DataServiceObject&gt;. The System.Array must have zero-based indexing.</param>
		/// <param name="arrayIndex">The zero-based index in array at which copying begins</param>
		/// <exception cref="System.ArgumentNullException">array is a null reference (Nothing in Visual Basic).</exception>
		/// <exception cref="System.ArgumentException">The number of elements in the source List&lt;DataServiceObject&gt; is greater than the number of elements that the destination array can contain.</exception>
		public void CopyTo(IDataServiceObject[] array, int arrayIndex)
		{
			_list.CopyTo(array, arrayIndex);
		}

		/// <summary>
		/// Removes the first occurrence of a specific IDataServiceObject from the AggregateCollection.
		/// </summary>
		/// <param name="item">The IDataServiceObject to remove from the AggregateCollection.</param>
		/// <returns>true if item is successfully removed; otherwise, false. This method also returns false if item was not found in the AggregateCollection.</returns>
		public bool Remove(IDataServiceObject item)
		{
			if (item == null)
			{
				throw new ArgumentNullException("item");
			}

			// Removes the first entry with an equal key, which may not be the same instance as
			// item.
			int index = IndexOf(item);

			if (index == -1)
			{
				return false;
			}
			else
			{
				_list.RemoveAt(index);
				return true;
			}
		}

		/// <summary>
		/// Returns an enumerator that iterates through the List&lt;DataServiceObject&gt;.
		/// </summary>
		/// <returns>A <see cref="IEnumerator&lt;IDataServiceObject&gt;"/> for the List&lt;DataServiceObject&gt;.</returns>
		public IEnumerator<IDataServiceObject> GetEnumerator()
		{
			// Wraps List's own enumerator, so changing the collection while enumerating still
			// throws InvalidOperationException on the next MoveNext.
			return new InternalEnumerator(_list);
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return new InternalEnumerator(_list);
		}

		internal class InternalEnumerator : IEnumerator<IDataServiceObject>
		{
			public IDataServiceObject Current
			{
				get{ return _enumerator.Current; }
			}

			public void Dispose()
			{
				_enumerator.Dispose();
				GC.SuppressFinalize(this);
			}

			object IEnumerator.Current
			{
				get{ return _enumerator.Current; }
			}

			public bool MoveNext()
			{
				return _enumerator.MoveNext();
			}

			public void Reset()
			{
				((IEnumerator)_enumerator).Reset();
			}

			/// <summary>
			/// This struct enumerator is a mutable field and must stay non-readonly. MoveNext
			/// advances the field itself; on a readonly field it would act on a copy and never move
			/// on.
			/// </summary>
			private List<IDataServiceObject>.Enumerator _enumerator;

			public InternalEnumerator(List<IDataServiceObject> list)
			{
				_enumerator = list.GetEnumerator();
			}
		}
	}
}
