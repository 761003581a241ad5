namespace JALBERIO.CCURE9000.P2000.SharedComponent.Implementation.BadgeAndAccessRight
{
    /// <summary>
    /// A structure contains a pair of start and end time
    /// </summary>
    public struct StartEnd
    {
        /// <summary>
        /// The unit of Start and End is not fixed here, so callers must agree on it with ITimePair.
        /// </summary>
        public int Start;
        public int End;
    }
}
