/*
 * Adds to the provisioning definer contract a flag for scope type ordering.
 */
using Microsoft.Synchronization.Data;

namespace LanneDex.CrossFire.Common.DataServiceLayer
{
  public interface ISyncCustomProvisioningDefiner2 : ISyncCustomProvisioningDefiner
  {
    bool UseSupportedTypesOrderForScope { get; }
  }
}
