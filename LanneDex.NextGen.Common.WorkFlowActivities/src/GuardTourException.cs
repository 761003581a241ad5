/*
 * Exception that carries a guard tour's final status and failure reason along with its message.
 * The message constructor defaults both to Unknown, while the parameterless constructor leaves
 * them at their enum types' zero values.
 */
using System;
using LanneDex.NextGen.Common;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;

namespace LanneDex.NextGen.Common.WorkFlowActivities
{
    public class GuardTourException : ApplicationException
    {
        public GuardTourException()
            : base()
        {
        }
        public GuardTourException(string reason, GuardTourStatus finalStatus = GuardTourStatus.Unknown, GuardTourFailureReason failureReason = GuardTourFailureReason.Unknown)
            : base(reason)
        {
            FinalStatus = finalStatus;
            FailureReason = failureReason;
        }
        public GuardTourStatus FinalStatus { get; set; }
        public GuardTourFailureReason FailureReason { get; set; }
    }

}
