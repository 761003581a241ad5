namespace JALBERIO.CCURE9000.P2000.SharedComponent.Implementation.Common
{
    /// <summary>
    /// Names the component gives the changes it raises itself.
    /// </summary>
    public static class CommonMessages
    {
        /// <summary>
        /// The transaction identifier of the personnel change that the notification handler raises
        /// when a person's clearances must be worked out again.
        /// </summary>
        public const string PersonnelResource = "Personnel";
    }
}
