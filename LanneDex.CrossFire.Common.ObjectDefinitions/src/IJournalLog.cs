using System;
using System.Runtime.InteropServices;

namespace LanneDex.CrossFire.Common.ObjectDefinitions
{
    /// <summary>
    /// IJournalLog interface.
    /// </summary>
    [ComVisible(true)]
    [Guid("C065D94C-00A0-4816-9ADB-7B846BEE7522")]
    public interface IJournalLog : IJournalLogBase
    {
        /// <summary>
        /// Gets the format ID.
        /// </summary>
        /// <param name="typeId">Message type to find format for.</param>
        /// <returns>The format.</returns>
        int FormatId(int typeId);

        /// <summary>
        /// Updates the format ID.
        /// </summary>
        void UpdateFormatID();
    }
}
