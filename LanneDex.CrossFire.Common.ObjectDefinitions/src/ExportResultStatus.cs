using System.ComponentModel;

namespace LanneDex.CrossFire.Common.ObjectDefinitions
{
    /// <summary>
    /// Interface definition for the status of the result from a report export.
    /// </summary>
    public enum ExportResultStatus
    {
        /// <summary>
        /// Unknown status
        /// </summary>
        Unknown = 0,
        /// <summary>
        /// Indication that the export operation is still in progress.
        /// This value should not exist in any journals or audits.
        /// </summary>
        [Description("InProgress")]
        InProgress = -1,
        /// <summary>
        /// The export was created successfully.
        /// </summary>
        [Description("Completed")]
        Completed = 1,
        /// <summary>
        /// The export aborted due to unrecoverable errors.
        /// </summary>
        [Description("Aborted")]
        Aborted = 2,
        /// <summary>
        /// The export was cancelled by the user.
        /// </summary>
        [Description("Cancelled")]
        Cancelled = 3,
        // a run that ended with only part of the objects done (068's copy, paste and export)
        [Description("CompletedWithExceptions")]
        CompletedWithExceptions = 4,
        // a table of an export run not started yet (066's export progress rows)
        [Description("Pending")]
        Pending = 5,
    }
}
