/*
 * Wraps a database stored-procedure call that takes a report name and a parameter set as text and
 * returns report data through an XML output parameter. The constructor builds the parameter list
 * and hands it to the inherited StoredProcParameters, and XMLREPORTDATA reads the output value
 * back by parameter name through the inherited indexer.
 */
using System;

using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Data.Common;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;

namespace LanneDex.CrossFire.Common.DataServiceLayer
{
    [System.Runtime.Serialization.DataContractAttribute(Namespace = "LanneDex.CrossFire.Common.DataServiceLayer")]
    public class GetBIRSData : CFStoredProcedure
    {
    
        public GetBIRSData(string ReportName, string ParamtersAsXML)
        {
            List<DbParameter> result = new List<DbParameter>();
           
        
            try
            {
                result.Add(new SqlParameter { ParameterName = "@ReportName", Direction = ParameterDirection.Input, SqlDbType = SqlDbType.VarChar, Value = ReportName });
                result.Add(new SqlParameter { ParameterName = "@ParametersAsXML", Direction = ParameterDirection.Input, SqlDbType = SqlDbType.VarChar, Value = ParamtersAsXML });

                // Output parameter with no Value; its name must stay identical to the key read in
                // XMLREPORTDATA.
                result.Add(new SqlParameter { ParameterName = "@XMLREPORTDATA", Direction = ParameterDirection.Output, SqlDbType = SqlDbType.Xml });
            }
            finally
            {
                // Runs even if an Add throws, so StoredProcParameters still receives whatever
                // parameters were built before the exception propagates.
                StoredProcParameters = result.ToArray();
            }
        }

        #region Properties

        public override string StoredProcedureName
        {
            get
            {
                return "GetBIRSData";
            }
        }
      
       public string XMLREPORTDATA
        {
            get
            {
                return (string)this["@XMLREPORTDATA"];
            }
        }
     
        /// <summary>
        /// Each get builds a fresh one-element list naming the XMLREPORTDATA property.
        /// </summary>
        public override System.Collections.Generic.List<string> ReaderProperties
        {
            get
            {
                return new System.Collections.Generic.List<string> {
                    "XMLREPORTDATA"
                };
            }
            set
            {
                base.ReaderProperties = value;
            }
        }

        public override Type GrammarType
        {
            get
            {
                return typeof(CorePartition);
            }
        }

        #endregion // Properties
    }

}
