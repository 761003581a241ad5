namespace JALBERIO.CCURE9000.P2000.SharedComponent.Implementation.BadgeAndAccessRight
{
    /// <summary>
    /// Struct for storing clearance item data in credential
    /// </summary>
    public struct ClearanceItemDataStructure
    {
        /// <summary>
        /// Links a clearance to one door and the schedule that governs access at that door.
        /// </summary>
        public int ClearanceId;
        public int DoorId;
        public int ScheduleId;
    }
}
