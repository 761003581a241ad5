/*
 * Turns a requested door mode into a lock, unlock or momentary-unlock command for one reader's
 * access point and queues it on the reader's DSR. The mode is mapped first, so an unsupported mode
 * only logs a warning. The DSR is then found from the reader's controller key. A missing DSR, a
 * missing reader, an unconfirmed reader or one on batteries stops the command before anything is
 * queued.
 */
using System.Collections.Generic;

using LanneDex.NextGen.Common.AssaAbloyObjects;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;

namespace LanneDex.NextGen.Server.GalveLio {
    public class DoorCommandProcessor {
        public static void Process(AssaAbloyReader reader, DoorModeStatus targetAction, DownloadOption downloadOption, IDownloader downloader) {
            OperationType operation;

            // Only Unlocked, Locked and MomentaryUnlock map to an operation. Any other status
            // returns here before the DSR is looked up.
            switch (targetAction) {
                case DoorModeStatus.Unlocked:
                    operation = OperationType.UnlockAccessPoint;
                    break;

                case DoorModeStatus.Locked:
                    operation = OperationType.LockAccessPoint;
                    break;

                case DoorModeStatus.MomentaryUnlock:
                    operation = OperationType.MomentaryUnlockAccessPoint;
                    break;

                default:
                    Loggers.Download.Warning($"'{targetAction}' is an invalid command for Door.");
                    return;
            }

            var dsr = CacheManager.Dsr.Get(reader?.ControllerObjectKey);
            if (dsr == null) return;

            // These reader checks run after the DSR lookup, so the info message can be logged
            // against the DSR's GUID.
            if (reader == null || !reader.Confirmed || reader.IsBatteries) {
                Loggers.Download.Info(dsr.GUID, $"Unable to execute '{operation}' command on reader '{reader?.Name}' because reader is not confirmed, or running on batteries.");
                return;
            }

            // The package holds exactly one item. It addresses the access point by the reader's
            // AccessPointID and carries the reader's name.
            var downloadPackage = new DownloadPackage(dsr.GUID);
            downloadPackage.DsrName = dsr.Name;
            downloadPackage.Items = new List<IDownloadItem> {
                new AADownloadItem {
                    Operation = operation,
                    AccessControlItem = new AccessControlCommand {
                        id = reader.AccessPointID,
                        Name = reader.Name
                    }
                }
            };

            // The caller's download option is passed through unchanged.
            downloader.QueueDownloadItem(downloadPackage, downloadOption);
        }
    }
}
