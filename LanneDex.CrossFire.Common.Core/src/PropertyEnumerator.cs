using System;
using System.Collections;
using System.Reflection;

namespace LanneDex.CrossFire.Common.Core
{
	/// <summary>
	///  An enumerator that provides named output of the properties in a CrossFire object.
	/// </summary>
	[Serializable]
	public class PropertyEnumerator : IEnumerator
	{
		/// <summary>
		/// Held by reference, so Current reads the live property values at the time of each call,
		/// not a snapshot.
		/// </summary>
		object _object;
		readonly Type _type;
		int _currPos;
		readonly int _propertyCount;
		readonly PropertyInfo[] _properties;

		/// <summary>
		/// Constructor where the enumerator is initialized on a particular CrossFire object
		/// </summary>
		/// <param name="obj">
		///  The object to populate this enumerator instance with.
		/// </param>
		public PropertyEnumerator(object obj)
		{
			_object = obj;
			_type = obj.GetType();

			// Only public instance properties are listed; statics and non-public ones are skipped.
			// Reflection gives no guaranteed order.
			_properties = _type.GetProperties(BindingFlags.Public | BindingFlags.Instance);

			// Starts before the first property, so MoveNext must be called once before Current or
			// CurrentProperty.
			_currPos = -1;
			_propertyCount = _properties.Length;
		}

		/// <summary>
		///  The current property.
		/// </summary>
		public object Current 
		{
			get
			{
				// Throws before the first MoveNext and after MoveNext has returned false; with
				// zero properties it always throws.
				if(_currPos<0 || _currPos>=_propertyCount)
					throw new InvalidOperationException();
				return _properties[_currPos].GetValue(_object, null);
			}
		}

		/// <summary>
		///  Call to progress the enumerator.
		/// </summary>
		/// <returns>
		///  False if there are no more properties to enumerate.
		/// </returns>
		public bool MoveNext() 
		{
			// Keeps incrementing past the end on repeated calls.
			return (++_currPos < _propertyCount);
		}

		/// <summary>
		///  Resets the enumerator, so that you can iterate through the properties from the beginning.
		/// </summary>
		public void Reset() 
		{
			_currPos = -1;
		}

		/// <summary>
		///  The name of the current property.
		/// </summary>
		public string CurrentProperty
		{
			get
			{
				if(_currPos<0 || _currPos>=_propertyCount)
					throw new InvalidOperationException();

				return _properties[_currPos].Name;
			}
		}
	}
}
