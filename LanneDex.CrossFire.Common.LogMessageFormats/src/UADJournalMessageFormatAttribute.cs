using System;

namespace LanneDex.CrossFire.Common.Multitenancy.Logs
{
    /// <summary>
    /// Marks a journal message format class whose messages are also kept in the audit (UAD) log.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = false)]
    public sealed class UADJournalMessageFormatAttribute : Attribute
    {
    }
}
