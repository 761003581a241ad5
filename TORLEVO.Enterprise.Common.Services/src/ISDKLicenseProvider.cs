namespace TORLEVO.Enterprise.Common.Services
{
    /// <summary>
    /// License provider of the SDK; when two non-hybrid providers are loaded, the one that is not
    /// an SDK provider is the core license authority.
    /// </summary>
    public interface ISDKLicenseProvider : ILicenseProvider
    {
    }
}
