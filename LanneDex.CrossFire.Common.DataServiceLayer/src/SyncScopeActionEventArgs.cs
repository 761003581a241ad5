/*
 * Event data carrying a list of scope names, marked for binary, data contract and XML
 * serialization. The list is stored as passed, not copied, and only the constructor can set
 * Scopes.
 */
using System;
using System.Data.Linq;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Runtime.Serialization;

namespace LanneDex.CrossFire.Common.DataServiceLayer
{
    [Serializable]
    [DataContract(Namespace = "LanneDex.CrossFire.Common.DataServiceLayer")]
    [XmlRootAttribute(Namespace = "http://LanneDex.CrossFire.Common.Core/2007/04", IsNullable = false)]
    public class SyncScopeActionEventArgs : EventArgs
    {
        [DataMember()]
        public List<string> Scopes { get; private set; }

        public SyncScopeActionEventArgs(List<string> scopes)
        {
            Scopes = scopes;
        }
    }
}
