using System;
using System.Collections.Generic;
using System.Globalization;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;

namespace TORLEVO.Enterprise.Common.Journal
{
    /// <summary>
    /// The journal service that EnterpriseJournalService.CurrentProvider loads: each journal record
    /// it is handed (a JournalTransport's record, a Journaling message) is stored as a row of its
    /// persistent class through the data service engine.
    /// </summary>
    public sealed class CoreJournalServiceProvider : IHybridJournalServiceProvider
    {
        private static readonly CoreJournalServiceProvider _instance = new CoreJournalServiceProvider();

        public static IJournalServiceProvider CurrentProvider => _instance;

        public bool Initialized { get; private set; }

        public void Initialize()
        {
            Initialized = true;
        }

        public void Journal(INotifier transport)
        {
            var record = transport as DataServiceObject ?? (transport as CoreDSO)?.ToDataServiceObject();
            if (record == null)
                throw new ArgumentException("Not a journal record", nameof(transport));
            var result = ClientServerConnection.Instance.ServiceRequest(typeof(IDataServiceEngine).FullName, "PersistObject", new object[] { record });
            if (result != null && result.Fault != null)
                throw new CrossFireException(result.Fault);
        }

        public void Journal(List<CoreDSO> transports)
        {
            foreach (var transport in transports)
                Journal(transport);
        }

        public void Journal(List<DataServiceObject> transports)
        {
            foreach (var transport in transports)
                Journal(transport);
        }

        /// <summary>
        /// The journal message types that are loaded, by name, with their display names.
        /// </summary>
        public Dictionary<string, string> GetSupportedMessageTypes(CultureInfo culture)
        {
            var types = new Dictionary<string, string>();
            foreach (var data in new CoreJournalLogTypeBase().GetTypeCollectionData(culture))
                types[data.Name] = data.DisplayName;
            return types;
        }

        public string GetResourceStringForFormat(string formatType, CultureInfo culture)
        {
            return MessageFormatBase.GetResourceStringForFormat(formatType, culture);
        }
    }
}
