/*
 * Checks parameters for null, empty, sentinel, key-presence and equality conditions, and returns
 * true when a check trips so callers can bail out early. When the shared static Trace listener is
 * set, each tripped check also writes a message followed by the current stack trace. When it is
 * null the checks still run and return the same result, just silently. The listener is
 * process-wide, so setting it affects every caller at once.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using LanneDex.CrossFire.Common.Core;

namespace CrossfireClient
{
	public class ParameterValidator
	{
		/// <summary>
		/// Null by default, which turns off all output but leaves every check working.
		/// </summary>
		public static TraceListener Trace { get; set; }

		public static bool TraceIfObjectKeyNull(ObjectKey ok, string context)
		{
			if (ok == null)
			{
				if (Trace != null)
				{
					// Gets the stack trace for the currently executing code
					var st = new StackTrace();
					Trace.WriteLine(string.Format("The ObjectKey is null {0}{1}", Environment.NewLine, st.ToString()));
				}
				return true;
			}
			return false;
		}

		/// <summary>
		/// Treats Int32.MinValue as the marker for an absent id: passing Int32.MinValue returns
		/// true, while 0 or -1 return false.
		/// </summary>
		public static bool TraceIfObjectKeyNull(int objectID, string context)
		{
			if (objectID == Int32.MinValue)
			{
				if (Trace != null)
				{
					var st = new StackTrace();
					Trace.WriteLine(string.Format("The ObjectKey is null {0}{1}", Environment.NewLine, st.ToString()));
				}
				return true;
			}
			return false;
		}

		public static bool TraceIfObjectNull(object obj, string context)
		{
			if (obj == null)
			{
				if (Trace != null)
				{
					var st = new StackTrace();
					Trace.WriteLine(string.Format("The {0} parameter is null {1}{2}", context, Environment.NewLine, st.ToString()));
				}
				return true;
			}
			return false;
		}

		/// <summary>
		/// Returns true when the key is missing; a null dictionary throws on the ContainsKey call
		/// instead of returning true.
		/// </summary>
		public static bool TraceIfNotContainsKey(IDictionary<int, int> dict, int key, string context)
		{
			if (!dict.ContainsKey(key))
			{
				if (Trace != null)
				{
					var st = new StackTrace();
					Trace.WriteLine(string.Format("The {0} dictionary doesn't contain the key {1}{2}{3}", context, key, Environment.NewLine, st.ToString()));
				}
				return true;
			}
			return false;
		}

		public static bool TraceIfNotContainsKey(IDictionary<int, IDictionary<int, object>> dict, int key, string context)
		{
			if (!dict.ContainsKey(key))
			{
				if (Trace != null)
				{
					var st = new StackTrace();
					Trace.WriteLine(string.Format("The {0} dictionary doesn't contain the key {1}{2}{3}.", context, key, Environment.NewLine, st.ToString()));

				}
				return true;
			}
			return false;
		}

		/// <summary>
		/// The inverse check: returns true when the key is already present, for example key 5 in a
		/// dictionary that holds 5.
		/// </summary>
		public static bool TraceIfContainsKey(IDictionary<int, int> dict, int key, string context)
		{
			if (dict.ContainsKey(key))
			{
				if (Trace != null)
				{
					var st = new StackTrace();
					Trace.WriteLine(string.Format("The {0} dictionary doesn't contain the key {1}{2}{3}", context, key, Environment.NewLine, st.ToString()));
				}
				return true;
			}
			return false;
		}

		public static bool TraceIfIdsNotEqual(int id1, int id2, string context)
		{
			// The ids are compared first, so unequal ids return true even while no listener is set.
			// Like the other methods, the result here does not depend on Trace.
			if (id1 != id2)
			{
				if (Trace != null)
				{
					var st = new StackTrace();
					Trace.WriteLine(string.Format("Id1={0} != id2={1} for {2}{3}{4}", id1, id2, context, Environment.NewLine, st.ToString()));
				}
				return true;
			}
			return false;
		}

		/// <summary>
		/// Null and empty both count as failure but are traced with different messages; a list with
		/// one item returns false.
		/// </summary>
		public static bool TraceIfListIsNullOrEmpty(IList list, string context)
		{
			if (list == null)
			{
				if (Trace != null)
				{
					var st = new StackTrace();
					Trace.WriteLine(string.Format("The {0} list is null or doesn't contain any items {1}{2}", context, Environment.NewLine, st.ToString()));
				}
				return true;
			}
			if (list.Count == 0)
			{
				if (Trace != null)
				{
					var st = new StackTrace();
					Trace.WriteLine(string.Format("The {0} list doesn't contain any items {1}{2}", context, Environment.NewLine, st.ToString()));
				}
				return true;
			}
			return false;
		}
	}
}
