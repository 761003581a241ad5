using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using LanneDex.CrossFire.Common.Core;


namespace LanneDex.CrossFire.Common.ClientInterfaceLayer
{
    /// <summary>
    /// A dictionary of named values that is also its own notifier; reading NotificationKey needs an
    /// "ObjectID" entry.
    /// </summary>
    [CLSCompliant(false)]
    public class WebAction : System.Collections.Generic.Dictionary<string, object>, INotifier
    {

        public WebAction()
        {
        }

        [DataMember]
        public Guid ContextId
        {
            get;
            set;
        }

        #region INotifier Members

        public object NotificationKey
        {
            // The indexer throws KeyNotFoundException when "ObjectID" is missing, so set it before
            // the key is read.
            get { return new ObjectIdentifier(GetType().FullName, new object[] { this["ObjectID"] }); }
        }

        public INotifier NotificationObject
        {
            get { return this; }
        }

        public INotifier NotificationObjectCheck
        {
            get { return NotificationObject; }
        }

        public INotifier OptimizedObject
        {
            get { return this; }
        }

        public string ApplicationServer
        {
            get { return ""; }
            set { }
        }


        [DataMember]
        public RoutingInfo RoutingInfo { get; set; }

        #endregion

    }
}
