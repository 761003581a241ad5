using System;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.DataServiceLayer;

namespace LanneDex.NextGen.Common.SecurityObjectDefinitions
{
    /// <summary>
    /// IISCAreaSequence
    /// </summary>
    [System.Runtime.InteropServices.Guid("6412E1F1-F772-4ec9-908F-61921363BC87")]
    [System.Runtime.InteropServices.ComVisible(true)]
    public interface IISCAreaSequence : IObject, IDataServiceObject
    {
        /// <summary>
        /// Area ID
        /// </summary>
        int ISCAreaID { get; }

        /// <summary>
        /// Sequence ID
        /// </summary>
        int SequenceID { get; }

        /// <summary>
        /// Deleted
        /// </summary>
        bool Deleted { get; }

        /// <summary>
        /// DeletedDateTime
        /// </summary>
        DateTime DeletedDateTime { get; }
    }
}
