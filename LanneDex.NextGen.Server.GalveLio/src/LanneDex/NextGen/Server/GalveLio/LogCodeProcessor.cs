/*
 * Base for handlers that react to one kind of lock log entry from a DSR. Each subclass implements
 * Process and keeps the DSR GUID for its log messages. Two static helpers are shared. One converts
 * an entry read from the access control service into the callback-service shape, so both sources
 * can reach Process. The other asks every enabled DSR to delete a credential.
 */
using JALBERIO.CCURE9000.P2000.SharedComponent.Implementation.BadgeAndAccessRight;
using JALBERIO.CCURE9000.P2000.Integration.Driver.Shared;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.NextGen.Common.AssaAbloyObjects;
using LanneDex.NextGen.Server.GalveLio.DsrCallbackService;
using System;
using System.Linq;

namespace LanneDex.NextGen.Server.GalveLio
{
    internal abstract class LogCodeProcessor
    {
        /// <summary>
        /// DSR whose log entries this instance handles; subclasses pass it to the upload logger.
        /// </summary>
        protected readonly Guid _dsrGuid;

        public abstract void Process(LogEntry logEntry);

        protected LogCodeProcessor(Guid dsrGuid)
        {
            _dsrGuid = dsrGuid;
        }

        /// <summary>
        /// A log entry read back from the DSR's access control interface, as the callback service
        /// would have delivered it.
        /// </summary>
        protected static LogEntry ConvertLogEntry(AccessControlService.LogEntry logEntry)
        {
            // Copies the five fields one by one onto a new callback-service entry; fields not
            // listed here are not carried across.
            return new LogEntry
            {
                code = logEntry.code,
                family = logEntry.family,
                origin = logEntry.origin,
                timeStamp = logEntry.timeStamp,
                logData = logEntry.logData
            };
        }

        /// <summary>
        /// The GUID string must be a valid GUID; otherwise the Guid constructor throws before any
        /// download is requested.
        /// </summary>
        internal static void DeleteUnknownCredential(string credentialGuid, IChangeNotifier _changeNotifier)
        {
            Guid credGuid = new Guid(credentialGuid);

            // The credential carries only its GUID, which is the one value the deletion needs to
            // name it.
            var info = new BadgeInformation(new NextGen.Common.SecurityObjects.Credential { GUID = credGuid });
            // A Deleted change with no old, new or extra data; the badge information object
            // identifies what to remove.
            var eventArgs = new BadgeInformationEventArgs(ChangeType.Deleted, null, null, null);

            // Get a list of all enabled DSRs and send each of them another download.
            var connectedDsrs = CacheManager.Dsr.GetAll().Where(x => x.Enabled).ToList();
            foreach (var dsr in connectedDsrs)
            {
                // One action per enabled DSR, keyed by that DSR's GUID and sent with the normal
                // download option.
                var action = new DownloadRequiredAction(dsr.GUID)
                {
                    Dsr = dsr,
                    DataObject = info,
                    Action = eventArgs,
                    DownloadOption = DownloadOption.Normal,
                };

                _changeNotifier.OnDownloadRequiredChange(action);
            }
        }
    }
}
