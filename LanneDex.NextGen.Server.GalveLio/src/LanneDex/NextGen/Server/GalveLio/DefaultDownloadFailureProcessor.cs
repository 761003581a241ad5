
/*
 * Post-download handler shared through one lazily created instance. When a package's results
 * include the Failed flag, it looks up the package's DSR in the cache and sends a download-failed
 * journal entry for it. A null package, a package without the flag or a DSR missing from the cache
 * produces no journal.
 */
namespace LanneDex.NextGen.Server.GalveLio
{
    /// <summary>
    /// Will log failed download
    /// </summary>
    public class DefaultDownloadFailureProcessor : IPostDownloadProcessor
    {
        static DefaultDownloadFailureProcessor _instance;
        DefaultDownloadFailureProcessor()
        {
        }

        /// <summary>
        /// With the constructor private, every caller gets the object created on the first access
        /// of this getter.
        /// </summary>
        public static DefaultDownloadFailureProcessor Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new DefaultDownloadFailureProcessor();
                }
                return _instance;
            }
        }

        public void ProcessPostDownload(DownloadPackage downloadPackage)
        {
            if (downloadPackage == null) return;

            // HasFlag matches whenever the Failed bit is set, even when other result flags are set
            // alongside it.
            if (downloadPackage.Results.HasFlag(DownloadResult.Failed))
            {
                var dsr = CacheManager.Dsr.Get(downloadPackage.DsrGuid);
                if (dsr == null)
                {
                    // The IsDebug check skips building the interpolated message when debug logging
                    // is off.
                    if (Loggers.Driver.IsDebug) { Loggers.Driver.Debug($"Could not find DSR '{downloadPackage.DsrName}'"); }
                    return;
                }

                var journal = JournalingFactory.DownloadResultFailed(dsr);
                JournalingFactory.SendJournal(journal, true);
            }
        }
    }
}
