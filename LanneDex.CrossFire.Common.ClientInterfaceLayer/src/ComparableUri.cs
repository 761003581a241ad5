#region Using directives

using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using LanneDex.CrossFire.Common.Core;

#endregion

namespace LanneDex.CrossFire.Common.ClientInterfaceLayer
{
    ///<summary>
    ///Contains details of the comparison...
    ///</summary>
    [System.Serializable]
    public class ComparableUri : Uri
    {
        /// <summary>
        /// Holds a list of the comparable URI's
        /// </summary>
        private static readonly ConcurrentDictionary<string, ComparableUri> cUriDictionary = new ConcurrentDictionary<string, ComparableUri>();

        /// <summary>
        /// Initializes the <see cref="ComparableUri"/> class.
        /// </summary>
        static ComparableUri()
        {
            // start a timer to update all the uri's
            new System.Threading.Timer(
                state =>
                {
                    // Takes a snapshot so each refresh works on a fixed set while constructors
                    // keep adding entries.
                    foreach (var comparableUri in cUriDictionary.Values.ToArray())
                    {
                        // Rebuilds the parts in place. Every instance sharing these parts sees the
                        // new addresses, first after ten minutes and then every five.
                        comparableUri.comparableBits.BuildUri(comparableUri);
                    }
                }, null, new TimeSpan(0, 10, 0), new TimeSpan(0, 5, 0));
        }

        /// <summary>
        /// Shared by all instances built from the same original string. BuildUri locks on this
        /// object.
        /// </summary>
        private ComparablePartUri comparableBits { get; }

        /// <summary>
        /// Also true when no addresses were resolved, since All holds on an empty array.
        /// </summary>
        public bool OnlyLoopbackAvailable => MyIPAddresses.All(System.Net.IPAddress.IsLoopback);
        /// <summary>
        /// Determines whether the specified URI is local.
        /// </summary>
        /// <param name="uri">The URI.</param>
        /// <returns>
        ///   <c>true</c> if the specified URI is local; otherwise, <c>false</c>.
        /// </returns>
        public static bool IsLocal(ComparableUri uri)
        {
            // Host text checks come first; the address overlap only runs if none of them match.
            return uri.Host.Equals(CoreEnvironment.FQDNName, StringComparison.OrdinalIgnoreCase) ||
                   uri.Host.Equals(CoreEnvironment.MachineName, StringComparison.OrdinalIgnoreCase) ||
                   uri.Host.Equals("localhost", StringComparison.OrdinalIgnoreCase) ||
                   CoreEnvironment.IPAddresses.Any(ip => uri.MyIPAddresses.Contains(ip));
        }

        /// <summary>
        /// Compares the specified URI1.
        /// </summary>
        /// <param name="uri1">The URI1.</param>
        /// <param name="uri2">The URI2.</param>
        /// <returns></returns>
        public static bool Compare(string uri1, string uri2)
        {
            var comparableUri1 = BuildComparableUri(uri1);
            var comparableUri2 = BuildComparableUri(uri2);

            return comparableUri1.Equals(comparableUri2);

        }
        /// <summary>
        /// Compares the specified URI1.
        /// </summary>
        /// <param name="uri1">The URI1.</param>
        /// <param name="uri2">The URI2.</param>
        /// <returns></returns>
        public static bool Compare(Uri uri1, Uri uri2)
        {
            var comparableUri1 = BuildComparableUri(uri1);
            var comparableUri2 = BuildComparableUri(uri2);

            return comparableUri1.Equals(comparableUri2);

        }

