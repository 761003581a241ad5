using System;
using System.Diagnostics;
using System.Text;

using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;

namespace LanneDex.NextGen.Client.ClientComponents.Cluster.Rename.Model
{
    /// <summary>
    /// Client-side class containing helper static methods to access/update objects from/to the database.
    /// </summary>
    public class DataServiceLayerHelper
    {
        /// <summary>
        /// Sets and gets the most recent message from an action, intended to be used on a client GUI
        /// </summary>
        public static string ErrorMessage
        {
            // This is static state shared by every caller of the helper. Each call that starts
            // with ResetMessages clears it, so read it straight after the call you care about,
            // before another helper call overwrites it.
            get;
            set;
        }

        /// <summary>
        /// Determines if the last action requiring a return value ended successfully or not
        /// </summary>
        public static bool IsError
        {
            get
            {
                // Both null and an empty string count as no error. ResetMessages stores an empty
                // string, so IsError becomes false after any call that resets the messages.
                return (ErrorMessage != null && ErrorMessage.Length > 0) ? true : false;
            }
        }

        /// <summary>
        /// Sets and gets the most recent message from an action, intended to be used while debugging
        /// </summary>
        public static string TraceMessage
        {
            get;
            set;
        }

        /// <summary>
        /// Determines if there is a trace message that needs to be checked for while debugging
        /// </summary>
        public static bool IsTraceMessage
        {
            get
            {
                // This follows the same rule as IsError. A trace message is only set for the
                // not-found case, and only when the caller asks for it.
                return (TraceMessage != null && TraceMessage.Length > 0) ? true : false;
            }
        }

        /// <summary>
        /// Will find a data service object in the database
        /// </summary>
        /// <param name="objectKey">Key to a specific row within a database table</param>
        /// <param name="loadContainer">Flag to enable/disable containment</param>
        /// <param name="traceIfNotFound">Flag to enable/disable trace message</param>
        /// <returns>A DataServiceObject if success, otherwise NULL</returns>
        public static IDataServiceObject FindObject(ObjectKey objectKey, bool loadContainer, bool traceIfNotFound)
        {
            // Clearing first means a stale error from an earlier call is not reported against this
            // lookup when the null-key branch, or no branch, sets a message.
            ResetMessages();
            if (objectKey == null)
            {
                StackTrace stackTrace = new StackTrace();
                ErrorMessage = string.Format("The ObjectKey object key is null {0}{1}", Environment.NewLine, stackTrace.ToString());
            }
            else
            {
                // This assumes the key is an ObjectIdentifier whose Values is an object array with
                // a boxed int in slot 0. Any other shape throws an InvalidCastException instead of
                // setting ErrorMessage.
                return FindObject((int)objectKey.Values[0], objectKey.ClassType, loadContainer, traceIfNotFound);
            }
            // This is reached only when the key was null; ErrorMessage then holds the text plus
            // the caller's stack trace.
            return null;
        }

