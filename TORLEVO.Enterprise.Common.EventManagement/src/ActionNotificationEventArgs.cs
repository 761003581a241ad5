/*
 * Carries one CoreDSO as an event payload. The private field, not the Source property, is the data
 * member, so only that object is serialized.
 */
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.DataServiceLayer;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using System.Security;
using System.Security.Permissions;
using System.Xml.Serialization;

namespace TORLEVO.Enterprise.Common.EventManagement
{
    [PriorityNotification]
    [DataContract(Namespace = "TORLEVO.Enterprise.Common.EventManagement")]
    public class ActionNotificationEventArgs : EventArgs
    {
        [DataMember]
        private CoreDSO _source;

        public ActionNotificationEventArgs(CoreDSO source)
        {
            // The value is stored as given, with no null check, and the Source setter can replace
            // it later.
            _source = source;
        }

        public CoreDSO Source
        {
            get
            { return _source; }
            set
            {
                _source = value;
            }
        }
    }
}
