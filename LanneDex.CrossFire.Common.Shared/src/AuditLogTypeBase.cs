/*
 * Defines a message type on top of NextGenMessageTypeBase whose only addition is the operator name
 * tag constant.
 */
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Common.Shared.Properties;

namespace LanneDex.CrossFire.Common.Shared
{
    public class AuditLogTypeBase : NextGenMessageTypeBase
    {
        /// <summary>Operator name tag.</summary>
        public const string TAG_OperatorName = "Operator";

        /// <summary>
        /// Uses the parameterless base constructor, while JournalLogTypeBase passes its own type to
        /// the base.
        /// </summary>
        public AuditLogTypeBase()
        {
        }
    }
}
