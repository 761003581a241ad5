/*
 * Receives the DSRs' callback calls. Each call's sender address is looked up among the cached
 * DSRs, and the call goes on to the upload service under that DSR's GUID. Calls from addresses
 * that match no DSR are logged and dropped, yet still get an empty reply.
 */
using System;
using System.ServiceModel;
using System.ServiceModel.Channels;
using LanneDex.NextGen.Server.GalveLio.DsrCallbackService;

namespace LanneDex.NextGen.Server.GalveLio
{
    /// <summary>
    /// The callback service the DSRs call: the calling DSR is known by its address (as the log
    /// filters find it), and each call is handed to the upload service.
    /// </summary>
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Multiple)]
    public class DsrCallbackServiceHandler : DsrCallbackInterface
    {
        /// <summary>
        /// One shared instance takes all calls at once, so this service is used from several
        /// threads.
        /// </summary>
        private readonly UploadService _uploadService;

        public DsrCallbackServiceHandler(UploadService uploadService)
        {
            _uploadService = uploadService;
        }

        public newEventResponse newEvent(newEvent request)
        {
            var dsrGuid = CallingDsr();
            if (dsrGuid.HasValue)
            {
                _uploadService.NewEvent(dsrGuid.Value, request?.logEntry);
            }

            return new newEventResponse();
        }

        public notifyUpdatedResponse notifyUpdated(notifyUpdated request)
        {
            var dsrGuid = CallingDsr();
            if (dsrGuid.HasValue)
            {
                // The whole request, not just its accessPoint, is passed on.
                _uploadService.NotifyUpdated(dsrGuid.Value, request);
            }

            return new notifyUpdatedResponse();
        }

        private static Guid? CallingDsr()
        {
            // OperationContext.Current is null outside a WCF call; endpoint is then null and no
            // lookup runs.
            var endpoint = OperationContext.Current?.IncomingMessageProperties[RemoteEndpointMessageProperty.Name] as RemoteEndpointMessageProperty;
            var dsr = endpoint == null ? null : CacheManager.Dsr.GetByIpAddress(endpoint.Address);
            if (dsr == null)
            {
                Loggers.Upload.Warning($"AAL-W8830: callback from unknown address {endpoint?.Address} ignored", false);
            }

            return dsr?.GUID;
        }
    }
}
