namespace LanneDex.CrossFire.Common.ClientInterfaceLayer
{
    using System;
    using System.Collections.Generic;
    using LanneDex.CrossFire.Common.Core;

    /// <summary>
    /// Information on prioritized Host Names (Uris)
    /// </summary>
    public class PriorityUriInfo
    {
        /// <summary>
        /// Interactive host names
        /// </summary>
        private static List<string> _interactiveHostNames = new List<string>();

        /// <summary>
        /// Holds the ServerName
        /// </summary>
        private string _serverName;

        /// <summary>
        /// Initializes a new instance of the PriorityUriInfo class.
        /// </summary>
        /// <param name="uri">Host name for prioitizied uri.</param>
        public PriorityUriInfo(Uri uri)
        {
            this.Uri = ComparableUri.BuildComparableUri(uri);
        }

        /// <summary>
        /// Initializes a new instance of the PriorityUriInfo class.
        /// </summary>
        /// <param name="uriToWire">Host name for prioitized uri.</param>
        /// <param name="priority">Priority Value.</param>
        /// <param name="region">Region that this prioritized uri belongs to</param>
        /// <param name="isolated">is it an isolated site.</param>
        public PriorityUriInfo(Uri uriToWire, int priority, int region, bool isolated) 
            : this(uriToWire)
        {
            this.Isolated = isolated;
            this.Priority = priority;
            this.RegionID = region;
        }

        /// <summary>
        /// Gets or sets the Uri
        /// </summary>
        public ComparableUri Uri;

        /// <summary>
        /// Gets or sets the connection priority
        /// </summary>
        public int Priority = 1;

        /// <summary>
        /// Gets or sets the site region ID
        /// </summary>
        public int RegionID = 1;

        /// <summary>
        /// Gets or sets a value indicating whether the Uri is leaf to the connection
        /// </summary>
        public bool Isolated;

        /// <summary>
        /// Gets or sets a value indicating whether the clien is currently wired to this Uri
        /// </summary>
        public bool CurrentlyConnected = true;

        /// <summary>
        /// Gets or sets a value indicating whether Manual connection is being used.
        /// </summary>
        public bool ManuallyConnected;

        /// <summary>
        /// Gets a value indicating whether we want to wire into this Uri or not.
        /// </summary>
        public bool WireNotifications
        {
            get
            {
                bool retVal = false;
                try
                {
                    // A URI counts as wired if it is the current server or if this client is a
                    // routing service. Otherwise the manual flag decides.
                    if (ClientServerConnection.Instance.CurrentServerUri.Equals(Uri) || ClientServerConnection.Instance.ClientInfo.ClientType == ClientType.ClientRoutingService)
                    {
                        retVal = true;
                        return retVal;
                    }

                    retVal = ManuallyConnected;
                    return retVal;
                }
                finally
                {
                    // On every read, this getter also updates the shared interactive host list.
                    // The server name is looked up once and then cached.
                    if (string.IsNullOrEmpty(this._serverName))
                    {
                        ClientInfo cInfo = ClientServerConnection.Instance.GetClientInfo(this.Uri);
                        this._serverName = cInfo.ServerMachineName;
                    }

                    if (!string.IsNullOrEmpty(this._serverName))
                    {
                        // The list is static and shared by all instances, so every access locks
                        // it.
                        lock (_interactiveHostNames)
                        {
                            if (retVal)
                            {
                                if (!_interactiveHostNames.Contains(this._serverName))
                                {
                                    _interactiveHostNames.Add(this._serverName);
                                }
                            }
                            else
                            {
                                if (_interactiveHostNames.Contains(this._serverName))
                                {
                                    _interactiveHostNames.Remove(this._serverName);
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Gets the number of Interactive Sites (Servers)
        /// </summary>
        public static int InteractiveCount
        {
            get
            {
                // Count is read without the lock, so the value may be out of date.
                return _interactiveHostNames.Count;
            }
        }

        /// <summary>
        /// Indicates if the Host is currently interactive (wired)
        /// </summary>
        /// <param name="ApplicationServerHost">Application server host name</param>
        /// <returns>true if interactive</returns>
        public static bool IsHostInteractive(string ApplicationServerHost)
        {
            lock (_interactiveHostNames)
            {
                return _interactiveHostNames.Contains(ApplicationServerHost);
            }
        }

        /// <summary>
        /// Removes a host name from the list of interactive host names.
        /// </summary>
        /// <param name="ApplicationServerHost">host name to remove</param>
        internal static void RemoveHostName(string ApplicationServerHost)
        {
            lock (_interactiveHostNames)
            {
                _interactiveHostNames.Remove(ApplicationServerHost);
            }
        }

        /// <summary>
        /// Determines whether two objects are exactly the same.
        /// </summary>
        /// <param name="uriInfo">Ohter uri info to compare</param>
        /// <returns>true if equal; otherwise false</returns>
        public bool ExactEquals(PriorityUriInfo uriInfo)
        {
            if (uriInfo == null)
            {
                return false;
            }

            // Unlike Equals, this also compares isolation, priority and region.
            return uriInfo.Uri.Equals(this.Uri) && uriInfo.Isolated == this.Isolated && uriInfo.Priority == this.Priority && uriInfo.RegionID == this.RegionID;
        }

        /// <summary>
        /// Determines whether two objects are equal.
        /// </summary>
        /// <param name="obj">Other URI Info to compare.</param>
        /// <returns>true if equal; otherwise false.</returns>
        public override bool Equals(object obj)
        {
            // If both are same instance, return true.
            if (object.ReferenceEquals(this, obj))
            {
                return true;
            }

            PriorityUriInfo other = obj as PriorityUriInfo;
            if (other == null)
            {
                return false;
            }

            // Only the URI decides equality, so entries that differ only in priority still count
            // as equal.
            return other.Uri.Equals(this.Uri);
        }

        /// <summary>
        /// Gets the hash code of the object.
        /// </summary>
        /// <returns>The hash code value.</returns>
        public override int GetHashCode()
        {
            // The hash is taken from the URI, matching Equals.
            return this.Uri != null ? this.Uri.GetHashCode() : 0;
        }
    }
}
