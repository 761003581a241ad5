using System;
using System.Runtime.InteropServices;
using LanneDex.CrossFire.Common.DataServiceLayer;
using TORLEVO.Enterprise.Common.Journal;

namespace LanneDex.CrossFire.Common.ObjectDefinitions
{
    /// <summary>
    /// Records the signature validation result for a single target object.
    /// </summary>
    [ComVisible(true)]
    [Guid("ED8842D1-5C8C-4a10-ABB2-0400D0C46643")]
    public interface ISignatureStatus : IObject, IDataServiceObject
    {
        bool Protected { get; set; }
        JournalSignatureValidation Status { get; set; }
        /// <summary>
        /// The target is addressed by a 64-bit ID, unlike the int IDs used elsewhere in these
        /// contracts.
        /// </summary>
        long TargetObjectID { get; set; }
    }
}
