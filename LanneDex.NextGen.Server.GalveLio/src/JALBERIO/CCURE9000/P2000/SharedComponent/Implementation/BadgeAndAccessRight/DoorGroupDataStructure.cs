namespace JALBERIO.CCURE9000.P2000.SharedComponent.Implementation.BadgeAndAccessRight
{
    /// <summary>
    /// Door Group Data Structure
    /// </summary>
    internal class DoorGroupDataStructure
    {
        /// <summary>
        /// Door Group Id
        /// </summary>
        internal int DoorGroupId { get; set; }

        /// <summary>
        /// Clearance Id
        /// </summary>
        internal int ClearanceId { get; set; }
    }
}
