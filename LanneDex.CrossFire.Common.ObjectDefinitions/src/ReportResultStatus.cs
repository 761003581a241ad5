using System.ComponentModel;

namespace LanneDex.CrossFire.Common.ObjectDefinitions
{
    public enum ReportResultStatus
    {
        /// <summary>
        /// Description text matches each member name; values are explicit, and Empty means the
        /// query returned no rows.
        /// </summary>
        [Description("Unknown")]
        Unknown = 0,

        [Description("Starting")]
        Starting = 1,

        [Description("Empty")]
        Empty = 2, // empty result set

        [Description("FetchingData")]
        FetchingData = 3,

        [Description("RenderingLayout")]
        RenderingLayout = 4,

        [Description("Completed")]
        Completed = 5,

        [Description("Canceling")]
        Canceling = 6,

        [Description("Canceled")]
        Canceled = 7,

        [Description("Failed")]
        Failed = 8,

        [Description("Deleting")]
        Deleting = 9,
        [Description( "Saving" )]
        Saving = 10,
        // a result whose run is finishing (066 offers export but not stop on it, as on a completed one)
        [Description("Completing")]
        Completing = 11,
    }
}
