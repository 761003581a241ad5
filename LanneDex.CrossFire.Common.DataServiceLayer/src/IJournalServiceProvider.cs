/*
 * Declares what a journal message provider supplies. Three Journal overloads accept either one
 * INotifier or a list of CoreDSO or DataServiceObject items, so an implementation must handle both
 * a single entry and a batch. A second group takes a culture and returns the supported message
 * types or a format's resource string, next to an Initialize method and an Initialized flag.
 */
using LanneDex.CrossFire.Common.Core;
using System.Collections.Generic;
using System.Globalization;

namespace LanneDex.CrossFire.Common.DataServiceLayer
{
    /// <summary>
    /// Interface which needs to be implemented if somebody wants to provide a new 
    /// journal message type.
    /// </summary>
    [FactoryServiceInterface("TORLEVO.Enterprise.Common.Journal.EnterpriseJournalService", "CurrentProvider")]
    [ServiceRequestEnabled(AuthorizedCallers = CallerTypes.ApplicationServer)]
    public interface IJournalServiceProvider
    {
        #region Journal
        void Journal(INotifier transport);
        void Journal(List<CoreDSO> transports);
        void Journal(List<DataServiceObject> transports);
        #endregion 

        #region Support Message Types
        void Initialize();
        Dictionary<string, string> GetSupportedMessageTypes(CultureInfo culture);
        /// <summary>
        /// Takes both a format type and a culture, so the same format can resolve to different text
        /// for each culture.
        /// </summary>
        string GetResourceStringForFormat(string formatType, CultureInfo culture);
        bool Initialized { get; }
        #endregion Support Types        
    }
}
