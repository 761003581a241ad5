using JALBERIO.CCURE9000.P2000.SharedComponent.Implementation.BadgeAndAccessRight;

namespace JALBERIO.CCURE9000.P2000.SharedComponent.Implementation
{
    /// <summary>
    /// Result holder: dates may be replaced by MinActiveDate or MaxExpireDate when the input range
    /// was repaired or a date is not in use.
    /// </summary>
    public class ObjectActiveExpireTimeAndStatus
    {
        /// <summary>
        /// Gets or sets the active date time.
        /// </summary>
        /// <value>
        /// The active date time.
        /// </value>
        public System.DateTime ActiveDateTime { get; set; }
        /// <summary>
        /// Gets or sets the expire date time.
        /// </summary>
        /// <value>
        /// The expire date time.
        /// </value>
        public System.DateTime ExpireDateTime { get; set; }
        /// <summary>
        /// Gets or sets the active expire status.
        /// </summary>
        /// <value>
        /// The active expire status.
        /// </value>
        public ActiveExpireFlag ActiveExpireStatus { get; set; }
    }
}
