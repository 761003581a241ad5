/*
 * Binds access point mode items to the access control client's add, modify, remove and get-ids
 * calls. Each property reads the client again on every access and yields null while none is
 * cached, so the base class's Add, Modify and Remove return Failed instead of calling the router.
 */
using System;
using LanneDex.NextGen.Server.GalveLio.AccessControlService;

namespace LanneDex.NextGen.Server.GalveLio
{
    /// <summary>
    /// Access Point mode downloader.
    /// </summary>
    public class AccessPointModeDownloader : AccessControlObjectDownloader<AccessPointMode>
    {
        /// <summary>
        /// The router guid is kept by the base class and used for every client lookup and log
        /// entry.
        /// </summary>
        public AccessPointModeDownloader(Guid dsrGuid) : base(dsrGuid) { }
        
        /// <inheritdoc />
        public override Func<AccessPointMode, DsrUUID, string> AddItemFunc => AccessControlClient == null ? NullAddItemFunc : AccessControlClient.addAccessPointMode;

        /// <inheritdoc />
        public override Action<AccessPointMode, DsrUUID> ModifyItemAction => AccessControlClient == null ? NullModifyItemAction : AccessControlClient.modifyAccessPointMode;

        /// <inheritdoc />
        public override Action<string, DsrUUID> RemoveItemAction => AccessControlClient == null ? NullRemoveItemAction : AccessControlClient.removeAccessPointMode;

        /// <inheritdoc />
        public override Func<string[]> GetIdsFunc => AccessControlClient == null ? NullGetIdsFunc : AccessControlClient.getAccessPointModeIds;
    }
}
