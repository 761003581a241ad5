/*
 * Static wrappers around ClientServerConnection.Instance that find, count, create, persist and
 * delete data service objects. The server hands back either the wanted object or collection, a
 * ServerResult, or something else such as null. A ServerResult's Fault, or else its Exception,
 * becomes ErrorMessage. A plain miss becomes TraceMessage, but only when the caller passes
 * traceIfNotFound. Both messages include a stack trace taken inside the helper. They are static
 * and shared by every caller. Most methods clear them first, but the untyped FindObject by ID and
 * FetchCountOnly do not, so a message from an earlier call can remain after those two.
 */
using System;
using System.Text;
using System.Linq;
using System.Diagnostics;

using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.DataServiceLayer;


namespace CrossfireClient
{
	public class DataServiceLayerHelper
	{
		/// <summary>
		/// Holds text describing a server fault or exception. It is null before the first reset and
		/// empty after ResetMessages.
		/// </summary>
		public static string ErrorMessage { get; set; }

		public static bool IsError {
			// Counts only a non-empty message, so both the initial null and the empty string left
			// by ResetMessages read as no error.
			get { return null != ErrorMessage && ErrorMessage.Length > 0; }
		}

		/// <summary>
		/// Set only for a miss that the caller asked to trace; never set for faults.
		/// </summary>
		public static string TraceMessage { get; set; }

		public static bool IsTraceMessage {
			get { return null != TraceMessage && TraceMessage.Length > 0; }
		}

		/// <summary>
		/// A null key sets ErrorMessage and returns null without calling the server. Otherwise only
		/// the first key value is used, and it must be a boxed int or the cast throws.
		/// </summary>
		public static IDataServiceObject FindObject(ObjectKey objectKey, bool loadContainer, bool traceIfNotFound) {
			ResetMessages();

			if (objectKey == null) {
				var st = new StackTrace();
				ErrorMessage = string.Format("The ObjectKey object key is null {0}{1}",
					Environment.NewLine, st.ToString());
				return null;
			}

			//This is a single part key
			return FindObject((int)objectKey.Values[0],
				objectKey.ClassType, loadContainer, traceIfNotFound);
		}

		/// <summary>
		/// Does not clear the messages itself; the ObjectKey and typed overloads clear them before
		/// calling here. The final as-cast yields null for any result that is not an
		/// IDataServiceObject.
		/// </summary>
		public static IDataServiceObject FindObject(int objectID, Type objectType,
			bool loadContainer, bool traceIfNotFound) {
			object result = ClientServerConnection.Instance.FindObject(objectType, objectID, loadContainer);

			if (null == result) {
				if (traceIfNotFound) {
					var st = new StackTrace();
					TraceMessage = string.Format("DataServiceLayerHelper: FindObject: Unable to find an {0} object with ObjectID={1}{2}{3}",
						objectType.FullName, objectID, Environment.NewLine, st.ToString());
				}
				return null;
			}
			else if (result is ServerResult) {
				ServerResult srvResult = (result as ServerResult);
				if (null != srvResult) {
					// Fault is tested before Exception, so when both are set only the fault is
					// reported.
					if (null != srvResult.Fault) {
						var st = new StackTrace();
						ErrorMessage = string.Format("DataServiceLayerHelper: FindObject: The following fault '{0}' occurred while attempting to find an {1} object with ObjectID={2}{3}{4}",
							srvResult.Fault, objectType.FullName, objectID,
							Environment.NewLine, st.ToString());
					}
					else if (null != srvResult.Exception) {
						var st = new StackTrace();
						ErrorMessage =
							string.Format(
								"DataServiceLayerHelper: FindObject: The following exception '{0}' occurred while attempting to find an {1} object with ObjectID={2}{3}{4}",
								srvResult.Exception, objectType.FullName, objectID,
								Environment.NewLine, st.ToString());
					}
				}
			}
			return result as IDataServiceObject;
		}

		/// <summary>
		/// The object of type T with the given ObjectID; false, with the messages the untyped
		/// overload sets, when it is not found.
		/// </summary>
		public static bool FindObject<T>(int objectID, bool loadContainer, bool traceIfNotFound, out T dso) where T : class, IDataServiceObject {
			ResetMessages();
			// If the untyped overload returns an object of a different type, the as-cast makes dso
			// null. The method then returns false with no message set.
			dso = FindObject(objectID, typeof(T), loadContainer, traceIfNotFound) as T;
			return null != dso;
		}

