/*
 * Routes notifications by type for ICustomRouter, keeping a table of per-type processors keyed by
 * type name, a list of type names to broadcast and lists of types exempt from redirection. The
 * constructor fills the broadcast list with the full names of three server-related types and
 * leaves the processor table and both exemption lists empty. TypesSupported resolves the processor
 * table's keys to Type objects on first read and caches the result.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using LanneDex.CrossFire.Common.Core;
using System.ServiceModel;
using TORLEVO.Enterprise.Common.Journal;
using LanneDex.CrossFire.Common.Extensions;

namespace TORLEVO.Enterprise.Common.Services
{
    public class SDKRouter : ICustomRouter
    {
        public SDKRouter()
        {
            _routerProcessors = new Dictionary<string, RouterProcessorForType>();
            BroadcastTypes = new List<string>()
            {
                typeof(CoreApplicationServer).FullName,
                typeof(CoreApplicationServerRegion).FullName,
                typeof(CoreAppServerPartitions).FullName
            };
            EventArgsNoRedirect = new List<Type>();
            NoRedirectTypes = new List<string>();
            
        }

        public List<Type> TypesSupported
        {
            get
            {
                if (_typesSupported == null)
                {
                    // Built once from the keys present at first read, so processors added later
                    // are not reflected until the cache is reset.
                    this._typesSupported = _routerProcessors.Keys.Cast<string>().Select(key => TypeManager.Instance[key]).ToList();
                }
                return this._typesSupported;
            }
            // Assigning null makes the next read rebuild the list from the processor table.
            set { this._typesSupported = value; }
        }
        
        private List<Type> _typesSupported;

        public List<Type> EventArgsNoRedirect { get; set; }
        

        public List<string> NoRedirectTypes { get; set; }

        public List<string> BroadcastTypes { get; set; }

        private Dictionary<string, RouterProcessorForType> _routerProcessors;

        public void DestinationPartitions(INotifier notifier, EventArgs e, List<int> returnList)
        {
            
        }

        private delegate void RouterProcessorForType(INotifier sender, EventArgs e, List<int> returnList);
    }
}
