using System;
using System.Runtime.InteropServices;
using TORLEVO.Enterprise.Common.Journal;

namespace LanneDex.CrossFire.Common.ObjectDefinitions
{
    /// <summary>
    /// IJournalValidation interface.
    /// </summary>
    [ComVisible(true)]
    [Guid("E0ED1E8E-A54C-499d-87DD-87A72E28255D")]
    public interface IJournalValidation : IJournalLogBase
    {
        /// <summary>
        /// Gets the singature.
        /// </summary>
        byte[] Signature
        { get; }

        /// <summary>
        /// Gets the signature validate.
        /// </summary>
        JournalSignatureValidation SignatureValidate
        { get; }
    }
}
