using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Linq;
using System.Runtime.Serialization;

using LanneDex.CrossFire.Common.Core;

namespace LanneDex.CrossFire.Common.DataServiceLayer
{
    /// <summary>
    /// Request and response descriptor for a stored procedure call. Subclasses must override
    /// StoredProcedureName and GrammarType, whose base getters throw.
    /// </summary>
    [DataContract(Namespace = @"LanneDex.CrossFire.Common.DataServiceLayer")]
    public class CFStoredProcedure
    {
        public const string PageNumberParamName = @"@PageNumber";
        public const string PageSizeParamName = @"@PageSize";
        public const string CustomDatabaseParamName = @"@CustomDatabase";

        public CFStoredProcedure() {
            // By default failures are swallowed rather than thrown to the caller; see
            // HandleExceptions.
            HandleExceptions = true;
        }
        
        /// <summary>
        /// Stored procedure name
        /// </summary>
        public virtual string StoredProcedureName
        {
            get { throw new System.NotImplementedException("You must override this property to return a valid Stored Procedure name."); }
        }

        /// <summary>
        /// The type where the grammar is defined.
        /// </summary>
        public virtual Type GrammarType
        {
            get { throw new System.NotImplementedException("You must override this property to return a valid type where the Grammar is defined."); }
        }

        /// <summary>
        /// List of StoredProc parameters to use when calling the StoredProc
        /// </summary>
        [DataMember]
        public virtual DbParameter[] StoredProcParameters
        {
            get;
            set;
        }

        /// <summary>
        /// The transaction timeout in seconds.
        /// </summary>
        public virtual int TransactionTimeout
        {
            // Int32.MinValue means no timeout is specified.
            get { return Int32.MinValue; }
        }

        /// <summary>
        /// Helper accessor for stored proc params.
        /// </summary>
        public virtual object this[string paramName]
        {
            get
            {
                if (StoredProcParameters != null && StoredProcParameters.Length > 0)
                {
                    // Parameter names match case-sensitively and include the '@' prefix, e.g.
                    // "@PageSize".
                    var param = StoredProcParameters.Where(c => c.ParameterName.Equals(paramName)).FirstOrDefault();

                    if (param != null)
                    {
                        return param.Value;
                    }
                }

                return null;
            }
        }

        /// <summary>
        /// List of properties to retrieve and return to requestor
        /// </summary>
        [DataMember]
        public virtual List<string> ReaderProperties
        {
            get;
            set;
        }

        /// <summary>
        /// Data that is returned from the stored procedure
        /// </summary>
        [DataMember]
        public ObservableDSOCollection DataReturn
        {
            get;
            set;
        }

        /// <summary>
        /// Whether or not to handle exceptions. If true, stored procedures will silently fail when exceptions are encountered.
        /// If false, the caller of the stored proc will have to handle a thrown exception.
        /// By Default this is set to True
        /// </summary>
        [DataMember]
        public bool HandleExceptions
        {
            get;
            set;
        }

        /// <summary>
        /// Populate each object in the datareturn from the results with the classtype parameter of this class.
        /// </summary>
        [DataMember]
        public virtual string PopulateClassTypeInDataReturn
        {
            get;
            set;
        }

        /// <summary>
        /// Paging - Size of each page to return
        /// </summary>
        [DataMember]
        public int PageSize
        {
            get
            {
                // The paging and database properties below are backed by parameters with the
                // matching names. If that parameter is absent the setter does nothing and the
                // getter returns its default, e.g. PageSize 1000 and PageNumber 1.
                if (StoredProcParameters != null)
                {
                    var param = StoredProcParameters.Where(c => c.ParameterName.Equals(CFStoredProcedure.PageSizeParamName)).FirstOrDefault();

                    if (param != null)
                    {
                        // This cast throws if the parameter value is DBNull or is not a boxed int.
                        return ((int)param.Value);
                    }
                }

                return 1000; // Defaulting the size to 1000
            }
            set
            {
                if (StoredProcParameters != null)
                {
                    var param = StoredProcParameters.Where(c => c.ParameterName.Equals(CFStoredProcedure.PageSizeParamName)).FirstOrDefault();

                    if (param != null)
                    {
                        param.Value = value;
                    }
                }
            }
        }

        /// <summary>
        /// Paging - Page number to retrieve
        /// </summary>
        public int PageNumber
        {
            get
            {
                if (StoredProcParameters != null)
                {
                    var param = StoredProcParameters.Where(c => c.ParameterName.Equals(CFStoredProcedure.PageNumberParamName)).FirstOrDefault();

                    if (param != null)
                    {
                        return ((int)param.Value);
                    }
                }

                return 1; // Defaulting the page number to 1
            }
            set
            {
                if (StoredProcParameters != null)
                {
                    var param = StoredProcParameters.Where(c => c.ParameterName.Equals(CFStoredProcedure.PageNumberParamName)).FirstOrDefault();

                    if (param != null)
                    {
                        param.Value = value;
                    }
                }
            }
        }

        /// <summary>
        /// Allows for over riding the db to execute against.
        /// </summary>
        [DataMember]
        public string CustomDatabase
        {
            get
            {
                if (StoredProcParameters != null)
                {
                    var param = StoredProcParameters.Where(c => c.ParameterName.Equals(CFStoredProcedure.CustomDatabaseParamName)).FirstOrDefault();

                    if (param != null)
                    {
                        return ((string)param.Value);
                    }
                }

                return null;
            }
            set
            {
                if (StoredProcParameters != null)
                {
                    var param = StoredProcParameters.Where(c => c.ParameterName.Equals(CFStoredProcedure.CustomDatabaseParamName)).FirstOrDefault();

                    if (param != null)
                    {
                        param.Value = value;
                    }
                }
            }
        }

        /// <summary>
        /// Closing is best-effort: exceptions are swallowed, and DbConn stays set if Close or
        /// Dispose throws.
        /// </summary>
        public void closeDB()
        {
            if (this.DbConn != null)
            {
                try
                {
                    this.DbConn.Close();
                    this.DbConn.Dispose();
                    this.DbConn = null;
                }
                catch
                { }
            }
        }

        /// <summary>
        /// Use this to determine the total rows affected by a request.
        /// </summary>       
        public int TotalRows
        {
            get;
            internal set;
        }
        
        /// <summary>
        /// Handle to the DB Connection. This should not be serialized or used by the webservice layer - This should be garbage collected locally to the service.
        /// </summary>
        internal DbConnection DbConn
        {
            // Internal and not a DataMember, so the connection never crosses the service boundary.
            get;
            set;
        }

        public bool reuseConnection
        {
            get;
            set;
        }


    }
}
