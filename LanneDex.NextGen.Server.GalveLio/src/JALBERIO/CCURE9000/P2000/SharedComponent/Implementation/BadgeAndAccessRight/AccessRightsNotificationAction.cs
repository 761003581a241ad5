/*
 * Three explicit values, 0 to 2, tag an access-rights notification.
 */
namespace JALBERIO.CCURE9000.P2000.SharedComponent.Implementation.BadgeAndAccessRight
{
    public enum AccessRightsNotificationAction
    {
        Create = 0,
        Exist = 1,
        Empty = 2
    }
}
