using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.ServiceModel;
using LanneDex.NextGen.Server.GalveLio.DsrCallbackService;

namespace LanneDex.NextGen.Server.GalveLio
{
    /// <summary>
    /// Receives what the DSRs upload: it hosts the callback service on the callback port, registers
    /// its address with each DSR that comes online, and hands each new log entry to that DSR's
    /// log code processors (one chain per DSR, so a DSR's entries are processed in order) and each
    /// access point update to the updated-access-point processor. Log entries that the missed
    /// callback processors fetch from a DSR take the same way.
    /// </summary>
    public class UploadService
    {
        private const string CallbackPath = "DsrCallbackService";

        private readonly IChangeNotifier _changeNotifier;
        private readonly Initializer _initializer;
        private readonly NotifyUpdatedCallbackProcessor _notifyUpdatedProcessor;
        private readonly ConcurrentDictionary<Guid, DsrUpload> _dsrUploads = new ConcurrentDictionary<Guid, DsrUpload>();
        private ServiceHost _serviceHost;

        public UploadService(IChangeNotifier changeNotifier, Initializer initializer)
        {
            _changeNotifier = changeNotifier;
            _initializer = initializer;
            _notifyUpdatedProcessor = new NotifyUpdatedCallbackProcessor(changeNotifier);
        }

        /// <summary>
        /// The address each DSR is told to call back: this machine's first IPv4 address, the
        /// callback port and the service path.
        /// </summary>
        public static string CallbackUrl
        {
            get
            {
                var address = Dns.GetHostAddresses(Dns.GetHostName())
                    .FirstOrDefault(a => a.AddressFamily == AddressFamily.InterNetwork && !IPAddress.IsLoopback(a)) ?? IPAddress.Loopback;
                return $"http://{address}:{DriverSettings.CallbackPortNumber}/{CallbackPath}";
            }
        }

        public void Start()
        {
            _changeNotifier.DsrCameOnline += DsrCameOnline;
            _changeNotifier.MissedLogEntryEvent += MissedLogEntry;
            _changeNotifier.DsrAvailabilityChanged += DsrAvailabilityChanged;

            try
            {
                var host = new ServiceHost(new DsrCallbackServiceHandler(this));
                host.AddServiceEndpoint(typeof(DsrCallbackInterface),
                    AAServiceFactory.CreateWsHttpBindingInsecure(DriverSettings.ClientTimeout),
                    $"http://localhost:{DriverSettings.CallbackPortNumber}/{CallbackPath}");
                host.Open();
                _serviceHost = host;
                Loggers.Upload.Info($"{Driver.IntegrationName} upload service started, called back at {CallbackUrl}.");
            }
            catch (Exception ex)
            {
                Loggers.Upload.Error("AAL-E8800: the DSR callback service could not be opened: " + ex.Message);
            }
        }

        public void Stop()
        {
            _changeNotifier.DsrCameOnline -= DsrCameOnline;
            _changeNotifier.MissedLogEntryEvent -= MissedLogEntry;
            _changeNotifier.DsrAvailabilityChanged -= DsrAvailabilityChanged;

            try
            {
                _serviceHost?.Close();
            }
            catch (Exception ex)
            {
                _serviceHost?.Abort();
                Loggers.Upload.Warning("AAL-W8810: " + ex.Message, false);
            }

            _serviceHost = null;
            foreach (var upload in _dsrUploads.Values)
            {
                upload.Chain.Cancel();
            }

            _dsrUploads.Clear();
            Loggers.Upload.Info($"{Driver.IntegrationName} upload service stopped.");
        }

        /// <summary>
        /// A new log entry from a DSR, processed after the entries it sent before.
        /// </summary>
        public void NewEvent(Guid dsrGuid, LogEntry logEntry)
        {
            if (logEntry == null)
            {
                return;
            }

            var upload = GetDsrUpload(dsrGuid);
            upload.Chain.Add(task => upload.Processor.Process(logEntry));
        }

        /// <summary>
        /// An access point whose attributes the DSR reports changed.
        /// </summary>
        public void NotifyUpdated(Guid dsrGuid, notifyUpdated request)
        {
            var upload = GetDsrUpload(dsrGuid);
            upload.Chain.Add(task => _notifyUpdatedProcessor.Process(dsrGuid, request));
        }

        private DsrUpload GetDsrUpload(Guid dsrGuid)
        {
            return _dsrUploads.GetOrAdd(dsrGuid, guid => new DsrUpload(new NewEventCallbackProcessor(guid, _changeNotifier, _initializer)));
        }

        private void MissedLogEntry(object sender, LogEntryParameter e)
        {
            if (e != null)
            {
                NewEvent(e.DsrGuid, e.CallbackLogEntry);
            }
        }

        /// <summary>
        /// A DSR that comes online is (again) told where to call back.
        /// </summary>
        private void DsrCameOnline(object sender, Guid dsrGuid)
        {
            var dsr = CacheManager.Dsr.Get(dsrGuid);
            if (dsr == null)
            {
                return;
            }

            try
            {
                AAServices.GetManagementClient(dsr.GUID, dsr.Name, dsr.IPAddress, dsr.PortNumber).registerCallback(CallbackUrl);
                if (Loggers.Upload.IsDebug)
                {
                    Loggers.Upload.Debug(dsrGuid, $"Registered callback {CallbackUrl} with DSR '{dsr.Name}'");
                }
            }
            catch (Exception ex)
            {
                Loggers.Upload.Warning($"AAL-W8820: callback registration with DSR '{dsr.Name}' failed: " + ex.Message, false);
            }
        }

        private void DsrAvailabilityChanged(object sender, DsrAvailabilityEventArgs e)
        {
            if (e != null && e.AvailabilityStatus == DsrAvailabilityStatus.Deleted && _dsrUploads.TryRemove(e.DsrGuid, out var upload))
            {
                upload.Chain.Cancel();
            }
        }

        private class DsrUpload
        {
            public DsrUpload(NewEventCallbackProcessor processor)
            {
                Processor = processor;
            }

            public NewEventCallbackProcessor Processor { get; }

            public TaskChain Chain { get; } = new TaskChain();
        }
    }
}