		/// <summary>
		/// The first object of type T that the where clause finds; false when there is none, with
		/// ErrorMessage set for a server fault or exception and TraceMessage for a plain miss.
		/// </summary>
		public static bool FindObject<T>(string where, object[] args, bool loadContainer, bool traceIfNotFound, out T dso) where T : class, IDataServiceObject {
			ResetMessages();
			object result = ClientServerConnection.Instance.FindObject(typeof(T), where, args, loadContainer);
			dso = result as T;
			if (null != dso) {
				return true;
			}
			var sr = result as ServerResult;
			// A ServerResult with neither Fault nor Exception, or a null result, falls through to
			// the trace branch and counts as a plain miss.
			if (null != sr && (null != sr.Fault || null != sr.Exception)) {
				ErrorMessage = string.Format("DataServiceLayerHelper: FindObject: The following fault '{0}' occurred while attempting to find a {1} object with whereClause={2}{3}{4}",
					(object)sr.Fault ?? sr.Exception, typeof(T).FullName, where, Environment.NewLine, new StackTrace());
			}
			else if (traceIfNotFound) {
				TraceMessage = string.Format("DataServiceLayerHelper: FindObject: Unable to find a {0} object with whereClause={1}{2}{3}",
					typeof(T).FullName, where, Environment.NewLine, new StackTrace());
			}
			return false;
		}

		/// <summary>
		/// Asks for a count-only collection and reads the number from the returned collection's
		/// Count. count stays 0 on any failure. A result that is neither a collection nor a
		/// ServerResult returns false without setting any message.
		/// </summary>
		public static bool FetchCountOnly<T>(string where, object[] args, out int count) where T : DataServiceObject
		{
			count = 0;

			var cc = new CollectionCriteria();
			// Combines the CountType and IgnorePropertyLimitations options with a bitwise OR, done
			// through int casts.
			cc.CollectionOptions = (CollectionOptions)((int)CollectionOptions.CountType | (int)CollectionOptions.IgnorePropertyLimitations);
			cc.TypeFullName = typeof (T).FullName;
			cc.WhereClause = where;
			cc.Arguments = args;
			object result = ClientServerConnection.Instance.FindCollection(cc);

			DataServiceCollection dsc = result as DataServiceCollection;
			if (null != dsc)
				count = dsc.Count;
			else {
				var sr = result as ServerResult;
				if (null != sr) {
					if (null != sr.Fault) {
						var st = new StackTrace();
						var sb = new StringBuilder();
						// Lists each argument on its own line, with NULL for null entries. For
						// example, args {5, null} gives the lines Arg_0=5 and Arg_1=NULL.
						if (null != args) {
							for (int i = 0; i < args.Length; ++i) {
								sb.Append(string.Format("Arg_{0}={1}{2}", i,
									null == args[i] ? "NULL" : args[i].ToString(),
									Environment.NewLine));
							}
						}
						ErrorMessage = string.Format(
							"DataServiceLayerHelper: FetchCountOnly: The following fault '{0}' occurred while attempting to find how many objects of type {1} exist with whereClause={2} and args={3}{4}{5}",
							sr.Fault, typeof (T).FullName, where, sb, Environment.NewLine, st.ToString());
					}
					else if (null != sr.Exception) {
						var st = new StackTrace();
						var sb = new StringBuilder();
						if (null != args) {
							for (int i = 0; i < args.Length; ++i) {
								sb.Append(string.Format("Arg_{0}={1}{2}", i,
									null == args[i] ? "NULL" : args[i].ToString(),
									Environment.NewLine));
							}
						}
						ErrorMessage = string.Format(
							"DataServiceLayerHelper: FetchCountOnly: The following exception '{0}' occurred while attempting to find how many objects of type {1} exist with whereClause={2} and args={3}{4}{5}",
							sr.Exception, typeof (T).FullName, where, sb, Environment.NewLine, st.ToString());
					}
				}
				return false;
			}
			return true;
		}

		public static bool FindCollection<T>(string where, object[] args, bool traceIfNotFound, out DataServiceCollection dsc) where T : DataServiceObject
		{
			return FindCollection<T>(where, args, traceIfNotFound, null, out dsc);
		}

