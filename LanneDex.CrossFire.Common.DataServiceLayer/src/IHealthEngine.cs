/*
 * Declares a contract marked for application-server callers whose six methods each return a
 * ServerResult; unregistering takes only type names, no handler, so the names alone identify what
 * was registered.
 */
using LanneDex.CrossFire.Common.Core;
using System;
using System.Collections.Generic;

namespace LanneDex.CrossFire.Common.DataServiceLayer
{
    [ServiceRequestEnabled(AuthorizedCallers = CallerTypes.ApplicationServer)]
    public interface IHealthEngine
    {
        ServerResult RefreshTimeDrift(IEnumerable<CoreDSO> dsos);    
        ServerResult RefreshHealth(CoreDSO cdso);
        ServerResult GetHealthAlerts();
        ServerResult RefreshHealthAlerts();
        ServerResult RegisterTypeCallBackFunction(IEnumerable<string> types, EventHandler handler);
        ServerResult UnregisterTypeCallBackFunction(IEnumerable<string> types);
    }
}
