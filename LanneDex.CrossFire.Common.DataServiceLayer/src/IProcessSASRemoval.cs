/*
 * Declares a single RemoveSAS method taking an int, with the system management component named as
 * the authorized caller.
 */
using LanneDex.CrossFire.Common.Core;

namespace LanneDex.CrossFire.Common.DataServiceLayer
{    
    [ServiceRequestEnabled(AuthorizedCallers = CallerTypes.SystemManagementComponent)]
    [System.CLSCompliant(false)]
    public interface IProcessSASRemoval
    {
        void RemoveSAS(int sasToRemove);
    }
}
