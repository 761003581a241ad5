/*
 * Declares three lookups that return ServerResult: folder structure by ObjectIdentifier or by
 * Guid, and folder contents by a query Guid.
 */
using LanneDex.CrossFire.Common.Core;

namespace LanneDex.CrossFire.Common.DataServiceLayer
{  
    [ServiceRequestEnabled(AuthorizedCallers = CallerTypes.ApplicationServer)]
    public interface ISiteFolderEngine
    {
        ServerResult FindSiteFolderStructure(ObjectIdentifier specificFolder);
        ServerResult FindSiteFolderStructure2(System.Guid specificFolder);
        ServerResult FindSiteFolderContents(System.Guid queryId);
    }
}
