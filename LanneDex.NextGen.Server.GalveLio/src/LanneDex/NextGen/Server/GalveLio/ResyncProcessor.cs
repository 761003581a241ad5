/*
 * Runs a full resync of one DSR. It first marks the DSR as resyncing, then raises three
 * download-required notifications in order: a begin marker, the all-data download (optionally with
 * delete-all), and an end marker. It then processes the reader statuses taken from the DSR through
 * the same notifier.
 */
using System;
using LanneDex.NextGen.Common.AssaAbloyObjects;

namespace LanneDex.NextGen.Server.GalveLio
{
    public class ResyncProcessor : IResyncProcessor
    {
        private readonly IChangeNotifier _changeNotifier;

        /// <summary>
        /// The DSR GUID argument is not stored; the DSR for each run comes from the ResyncParameter
        /// passed to Process.
        /// </summary>
        public ResyncProcessor(Guid dsrGuid, IChangeNotifier changeNotifier)
        {
            _changeNotifier = changeNotifier;
        }

        public void Process(ResyncParameter resyncParameter, IDownloader downloader)
        {
            CacheManager.Dsr.SetResyncStatus(resyncParameter.DsrGuid, ResyncStatus.Resyncing);

            ResyncObject(resyncParameter, AssaAbloyDSRDownloadOptions.DownloadBegin, "start");

            AssaAbloyDSRDownloadOptions option = AssaAbloyDSRDownloadOptions.All;
            string name = "all provisioning data";
            if (resyncParameter.DeleteAllBadges)
            {
                // With DeleteAllBadges the option becomes All | DeleteAllProvisioningData, and the
                // logged name reads "all provisioning data with delete".
                option = option | AssaAbloyDSRDownloadOptions.DeleteAllProvisioningData;
                name += " with delete";
            }

            ResyncObject(resyncParameter, option, name);

            ResyncObject(resyncParameter, AssaAbloyDSRDownloadOptions.DownloadEnd, "end");

            ReaderStatusUpdateProcessor.ProcessCurrentReaderStatusesFromDsr(resyncParameter.DsrGuid, _changeNotifier);
        }

        private void ResyncObject(ResyncParameter resyncParameter, AssaAbloyDSRDownloadOptions resyncType, string objectTypeName)
        {
            var dsr = CacheManager.Dsr.Get(resyncParameter.DsrGuid);
            Loggers.Driver.Info($"Start resyncing DSR '{dsr.Name}' {objectTypeName}");
            // Each notification carries the DSR as both Dsr and DataObject, the AutoResync
            // download option, and the chosen download option wrapped in the action config.
            var action = new DownloadRequiredAction(resyncParameter.DsrGuid)
            {
                Dsr = dsr,
                DataObject = dsr,
                Action = new CrossFire.Common.ObjectDefinitions.StatusChangedEventArgs(),
                DownloadOption = DownloadOption.AutoResync,
                ActionConfigInfo = new CrossFire.Common.EventServer.ActionConfigInfo(new AssaAbloyDSRDownloadAction(resyncType), 0, 0)
            };
            _changeNotifier.OnDownloadRequiredChange(action);
        }
    }
}
