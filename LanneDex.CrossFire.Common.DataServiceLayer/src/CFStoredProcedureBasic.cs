/*
 * Lets a caller name the stored procedure and its grammar type as plain serializable strings
 * instead of writing a subclass. The overridden members read those strings, and Result holds
 * whatever single value the call produces.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Data.SqlClient;
using System.Runtime.Serialization;

using LanneDex.CrossFire.Common.Core;

namespace LanneDex.CrossFire.Common.DataServiceLayer
{
    [DataContract(Namespace = @"LanneDex.CrossFire.Common.DataServiceLayer")]
    public class CFStoredProcedureBasic : CFStoredProcedure
    {
        [DataMember]
        public string GrammarTypeEx
        {
            get;
            set;
        }

        [DataMember]
        public string StoredProcNameEx
        {
            get;
            set;
        }

        [DataMember]
        public object Result
        {
            get;
            set;
        }

        public override Type GrammarType
        {
            get
            {
                if (!string.IsNullOrEmpty(GrammarTypeEx))
                {
                    // The string is resolved through the TypeManager indexer, and a null or empty
                    // name gives a null type.
                    return (TypeManager.Instance[GrammarTypeEx]);
                }

                return (null);
            }
        }

        /// <summary>
        /// Only the getter is overridden, so a value assigned through the inherited setter is never
        /// read back here. The inline note treats null as all.
        /// </summary>
        public override List<string> ReaderProperties
        {
            get
            {
                return null; // All 
            }
        }

        public override string StoredProcedureName
        {
            get
            {
                return StoredProcNameEx;
            }
        }
    }
}