        /// <summary>
        /// Will find a data service object in the database
        /// </summary>
        /// <param name="objectID">Numeric identifier of an object stored in the database</param>
        /// <param name="objectType">The object full type name</param>
        /// <param name="loadContainer">Flag to enable/disable containment</param>
        /// <param name="traceIfNotFound">Flag to enable/disable trace message</param>
        /// <returns>A DataServiceObject if success, otherwise NULL</returns>
        public static IDataServiceObject FindObject(int objectID, Type objectType, bool loadContainer, bool traceIfNotFound)
        {
            // This overload does not reset the messages itself. When it is reached through the
            // ObjectKey overload they were already cleared there. A direct call leaves any earlier
            // message in place unless a branch below overwrites it.
            object findObjectResult = ClientServerConnection.Instance.FindObject(objectType, objectID, loadContainer);
            if (findObjectResult == null)
            {
                if (traceIfNotFound == true)
                {
                    StackTrace stackTrace = new StackTrace();
                    TraceMessage = string.Format("DataServiceLayerHelper: FindObject: Unable to find an {0} object with ObjectID={1}{2}{3}", objectType.FullName, objectID, Environment.NewLine, stackTrace.ToString());
                }
            }
            else if (findObjectResult is ServerResult)
            {
                var serverResult = findObjectResult as ServerResult;
                if (serverResult != null)
                {
                    // Fault is checked before Exception, so when both are set only the fault is
                    // reported.
                    if (serverResult.Fault != null)
                    {
                        StackTrace stackTrace = new StackTrace();
                        ErrorMessage = string.Format("DataServiceLayerHelper: FindObject: The following fault '{0}' occurred while attempting to find an {1} object with ObjectID={2}{3}{4}", serverResult.Fault, objectType.FullName, objectID, Environment.NewLine, stackTrace.ToString());
                    }
                    else if (serverResult.Exception != null)
                    {
                        StackTrace stackTrace = new StackTrace();
                        ErrorMessage = string.Format("DataServiceLayerHelper: FindObject: The following exception '{0}' occurred while attempting to find an {1} object with ObjectID={2}{3}{4}", serverResult.Exception, objectType.FullName, objectID, Environment.NewLine, stackTrace.ToString());
                    }
                }
            }
            // A ServerResult is not an IDataServiceObject, so failures also return null. Callers
            // tell "not found" from "failed" through IsError or IsTraceMessage.
            return findObjectResult as IDataServiceObject;
        }

        /// <summary>
        /// Will find a data service object in the database
        /// </summary>
        /// <param name="objectType">The object full type name</param>
        /// <param name="whereClause">SQL query where clause with optional context specifiers like #1, #2, etc.</param>
        /// <param name="args">An array of arguments used to populate the context specifiers within the where clause.</param>
        /// <param name="traceIfNotFound">Flag to enable/disable trace message</param>
        /// <returns>A DataServiceObject if success, otherwise NULL</returns>
        public static IDataServiceObject FindObject(Type objectType, string whereClause, object[] args, bool traceIfNotFound)
        {
            // The where-clause lookup passes no containment flag and does not reset the messages.
            object findObjectResult = ClientServerConnection.Instance.FindObject(objectType, whereClause, args);
            if (findObjectResult == null)
            {
                if (traceIfNotFound == true)
                {
                    StringBuilder argsText = new StringBuilder();
                    StackTrace stackTrace = new StackTrace();
                    int argsIndex = 0;
                    // Each element of args is appended as an object, so any element type is
                    // accepted, and a null args array lists no arguments. The index is written directly
                    // against the value with no separator: {"a","b"} becomes "Args#0a : Args#1b".
                    foreach (object argsValue in args ?? new object[0])
                    {
                        // An empty builder marks the first argument, which gets no leading " : "
                        // separator. A null or empty first value appends nothing after its index,
                        // so the next entry is also written without a separator.
                        if (argsText.Length == 0)
                        {
                            argsText.Append("Args#" + argsIndex++ + argsValue);
                        }
                        else
                        {
                            argsText.Append(" : Args#" + argsIndex++ + argsValue);
                        }
                    }
                    TraceMessage = string.Format("DataServiceLayerHelper: FindObject: Unable to find an {0} object with WhereClause={1} and args={2} : {3}StackTrace={4}", objectType.FullName, whereClause, argsText.ToString(), Environment.NewLine, stackTrace.ToString());
                }
            }
            else if (findObjectResult is ServerResult)
            {
                var serverResult = findObjectResult as ServerResult;
                if (serverResult != null)
                {
                    // Fault takes precedence over Exception here as well, and the argument text is
                    // rebuilt in each branch the same way as above.
                    if (serverResult.Fault != null)
                    {
                        StringBuilder argsText = new StringBuilder();
                        StackTrace stackTrace = new StackTrace();
                        int argsIndex = 0;
                        foreach (object argsValue in args)
                        {
                            if (argsText.Length == 0)
                            {
                                argsText.Append("Args#" + argsIndex++ + argsValue);
                            }
                            else
                            {
                                argsText.Append(" : Args#" + argsIndex++ + argsValue);
                            }
                        }
                        ErrorMessage = string.Format("DataServiceLayerHelper: FindObject: The following fault '{0}' occurred while attempting to find an {1} object with WhereClause={2} and args={3} : {4}StackTrace={5}", serverResult.Fault, objectType.FullName, whereClause, argsText.ToString(), Environment.NewLine, stackTrace.ToString());
                    }
                    else if (serverResult.Exception != null)
                    {
                        StringBuilder argsText = new StringBuilder();
                        StackTrace stackTrace = new StackTrace();
                        int argsIndex = 0;
                        foreach (object argsValue in args)
                        {
                            if (argsText.Length == 0)
                            {
                                argsText.Append("Args#" + argsIndex++ + argsValue);
                            }
                            else
                            {
                                argsText.Append(" : Args#" + argsIndex++ + argsValue);
                            }
                        }
                        ErrorMessage = string.Format("DataServiceLayerHelper: FindObject: The following exception '{0}' occurred while attempting to find an {1} object with WhereClause={2} and args={3} : {4}StackTrace={5}", serverResult.Exception, objectType.FullName, whereClause, argsText.ToString(), Environment.NewLine, stackTrace.ToString());
                    }
                }
            }
            // Null is returned for both not found and server failure. Check IsError to tell them
            // apart.
            return findObjectResult as IDataServiceObject;
        }

