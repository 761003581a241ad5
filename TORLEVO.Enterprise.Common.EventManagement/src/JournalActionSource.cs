/*
 * Builds a new JournalActionSource record that links an action to its source object and carries an
 * XML message text.
 */
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.DataServiceLayer;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;

namespace TORLEVO.Enterprise.Common.EventManagement
{
    [CLSCompliant(false)]
    [DataContract(Namespace = "TORLEVO.Enterprise.Common.EventManagement")]
    public class JournalActionSource : ActionSource
    {
        public static CoreDSO BuildJournalActionSourceFromObject(CoreDSO action, CoreDSO sourceDSO, string xmlMessage)
        {
            // Each call gets a fresh GUID. The cast of the source's GUID throws unless that entry
            // holds a Guid, while the action's GUID is copied without any check.
            return new CoreDSO(typeof(JournalActionSource).FullName)
            {
                ["ActionGUID"] = action["GUID"],
                ["SourceGUID"] = (Guid)sourceDSO["GUID"],
                ["SourceType"] = sourceDSO.TypeFullName,
                ["SourceDSO"] = sourceDSO,
                ["GUID"] = Guid.NewGuid(),
                ["XmlMessage"] = xmlMessage
            };
        }

        [PropertyCacheEnabled]
        public string XmlMessage { get; set; }
    }
}
