using System;
using System.ServiceModel;
using System.ServiceModel.Channels;
using LanneDex.NextGen.Server.GalveLio.AccessControlService;

namespace LanneDex.NextGen.Server.GalveLio
{
    /// <summary>
    /// Provides base implementation to access control objects (MO-1XXX) downloading.
    /// </summary>
    /// <typeparam name="TItem">Access control or management object type.</typeparam>
    public abstract class AccessControlObjectDownloader<TItem> : IAccessControlObjectDownloader, ICustomActionDownloader where TItem : Entity
    {
        /// <summary>
        /// Records which operation is in progress, so that the add and modify fallbacks cannot keep
        /// calling each other forever.
        /// </summary>
        [Flags]
        private enum Operations
        {
            None = 0,
            Add = 1,
            Modify = 2
        }

        protected readonly Guid _dsrGuid;

        /// <summary>
        /// Shared per downloader instance and cleared in each finally block. It assumes items are
        /// downloaded one at a time.
        /// </summary>
        private Operations _operations;

        public DownloadErrorHelper<DoorServiceRouterException> ErrorHelper { get; } = new DownloadErrorHelper<DoorServiceRouterException>();

        protected AccessControlObjectDownloader(Guid dsrGuid)
        {
            _dsrGuid = dsrGuid;
        }

        /// <summary>
        /// Read from the router's cached clients on each access, so a client rebuilt after a fault
        /// is used. If none is cached, null is returned and it is tried again on the next access.
        /// </summary>
        public AccessControlInterfaceClient AccessControlClient => AAServices.GetAccessControlClient(_dsrGuid);

        /// <summary>
        /// The method that will be used to add a new item to the aal server.
        /// </summary>
        public virtual Func<TItem, DsrUUID, string> AddItemFunc => NullAddItemFunc;

        /// <summary>
        /// The method that will be used to modify an existing item in the aal server.
        /// </summary>
        public virtual Action<TItem, DsrUUID> ModifyItemAction => NullModifyItemAction;

        /// <summary>
        /// The method that will be used to delete an item from aal server if the item is deleted/unassigned in cCure.
        /// </summary>
        public virtual Action<string, DsrUUID> RemoveItemAction => NullRemoveItemAction;

        /// <summary>
        /// The method that will be used to get all item ids for an object type from aal server.
        /// </summary>
        public virtual Func<string[]> GetIdsFunc => NullGetIdsFunc;

        protected Func<TItem, DsrUUID, string> NullAddItemFunc => null;

        protected Action<TItem, DsrUUID> NullModifyItemAction => null;

        protected Action<string, DsrUUID> NullRemoveItemAction => null;

        protected Func<string[]> NullGetIdsFunc => null;

        /// <summary>
        /// Processes add item downloading.
        /// </summary>
        /// <param name="downloadItem">Download item to be downloaded.</param>
        /// <returns>results of the download item.</returns>
        public virtual DownloadResult Add(IDownloadItem downloadItem)
        {
            // Throws InvalidCastException if the item is not a TItem. The outer Download catch
            // turns that into Failed.
            var item = (TItem)downloadItem.AccessControlItem;

            try
            {
                if (AddItemFunc != null)
                {
                    _operations |= Operations.Add;

                    AddItemFunc(item, new DsrUUID());

                    if (Loggers.Download.IsDebug)
                    {
                        Loggers.Download.Debug(_dsrGuid, $"{item.GetType().Name} {item.id} added");
                    }

                    return DownloadResult.Ok;
                }

                // A downloader without an add method reports Failed instead of throwing.
                return DownloadResult.Failed;
            }
            catch (FaultException<DoorServiceRouterException> dsrEx)
            {
                // The item already exists on the lock server, so the code retries as a modify. If
                // a modify is already running, this means modify failed with unknown identity and
                // then add found a duplicate, so it stops with FailedOk.
                if (ErrorHelper.IsDuplicateIdentityError(dsrEx, item.id, item.GetType()))
                {
                    if (_operations.HasFlag(Operations.Modify))
                    {
                        if (Loggers.Download.IsWarning)
                        {
                            Loggers.Download.Warning($"Failed to Modify and Add {item.GetType().Name} id {item.id}.", true);
                        }

                        return DownloadResult.FailedOk;
                    }

                    var result = Modify(downloadItem);
                    if (Loggers.Download.IsInfo && result == DownloadResult.Ok)
                    {
                        Loggers.Download.Info(_dsrGuid, $"{item.GetType().Name} {item.id} modified instead of added");
                    }

                    return result;
                }
             
                ErrorHelper.LogError(dsrEx, OperationType.Add, item.id, item.GetType());
                return ErrorHelper.IsTemporaryError(dsrEx) ? DownloadResult.Failed : DownloadResult.Failed;
            }
            catch (Exception ex)
            {
                return ErrorHelper.LogErrorAndReturnFailed(ex);
            }
            finally
            {
                // This also runs after the nested Modify call. Clearing the flags here means the
                // next item starts with no flags set.
                _operations = Operations.None;
            }
        }

