/*
 * Routes notifications to destination partitions. DestinationPartitions reads the notifier's
 * string key and sends anything from partition 1 straight back to partition 1. Otherwise it hands
 * the work to a per-key processor delegate that fills the caller's list. ApplicationServer's type
 * name is preset as a broadcast type, and the supported types are derived from the processor keys.
 */
using LanneDex.CrossFire.Common.Extensions;
using System;
using System.Collections.Generic;
using System.Linq;

using LanneDex.CrossFire.Common.Core;

using LanneDex.CrossFire.Common.ObjectDefinitions;
using OD = LanneDex.CrossFire.Common.ObjectDefinitions;

namespace LanneDex.CrossFire.Common.Objects
{
    public class PlatformRouter : ICustomRouter
    {
        private List<Type> m_typesSupported = null;
        private Dictionary<string, RouterProcessorForType> m_routerProcessors;

        public PlatformRouter()
        {
            m_routerProcessors = new Dictionary<string, RouterProcessorForType>();
            this.BroadcastTypes = new List<string>(new string[] { 
                typeof(ApplicationServer).FullName
            });
            this.EventArgsNoRedirect = new List<Type>();
            this.NoRedirectTypes = new List<string>();
        }

        public List<Type> TypesSupported
        {
            get
            {
                if (m_typesSupported == null)
                {
                    // Built once from the processor keys through TypeManager and cached until the
                    // setter replaces it.
                    m_typesSupported = m_routerProcessors.Keys.Cast<string>().Select(key => TypeManager.Instance[key]).ToList();
                }
                return m_typesSupported;
            }
            set
            {
                m_typesSupported = value;
            }
        }

        public List<Type> EventArgsNoRedirect { get; set; }
        public List<string> NoRedirectTypes { get; set; }
        public List<string> BroadcastTypes { get; set; }

        delegate void RouterProcessorForType(INotifier sender, EventArgs e, List<Int32> returnList);
        public void DestinationPartitions(INotifier notifier, EventArgs e, List<Int32> returnList)
        {
            string key = notifier.NotificationKey as string;
            // A null or empty key, or one that is not a string, adds nothing to the list.
            if (string.IsNullOrEmpty(key))
            {
                return;
            }
            if (notifier.ExtractPartitionId() == 1)
            {
                returnList.Add(1);
                return;
            }
            // A key with no registered processor also leaves the list unchanged.
            if (m_routerProcessors.ContainsKey(key))
            {
                m_routerProcessors[key](notifier, e, returnList);
            }
        }
    }
}
