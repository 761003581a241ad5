namespace TORLEVO.Enterprise.Common.Services
{
    /// <summary>
    /// License provider that the admin console prefers when one is loaded
    /// (EnterpriseAuthorizationService.CurrentLicenseProvider).
    /// </summary>
    public interface IHybridLicenseProvider : ILicenseProvider
    {
    }
}
