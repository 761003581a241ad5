/*
 * Describes a stored procedure call whose only parameters are two NVarChar(300) outputs. Once the
 * base class has run it, ViewName and ViewNamexml read the returned values back by parameter name,
 * and GrammarType returns the type given to the constructor.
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
    class GetUACVSJournalView : CFStoredProcedure
    {
        private Type _type;
        public GetUACVSJournalView(DateTime? minServer, DateTime? maxServer, DateTime? minMessage, DateTime? maxMessage, Type gtype)
        {
            List<DbParameter> parameters = new List<DbParameter>();
            _type = gtype;
            // Output parameters of a variable-length type need an explicit Size, so 300 is the
            // longest value each output can bring back.
            parameters.Add(new SqlParameter { ParameterName = "@ViewName", Direction = ParameterDirection.Output, SqlDbType = System.Data.SqlDbType.NVarChar, Size = 300 });
            parameters.Add(new SqlParameter { ParameterName = "@ViewNamexml", Direction = ParameterDirection.Output, SqlDbType = System.Data.SqlDbType.NVarChar, Size = 300 });
           
            StoredProcParameters = parameters.ToArray();
        }

        public string ViewName
        {
            get
            {
                // Convert.ToString turns a null or DBNull value into an empty string instead of
                // throwing.
                return Convert.ToString(this["@ViewName"]);
            }
        }
        public string ViewNamexml
        {
            get
            {
                return Convert.ToString(this["@ViewNamexml"]);
            }
        }

        public override string StoredProcedureName
        {
            get { return "usp_GetACVSUVictorUJournalView"; }
        }

        public override Type GrammarType
        {
            get
            {
                return _type;
            }
        }

    }
}