        /// <summary>
        /// Processes modify item downloading.
        /// </summary>
        /// <param name="downloadItem">Download item to be downloaded.</param>
        /// <returns>results of the download item.</returns>
        public virtual DownloadResult Modify(IDownloadItem downloadItem)
        {
            var item = (TItem)downloadItem.AccessControlItem;

            try
            {
                if (ModifyItemAction != null)
                {
                    _operations |= Operations.Modify;

                    ModifyItemAction(item, new DsrUUID());

                    if (Loggers.Download.IsDebug)
                    {
                        Loggers.Download.Debug(_dsrGuid, $"{item.GetType().Name} {item.id} modified");
                    }

                    return DownloadResult.Ok;
                }

                return DownloadResult.Failed;
            }
            catch (FaultException<DoorServiceRouterException> dsrEx)
            {
                // The item is unknown on the lock server, so the code falls back to adding it. The
                // Add flag stops the add-then-modify cycle after a single retry.
                if (ErrorHelper.IsUnknownIdentityError(dsrEx, item.id, item.GetType()))
                {
                    if (_operations.HasFlag(Operations.Add))
                    {
                        if (Loggers.Download.IsWarning)
                        {
                            Loggers.Download.Warning($"Failed to Add and Modify {item.GetType().Name} id {item.id}.", true);
                        }

                        return DownloadResult.FailedOk;
                    }

                    var result = Add(downloadItem);
                    if (Loggers.Download.IsInfo && result == DownloadResult.Ok)
                    {
                        Loggers.Download.Info(_dsrGuid, $"{item.GetType().Name} {item.id} added instead of modified");
                    }

                    return result;
                }

                ErrorHelper.LogError(dsrEx, OperationType.Modify, item.id, item.GetType());
                return ErrorHelper.IsTemporaryError(dsrEx) ? DownloadResult.Failed : DownloadResult.Failed;
            }
            catch (Exception ex)
            {
                return ErrorHelper.LogErrorAndReturnFailed(ex);
            }
            finally
            {
                _operations = Operations.None;
            }
        }

        /// <summary>
        /// Processes remove item downloading.
        /// </summary>
        /// <param name="downloadItem">Download item to be downloaded.</param>
        /// <returns>results of the download item.</returns>
        public virtual DownloadResult Remove(IDownloadItem downloadItem)
        {
            var item = (TItem)downloadItem.AccessControlItem;
            return Remove(item.id, item.GetType().Name);
        }

        public virtual DownloadResult CustomAction(IDownloadItem downloadItem, DownloadPackage downloadPackage)
        {
            // does not perform anything.
            return DownloadResult.Ok;
        }

        /// <summary>
        /// Process to delete and item and returns the results.
        /// </summary>
        /// <param name="itemId">Id of the item to be deleted.</param>
        /// <param name="itemTypeName">The name of the type of object that has been deleted.</param>
        /// <returns></returns>
        private DownloadResult Remove(string itemId, string itemTypeName)
        {
            // An item with no id is never sent to the lock server and reports None.
            if (string.IsNullOrEmpty(itemId))
            {
                return DownloadResult.None;
            }
            
            try
            {
                if (RemoveItemAction != null)
                {
                    RemoveItemAction(itemId, new DsrUUID());

                    if (Loggers.Download.IsDebug)
                    {
                        Loggers.Download.Debug(_dsrGuid, $"{itemTypeName} {itemId} deleted");
                    }

                    return DownloadResult.Ok;
                }

                return DownloadResult.Failed;
            }
            catch (FaultException<DoorServiceRouterException> dsrEx)
            {
                // The item is already gone on the lock server, which already matches what removal
                // should achieve, so it counts as success.
                if (ErrorHelper.IsUnknownIdentityError(dsrEx, itemId, itemTypeName))
                {
                    if (Loggers.Download.IsInfo)
                    {
                        Loggers.Download.Info(_dsrGuid, $"Could not delete {itemTypeName} {itemId} because of unknown identity.");
                    }

                    return DownloadResult.Ok;
                }

                ErrorHelper.LogError(dsrEx, OperationType.Delete, itemId, itemTypeName);
                return ErrorHelper.IsTemporaryError(dsrEx) ? DownloadResult.Failed : DownloadResult.Failed;
            }
            catch (Exception ex)
            {
                return ErrorHelper.LogErrorAndReturnFailed(ex);
            }
        }
    }
}