        /// <summary>
        /// Will find a data service object in the database, casting to a more specific type
        /// </summary>
        /// <typeparam name="T">The class type to return</typeparam>
        /// <param name="objectID">Numeric identifier of an object stored in the database</param>
        /// <param name="loadContainer">Flag to enable/disable containment</param>
        /// <param name="traceIfNotFound">Flag to enable/disable trace message</param>
        /// <param name="dso">A DataServiceObject if success, otherwise NULL</param>
        /// <returns>Returns true if dso was found in the database, otherwise false</returns>
        public static bool FindObject<T>(int objectID, bool loadContainer, bool traceIfNotFound, out T dso) where T : DataServiceObject
        {
            // Messages are cleared, so after a false return IsError is true only when the server
            // reported a fault or exception.
            ResetMessages();
            object findObjectResult = ClientServerConnection.Instance.FindObject(typeof(T), objectID, loadContainer);
            // The "as" cast leaves dso null both when nothing came back and when the server
            // returned a ServerResult. It is also null when the object is of a type other than T.
            dso = findObjectResult as T;
            if (dso == null)
            {
                var serverResult = findObjectResult as ServerResult;
                if (serverResult != null)
                {
                    if (serverResult.Fault != null)
                    {
                        StackTrace stackTrace = new StackTrace();
                        ErrorMessage = string.Format("DataServiceLayerHelper: FindObject: The following fault '{0}' occurred while attempting to find an {1} object with ObjectID={2}{3}{4}", serverResult.Fault, typeof(T).FullName, objectID, Environment.NewLine, stackTrace.ToString());
                    }
                    else if (serverResult.Exception != null)
                    {
                        StackTrace stackTrace = new StackTrace();
                        ErrorMessage = string.Format("DataServiceLayerHelper: FindObject: The following exception '{0}' occurred while attempting to find an {1} object with ObjectID={2}{3}{4}", serverResult.Exception, typeof(T).FullName, objectID, Environment.NewLine, stackTrace.ToString());
                    }
                }
                else if (traceIfNotFound == true)
                {
                    StackTrace stackTrace = new StackTrace();
                    TraceMessage = string.Format("DataServiceLayerHelper: FindObject: Unable to find an {0} object with ObjectID={1}{2}{3}", typeof(T).FullName, objectID, Environment.NewLine, stackTrace.ToString());
                }
                // False covers not found, a server fault or exception, and a result of the wrong
                // type. Only the fault and exception cases set ErrorMessage.
                return false;
            }
            return true;
        }

