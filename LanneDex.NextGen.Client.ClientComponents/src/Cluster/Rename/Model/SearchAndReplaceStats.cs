using System;
using System.Collections.Generic;
using System.Text;

namespace LanneDex.NextGen.Client.ClientComponents.Cluster.Rename.Model
{
    /// <summary>
    /// How many objects of each kind a search and replace over the cluster's names renamed.
    /// </summary>
    public class SearchAndReplaceStats
    {
        private readonly SortedDictionary<ClusterObjectTypes, int> _counts = new SortedDictionary<ClusterObjectTypes, int>();

        /// <summary>
        /// Counts one renamed object of the given kind.
        /// </summary>
        public void Add(ClusterObjectTypes clusterObjectType)
        {
            int count;
            _counts.TryGetValue(clusterObjectType, out count);
            _counts[clusterObjectType] = count + 1;
        }

        /// <summary>
        /// One line "kind: count" for each kind renamed; empty when nothing was renamed.
        /// </summary>
        public string Formatted()
        {
            StringBuilder text = new StringBuilder();
            foreach (KeyValuePair<ClusterObjectTypes, int> count in _counts)
            {
                text.AppendFormat("{0}: {1}{2}", count.Key, count.Value, Environment.NewLine);
            }
            return text.ToString();
        }
    }
}
