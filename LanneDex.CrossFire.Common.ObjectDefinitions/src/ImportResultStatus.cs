/*
 * Import result states; InProgress is -1 while Unknown is 0, and Unknown and ExportResult carry no
 * Description attribute, so code reading descriptions must handle one being absent.
 */
using System.ComponentModel;

namespace LanneDex.CrossFire.Common.ObjectDefinitions
{    
    public enum ImportResultStatus
    { 
        Unknown = 0,

        [Description("InProgress")]
        InProgress = -1,

        [Description("Completed")]
        Completed = 1,

        [Description("Aborted")]
        Aborted = 2,

        [Description("Cancelled")]
        Cancelled = 3,
        // names 088's import results give the statuses
        ExportResult = 4,
    }
}