        /// <summary>
        /// Will find a data service object in the database, casting to a more specific type
        /// </summary>
        /// <typeparam name="T">The class type to return</typeparam>
        /// <param name="where">SQL query where clause with optional context specifiers like #1, #2, etc.</param>
        /// <param name="args">An array of arguments used to populate the context specifiers within the where clause.</param>
        /// <param name="loadContainer">Flag to enable/disable containment</param>
        /// <param name="traceIfNotFound">Flag to enable/disable trace message</param>
        /// <param name="dso">A DataServiceObject if success, otherwise NULL</param>
        /// <returns>Returns true if dso was found in the database, otherwise false</returns>
        public static bool FindObject<T>(string where, object[] args, bool loadContainer, bool traceIfNotFound, out T dso) where T : DataServiceObject
        {
            ResetMessages();
            // Unlike the non-generic where-clause overload, this one forwards the containment
            // flag.
            object findObjectResult = ClientServerConnection.Instance.FindObject(typeof(T), where, args, loadContainer);
            dso = findObjectResult as T;
            if (dso == null)
            {
                var serverResult = findObjectResult as ServerResult;
                if (serverResult != null)
                {
                    if (serverResult.Fault != null)
                    {
                        StackTrace stackTrace = new StackTrace();
                        StringBuilder argsText = new StringBuilder();
                        // A null args array is allowed here and simply lists no arguments.
                        if (args != null)
                        {
                            for (int argsIndex = 0; argsIndex < args.Length; argsIndex++)
                            {
                                // Each argument gets its own line and null elements print as NULL.
                                // For example {5, null} gives "Arg_0=5" and "Arg_1=NULL" on
                                // separate lines. Non-string values are formatted with ToString,
                                // so any element type is accepted.
                                argsText.Append(string.Format("Arg_{0}={1}{2}", argsIndex, args[argsIndex] == null ? "NULL" : args[argsIndex].ToString(), Environment.NewLine));
                            }
                        }
                        ErrorMessage = string.Format("DataServiceLayerHelper: FindObject: The following fault '{0}' occurred while attempting to find an {1} object with whereClause={2} and args={3}{4}{5}", serverResult.Fault, typeof(T).FullName, where, argsText, Environment.NewLine, stackTrace.ToString());
                    }
                    else if (serverResult.Exception != null)
                    {
                        StackTrace stackTrace = new StackTrace();
                        StringBuilder argsText = new StringBuilder();
                        if (args != null)
                        {
                            for (int argsIndex = 0; argsIndex < args.Length; argsIndex++)
                            {
                                argsText.Append(string.Format("Arg_{0}={1}{2}", argsIndex, args[argsIndex] == null ? "NULL" : args[argsIndex].ToString(), Environment.NewLine));
                            }
                        }
                        ErrorMessage = string.Format("DataServiceLayerHelper: FindObject: The following exception '{0}' occurred while attempting to find an {1} object with whereClause={2} and args={3}{4}{5}", serverResult.Exception, typeof(T).FullName, where, argsText, Environment.NewLine, stackTrace.ToString());
                    }
                }
                else if (traceIfNotFound == true)
                {
                    StackTrace stackTrace = new StackTrace();
                    StringBuilder argsText = new StringBuilder();
                    if (args != null)
                    {
                        for (int argsIndex = 0; argsIndex < args.Length; argsIndex++)
                        {
                            argsText.Append(string.Format("Arg_{0}={1}{2}", argsIndex, args[argsIndex] == null ? "NULL" : args[argsIndex].ToString(), Environment.NewLine));
                        }
                    }
                    TraceMessage = string.Format("DataServiceLayerHelper: FindObject: Unabled to find an {0} object with whereClause={1} and args={2}{3}{4}", typeof(T).FullName, where, argsText, Environment.NewLine, stackTrace.ToString());
                }
                return false;
            }
            return true;
        }

