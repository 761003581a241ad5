using JALBERIO.CCURE9000.P2000.SharedComponent.Interfaces.BadgeAndAccessRight;

namespace JALBERIO.CCURE9000.P2000.SharedComponent.Implementation.BadgeAndAccessRight
{
    /// <summary>
    /// Pairs a badge with its event arguments for a later notification.
    /// </summary>
    internal class BadgeNotificationDataStructure
    {
        public BadgeNotificationDataStructure(IBadgeInformation sender, BadgeInformationEventArgs args)
        {
            Sender = sender;
            Args = args;
        }

        /// <summary>
        /// Gets or sets the Badge Event Sender Args
        /// </summary>
        public IBadgeInformation Sender { get; set; }

        /// <summary>
        /// Gets or sets the Badge Event Arguements
        /// </summary>
        public BadgeInformationEventArgs Args { get; set; }
    }
}