        /// <summary>
        /// Compares the specified URI1.
        /// </summary>
        /// <param name="uri1">The URI1.</param>
        /// <param name="uri2">The URI2.</param>
        /// <returns></returns>
        public static bool Compare(Uri uri1, string uri2)
        {
            var comparableUri1 = BuildComparableUri(uri1);
            var comparableUri2 = BuildComparableUri(uri2);

            return comparableUri1.Equals(comparableUri2);

        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ComparableUri"/> class.
        /// </summary>
        /// <param name="uriString">The URI string.</param>
        public ComparableUri(string uriString)
            : base(FormatUriIntoDnsSafeUri(uriString).ToString())
        {
            // check to see if the uri is built on another uri
            ComparableUri curUri;
            if (cUriDictionary.TryGetValue(
                    uriString, out curUri))
            {
                // Reuses the cached parts, so no DNS lookup runs and IsLocalUri comes from the
                // first build.
                comparableBits = curUri.comparableBits;
            }
            else
            {
                this.comparableBits = new ComparablePartUri();
                this.comparableBits.BuildUri(new Uri(uriString));
                // Must follow BuildUri, because IsLocal reads MyIPAddresses from the parts just
                // built.
                this.IsLocalUri = IsLocal(this);

                // If another thread added this key first, that entry wins and this instance keeps
                // its own parts uncached.
                cUriDictionary.TryAdd(uriString, this);
            }
        }


        /// <summary>
        /// Initializes a new instance of the <see cref="ComparableUri"/> class.
        /// </summary>
        /// <param name="baseuri">The base uri.</param>
        public ComparableUri(Uri baseuri)
            : base(FormatUriIntoDnsSafeUri(baseuri.OriginalString).ToString())
        {
            // check to see if the uri is built on another uri
            ComparableUri curUri;
            // The cache key is the original text, so spellings that differ only in case get
            // separate entries.
            if (cUriDictionary.TryGetValue(baseuri.OriginalString, out curUri))
            {
                comparableBits = curUri.comparableBits;
            }
            else
            {
                comparableBits = new ComparablePartUri();
                comparableBits.BuildUri(baseuri);
                IsLocalUri = IsLocal(this);
                cUriDictionary.TryAdd(baseuri.OriginalString, this);
            }
        }

        /// <summary>
        /// Converts any URI's to a comparable version... 
        /// </summary>
        /// <param name="uri">The URI.</param>
        /// <returns></returns>
        public static ComparableUri BuildComparableUri(Uri uri)
        {
            // check to see if the uri is built on another uri
            var curUri = uri as ComparableUri;
            // An existing ComparableUri is returned as is, without a cache lookup.
            if (null != curUri)
            {
                return curUri;
            }

            if (!cUriDictionary.TryGetValue(uri.OriginalString, out curUri))
            {
                // create a new one then
                curUri = new ComparableUri(uri);
            }

            return curUri;
        }

        /// <summary>
        /// Converts any URI's to a comparable version... 
        /// </summary>
        /// <param name="uriAsString">The URI, as string.</param>
        /// <returns></returns>
        public static ComparableUri BuildComparableUri(String uriAsString)
        {
            // Throws UriFormatException for text that is not an absolute URI.
            return BuildComparableUri(new Uri(uriAsString));
        }

        /// <summary>
        /// All instances share one hash code, as equality is not based on the string form.
        /// </summary>
        /// <returns></returns>
        public override int GetHashCode()
        {
            // Equality can match different host texts through shared addresses or locality, so no
            // hash derived from the text could stay consistent with Equals. Every instance
            // therefore lands in one hash bucket.
            return 0;
        }

        /// <summary>
        /// Formats the URI into DNS safe URI.
        /// </summary>
        /// <param name="currentUri">The current URI.</param>
        /// <returns></returns>
        public static Uri FormatUriIntoDnsSafeUri(string currentUri)
        {
            return FormatUriIntoDnsSafeUri(new Uri(currentUri));
        }
        /// <summary>
        /// Formats the URI into DNS safe URI.
        /// </summary>
        /// <param name="currentUri">The current URI.</param>
        /// <returns></returns>
        public static Uri FormatUriIntoDnsSafeUri(Uri currentUri)
        {
            // check to see if the uri is built on another uri
            if (currentUri is ComparableUri cUri)
            {
                return cUri;
            }
            // A cached instance is returned without repeating the DNS lookup.
            if (cUriDictionary.TryGetValue(currentUri.OriginalString, out cUri))
            {
                return cUri;
            }


            string baseUri = string.Empty;
            string hostname = currentUri.Host;
            try
            {
                // An IP literal is kept in normalised form; otherwise the DNS host name is used.
                // If the lookup fails, hostname stays as the original host.
                hostname = System.Net.IPAddress.TryParse(currentUri.Host, out var ipadd) ? ipadd.ToString() : System.Net.Dns.GetHostEntry(currentUri.Host).HostName;
            }
            catch (Exception)
            {
                // just swallow this exception...
            }
            finally
            {
                // IPv6 literals need brackets to form a valid authority, e.g. ::1 becomes [::1].
                string format = System.Net.IPAddress.TryParse(hostname, out var oip) && oip.AddressFamily ==
                    System.Net.Sockets.AddressFamily.InterNetworkV6
                    ? string.Format("[{0}]", hostname)
                    : string.Format("{0}", hostname);
                baseUri = currentUri.Port >= 0
                    ? string.Format("{0}://{1}:{2}{3}", currentUri.Scheme, format, currentUri.Port,
                        currentUri.LocalPath)
                    : string.Format("{0}://{1}{2}", currentUri.Scheme, format, currentUri.LocalPath);
            }


            return new Uri(baseUri);
        }

        /// <summary>
        /// Determines whether the specified <see cref="T:System.Object"/> is equal to the current <see cref="T:System.Object"/>.
        /// </summary>
        /// <param name="comparand">The comparand.</param>
        /// <returns>
        /// true if the specified <see cref="T:System.Object"/> is equal to the current <see cref="T:System.Object"/>; otherwise, false.
        /// </returns>
        public override bool Equals(object comparand)
        {
            if (comparand == null)
            {
                return false;
            }
            var testUri = comparand as ComparableUri;
            if (testUri == null)
            {
                var u = comparand as Uri;
                if (null != u)
                {
                    // Comparing with a plain Uri or string builds a new instance, which may do DNS
                    // lookups and add a cache entry.
                    testUri = new ComparableUri(u);
                }
                else
                {
                    var s = comparand as string;
                    if (s == null)
                        return false;
                    testUri = new ComparableUri(s);
                }
            }

            // if we dont have anything to compare, then do a basic string compare
            if (string.IsNullOrWhiteSpace(testUri.FormattedUriCompareString) ||
                string.IsNullOrWhiteSpace(FormattedUriCompareString))
            {
                // An empty compare string means BuildUri failed on that side, so only the short
                // host and path are compared as text.
                return StripProtocolAndPort(testUri.AbsoluteUri).
                    Equals(StripProtocolAndPort(AbsoluteUri), StringComparison.OrdinalIgnoreCase);
            }

            // Needs the same port and the same path and query, plus at least one shared address.
            if ((Port == testUri.Port) &&
                 (PathAndQuery == testUri.PathAndQuery) && MyIPAddresses.Any(ip => testUri.MyIPAddresses.Contains(ip)))
            {
                return true;
            }


            // also check to see what the server would do if the URI was a dns name...
            if (testUri.FormattedUriCompareString.Equals(FormattedUriCompareString, StringComparison.OrdinalIgnoreCase))
            {
                // Compare strings hold the first sorted address and the upper-cased path, ignoring
                // port and query.
                return true;
            }

            // else.. we have an option to check the url as a basic URI..
            if (testUri.FormattedUriCompareString.EndsWith("/Basic", StringComparison.OrdinalIgnoreCase) || FormattedUriCompareString.EndsWith("/Basic", StringComparison.OrdinalIgnoreCase))
            {
                if (System.Text.RegularExpressions.Regex.Replace(testUri.FormattedUriCompareString, "/Basic", "", System.Text.RegularExpressions.RegexOptions.IgnoreCase).
                    Equals(System.Text.RegularExpressions.Regex.Replace(FormattedUriCompareString, "/Basic", "", System.Text.RegularExpressions.RegexOptions.IgnoreCase), StringComparison.OrdinalIgnoreCase)) return true;
            }

            // Two local URIs count as equal whatever their port or path.
            return testUri.IsLocalUri && IsLocalUri;
        }

        /// <summary>
        /// Strips the protocol and port.
        /// </summary>
        /// <param name="uri">The URI.</param>
        /// <returns></returns>
        private static string StripProtocolAndPort(string uri)
        {
            if (string.IsNullOrWhiteSpace(uri))
            {
                return uri;
            }

            var uriSplit = uri.Split(new[] { ':' });
            if (uriSplit.Length <= 1)
            {
                return uri;
            }

            // More than two colons, as in IPv6 literals or user info, leaves the text unchanged.
            if (uriSplit.Length > 3)
            {
                // can't split names or http time stamps.. so just return the name
                return uri;
            }

            uri = uriSplit[1];
            if (uri == null)
                return uri;
            var hostEnd = uri.IndexOf('/', uri.StartsWith("//", StringComparison.Ordinal) ? 2 : 0);
            var hostPart = hostEnd < 0 ? uri : uri.Substring(0, hostEnd);
            var splitnicename = hostPart.Split(new[] { '.' }, StringSplitOptions.RemoveEmptyEntries);
            if (splitnicename.Length != 0 && !System.Net.IPAddress.TryParse(hostPart.TrimStart('/'), out _))
            {
                // Keeps only the first label of the host, so "//srv.dom" becomes "//srv".
                uri = splitnicename[0] + uri.Substring(hostPart.Length);
            }

            // Without a port the path stays attached to the host part, e.g. "//srv/a".
            if (uriSplit.Length <= 2)
            {
                return uri;
            }

            var pathSplit = uriSplit[2].Split(new[] { '/' });
            if (pathSplit.Length <= 1)
            {
                return uri;
            }

            return string.Format("{0}/{1}", uri, string.Join("/", pathSplit, 1, pathSplit.Length - 1));
        }

        /// <summary>
        /// ==s the specified a.
        /// </summary>
        /// <param name="a">A.</param>
        /// <param name="b">The b.</param>
        /// <returns></returns>
        public static bool operator ==(ComparableUri a, ComparableUri b)
        {
            // The casts to object stop these checks from calling this operator again.
            if ((object)a == null && (object)b == null)
            {
                return true;
            }
            if ((object)a == null || (object)b == null)
            {
                return false;
            }
            return a.Equals(b);
        }

        /// <summary>
        /// !s the specified a.
        /// </summary>
        /// <param name="a">A.</param>
        /// <param name="b">The b.</param>
        /// <returns></returns>
        public static bool operator !=(ComparableUri a, ComparableUri b)
        {
            return (!(a == b));
        }

        /// <summary>
        /// Gets the formatted URI compare string.
        /// </summary>
        /// <value>The formatted URI compare string.</value>
        public string FormattedUriCompareString => comparableBits.FormattedUriCompareString;

        /// <summary>
        /// Clears the comparables.
        /// </summary>
        public static void ClearComparables()
        {
            // Only empties the cache. Existing instances keep their parts, but the timer no longer
            // refreshes them.
            cUriDictionary.Clear();
        }

        /// <summary>
        /// Adds the app server URI.
        /// </summary>
        /// <param name="appuri">The appuri.</param>
        /// <param name="appIP">The app IP.</param>
        public static void addAppServerURI(string appuri, string appIP)
        {
            // Overwrites any earlier entry for the same key. BuildUri looks it up by the URI text
            // only after both DNS lookups fail.
            ComparableUri.ComparablePartUri._configuredAppServerIPs[appuri] = appIP;
        }

        /// <summary>
        /// Gets a value indicating whether this instance is local URI.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance is local URI; otherwise, <c>false</c>.
        /// </value>
        public bool IsLocalUri
        {
            get { return comparableBits.IsLocalUri; }
            private set { comparableBits.IsLocalUri = value; }
        }

        /// <summary>
        /// Gets the my IP addresses.
        /// </summary>
        /// <value>The my IP addresses.</value>
        public System.Net.IPAddress[] MyIPAddresses => comparableBits.MyIPAddresses;

        private class ComparablePartUri
        {
            /// <summary>
            /// Keys are matched ignoring case.
            /// </summary>
            internal static readonly ConcurrentDictionary<string, string> _configuredAppServerIPs = new ConcurrentDictionary<string, string>(StringComparer.OrdinalIgnoreCase);

            /// <summary>
            /// Gets a value indicating whether this instance is local URI.
            /// </summary>
            /// <value>
            /// <c>true</c> if this instance is local URI; otherwise, <c>false</c>.
            /// </value>
            internal bool IsLocalUri { get; set; }

            /// <summary>
            /// Gets the formatted URI compare string.
            /// </summary>
            /// <value>The formatted URI compare string.</value>
            internal string FormattedUriCompareString { get; private set; }

            /// <summary>
            /// Gets my IP addresses.
            /// </summary>
            /// <value>My IP addresses.</value>
            internal System.Net.IPAddress[] MyIPAddresses { get; private set; } = new System.Net.IPAddress[] { };

            /// <summary>
            /// Builds the URI.
            /// </summary>
            /// <param name="currentUri">The current URI.</param>
            internal void BuildUri(Uri currentUri)
            {
                // Serialises the timer refresh with the first build on the same shared parts.
                lock (this)
                {
                    // Any failure below leaves the compare string empty, which sends Equals to its
                    // text fallback.
                    try
                    {
                        var hostname = currentUri.Host;

                        System.Net.IPHostEntry entry = null;
                        System.Net.IPAddress ipaddress = null;

                        // For "localhost" the machine's own name is resolved instead.
                        var safehost = System.Net.Dns.GetHostName();
                        hostname = safehost;

                        bool convertedAddress = false;
                        /// New sorting method that Orders the IP End Points, if loopback is there (localhost) then we use it.
                        /// else attempt to obtain a IPV6 address.
                        if (!currentUri.Host.Equals("localhost", StringComparison.OrdinalIgnoreCase))
                        {
                            // An IP literal is reverse-resolved. If that yields a name,
                            // convertedAddress is cleared so the name is forward-resolved below.
                            convertedAddress = System.Net.IPAddress.TryParse(currentUri.Host, out ipaddress);
                            hostname = currentUri.Host;
                            if (convertedAddress)
                            {
                                try
                                {
                                    entry = System.Net.Dns.GetHostEntry(ipaddress);
                                    if (!string.IsNullOrWhiteSpace(entry?.HostName))
                                    {
                                        hostname = entry.HostName;
                                        convertedAddress = false;
                                    }
                                }
                                catch
                                {
                                    // Dont worry, we will try again later.
                                }
                            }
                        }
                        var firstPartHostname = currentUri.Host.Split('.').FirstOrDefault();
                        // If we are not using an IP address, as per the above, then attempt to get the host details.
                        if (!convertedAddress)
                        {
                            try
                            {
                                entry = System.Net.Dns.GetHostEntry(hostname);
                            }
                            catch (Exception)
                            {
                                // just swallow this exception... we check in a minute if it is assigned...
                                try
                                {
                                    // Retries with the short name when the full name does not
                                    // resolve.
                                    if (!string.IsNullOrEmpty(firstPartHostname)) { entry = System.Net.Dns.GetHostEntry(firstPartHostname); }
                                }
                                catch (Exception)
                                {
                                    // just swallow this exception... we check in a minute if it is assigned...
                                    if (!_configuredAppServerIPs.TryGetValue(currentUri.ToString(), out string localip) || !System.Net.IPAddress.TryParse(localip, out ipaddress))
                                    {
                                        ipaddress = null;
                                    }
                                    else
                                    {
                                        entry = new System.Net.IPHostEntry { AddressList = new[] { ipaddress } };
                                    }
                                }
                            }
                        }

                        // build a copy of the host name end hostname addresses...
                        IEnumerable<System.Net.IPAddress> listofAddresses = entry.AddressList;
                        // When the host names this machine, the loopback addresses are merged in
                        // so it shares an address with "localhost".
                        if ((CoreEnvironment.MachineName.Equals(firstPartHostname, StringComparison.OrdinalIgnoreCase))
                            || (safehost.Equals(firstPartHostname, StringComparison.OrdinalIgnoreCase))
                            || (firstPartHostname.Equals("localhost", StringComparison.OrdinalIgnoreCase)))
                        {
                            try
                            {
                                System.Net.IPHostEntry localHost = System.Net.Dns.GetHostEntry("localhost");
                                if (localHost != null)
                                    listofAddresses = listofAddresses.Union(localHost.AddressList).Distinct();
                            }
                            catch { }
                        }
                        // The first address in this order becomes the compare string's host.
                        MyIPAddresses = listofAddresses.SortAddresses().ToArray();

                        // get the first address from this list...
                        ipaddress = MyIPAddresses.FirstOrDefault();
                        string format = ipaddress.AddressFamily == System.Net.Sockets.AddressFamily.InterNetworkV6
                                        ? string.Format("[{0}]", ipaddress)
                                        : string.Format("{0}", ipaddress);

                        FormattedUriCompareString = string.Format("//{0}{1}", format, currentUri.LocalPath).ToUpperInvariant();
                    }
                    catch
                    {
                        // models thrown an exception if we cant do the dns stuff.
                        FormattedUriCompareString = string.Empty;
                    }
                }
            }
        }
    }
}
