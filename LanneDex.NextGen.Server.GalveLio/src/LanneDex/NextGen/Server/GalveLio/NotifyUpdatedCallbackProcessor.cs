/*
 * Handles a notifyUpdated callback by finding the cached reader whose serial number matches the
 * request's access point. It then passes that access point, its attribute list and the change
 * notifier to AccessPointAttributeProcessor.
 */
using LanneDex.NextGen.Common.AssaAbloyObjects;
using LanneDex.NextGen.Server.GalveLio.DsrCallbackService;
using System;

namespace LanneDex.NextGen.Server.GalveLio
{
        public class NotifyUpdatedCallbackProcessor
        {

                private readonly IChangeNotifier _changeNotifier;
                 
                public NotifyUpdatedCallbackProcessor(IChangeNotifier changeNotifier)
                {
                        _changeNotifier = changeNotifier;
                }

                public void Process(Guid dsrGuid, notifyUpdated request)
                {
                        try
                        {
                                AssaAbloyReader reader = CacheManager.Reader.Get(
                                    request.accessPoint.serialNumber);
                                // Readers that are missing from the cache, disabled or not
                                // confirmed are skipped, so their attributes are never applied.
                                if (reader == null || !reader.Enabled || !reader.Confirmed)
                                {
                                        return;
                                }

                                AccessPointAttributeProcessor.AccessPointAttributeListProcessor(
                                    reader,
                                    request.accessPoint,
                                    request.accessPoint.accessPointAttributes,
                                    _changeNotifier);
                        }
                        catch (Exception e)
                        {

                                // Exceptions are logged and swallowed, so a request with a null
                                // accessPoint, for example, ends here instead of propagating.
                                Loggers.Upload.Error("AAL-E8850: " + e.Message);
                        }
                }
        }
}
