/*
 * Keeps a record of error messages grouped by a context string, usually a file path, in a static
 * dictionary of lists shared by the whole process and guarded by one lock object. Add appends to a
 * context's list and creates the list on first use. Count, Clear and SaveFileErrors take the lock
 * around their work, while LastKnownError and GetErrors read the dictionary without locking.
 * SaveFileErrors writes one context's messages to a new file, and if that fails it records the
 * failure back into the same context.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UtilityLibrary
{
    public static class ErrorList
    {
        private static object _syncLock = new object();

        /// <summary>
        /// Gets a syncLock that can be used when ensuring exclusive access
        /// to the error lists.

        /// </summary>

        /// <example>
        /// lock (ErrorList.SyncLock) {
        ///     // NOTE: Don't call ErrorList.Add(...) while holding the lock
        /// }
        /// </example>

        /// <value>The synchronize lock.</value>

        public static object SyncLock
        {
            get { return _syncLock; }
        }

        /// <summary>
        /// Keys use the default ordinal string comparison, so two paths that differ only in letter
        /// case are separate contexts.
        /// </summary>
        private static IDictionary<string, IList<string>> _errors =
            new Dictionary<string, IList<string>>();

        /// <summary>
        /// Gets a reference to the error dictionary. NOTE: Ensure exclusive
        /// access by using lock(ErrorList.SyncLock) {...}

        /// </summary>
        /// <value>The errors.</value>

        public static IDictionary<string, IList<string>> Errors
        {
            get
            {
                // The lock covers only the read of the field and is released before the caller
                // uses the returned dictionary, so callers must hold SyncLock themselves while
                // iterating over it or changing it. Locks are reentrant, so the methods below can
                // read this property while they already hold SyncLock.
                lock (SyncLock)
                {
                    return _errors; // NOTE: Make sure you lock the SyncLock before using this
                }
            }
        }

        public static int Count()
        {
            lock (SyncLock)
            {
                // Counts contexts, not messages: two files with three errors each give 2.
                return Errors.Count();
            }
        }

        public static int Count(string context)
        {
            lock (SyncLock)
            {
                if (Errors.ContainsKey(context))
                {
                    return Errors[context].Count();
                }
                return 0;
            }
        }

        public static void Clear()
        {
            lock (SyncLock)
            {
                Errors.Clear();
            }
        }

        public static void Add(string context, string error)
        {
            lock (SyncLock)
            {
                if (Errors.ContainsKey(context))
                {
                    Errors[context].Add(error);
                }
                else
                {
                    // A list is created only together with its first message, so no list is ever
                    // stored empty at creation.
                    var errorList = new List<string> { error };
                    Errors.Add(context, errorList);
                }
            }
        }

        public static string LastKnownError(string context)
        {
            // Returns the empty string when the context has no entry, and otherwise the most
            // recently added message.
            var lastKnownError = "";
            if (Errors.Count() > 0
                && Errors.ContainsKey(context))
            {
                lastKnownError = Errors[context].Last();
            }
            return lastKnownError;
        }

        public static IList<string> GetErrors(string context)
        {
            IList<string> errors = null;
            if (Errors.ContainsKey(context))
            {
                // Returns the stored list itself, so a caller that adds to it or clears it changes
                // the recorded errors. An unknown context gets a fresh list that is never stored.
                errors = Errors[context];
            }
            else
            {
                errors = new List<string>();
            }

            return errors;
        }

        public static void SaveFileErrors(string fileName, string invalidErrorFileName)
        {
            lock (SyncLock)
            {
                StreamWriter errorFileStream = null;
                try
                {

                    // FileMode.CreateNew throws if the target already exists, and that exception
                    // lands in the catch below. The file is created even when the context has no
                    // errors, which leaves it empty.
                    errorFileStream = new StreamWriter(new FileStream(invalidErrorFileName, FileMode.CreateNew));
                    if (Errors.ContainsKey(fileName))
                    {
                        foreach (var error in Errors[fileName])
                        {
                            errorFileStream.WriteLine(error);
                        }
                    }
                }
                catch (System.Exception ex)
                {
                    // This runs while SyncLock is held. Add takes the same lock again on the same
                    // thread, which Monitor allows, so the call does not block.
                    ErrorList.Add(fileName, string.Format("An error occurred while saving the document: {0}", ex.Message));
                }
                finally
                {
                    if (errorFileStream != null)
                    {
                        errorFileStream.Close();
                        errorFileStream = null;
                    }
                }
            }
        }
    }
}
