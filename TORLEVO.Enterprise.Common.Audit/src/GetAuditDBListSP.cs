/*
 * Declares the GetAuditDBList stored procedure, which takes no parameters, along with the five
 * reader columns read from each row of its result.
 */
using System;
using System.Collections.Generic;
using LanneDex.CrossFire.Common.DataServiceLayer;

namespace TORLEVO.Enterprise.Common.Audit
{
    public class GetAuditDBListSP : CFStoredProcedure
    {
        /// <summary>
        /// A new list is built on every get, and values passed to the setter reach only the base
        /// class.
        /// </summary>
        public override List<string> ReaderProperties
        {
            get
            {
                return new List<string>
                {
                    "AuditDB",
                    "FromDate",
                    "ToDate",
                    "Available",
                    "DBStatus"
                };
            }
            set
            {
                base.ReaderProperties = value;
            }
        }

        public override string StoredProcedureName
        {
            get
            {
                return "GetAuditDBList";
            }
        }

        public override Type GrammarType
        {
            get
            {
                return typeof(CoreDevice);
            }
        }
    }
}
