using LanneDex.CrossFire.Common.Core;

namespace JALBERIO.CCURE9000.P2000.SharedComponent.Implementation.BadgeAndAccessRight
{
    /// <summary>
    /// Door Data Structure
    /// </summary>
    public class DoorDataStructure
    {
        /// <summary>
        /// Door object id
        /// </summary>
        public int DoorId { get; set; }

        /// <summary>
        /// Door name
        /// </summary>
        public string DoorName { get; set; }

        /// <summary>
        /// Door object key
        /// </summary>
        public ObjectKey DoorObjectKey { get; set; }

        /// <summary>
        /// Controller object key
        /// </summary>
        public ObjectKey ControllerObjectKey { get; set; }
    }
}