        /// <summary>
        /// Will find out how many instances of a specific data service type exist
        /// </summary>
        /// <typeparam name="T">The class type to return</typeparam>
        /// <param name="where">SQL query where clause with optional context specifiers like #1, #2, etc.</param>
        /// <param name="args">An array of arguments used to populate the context specifiers within the where clause.</param>
        /// <param name="count">DataServiceCollection count property if success, otherwise 0</param>
        /// <returns>Returns true if the count could be fetched, otherwise false</returns>
        public static bool FetchCountOnly<T>(string where, object[] args, out int count) where T : DataServiceObject
        {
            // The count stays 0 whenever false is returned.
            count = 0;
            var collectionCriteria = new CollectionCriteria();
            // With the count-only flag the result is still a DataServiceCollection, and the number
            // is taken from its Count property. The read-only and type-name flags go with the
            // TypeFullName set on the next line.
            collectionCriteria.CollectionOptions = CollectionOptions.CountRowsOnlyFlag | CollectionOptions.ReadOnlyFlag | CollectionOptions.TypeFullNameFlag;
            collectionCriteria.TypeFullName = typeof(T).FullName;
            collectionCriteria.WhereClause = where;
            collectionCriteria.Arguments = args;

            // This method does not reset the messages, so an earlier error can still be visible
            // after a successful count.
            object findCollectionResult = ClientServerConnection.Instance.FindCollection(collectionCriteria);
            var dsc = findCollectionResult as DataServiceCollection;
            if (dsc != null)
            {
                count = dsc.Count;
            }
            else
            {
                var serverResult = findCollectionResult as ServerResult;
                if (serverResult != null)
                {
                    if (serverResult.Fault != null)
                    {
                        StackTrace stackTrace = new StackTrace();
                        StringBuilder argsText = new StringBuilder();
                        if (args != null)
                        {
                            for (int argsIndex = 0; argsIndex < args.Length; argsIndex++)
                            {
                                argsText.Append(string.Format("Arg_{0}={1}{2}", argsIndex, args[argsIndex] == null ? "NULL" : args[argsIndex].ToString(), Environment.NewLine));
                            }
                        }
                        ErrorMessage = string.Format("DataServiceLayerHelper: FetchCountOnly: The following fault '{0}' occurred while attempting to find how many objects of type {1} exist with whereClause={2} and args={3}{4}{5}", serverResult.Fault, typeof(T).FullName, where, argsText, Environment.NewLine, stackTrace.ToString());
                    }
                    else if (serverResult.Exception != null)
                    {
                        StackTrace stackTrace = new StackTrace();
                        StringBuilder argsText = new StringBuilder();
                        if (args != null)
                        {
                            for (int argsIndex = 0; argsIndex < args.Length; argsIndex++)
                            {
                                argsText.Append(string.Format("Arg_{0}={1}{2}", argsIndex, args[argsIndex] == null ? "NULL" : args[argsIndex].ToString(), Environment.NewLine));
                            }
                        }
                        ErrorMessage = string.Format("DataServiceLayerHelper: FetchCountOnly: The following exception '{0}' occurred while attempting to find how many objects of type {1} exist with whereClause={2} and args={3}{4}{5}", serverResult.Exception, typeof(T).FullName, where, argsText, Environment.NewLine, stackTrace.ToString());
                    }
                }
                // False is also returned when the result is neither a collection nor a
                // ServerResult, and no message is set in that case.
                return false;
            }
            return true;
        }

