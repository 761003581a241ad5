/*
 * Keeps named values for each thread as stacks, so nested callers can set a value and later get
 * the earlier one back. It also counts nested service requests and clears all values when the
 * outermost request ends.
 */
using System;
using System.Collections.Generic;
using System.Security.Principal;

namespace LanneDex.CrossFire.Common.Core
{
	public class ThreadData
	{
		const string SRSD = "ServiceRequestStackDepth";

		[ThreadStatic()]
		static private Dictionary<string, Stack<object>> _tag;

		#region Private Static Methods
		public static object GetValue(string valueToRetrieve)
		{
			Stack<object> value = null;
			if (Tag.TryGetValue(valueToRetrieve, out value))
			{
				return value.Peek();
			}
			return null;
		}

		/// <summary>
		/// A new key first gets a null base entry. If overWriteIfPresent is false and the key
		/// already exists, nothing is pushed.
		/// </summary>
		public static void SetValue(string valueToSet, object value, bool overWriteIfPresent = true)
		{
			if (!overWriteIfPresent && Tag.ContainsKey(valueToSet))
				return;
			if (!Tag.ContainsKey(valueToSet))
			{
				Tag[valueToSet] = new Stack<object>();
				Tag[valueToSet].Push(null);
			}
			Tag[valueToSet].Push(value);
		}
		
		/// <summary>
		/// Never removes the null base entry, so popping past it returns null.
		/// </summary>
		public static object Pop(string valueToPop)
		{
			Stack<object> value = null;
			if (Tag.TryGetValue(valueToPop, out value) && value.Count > 1)
			{
				return value.Pop();
			}
			return null;
		}

		private static Dictionary<string, Stack<Object>> Tag
		{
			get
			{
				if (_tag == null)
				{
					_tag = new Dictionary<string, Stack<object>>(StringComparer.OrdinalIgnoreCase);
				}
				return _tag;
			}
		}

		/// <summary>
		/// Each start pushes 1. After two starts the stack is null,1,1; the first end leaves 1 on
		/// top, and the second reaches null and clears every value.
		/// </summary>
		public static void StartServiceRequest() 
		{
			SetValue(SRSD, 1, true);
		}

		// re-implement lazily: if no one remembered to call this, the next new service request should start fresh
		public static void EndServiceRequest()
		{
			// only clear this if this the end of the last "queued" request
			if (Pop(SRSD) == null || GetValue(SRSD) == null)
				_tag.Clear();
		}
		#endregion Private Static Methods
	}
}
