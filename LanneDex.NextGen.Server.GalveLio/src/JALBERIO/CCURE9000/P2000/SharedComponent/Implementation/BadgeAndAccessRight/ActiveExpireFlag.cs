/*
 * Status kind used by IFutureActiveExpireTime.StatusChangeType.
 */
namespace JALBERIO.CCURE9000.P2000.SharedComponent.Implementation.BadgeAndAccessRight
{
    public enum ActiveExpireFlag
    {
        Active,
        FutureActive,
        InValid
    }
}
