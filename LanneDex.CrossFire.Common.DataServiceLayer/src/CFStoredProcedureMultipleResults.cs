using System.Collections.Generic;
using System.Data.Common;
using System.Data.SqlClient;
using System.Linq;
using System.Runtime.Serialization;

using LanneDex.CrossFire.Common.Core;

namespace LanneDex.CrossFire.Common.DataServiceLayer
{
    /// <summary>
    /// Holds results from a procedure that returns several result sets; the index of each array
    /// lines up with the result set it describes.
    /// </summary>
    [DataContract(Namespace = @"LanneDex.CrossFire.Common.DataServiceLayer")]
    public class CFStoredProcedureMultipleResults : CFStoredProcedure
    {

        /// <summary>
        /// List of properties to retrieve and return to requestor
        /// </summary>
        [DataMember]
        public virtual string[][] ReaderPropertiesMultipleResults
        {
            get;
            set;
        }

        /// <summary>
        /// Data that is returned from the stored procedure
        /// </summary>
        [DataMember]
        public ObservableDSOCollection[] DataReturnMultipleResults
        {
            get;
            set;
        }
    }
}
