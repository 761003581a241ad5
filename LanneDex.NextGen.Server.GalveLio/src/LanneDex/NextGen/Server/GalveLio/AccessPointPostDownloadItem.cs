/*
 * Wraps a management-service access point as an IPostDownloadItem; the property can still be
 * replaced after construction.
 */
namespace LanneDex.NextGen.Server.GalveLio
{
    public class AccessPointPostDownloadItem : IPostDownloadItem
    {
        public AccessPointPostDownloadItem(ManagementService.AccessPoint accessPoint)
        {
            AccessPoint = accessPoint;
        }

        public ManagementService.AccessPoint AccessPoint { get; set; }
    }
}
