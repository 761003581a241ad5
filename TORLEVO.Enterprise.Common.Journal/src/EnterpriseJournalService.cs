/*
 * Gives lazy, shared access to one journal service provider. On first use it finds the first
 * loaded type that implements IHybridJournalServiceProvider and scans that type's public static
 * properties. It reads the first property typed as that type or as IJournalServiceProvider, stores
 * the result in a static field and initializes it if needed. Later calls return the stored
 * instance.
 */
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Core;
using System.Linq;

namespace TORLEVO.Enterprise.Common.Journal
{
    /// <summary>
    /// Gives access to the journal service provider found among the loaded types.
    /// </summary>
    public static class EnterpriseJournalService
    {
        #region Public Properties

        private static IJournalServiceProvider _journalProvider;

        /// <summary>
        /// Serializes the first-time lookup so that only one thread runs the reflection and
        /// Initialize.
        /// </summary>
        private static object AccessLock = new object();

        /// <summary>
        /// Gets the current journal service provider, loading and initializing it on first use
        /// </summary>
        public static IJournalServiceProvider CurrentProvider
        {
            get
            {
                // The outer test is a lock-free fast path. The inner test checks only for null, so
                // once a provider is stored the locked block does nothing more.
                if (_journalProvider == null || !_journalProvider.Initialized)
                {
                    lock (AccessLock)
                    {
                        if (_journalProvider == null)
                        {
                            // Finds the hybrid journal provider type and reads its static provider property
                            var journalProvider = TypeManager.Instance.FindTypesByInterface(typeof(IHybridJournalServiceProvider)).FirstOrDefault();
                            var providerProperies = journalProvider.GetProperties(System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Public);

                            for (int i = 0; i < providerProperies.Length; i++)
                            {
                                // The property can be typed as the concrete provider type or as
                                // the interface. The break keeps the first match.
                                if (providerProperies[i].PropertyType == journalProvider || providerProperies[i].PropertyType == typeof(IJournalServiceProvider))
                                {
                                    _journalProvider = journalProvider.InvokeMember(
                                            providerProperies[i].Name,
                                            System.Reflection.BindingFlags.GetProperty | System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Public, null, null, null) as IJournalServiceProvider;
                                    break;
                                }
                            }

                            // Runs only on the path that has just loaded the provider, so
                            // Initialize is called at most once from here.
                            if (!_journalProvider.Initialized)
                            {
                                _journalProvider.Initialize();
                            }
                        }
                    }
                }
                return _journalProvider;
            }
        }
        #endregion
    }
}