		/// <summary>
		/// Returns false on any failure and also when the collection is empty. In the empty case
		/// dsc is still set and no message is written, so the return value alone cannot tell an
		/// empty result from a failure.
		/// </summary>
		public static bool FindCollection<T>(string where, object[] args, bool traceIfNotFound,
		                                     string []properties, out DataServiceCollection dsc) where T : DataServiceObject
		{
			ResetMessages();

			var cc = new CollectionCriteria();
			cc.TypeFullName = typeof (T).FullName;
			cc.WhereClause = where;
			cc.Properties = properties;
			cc.Arguments = args;
			object result = ClientServerConnection.Instance.FindCollection(cc);

			dsc = result as DataServiceCollection;
			if (null == dsc) {
				// A null or other non-collection result is treated as a miss and traced only when
				// traceIfNotFound is set.
				var sr = result as ServerResult;
				if (null != sr) {
					if (null != sr.Fault) {
						var st = new StackTrace();
						var sb = new StringBuilder();
						if (null != args) {
							for (int i = 0; i < args.Length; ++i) {
								sb.Append(string.Format("Arg_{0}={1}{2}", i,
									null == args[i] ? "NULL" : args[i].ToString(),
									Environment.NewLine));
							}
						}
						ErrorMessage = string.Format(
							"DataServiceLayerHelper: FindCollection: The following fault '{0}' occurred while attempting to find a list of {1} objects with whereClause={2} and args={3}{4}{5}",
							sr.Fault, typeof (T).FullName, where, sb, Environment.NewLine, st.ToString());
					}
					else if (null != sr.Exception) {
						var st = new StackTrace();
						var sb = new StringBuilder();
						if (null != args) {
							for (int i = 0; i < args.Length; ++i) {
								sb.Append(string.Format("Arg_{0}={1}{2}", i,
									null == args[i] ? "NULL" : args[i].ToString(),
									Environment.NewLine));
							}
						}
						ErrorMessage = string.Format(
							"DataServiceLayerHelper: FindCollection: The following exception '{0}' occurred while attempting to find a list of {1} objects with whereClause={2} and args={3}{4}{5}",
							sr.Exception, typeof (T).FullName, where, sb, Environment.NewLine, st.ToString());
					}
				}
				else if (traceIfNotFound) {
					var st = new StackTrace();
					var sb = new StringBuilder();
					if (null != args) {
						for (int i = 0; i < args.Length; ++i) {
							sb.Append(string.Format("Arg_{0}={1}{2}", i,
								null == args[i] ? "NULL" : args[i].ToString(),
								Environment.NewLine));
						}
					}
					TraceMessage = string.Format(
						"DataServiceLayerHelper: FindCollection: Unabled to find an {0} object with whereClause={1} and args={2}{3}{4}",
						typeof(T).FullName, where, sb, Environment.NewLine, st.ToString());
				}
				return false;
			}
			return dsc.Count > 0;
		}

		//Overloaded
		public static bool FindCollection(string type, string where, object[] args, bool traceIfNotFound,
													string[] properties, out DataServiceCollection dsc) {
			ResetMessages();

			var cc = new CollectionCriteria();
			cc.TypeFullName = type;
			cc.WhereClause = where;
			cc.Properties = properties;
			cc.Arguments = args;
			object result = ClientServerConnection.Instance.FindCollection(cc);

			dsc = result as DataServiceCollection;
			if (null == dsc) {
				var sr = result as ServerResult;
				if (null != sr) {
					if (null != sr.Fault) {
						var st = new StackTrace();
						var sb = new StringBuilder();
						if (null != args) {
							for (int i = 0; i < args.Length; ++i) {
								sb.Append(string.Format("Arg_{0}={1}{2}", i,
									null == args[i] ? "NULL" : args[i].ToString(),
									Environment.NewLine));
							}
						}
						ErrorMessage = string.Format(
							"DataServiceLayerHelper: FindCollection: The following fault '{0}' occurred while attempting to find a list of {1} objects with whereClause={2} and args={3}{4}{5}",
							sr.Fault, type, where, sb, Environment.NewLine, st.ToString());
					}
					else if (null != sr.Exception) {
						var st = new StackTrace();
						var sb = new StringBuilder();
						if (null != args) {
							for (int i = 0; i < args.Length; ++i) {
								sb.Append(string.Format("Arg_{0}={1}{2}", i,
									null == args[i] ? "NULL" : args[i].ToString(),
									Environment.NewLine));
							}
						}
						ErrorMessage = string.Format(
							"DataServiceLayerHelper: FindCollection: The following exception '{0}' occurred while attempting to find a list of {1} objects with whereClause={2} and args={3}{4}{5}",
							sr.Exception, type, where, sb, Environment.NewLine, st.ToString());
					}
				}
				else if (traceIfNotFound) {
					var st = new StackTrace();
					var sb = new StringBuilder();
					if (null != args) {
						for (int i = 0; i < args.Length; ++i) {
							sb.Append(string.Format("Arg_{0}={1}{2}", i,
								null == args[i] ? "NULL" : args[i].ToString(),
								Environment.NewLine));
						}
					}
					TraceMessage = string.Format(
						"DataServiceLayerHelper: FindCollection: Unabled to find an {0} object with whereClause={1} and args={2}{3}{4}",
						type, where, sb, Environment.NewLine, st.ToString());
				}
				return false;
			}
			return true;
		}

