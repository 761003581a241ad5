using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.DataServiceLayer;
using System;
using System.Net;
using System.Text.RegularExpressions;

namespace LanneDex.CrossFire.Common.VideoObjects
{
    /// <summary>
    /// Utility class used for common validation functions
    /// </summary>
    public static class Validation
    {
        /// <summary>
        /// Maximum port value which can be assigned to video object switch configuration
        /// </summary>
        public const int MAXIMUM_PORT_CCTVSWITCH = 65535;

        /// <summary>
        /// Maximum time period between polls to keep connection alive
        /// </summary>
        public const int MAXIMUM_POLL_PERIOD = 100;

        /// <summary>
        /// Maximum delay without the response of the current poll
        /// </summary>
        public const int MAXIMUM_POLL_TIMEOUT_DELAY = 20;

        /// <summary>
        /// Maximum number of video communications integration errors allowed in a one day period
        /// </summary>
        public const int MAXIMUM_COMM_FAILURE_DELAY = 100;

        private static Regex regEx = new Regex(@"^(25[0-5]|2[0-4]\d|[01]?\d\d?)\.(25[0-5]|2[0-4][0-9]|[01]?\d\d?)\.(25[0-5]|2[0-4]\d|[01]?\d\d?)\.(25[0-5]|2[0-4]\d|[01]?\d\d?)$");

        /// <summary>
        /// Validates the given input is a valid IP address.
        /// </summary>
        /// <param name="ipAddress">IP Address to verify</param>
        /// <returns>True if the IP address is valid, otherwise false</returns>
        public static bool VerifyIPAddress(string ipAddress)
        {
            if (ipAddress == null)
            {
                throw new ArgumentNullException("ipAddress");
            }

            // Anything the IPv4 pattern rejects is accepted only if it contains a colon after the
            // first character and IPAddress.Parse succeeds, so an input starting with ':' (such as
            // "::1") is rejected here.
            if (!regEx.IsMatch(ipAddress))
            {
                bool hasFormatEx = false;
                if (ipAddress.IndexOf(':') > 0)
                {
                    try
                    {
                        IPAddress.Parse(ipAddress);
                    }
                    catch (FormatException)
                    {
                        hasFormatEx = true;
                    }
                    // IPAddress.Parse is used only to test the format; the parsed value is
                    // discarded.
                    if (!hasFormatEx)
                    {
                        return true;
                    }
                }
                return false;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// Verifies the given IP Address is unique by searching the datasource for the given IP address.
        /// </summary>
        /// <param name="ipAddress">IP Address to verify</param>
        /// <param name="objectId">object id to exclude from search</param>
        /// <returns>True if the IP Address is unique and can be used, otherwise false.</returns>
        public static bool VerifyIPAddressUnique(string ipAddress, int objectId)
        {
            object[] parameters;
            string query;
            // An objectId of zero or less is treated as a new object, so no object is excluded and
            // the ObjectId term and its parameter are both left out.
            if (objectId > 0)
            {
                // The parameter order must follow the '?' placeholders in the query: address,
                // excluded id, then the Template flag.
                parameters = new object[] { ipAddress, objectId, false };
                query = "IPAddress = ? and ObjectId != ? and Template=?";
            }
            else
            {
                parameters = new object[] { ipAddress, false };
                query = "IPAddress = ? and Template= ?";
            }

            DataServiceCollection results;
            results = ClientServerConnection.Instance.FindCollection(typeof(CCTVSwitch), query, parameters,
                null, Core.CollectionOptions.DontWait | Core.CollectionOptions.Synchronous | Core.CollectionOptions.StartOnFirstItem) as DataServiceCollection;
            // A null result is treated the same as no matches, so the address counts as unique for
            // this object type.
            if (results != null && results.Count > 0)
            {
                return false;
            }

            // This query has the same placeholders in the same order as the switch query, so the
            // same parameters array is reused.
            string cameraQuery;
            if (objectId > 0)
            {
                cameraQuery = "IPAddress = ? and ObjectId != ? and Template=?";
            }
            else
            {
                cameraQuery = "IPAddress = ? and Template=?";
            }

            results = ClientServerConnection.Instance.FindCollection(typeof(IPCamera), cameraQuery, parameters,
              null, Core.CollectionOptions.DontWait | Core.CollectionOptions.Synchronous | Core.CollectionOptions.StartOnFirstItem) as DataServiceCollection;
            if (results != null && results.Count > 0)
            {
                return false;
            }

            // Video servers are checked with the same query and parameters as switches; the
            // address must be unused by switches, cameras and video servers alike.
            results = ClientServerConnection.Instance.FindCollection(typeof(VideoServer), query, parameters,
              null, Core.CollectionOptions.DontWait | Core.CollectionOptions.Synchronous | Core.CollectionOptions.StartOnFirstItem) as DataServiceCollection;
            if (results != null && results.Count > 0)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Checks if the Ip Address and Port combination is unique.
        /// </summary>
        /// <param name="ipAddress">IP Address to verify</param>
        /// <param name="port">Port number to verify</param>
        /// <param name="objectId">object id to exclude from query</param>
        /// <returns>True if the IP Address and Port combination is unique and can be used, otherwise false.</returns>
        public static bool VerifyIPAddressPortUnique(string ipAddress, int port, int objectId)
        {
            object[] parameters;
            string query;
            // The same address may be reused with a different port; only the exact address and
            // port pair must be free.
            if (objectId > 0)
            {
                parameters = new object[] { ipAddress, port, objectId, false };
                query = "IPAddress = ? and Port = ? and ObjectId != ? and Template=?";
            }
            else
            {
                parameters = new object[] { ipAddress, port, false };
                query = "IPAddress = ? and Port = ? and Template= ?";
            }

            DataServiceCollection results;
            results = ClientServerConnection.Instance.FindCollection(typeof(CCTVSwitch), query, parameters,
                null, Core.CollectionOptions.DontWait | Core.CollectionOptions.Synchronous | Core.CollectionOptions.StartOnFirstItem) as DataServiceCollection;
            if (results != null && results.Count > 0)
            {
                return false;
            }

            // Switches store their port in Port and video servers in RemotePort, so the query is
            // rebuilt while the parameter values stay the same.
            if (objectId > 0)
            {
                parameters = new object[] { ipAddress, port, objectId, false };
                query = "IPAddress = ? and RemotePort = ? and ObjectId != ? and Template=?";
            }
            else
            {
                parameters = new object[] { ipAddress, port, false };
                query = "IPAddress = ? and RemotePort = ? and Template= ?";
            }

            results = ClientServerConnection.Instance.FindCollection(typeof(VideoServer), query, parameters,
              null, Core.CollectionOptions.DontWait | Core.CollectionOptions.Synchronous | Core.CollectionOptions.StartOnFirstItem) as DataServiceCollection;
            if (results != null && results.Count > 0)
            {
                return false;
            }

            return true;
        }
    }
}
