using LanneDex.CrossFire.Common.Core;

namespace JALBERIO.CCURE9000.P2000.SharedComponent.Implementation.BadgeAndAccessRight
{
    /// <summary>
    /// Schedule Data Structure
    /// </summary>
    public class ScheduleDataStructure
    {
        /// <summary>
        /// Schedule Name
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Schedule Object Key
        /// </summary>
        public ObjectKey ScheduleObjectKey { get; set; }
    }
}
