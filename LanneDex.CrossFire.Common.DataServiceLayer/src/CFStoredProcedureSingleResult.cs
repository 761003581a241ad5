/*
 * Holds a stored procedure call whose outcome is one value, kept in Result as an object and
 * serialized with the base members under the same contract namespace.
 */
using System.Data.Common;
using System.Data.SqlClient;
using System.Linq;
using System.Runtime.Serialization;

using LanneDex.CrossFire.Common.Core;

namespace LanneDex.CrossFire.Common.DataServiceLayer
{
    [DataContract(Namespace = @"LanneDex.CrossFire.Common.DataServiceLayer")]
    public class CFStoredProcedureSingleResult : CFStoredProcedure
    {
        /// <summary>
        /// Data that is returned from the stored procedure
        /// </summary>
        [DataMember]
        public object Result
        {
            get;
            set;
        }
    }
}