        /// <summary>
        /// Will find a collection of DataServiceObject objects and return it as a DataServiceCollection
        /// </summary>
        /// <typeparam name="T">The DataServiceObject class type to return</typeparam>
        /// <param name="where">SQL query where clause with optional context specifiers like #1, #2, etc.</param>
        /// <param name="args">An array of arguments used to populate the context specifiers within the where clause.</param>
        /// <param name="traceIfNotFound">Flag to enable/disable trace message</param>
        /// <param name="dsc">A DataServiceCollection if success, otherwise NULL</param>
        /// <returns>Returns true if dsc.Count > 0, otherwise false</returns>
        public static bool FindCollection<T>(string where, object[] args, bool traceIfNotFound, out DataServiceCollection dsc) where T : DataServiceObject
        {
            // Passing null for properties leaves the property list unset in the criteria.
            return FindCollection<T>(where, args, traceIfNotFound, null, out dsc);
        }

        /// <summary>
        /// Will find a collection of DataServiceObject objects and return it as a DataServiceCollection
        /// </summary>
        /// <typeparam name="T">The DataServiceObject class type to return</typeparam>
        /// <param name="where">SQL query where clause with optional context specifiers like #1, #2, etc.</param>
        /// <param name="args">An array of arguments used to populate the context specifiers within the where clause.</param>
        /// <param name="traceIfNotFound">Flag to enable/disable trace message</param>
        /// <param name="dsc">A DataServiceCollection if success, otherwise NULL</param>
        /// <returns>Returns true if dsc.Count > 0, otherwise false</returns>
        public static bool FindCollection<T>(string where, object[] args, bool traceIfNotFound, string[] properties, out DataServiceCollection dsc) where T : DataServiceObject
        {
            ResetMessages();
            var collectionCriteria = new CollectionCriteria();
            collectionCriteria.TypeFullName = typeof(T).FullName;
            collectionCriteria.WhereClause = where;
            // A null properties array is passed through unchanged.
            collectionCriteria.Properties = properties;
            collectionCriteria.Arguments = args;

            object findCollectionResult = ClientServerConnection.Instance.FindCollection(collectionCriteria);
            dsc = findCollectionResult as DataServiceCollection;
            // A null dso means failure or an unexpected result type. An empty collection is not
            // null and takes the Count test below instead.
            if (dsc == null)
            {
                var serverResult = findCollectionResult as ServerResult;
                if (serverResult != null)
                {
                    if (serverResult.Fault != null)
                    {
                        StackTrace stackTrace = new StackTrace();
                        StringBuilder argsText = new StringBuilder();
                        if (args != null)
                        {
                            for (int argsIndex = 0; argsIndex < args.Length; argsIndex++)
                            {
                                argsText.Append(string.Format("Arg_{0}={1}{2}", argsIndex, args[argsIndex] == null ? "NULL" : args[argsIndex].ToString(), Environment.NewLine));
                            }
                        }
                        ErrorMessage = string.Format("DataServiceLayerHelper: FindCollection: The following fault '{0}' occurred while attempting to find a list of {1} objects with whereClause={2} and args={3}{4}{5}", serverResult.Fault, typeof(T).FullName, where, argsText, Environment.NewLine, stackTrace.ToString());
                    }
                    else if (serverResult.Exception != null)
                    {
                        StackTrace stackTrace = new StackTrace();
                        StringBuilder argsText = new StringBuilder();
                        if (args != null)
                        {
                            for (int argsIndex = 0; argsIndex < args.Length; argsIndex++)
                            {
                                argsText.Append(string.Format("Arg_{0}={1}{2}", argsIndex, args[argsIndex] == null ? "NULL" : args[argsIndex].ToString(), Environment.NewLine));
                            }
                        }
                        ErrorMessage = string.Format("DataServiceLayerHelper: FindCollection: The following exception '{0}' occurred while attempting to find a list of {1} objects with whereClause={2} and args={3}{4}{5}", serverResult.Exception, typeof(T).FullName, where, argsText, Environment.NewLine, stackTrace.ToString());
                    }
                }
                else if (traceIfNotFound == true)
                {
                    StackTrace stackTrace = new StackTrace();
                    StringBuilder argsText = new StringBuilder();
                    if (args != null)
                    {
                        for (int argsIndex = 0; argsIndex < args.Length; argsIndex++)
                        {
                            argsText.Append(string.Format("Arg_{0}={1}{2}", argsIndex, args[argsIndex] == null ? "NULL" : args[argsIndex].ToString(), Environment.NewLine));
                        }
                    }
                    // The trace is only written when the result was not a ServerResult, so a
                    // server failure never also produces a not-found trace.
                    TraceMessage = string.Format("DataServiceLayerHelper: FindCollection: Unabled to find an {0} object with whereClause={1} and args={2}{3}{4}", typeof(T).FullName, where, argsText, Environment.NewLine, stackTrace.ToString());
                }
                return false;
            }
            // An empty collection returns false while dsc is non-null and no message is set.
            // Callers tell "none found" from "failed" by checking dsc for null or reading IsError.
            return dsc.Count > 0;
        }

