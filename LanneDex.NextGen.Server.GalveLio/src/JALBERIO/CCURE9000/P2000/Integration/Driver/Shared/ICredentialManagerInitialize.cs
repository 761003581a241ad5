/*
 * Declares the initialization side of credential handling: checking badge data from a provider for
 * a bool result, and adding a badge with its personnel id.
 */
using JALBERIO.CCURE9000.P2000.SharedComponent.Interfaces.BadgeAndAccessRight;

namespace JALBERIO.CCURE9000.P2000.Integration.Driver.Shared
{
    public interface ICredentialManagerInitialize
    {
        bool BadgeInformationInitialized(IBadgeAndAccessRightInformationProvider badgeAndAccessRightInfoProvider);
        void AddCredentialDuringInitialization(IBadgeInformation badgeInformation, int personnelId);
    }
}
