/*
 * Wraps a DataServiceCollection as a typed list of T, casting each stored element to T whenever it
 * is read by index or enumerated. Count, IndexOf, Contains, CopyTo, IsReadOnly and Clear pass
 * straight to the wrapped collection. Insert, RemoveAt, Add, Remove and the explicit indexer
 * setter throw NotImplementedException instead of changing it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using LanneDex.CrossFire.Common.DataServiceLayer;

namespace LanneDex.CrossFire.Common.Workflow
{
	public class WorkflowDSC<T> :
		IList<T>, ICollection<T>, IEnumerable<T>, IEnumerable
		where T : DataServiceObject
	{
		/// <summary>
		/// Holds the caller's collection by reference, so changes made through it elsewhere show up
		/// here.
		/// </summary>
		private DataServiceCollection _collection;

		public WorkflowDSC(DataServiceCollection dsc)
		{
			_collection = dsc;
			LoadContainerOnEnumeration = false;
		}

		/// <summary>
		/// Exposes the wrapped collection through its interface, giving callers direct access
		/// beyond this typed view.
		/// </summary>
		public IDataServiceCollection Collection
		{
			get { return _collection; }
		}

		public bool LoadContainerOnEnumeration { get; set; }

		public int Count
		{
			get { return _collection.Count; }
		}

		public T this[int index]
		{
			// The cast throws InvalidCastException when the element at that index is not a T.
			get { return (T)_collection[index]; }
		}

		#region IEnumerable<T> Members

		IEnumerator<T> IEnumerable<T>.GetEnumerator()
		{
			// Casting happens lazily per element, so a non-T item throws only when enumeration
			// reaches it.
			foreach (T item in _collection)
				yield return item;
		}

		#endregion

		#region IEnumerable Members

		System.Collections.IEnumerator IEnumerable.GetEnumerator()
		{
			return (IEnumerator<T>)_collection.GetEnumerator();
		}

		#endregion

		#region IList<T> Members

		int IList<T>.IndexOf(T item)
		{
			return _collection.IndexOf(item);
		}

		void IList<T>.Insert(int index, T item)
		{
			throw new NotImplementedException("Collections are Read Only");
		}

		void IList<T>.RemoveAt(int index)
		{
			throw new NotImplementedException("Collections are Read Only");
		}

		T IList<T>.this[int index]
		{
			get { return (T)_collection[index]; }
			set { throw new NotImplementedException("Collections are Read Only"); }
		}

		#endregion

		#region ICollection<T> Members

		void ICollection<T>.Add(T item)
		{
			throw new NotImplementedException("Collections are Read Only");
		}

		void ICollection<T>.Clear()
		{
			_collection.Clear();
		}

		bool ICollection<T>.Contains(T item)
		{
			return _collection.Contains(item);
		}

		void ICollection<T>.CopyTo(T[] array, int arrayIndex)
		{
			_collection.CopyTo(array, arrayIndex);
		}

		int ICollection<T>.Count
		{
			get { return _collection.Count; }
		}

		bool ICollection<T>.IsReadOnly
		{
			get { return _collection.IsReadOnly; }
		}

		bool ICollection<T>.Remove(T item)
		{
			throw new NotImplementedException("Collections are Read Only");
		}

		#endregion
	}
}