        /// <summary>
        /// Flags an object for deletion and then persists the results to the database
        /// </summary>
        /// <typeparam name="T">The DataServiceObject class type to delete</typeparam>
        /// <param name="dso">The object to be deleted</param>
        /// <returns>Returns true if deletion succeeds and no error message found, otherwise false</returns>
        public static bool DeleteObject<T>(T dso) where T : DataServiceObject
        {
            dso.MarkForDeletion = true;
            // The deletion flag is set on the caller's object before persisting and is not cleared
            // if the persist fails, so a later PersistObject on the same object attempts the
            // delete again.
            return PersistObject<T>(dso);
        }

        /// <summary>
        /// Persists a DataServiceObject to the database
        /// </summary>
        /// <typeparam name="T">The DataServiceObject class type to persist</typeparam>
        /// <param name="dso">The object to be persisted</param>
        /// <returns>Returns true if the object gets saved/deleted and no error message found, otherwise false</returns>
        public static bool PersistObject<T>(T dso) where T : class, IDataServiceObject
        {
            ResetMessages();
            ServerResult persistObjectResult = ClientServerConnection.Instance.PersistObject(dso, null);
            // A null result from the server is treated as success, the same as a result with
            // neither a fault nor an exception.
            if (persistObjectResult != null && persistObjectResult.Fault != null)
            {
                StackTrace stackTrace = new StackTrace();
                // The message reports Delete or Persist from the object's own deletion flag. When
                // the object has no key yet, int.MinValue (-2147483648) is printed as its
                // ObjectID. A key that is not an ObjectIdentifier with an object array throws
                // while the message is being built.
                ErrorMessage = string.Format("DataServiceLayerHelper: PersistObject: The following fault '{0}' occurred while attempting to {1} an {2} with ObjectID={3}{4}{5}", persistObjectResult.Fault, dso.MarkForDeletion ? "Delete" : "Persist", dso.GetType().FullName, dso.ObjectKey != null ? (dso.ObjectKey.Values)[0] : int.MinValue, Environment.NewLine, stackTrace.ToString());
            }
            else if (persistObjectResult != null && persistObjectResult.Exception != null)
            {
                StackTrace stackTrace = new StackTrace();
                ErrorMessage = string.Format("DataServiceLayerHelper: PersistObject: The following exception '{0}' occurred while attempting to {1} an {2} with ObjectID={3}{4}{5}", persistObjectResult.Exception, dso.MarkForDeletion ? "Delete" : "Persist", dso.GetType().FullName, dso.ObjectKey != null ? (dso.ObjectKey.Values)[0] : int.MinValue, Environment.NewLine, stackTrace.ToString());
            }
            else
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Persists a DataServiceObject to the database
        /// </summary>
        /// <typeparam name="T">The DataServiceObject class type to persist</typeparam>
        /// <param name="dso">The object to be persisted</param>
        /// <param name="objectKey">The ObjectKey of the newly persisted object</param>
        /// <returns>Returns true if the object gets saved and no error message found, otherwise false</returns>
        public static bool PersistObject<T>(T dso, out ObjectKey objectKey) where T : class, IDataServiceObject
        {
            // The key is set to null up front, so it is null on every failure path.
            objectKey = null;
            ResetMessages();
            ServerResult persistObjectResult = ClientServerConnection.Instance.PersistObject(dso, null);
            if (persistObjectResult != null && persistObjectResult.Fault != null)
            {
                StackTrace stackTrace = new StackTrace();
                ErrorMessage = string.Format("DataServiceLayerHelper: PersistObject: The following fault '{0}' occurred while attempting to {1} an {2} with ObjectID={3}{4}{5}", persistObjectResult.Fault, dso.MarkForDeletion ? "Delete" : "Persist", dso.GetType().FullName, dso.ObjectKey != null ? (dso.ObjectKey.Values)[0] : int.MinValue, Environment.NewLine, stackTrace.ToString());
            }
            else if (persistObjectResult != null && persistObjectResult.Exception != null)
            {
                StackTrace stackTrace = new StackTrace();
                ErrorMessage = string.Format("DataServiceLayerHelper: PersistObject: The following exception '{0}' occurred while attempting to {1} an {2} with ObjectID={3}{4}{5}", persistObjectResult.Exception, dso.MarkForDeletion ? "Delete" : "Persist", dso.GetType().FullName, dso.ObjectKey != null ? (dso.ObjectKey.Values)[0] : int.MinValue, Environment.NewLine, stackTrace.ToString());
            }
            else
            {
                // The new key comes from OperationResult. If that is not an ObjectKey, objectKey
                // stays null while the method still returns true.
                objectKey = persistObjectResult != null ? persistObjectResult.OperationResult as ObjectKey : null;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Instantiates an empty DataServiceObject to be populated with data before persisting to the database
        /// </summary>
        /// <typeparam name="T">The DataServiceObject class type to instantiate</typeparam>
        /// <param name="dso">An empty DataServiceObject object using the given type</param>
        /// <returns>Returns trues if a new empty object is properly constructed, otherwise false</returns>
        public static bool CreateObject<T>(out T dso) where T : class, IDataServiceObject
        {
            ResetMessages();
            // The object is built by the server connection, not with new T(), so any defaults it
            // applies are already present.
            object createObjectResult = ClientServerConnection.Instance.CreateObject(typeof(T));
            // The "as" cast leaves dso null both for a ServerResult and for an object of another
            // type.
            dso = createObjectResult as T;
            if (dso == null)
            {
                var serverResult = createObjectResult as ServerResult;
                if (serverResult != null)
                {
                    if (serverResult.Fault != null)
                    {
                        StackTrace stackTrace = new StackTrace();
                        ErrorMessage = string.Format("DataServiceLayerHelper: CreateObject: The following fault '{0}' occurred while attempting to create a {1} object{2}{3}", serverResult.Fault, typeof(T).FullName, Environment.NewLine, stackTrace.ToString());
                    }
                    else if (serverResult.Exception != null)
                    {
                        StackTrace stackTrace = new StackTrace();
                        ErrorMessage = string.Format("DataServiceLayerHelper: CreateObject: The following fault '{0}' occurred while attempting to create a {1} object{2}{3}", serverResult.Exception, typeof(T).FullName, Environment.NewLine, stackTrace.ToString());
                    }
                }
                // False without a message means the server returned something that was neither T
                // nor a ServerResult.
                return false;
            }
            return true;
        }

        /// <summary>
        /// Clear out error and trace messages
        /// </summary>
        private static void ResetMessages()
        {
            // Empty strings are used rather than null. IsError and IsTraceMessage treat both as
            // "no message", but callers reading the text get "" instead of null.
            TraceMessage = string.Empty;
            ErrorMessage = string.Empty;
        }
    }
}
