/*
 * Describes a call to the AddSchemaDifference stored procedure and collects its parameters from
 * write-only properties. Each setter builds a SqlParameter and stores it in a dictionary under the
 * parameter name without the @ sign, so assigning a property a second time replaces the earlier
 * parameter instead of adding another. StoredProcParameters then exposes only the parameters that
 * have been assigned. The internal constructor fills them from a SyncSchemaDifference and leaves
 * out DataType and DefaultValue when they are null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Server.DataServiceLayer.Properties;
using SqlParameter = System.Data.SqlClient.SqlParameter;

namespace LanneDex.CrossFire.Server.DataServiceLayer
{
    [DataContract(Namespace = "LanneDex.CrossFire.Server.DataServiceLayer")]
    public class SPAddSchemaDifference : CFStoredProcedure
    {
        /// <summary>
        /// Holds one parameter per property name; a property that is never assigned has no entry
        /// here and so adds nothing to StoredProcParameters.
        /// </summary>
        private readonly Dictionary<string, SqlParameter> _parameters = new Dictionary<string, SqlParameter>();

        #region Properties

        /// <summary>
        /// Builds a new array on every read from the parameters assigned so far; for example, after
        /// only ColumnName and DiffType are set it holds two parameters.
        /// </summary>
        public override System.Data.Common.DbParameter[] StoredProcParameters
        {
            get { return _parameters.Values.Cast<System.Data.Common.DbParameter>().ToArray(); }
        }

        public override string StoredProcedureName
        {
            get { return "AddSchemaDifference"; }
        }

        public override Type GrammarType
        {
            get { return typeof(SyncQueueHeader); }
        }

        public SyncSchemaDifferenceType DiffType
        {
            set
            {
                var param = new SqlParameter("@DiffType", value);
                if (_parameters.ContainsKey("DiffType"))
                {
                    _parameters["DiffType"] = param;
                }
                else
                {
                    _parameters.Add("DiffType", param);
                }
            }
        }
        public string ColumnName
        {
            set
            {
                var param = new SqlParameter("@ColumnName", value);
                if (_parameters.ContainsKey("ColumnName"))
                {
                    _parameters["ColumnName"] = param;
                }
                else
                {
                    _parameters.Add("ColumnName", param);
                }
            }
        }
        public string SchemaDiffKey
        {
            set
            {
                var param = new SqlParameter("@SchemaDiffKey", value);
                if (_parameters.ContainsKey("SchemaDiffKey"))
                {
                    _parameters["SchemaDiffKey"] = param;
                }
                else
                {
                    _parameters.Add("SchemaDiffKey", param);
                }
            }
        }
        public string DataType
        {
            set
            {
                var param = new SqlParameter("@DataType", value);
                if (_parameters.ContainsKey("DataType"))
                {
                    _parameters["DataType"] = param;
                }
                else
                {
                    _parameters.Add("DataType", param);
                }
            }
        }
        public string DefaultValue
        {
            set
            {
                var param = new SqlParameter("@DefaultValue", value);
                if (_parameters.ContainsKey("DefaultValue"))
                {
                    _parameters["DefaultValue"] = param;
                }
                else
                {
                    _parameters.Add("DefaultValue", param);
                }
            }
        }

        #endregion

        public SPAddSchemaDifference()
        {
        }
        
        internal SPAddSchemaDifference(SyncSchemaDifference difference)
        {
            ColumnName = difference.ColumnName;
            DiffType = difference.DifferenceType;

            // Null data type and default value are skipped rather than sent as null values, so in
            // that case @DataType and @DefaultValue are absent from the parameter array.
            if (difference.DataType != null)
            {
                DataType = difference.DataType;
            }

            if (difference.DefaultValue != null)
            {
                DefaultValue = difference.DefaultValue;
            }
        }
    }
}
