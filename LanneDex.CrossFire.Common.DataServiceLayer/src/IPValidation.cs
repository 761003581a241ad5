/*
 * Checks an IP address string in two ways: its format, by an IPv4 pattern or an IPv6 parse, and
 * its uniqueness, by asking the server for non-template BiDirectionalDevice records with that
 * address.
 */
using System;
using System.Net;
using System.Text.RegularExpressions;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;

namespace LanneDex.CrossFire.Common.DataServiceLayer
{
    public static class IPValidation
    {
        private static Regex regEx = new Regex(@"^(25[0-5]|2[0-4]\d|[01]?\d\d?)\.(25[0-5]|2[0-4][0-9]|[01]?\d\d?)\.(25[0-5]|2[0-4]\d|[01]?\d\d?)\.(25[0-5]|2[0-4]\d|[01]?\d\d?)$");

        /// <summary>
        /// Method checks if ipAddress is in proper format and IPv4 is valid.
        /// </summary>        
        public static bool VerifyIPAddress(string ipAddress)
        {
            if (ipAddress == null)
            {
                throw new ArgumentNullException("ipAddress");
            }

            if (false == regEx.IsMatch(ipAddress))
            {
                bool parseFailed = false;
                // A string that fails the IPv4 pattern is tried as IPv6 only when its first colon
                // is past index 0; any other string returns false.
                if (ipAddress.IndexOf(':') > 0)
                {
                    try
                    {
                        IPAddress.Parse(ipAddress);
                    }
                    catch (FormatException)
                    {
                        parseFailed = true;
                    }

                    if (!parseFailed)
                    {
                        return true;
                    }
                }
                return false;
            }

            return true;
        }

        /// <summary>
        /// Checks if ipAddress is unique, ignoring objectId.        
        /// </summary>        
        public static bool VerifyIPAddressUnique(string ipAddress, int objectId)
        {
            object[] filterParamValues;
            string filterText;

            // A nonzero objectId excludes that object's own record, so re-checking an existing
            // device's unchanged address does not count as a duplicate.
            if (objectId != 0)
            {
                filterParamValues = new object[] { ipAddress, objectId, false };
                filterText = "IPAddress = ? and ObjectId != ? and Template=?";
            }
            else
            {
                filterParamValues = new object[] { ipAddress, false };
                filterText = "IPAddress = ? and Template= ?";
            }
                
            DataServiceCollection duplicates = ClientServerConnection.Instance.FindCollection(typeof(BiDirectionalDevice), filterText, filterParamValues, null, CollectionOptions.PreserveSmartUpdateIdentity) as DataServiceCollection;
            // Any matching record means the address is taken.
            if (duplicates != null && duplicates.Count > 0)
            {
                duplicates.Dispose();
                return false;
            }

            return true;
        }
    }
}
