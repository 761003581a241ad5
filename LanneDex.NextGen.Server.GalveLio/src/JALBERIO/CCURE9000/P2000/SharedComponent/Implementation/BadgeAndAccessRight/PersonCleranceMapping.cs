namespace JALBERIO.CCURE9000.P2000.SharedComponent.Implementation.BadgeAndAccessRight
{
    /// <summary>
    /// Person Cleranace Mapping
    /// </summary>
    internal class PersonCleranceMapping
    {
        /// <summary>
        /// Getter/Setter for PersonnelId
        /// </summary>
        internal int PersonId { get; set; }

        /// <summary>
        /// Getter/Setter for ClearanceId
        /// </summary>
        internal int ClearanceId { get; set; }
    }
}
