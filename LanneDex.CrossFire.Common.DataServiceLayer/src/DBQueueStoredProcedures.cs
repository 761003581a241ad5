/*
 * Wraps the database queue's stored procedures as CFStoredProcedure subclasses, one class per
 * procedure. Each constructor fills the inherited StoredProcParameters array with SqlParameter
 * values and, where a result is read back, sets ReaderProperties to the column names to pull from
 * it. Property overrides supply the procedure name, a type tied to each call and, for most
 * classes, a transaction timeout taken from SPQueueConstants. Enqueue, clear, remove, read and
 * count calls each take an integer queue id.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Runtime.Serialization;

namespace LanneDex.CrossFire.Common.DataServiceLayer
{
    #region DBQueueStoredProcedures

    /// <summary>
    /// Initalizes database SPs required for use of this feature.
    /// Must be called once during server startup and right after the database has been initialized for the first time (must be called again if reset/clear Database Completely)
    /// </summary>
    [DataContract(Namespace = "LanneDex.CrossFire.Common.DataServiceLayer")]
    public sealed class SPInitQueue : CFStoredProcedure
    {
        public SPInitQueue(string name)
        {
            // The class names of DBQueue and its records are sent as strings, so the procedure
            // receives the .NET type's full name rather than a database value.
            StoredProcParameters = new System.Data.Common.DbParameter[]
                                   {
                                       new SqlParameter("@Name", name),
                                       new SqlParameter("@ClassType", typeof(DBQueue).FullName)
                                   };

            // Only the ObjectID column is read back from the procedure's result.
            ReaderProperties = new List<string>(new string[] { "ObjectID" });
        }

        public override Type GrammarType
        {
            get { return typeof(DBQueue); }
        }

        public override string StoredProcedureName
        {
            get { return "FindOrCreateQueue"; }
        }
    }

    [DataContract(Namespace = "LanneDex.CrossFire.Common.DataServiceLayer")]
    public sealed class SPEnqueueItem : CFStoredProcedure
    {
        /// <summary>
        /// Stores the message bytes directly; the other constructor refers to existing data by id
        /// instead.
        /// </summary>
        public SPEnqueueItem(int dbQueueID, byte[] Message, bool queueEntryComplete)
        {
            // @ArrivalTime is taken from DateTime.UtcNow when this object is built, not when the
            // procedure runs. A delay between construction and execution therefore shows up in the
            // stored time.
            StoredProcParameters = new System.Data.Common.DbParameter[]
                                   {
                                        new SqlParameter("@DBQueueID", dbQueueID),
                                        new SqlParameter("@DBQueueEntryClassType", typeof(DBQueueEntry).FullName),
                                        new SqlParameter("@DBQueueDataClassType", typeof(DBQueueData).FullName),
                                        new SqlParameter("@QueueEntryComplete", queueEntryComplete),
                                        new SqlParameter("@Message", Message),
                                        new SqlParameter("@ArrivalTime", DateTime.UtcNow)
                                   };

            // Two columns come back: the entry's ObjectID and the id of the DBQueueData row it
            // uses.
            ReaderProperties = new List<string>(new string[] { "ObjectID", "DBQueueDataID" });
        }

        public SPEnqueueItem(int dbQueueID, int sharedDataID, bool queueEntryComplete)
        {
            StoredProcParameters = new System.Data.Common.DbParameter[]
                                   {
                                        new SqlParameter("@DBQueueID", dbQueueID),
                                        new SqlParameter("@DBQueueEntryClassType", typeof(DBQueueEntry).FullName),
                                        new SqlParameter("@DBQueueDataClassType", typeof(DBQueueData).FullName),
                                        new SqlParameter("@QueueEntryComplete", queueEntryComplete),
                                        new SqlParameter("@SharedDataID", sharedDataID),
                                        new SqlParameter("@ArrivalTime", DateTime.UtcNow)
                                   };

            ReaderProperties = new List<string>(new string[] { "ObjectID", "DBQueueDataID" });
        }

        public override Type GrammarType
        {
            get { return typeof(DBQueueData); }
        }

        public override string StoredProcedureName
        {
            get { return "EnqueueItem"; }
        }

        /// <summary>
        /// Uses the normal timeout, whereas bulk removal and reads use the extended one.
        /// </summary>
        public override int TransactionTimeout
        {
            get
            {
                return SPQueueConstants.NormalTimeout;
            }
        }
    }

    [DataContract(Namespace = "LanneDex.CrossFire.Common.DataServiceLayer")]
    public sealed class SPClearDBQueue : CFStoredProcedure
    {
        /// <summary>
        /// No ReaderProperties are set, so no result columns are named for reading.
        /// </summary>
        public SPClearDBQueue(int dbQueueID)
        {
            StoredProcParameters = new System.Data.Common.DbParameter[]
                                   {
                                        new SqlParameter("@DBQueueID", dbQueueID)
                                   };
        }

        public override Type GrammarType
        {
            get { return typeof(DBQueueData); }
        }

        public override string StoredProcedureName
        {
            get { return "ClearDBQueue"; }
        }

        public override int TransactionTimeout
        {
            get
            {
                return SPQueueConstants.NormalTimeout;
            }
        }
    }

    /// <summary>
    /// Deletes all DBQueueData not associated with a valid DBQueueEntry.
    /// </summary>
    [DataContract(Namespace = "LanneDex.CrossFire.Common.DataServiceLayer")]
    public class SPDeleteDBQueueData : CFStoredProcedure
    {
        /// <summary>
        /// The empty constructor sets neither parameters nor reader columns, leaving whatever the
        /// base class starts with.
        /// </summary>
        public SPDeleteDBQueueData()
        {
        }

        public override Type GrammarType
        {
            get { return typeof(DBQueueData); }
        }

        public override string StoredProcedureName
        {
            get { return "DeleteDBQueueData"; }
        }

        public override int TransactionTimeout
        {
            get
            {
                return SPQueueConstants.NormalTimeout;
            }
        }
    }

    [DataContract(Namespace = "LanneDex.CrossFire.Common.DataServiceLayer")]
    public sealed class SPRemoveQueueItems : CFStoredProcedure
    {
        public SPRemoveQueueItems(int dbQueueID, int numToRemove)
        {
            StoredProcParameters = new System.Data.Common.DbParameter[]
                                   {
                                        new SqlParameter("@DBQueueID", dbQueueID),
                                        new SqlParameter("@NumItemsToRemove", numToRemove)
                                   };
        }

        public override Type GrammarType
        {
            get { return typeof(DBQueueData); }
        }

        public override string StoredProcedureName
        {
            get { return "DeleteTopDBQueueItems"; }
        }

        /// <summary>
        /// ExtendedTimeout is used here and by SPGetTopQueueItems, the calls that handle several
        /// items at once.
        /// </summary>
        public override int TransactionTimeout
        {
            get
            {
                return SPQueueConstants.ExtendedTimeout;
            }
        }
    }

    [DataContract(Namespace = "LanneDex.CrossFire.Common.DataServiceLayer")]
    public sealed class SPGetTopQueueItems : CFStoredProcedure
    {
        public SPGetTopQueueItems(int dbQueueID)
        {
            StoredProcParameters = new System.Data.Common.DbParameter[]
                                   {
                                        new SqlParameter("@DBQueueID", dbQueueID)
                                   };
            // Each returned row supplies the entry's ObjectID, its Message payload and its
            // ArrivalTime.
            ReaderProperties = new List<string>(new string[] { "ObjectID", "Message", "ArrivalTime" });
        }
        public SPGetTopQueueItems(int dbQueueID, int NumItemsToRetrieve)
        {
            StoredProcParameters = new System.Data.Common.DbParameter[]
                                   {
                                        new SqlParameter("@DBQueueID", dbQueueID),
                                        new SqlParameter("@NumResults", NumItemsToRetrieve)
                                   };

                ReaderProperties = new List<string>(new string[] { "ObjectID", "Message", "ArrivalTime" });
        }

        public override Type GrammarType
        {
            get { return typeof(DBQueueData); }
        }

        public override string StoredProcedureName
        {
            get { return "GetTopDBQueueItems"; }
        }

        public override int TransactionTimeout
        {
            get
            {
                return SPQueueConstants.ExtendedTimeout;
            }
        }
    }

    [DataContract(Namespace = "LanneDex.CrossFire.Common.DataServiceLayer")]
    public sealed class SPGetDBQueueCount : CFStoredProcedure
    {
        public SPGetDBQueueCount(int dbQueueID)
        {
            StoredProcParameters = new System.Data.Common.DbParameter[]
                                   {
                                        new SqlParameter("@DBQueueID", dbQueueID)
                                   };

            // A single Count column is read from the procedure's result.
            ReaderProperties = new List<string>(new string[] { "Count" });
        }

        public override Type GrammarType
        {
            get { return typeof(DBQueueEntry); }
        }

        public override string StoredProcedureName
        {
            get { return "CountDBQueue"; }
        }
        #region Proposed addition
        /// <summary>
        /// Starts at int.MinValue. Unless a caller sets DBCountTimeout before the call runs,
        /// TransactionTimeout reports that value.
        /// </summary>
        int dbCountTimeout = int.MinValue;
        public int DBCountTimeout
        {
            get
            {
                return dbCountTimeout;
            }
            set
            {
                dbCountTimeout = value;
            }
        }
        #endregion
        /// <summary>
        /// Unlike the other classes, the timeout comes from the settable DBCountTimeout property
        /// instead of SPQueueConstants.
        /// </summary>
        public override int TransactionTimeout
        {
            get
            {
                return DBCountTimeout;
            }
        }
    }

    #endregion
}
