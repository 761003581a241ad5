/*
 * Stores per-server SDK settings (a version and a compatibility value) in a concurrent dictionary
 * keyed by ComparableUri. Lookups by Uri, string or server object turn the key into a
 * ComparableUri with BuildComparableUri, and every getter returns null for an absent key.
 */
using System;
using System.Collections.Concurrent;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Extensions;
using TORLEVO.Enterprise.Common.EventManagement;

namespace TORLEVO.Enterprise.Common.Services
{
    /// <summary>
    /// How SDK service should be used for this connection.
    /// </summary>
    public class SyncInfo
    {
        public SyncInfo()
        {
        }

        /// <summary>
        /// Copies both settings from si, which must not be null.
        /// </summary>
        public SyncInfo(SyncInfo si)
        {
            this.SDKVersion = si.SDKVersion;
            this.SyncCompatibility = si.SyncCompatibility;
        }

        public Version SDKVersion { get; set; } 

        public SyncCompatibility SyncCompatibility { get; set; }
    }

    /// <summary>
    /// Extension to generic dictionary to be able to find items by Uri's path. 
    /// </summary>
    public class SyncInfoDictionary : ConcurrentDictionary<ComparableUri, SyncInfo>
    {
        public bool ContainsKey(Uri uri)
        {
            return base.ContainsKey(ComparableUri.BuildComparableUri(uri));
        }

        [CLSCompliant(false)]
        public bool ContainsKey(CoreApplicationServer appServer)
        {
            return base.ContainsKey(ComparableUri.BuildComparableUri(appServer.ApplicationServerUri));
        }

        [CLSCompliant(false)]
        public SyncInfo this[CoreApplicationServer item]
        {
            // Goes through the ComparableUri indexer, so an unknown server yields null instead of
            // throwing.
            get { return this[ComparableUri.BuildComparableUri(item.ApplicationServerUri)]; }
            set { base[ComparableUri.BuildComparableUri(item.ApplicationServerUri)] = value; }
        }
        public SyncInfo this[ComparableUri item]
        {
            // A missing key gives null rather than the KeyNotFoundException the base indexer
            // throws; the key is used as given, not rebuilt.
            get { return base.ContainsKey(item) == false ? null : base[item]; }
            // Unlike the getter, the setter rebuilds the key with BuildComparableUri before
            // storing it.
            set { base[ComparableUri.BuildComparableUri(item)] = value; }
        }

        public new SyncInfo this[Uri item]
        {
            get { return this[ComparableUri.BuildComparableUri(item)]; }
            set { base[ComparableUri.BuildComparableUri(item)] = value; }
        }

        public new SyncInfo this[string item]
        {
            get { return this[ComparableUri.BuildComparableUri(item)]; }
            set { base[ComparableUri.BuildComparableUri(item)] = value; }
        }
    }
}
