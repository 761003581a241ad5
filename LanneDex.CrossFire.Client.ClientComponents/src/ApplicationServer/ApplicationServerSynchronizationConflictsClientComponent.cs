using LanneDex.CrossFire.Client.ClientComponentsFramework;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.Objects;

namespace LanneDex.CrossFire.Client.ClientComponents.ApplicationServer
{
    /// <summary>
    /// The client component of an application server's synchronization conflicts, the records that the
    /// application server's conflicts verb lists in a dynamic view. Conflicts are made by synchronization,
    /// never by an operator, so the privileges editor offers no definition exceptions for them.
    /// </summary>
    [ClientComponent(typeof(ApplicationServerSynchronizationConflict), IconResourceName = "AppServer")]
    public sealed class ApplicationServerSynchronizationConflictsClientComponent : PlatformClientComponent
    {
    }
}