		public static bool DeleteObject<T>(T dso) where T : DataServiceObject
		{
			// The flag stays set on dso even when persisting fails; PersistObject reads it to word
			// the message as Delete.
			dso.MarkForDeletion = true;
			return PersistObject(dso);
		}

		/// <summary>
		/// Success means a null result, or a ServerResult with neither Fault nor Exception. The
		/// ObjectID in the message is the first key value, or Int32.MinValue when the object has no
		/// key yet.
		/// </summary>
		public static bool PersistObject<T>(T dso) where T : class, IDataServiceObject
		{
			ResetMessages();

			ServerResult result = ClientServerConnection.Instance.PersistObject(dso, null);
			if (null != result && null != result.Fault) {
				StackTrace st = new StackTrace();
				ErrorMessage = string.Format("DataServiceLayerHelper: PersistObject: The following fault '{0}' occurred while attempting to {1} an {2} with ObjectID={3}{4}{5}",
					result.Fault, dso.MarkForDeletion ? "Delete" : "Persist", dso.GetType().FullName,
					(null != dso.ObjectKey ? (dso.ObjectKey.Values)[0] : Int32.MinValue), 
					Environment.NewLine, st.ToString());
			}
			else if (null != result && null != result.Exception) {
				StackTrace st = new StackTrace();
				ErrorMessage = string.Format("DataServiceLayerHelper: PersistObject: The following exception '{0}' occurred while attempting to {1} an {2} with ObjectID={3}{4}{5}",
					result.Exception, dso.MarkForDeletion ? "Delete" : "Persist", dso.GetType().FullName,
					(null != dso.ObjectKey ? (dso.ObjectKey.Values)[0] : Int32.MinValue),
					Environment.NewLine, st.ToString());
			}
			else {
				return true;
			}
			return false;
		}

		public static bool PersistObject<T>(T dso, out ObjectKey objectKey) where T : class, IDataServiceObject {
			// Assigned before anything else, so every failure path leaves the key null.
			objectKey = null;
			ResetMessages();

			ServerResult result = ClientServerConnection.Instance.PersistObject(dso, null);
			if (null != result && null != result.Fault) {
				StackTrace st = new StackTrace();
				ErrorMessage = string.Format("DataServiceLayerHelper: PersistObject: The following fault '{0}' occurred while attempting to {1} an {2} with ObjectID={3}{4}{5}",
					result.Fault, dso.MarkForDeletion ? "Delete" : "Persist", dso.GetType().FullName,
					(null != dso.ObjectKey ? (dso.ObjectKey.Values)[0] : Int32.MinValue),
					Environment.NewLine, st.ToString());
			}
			else if (null != result && null != result.Exception) {
				StackTrace st = new StackTrace();
				ErrorMessage = string.Format("DataServiceLayerHelper: PersistObject: The following exception '{0}' occurred while attempting to {1} an {2} with ObjectID={3}{4}{5}",
					result.Exception, dso.MarkForDeletion ? "Delete" : "Persist", dso.GetType().FullName,
					(null != dso.ObjectKey ? (dso.ObjectKey.Values)[0] : Int32.MinValue),
					Environment.NewLine, st.ToString());
			}
			else {
				// A null result counts as success and leaves objectKey null. A non-key
				// OperationResult still returns true with objectKey null.
				objectKey = null != result ? result.OperationResult as ObjectKey : null;
				return true;
			}
			return false;
		}

		public static bool CreateObject<T>(out T dso) where T : class, IDataServiceObject
		{
			ResetMessages();

			object result = ClientServerConnection.Instance.CreateObject(typeof(T));
			dso = result as T;
			if (null == dso) {
				// A null result or one of an unexpected type also returns false, with both
				// messages left empty by the reset.
				if (null != result as ServerResult) {
					ServerResult srvResult = result as ServerResult;
					if (null != srvResult) {
						if (null != srvResult.Fault) {
							StackTrace st = new StackTrace();
							ErrorMessage = string.Format("DataServiceLayerHelper: CreateObject: The following fault '{0}' occurred while attempting to create a {1} object{2}{3}",
								srvResult.Fault, typeof (T).FullName, Environment.NewLine, st.ToString());
						}
						else if (null != srvResult.Exception) {
							StackTrace st = new StackTrace();
							ErrorMessage = string.Format(
								"DataServiceLayerHelper: CreateObject: The following fault '{0}' occurred while attempting to create a {1} object{2}{3}",
								srvResult.Exception, typeof (T).FullName, Environment.NewLine, st.ToString());
						}
					}
				}
				return false;
			}
			return true;
		}

		/// <summary>
		/// Uses empty strings rather than null; IsError and IsTraceMessage treat the two alike.
		/// </summary>
		private static void ResetMessages() {
			TraceMessage = string.Empty;
			ErrorMessage = string.Empty;
		}
	}
}
