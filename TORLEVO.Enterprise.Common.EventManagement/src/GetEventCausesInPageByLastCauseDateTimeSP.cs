/*
 * Wraps a call to the GetEventCausesInPageByLastCauseDateTime stored procedure. Either constructor
 * turns a page number, a page size, a cause time and a handled-state code into four SQL input
 * parameters and stores them in StoredProcParameters. One constructor takes typed arguments and
 * the other a positional object array. The overridden properties give the procedure name and the
 * columns to read from each row, and they name EventCause as the row type.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Runtime.Serialization;
using DataContractAttribute = System.Runtime.Serialization.DataContractAttribute;
using LanneDex.CrossFire.Common.DataServiceLayer;

namespace TORLEVO.Enterprise.Common.EventManagement
{
    [DataContract(Namespace = "TORLEVO.Enterprise.Common.EventManagement")]
    public class GetEventCausesInPageByLastCauseDateTimeSP : CFStoredProcedure
    {
        #region Constructor

        /// <summary>
        /// pageNo, pageSz and handledState are passed through unchanged, with no range check here.
        /// </summary>
        public GetEventCausesInPageByLastCauseDateTimeSP(int pageNo, int pageSz, DateTime causeDateTime, int handledState)
        {
            List<DbParameter> parameters = new List<DbParameter>();
            try
            {
                parameters.Add(new SqlParameter
                {
                    ParameterName = "@PageNo",
                    Direction = ParameterDirection.Input,
                    SqlDbType = SqlDbType.Int,
                    Value = pageNo
                });
                parameters.Add(new SqlParameter
                {
                    ParameterName = "@PageSz",
                    Direction = ParameterDirection.Input,
                    SqlDbType = SqlDbType.Int,
                    Value = pageSz
                });
                // DateTime.MinValue is sent as SQL NULL, so default(DateTime) becomes NULL. Any
                // other value is cast to SqlDateTime, and that cast throws for times earlier than
                // SqlDateTime.MinValue.
                parameters.Add(new SqlParameter
                {
                    ParameterName = "@CauseDateTime",
                    Direction = ParameterDirection.Input,
                    SqlDbType = SqlDbType.DateTime,
                    Value = causeDateTime == DateTime.MinValue ? SqlDateTime.Null : (SqlDateTime)causeDateTime
                });
                parameters.Add(new SqlParameter
                {
                    ParameterName = "@HandledState",
                    Direction = ParameterDirection.Input,
                    SqlDbType = SqlDbType.Int,
                    Value = handledState
                });
            }
            finally
            {
                // The finally block assigns StoredProcParameters even if building a parameter
                // throws, keeping whatever parameters were added before the failure, and the
                // exception still propagates.
                StoredProcParameters = parameters.ToArray();
            }
        }

        /// <summary>
        /// Positional form: parameters must hold at least four items in the order page number, page
        /// size, cause time, handled state, or indexing throws.
        /// </summary>
        public GetEventCausesInPageByLastCauseDateTimeSP(object[] parameters)
        {
            List<DbParameter> items = new List<DbParameter>();
            try
            {
                items.Add(new SqlParameter
                {
                    ParameterName = "@PageNo",
                    Direction = ParameterDirection.Input,
                    SqlDbType = SqlDbType.Int,
                    Value = parameters[0]//pageNo
                });
                items.Add(new SqlParameter
                {
                    ParameterName = "@PageSz",
                    Direction = ParameterDirection.Input,
                    SqlDbType = SqlDbType.Int,
                    Value = parameters[1]//pageSz
                });

                // parameters[2] must be a boxed DateTime or the cast throws. Any value other than
                // MinValue is passed as the raw object, without the SqlDateTime cast that the
                // typed constructor applies.
                items.Add(new SqlParameter
                {
                    ParameterName = "@CauseDateTime",
                    Direction = ParameterDirection.Input,
                    SqlDbType = SqlDbType.DateTime,
                    Value = (DateTime)parameters[2] == DateTime.MinValue ? SqlDateTime.Null : parameters[2]//causeDateTime
                });
                items.Add(new SqlParameter
                {
                    ParameterName = "@HandledState",
                    Direction = ParameterDirection.Input,
                    SqlDbType = SqlDbType.Int,
                    Value = parameters[3]//handledState
                });
            }
            finally
            {
                StoredProcParameters = items.ToArray();
            }
        }

        #endregion Constructor

        #region Members

        public override string StoredProcedureName
        {
            get
            {
                return "GetEventCausesInPageByLastCauseDateTime";
            }
        }

        /// <summary>
        /// Returns a new fixed list of thirteen column names on every read, ending with CauseName,
        /// which GetRecentEventCauseForTopPrioritySP does not list. A value given to the setter
        /// goes to the base property and is not returned by this getter.
        /// </summary>
        public override List<string> ReaderProperties
        {
            get
            {
                return new List<string>{"ObjectID", 
                                                    "ClassType",
                                                    "GUID",
                                                    "CauseGUID", 
                                                    "CauseType", 
                                                    "EventGUID",
                                                    "CauseDateTime",
                                                    "Acknowledged",
                                                    "IsActive",
                                                    "HandledState",
                                                    "XmlMessage",
                                                    "IncidentGUID",
                                                     "CauseName"
                                                    };
            }
            set
            {
                base.ReaderProperties = value;
            }
        }

        /// <summary>
        /// This property and PopulateClassTypeInDataReturn both name EventCause, one as a Type and
        /// the other as its full name.
        /// </summary>
        public override Type GrammarType
        {
            get
            {
                return typeof(EventCause);
            }
        }

        public override string PopulateClassTypeInDataReturn
        {
            get
            {
                return typeof(EventCause).FullName;
            }
        }
        #endregion
    }
}
