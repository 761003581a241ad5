/*
 * Hosts the integration as a Windows service and connects its background parts in a fixed order.
 * The constructor sets up logging and journaling and takes the process-wide change notifier and
 * Initializer singletons. It then builds the poll, download and upload services on that shared
 * notifier. Connect starts the three services and then the Initializer, which fills the caches and
 * subscribes to data events. Shutdown stops the notifier first and then each part, and Heartbeat
 * always reports true.
 */
using System;
using System.Diagnostics;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;

namespace LanneDex.NextGen.Server.GalveLio
{
    public class Driver : ServerComponent
    {
        #region Constructors and private members

        /// <summary>
        /// Integration Name
        /// </summary>
        public const string IntegrationName = "Assa Abloy";

        /// <summary>
        /// The download selection bit that a restarted download carries when it was started because
        /// the DSR's queues were cleared (see AssaAbloyDownloader.StartOver).
        /// </summary>
        public const int DsrOffline = 0x40;

        /// <summary>
        /// Each switch goes to Loggers.Init in the constructor. The first argument is the name the
        /// switch is configured under, the second its description.
        /// </summary>
        public static readonly TraceSwitch DriverTraceSwitch = new TraceSwitch("GalveLio", "GalveLio");
        public static readonly TraceSwitch DownloadTraceSwitch = new TraceSwitch("Assa Abloy Download", "Assa Abloy Download Service");
        public static readonly TraceSwitch UploadTraceSwitch = new TraceSwitch("Assa Abloy Upload", "Assa Abloy Upload Service");
        public static readonly TraceSwitch PollTraceSwitch = new TraceSwitch("Assa Abloy Poll", "Assa Abloy Poll Service");
        public static readonly TraceSwitch BadgeAndAccessRightTraceSwitch = new TraceSwitch("Assa Abloy Badge and Access Right", "Assa Abloy Badge and Access Right");
        public static readonly TraceSwitch WeeklyForecasterTraceSwitch = new TraceSwitch("Assa Abloy Weekly Forecaster", "Assa Abloy Weekly Forecaster");
        public static readonly TraceSwitch JournalingTraceSwitch = new TraceSwitch("Assa Abloy Journaling", "Assa Abloy Journaling");
        public static readonly TraceSwitch SQLiteTraceSwitch = new TraceSwitch("Assa Abloy SQL Lite", "Assa Abloy SQL Lite");

        /// <summary>
        /// All three services share one change notifier. Download and upload also get the
        /// Initializer, so they work on the same subscribers and caches it fills.
        /// </summary>
        readonly DownloadService _downloadService;
        readonly PollService _pollService;
        readonly UploadService _uploadService;

        readonly IChangeNotifier _changeNotifier;
        readonly Initializer _initializer;
        public Driver()
        {
            // This must run before Initializer.Instance below, because the Initializer constructor
            // builds a credential manager with Loggers.Driver.
            Loggers.Init(DriverTraceSwitch, DownloadTraceSwitch, UploadTraceSwitch, PollTraceSwitch, BadgeAndAccessRightTraceSwitch, WeeklyForecasterTraceSwitch, SQLiteTraceSwitch, JournalingTraceSwitch);
            JournalingFactory.Init(true);

            // Initializer.Instance creates itself with ChangeNotifier.Instance, so the driver, the
            // services and every subscriber share one notifier.
            _changeNotifier = ChangeNotifier.Instance;
            _initializer = Initializer.Instance;

            _pollService = new PollService(_changeNotifier);
            _downloadService = new DownloadService(_changeNotifier, _initializer);
            _uploadService = new UploadService(_changeNotifier, _initializer);
        }

        #endregion Constructors

        #region Public Method

        public override bool RunAsWindowsSerivce => true;

        public override string WindowsSerivceName => "CrossFireGalveLioService";

        public override void Connect()
        {
            //https://stackoverflow.com/a/32789650
            AppContext.SetSwitch("Switch.System.IdentityModel.DisableMultipleDNSEntriesInSANCertificate", true);

            // The compatibility switch above is set before any service starts, so every part sees
            // it from its first use.
            _pollService.Start();
            _downloadService.Start();
            _uploadService.Start();
            // The Initializer starts after the services. The DSR availability 'Created' events it
            // raises at the end of its Start are therefore sent once the services are already
            // running.
            _initializer.Start();

            Loggers.Driver.Info($"{IntegrationName} driver started.");
        }

        public override void Shutdown()
        {
            // The notifier stops before the services it feeds, then the Initializer unsubscribes
            // from data events and resets DSR status on the server.
            _changeNotifier.Stop();
            _pollService.Stop();
            _downloadService.Stop();
            _uploadService.Stop();
            _initializer.Stop();

            Loggers.Driver.Info($"{IntegrationName} driver shutdown.");
        }

        /// <summary>
        /// Always reports healthy and checks none of the services.
        /// </summary>
        public override bool Heartbeat()
        {
            return true;
        }

        #endregion Public Method
    }
}
