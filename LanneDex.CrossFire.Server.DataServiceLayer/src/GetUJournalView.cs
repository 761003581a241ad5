/*
 * Describes a stored procedure call that takes two UTC time ranges, one on server time and one on
 * message time, each as a from and a to bound. GrammarType is taken from the ClassInfoHolder
 * supplied at construction.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Linq;

using LanneDex.CrossFire.Common.DataServiceLayer;

namespace LanneDex.CrossFire.Server.DataServiceLayer
{
    internal class GetUJournalView : CFStoredProcedureSingleResult
    {
        private ClassInfoHolder cih;
        public GetUJournalView(DateTime? minServer, DateTime? maxServer, DateTime? minMessage, DateTime? maxMessage, ClassInfoHolder ci)
        {
            List<DbParameter> parameters = new List<DbParameter>();
            cih = ci;
            // A missing bound is sent as DBNull.Value, which is SQL NULL. For example, minServer =
            // null with maxServer set gives @FromServerUTC NULL and @ToServerUTC the given time.
            // The same rule holds for all four bounds.
            parameters.Add(new SqlParameter { ParameterName = "@FromServerUTC", Direction = ParameterDirection.Input, SqlDbType = System.Data.SqlDbType.DateTime, Value = minServer.HasValue ? minServer.Value : DBNull.Value });
            parameters.Add(new SqlParameter { ParameterName = "@ToServerUTC", Direction = ParameterDirection.Input, SqlDbType = System.Data.SqlDbType.DateTime, Value = maxServer.HasValue ? maxServer.Value : DBNull.Value });
            parameters.Add(new SqlParameter { ParameterName = "@FromMessageUTC", Direction = ParameterDirection.Input, SqlDbType = System.Data.SqlDbType.DateTime, Value = minMessage.HasValue ? minMessage.Value : DBNull.Value });
            parameters.Add(new SqlParameter { ParameterName = "@ToMessageUTC", Direction = ParameterDirection.Input, SqlDbType = System.Data.SqlDbType.DateTime, Value = maxMessage.HasValue ? maxMessage.Value : DBNull.Value });

            StoredProcParameters = parameters.ToArray();
        }

        public override string StoredProcedureName
        {
            get { return "usp_GetACVSUCCureUJournalView"; }
        }

        public override Type GrammarType
        {
            get
            {
                // Read from the holder on every access, so a null holder passed to the constructor
                // fails here and not at construction.
                return cih.ObjectType;
            }
        }

    }
}
