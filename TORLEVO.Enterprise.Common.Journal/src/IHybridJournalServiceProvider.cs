using LanneDex.CrossFire.Common.DataServiceLayer;

namespace TORLEVO.Enterprise.Common.Journal
{
    /// <summary>
    /// Journal service provider that EnterpriseJournalService.CurrentProvider loads: the type
    /// implementing it exposes the provider through a public static property.
    /// </summary>
    public interface IHybridJournalServiceProvider : IJournalServiceProvider
    {
    }
}
