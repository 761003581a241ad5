using System;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.DataServiceLayer;

namespace LanneDex.NextGen.Common.SecurityObjectDefinitions
{
    /// <summary>
    /// IISCObjectSequence
    /// </summary>
    [System.Runtime.InteropServices.Guid("345F2E22-CBFE-4e29-AFCC-D398CE6B9F16")]
    [System.Runtime.InteropServices.ComVisible(true)]
    public interface IISCObjectSequence : IObject, IDataServiceObject
    {
        /// <summary>
        /// ISC Object ID
        /// </summary>
        int ISCObjectID { get; }

        /// <summary>
        /// ISC Object Class Type
        /// </summary>
        Type ISCObjectClassType { get; }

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

        /// <summary>
        /// ControllerID
        /// </summary>
        int ControllerID { get; }
    }
}
