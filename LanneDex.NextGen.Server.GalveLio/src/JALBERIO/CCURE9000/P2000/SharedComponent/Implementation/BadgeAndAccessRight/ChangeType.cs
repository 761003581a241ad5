namespace JALBERIO.CCURE9000.P2000.SharedComponent.Implementation.BadgeAndAccessRight
{
    /// <summary>
    /// Enum for status change
    /// </summary>
    public enum ChangeType
    {
        /// <summary>
        /// Values are explicit from 0 to 6, and default(ChangeType) is Created, not Undefined.
        /// </summary>
        Created = 0,
        Modified = 1,
        Deleted = 2,
        DeleteAll = 3,
        In = 4,
        Out = 5,
        Undefined = 6,
    }
}
