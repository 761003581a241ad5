/*
 * Pairs an access right with the notification action chosen for it.
 */
namespace JALBERIO.CCURE9000.P2000.SharedComponent.Implementation.BadgeAndAccessRight
{
    internal class AccessRightSortStructure
    {
        internal AccessRightsNotificationAction NotificationFlag { set; get; }
        internal AccessRightInformation AccessRightInfo { set; get; }
    }
}
