/*
 * Offers a service-callable lookup that fetches an operator by user name tag through the current
 * authorization provider. The operator is returned wrapped in a CoreDSO, or null when none is
 * found.
 */
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;

namespace TORLEVO.Enterprise.Common.Services
{
    [ServiceRequestEnabled(AuthorizedCallers = CallerTypes.Service)]
    public class RemoteRetrieveOperator
    {
        public static CoreDSO RetrieveCoreDsoOperator(string usernameTag)
        {
            var fromCe = (CoreOperator)EnterpriseAuthorizationService.CurrentProvider.RetrieveOperator(usernameTag, null);
            if (fromCe != null)
            {
                return new CoreDSO(fromCe);
            }
            return null;
        }
    }
}
