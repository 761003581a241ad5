/*
 * Sorts IP addresses with loopback first, then IPv4 before IPv6, then by address bytes. A null
 * host entry or list gives an empty sequence instead of null.
 */
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Linq;

namespace LanneDex.CrossFire.Common.Core
{
    public static class IPHostEntryExtensions
    {
        public class IPAddressComparer : IComparer<IPAddress>
        {
            public int Compare(IPAddress x, IPAddress y)
            {
                if (x == null && y == null) return 0;
                if (x == null && y != null) return -1;
                if (x != null && y == null) return 1;

                // Both addresses are mapped to the 16-byte IPv6 form, so IPv4 and IPv6 addresses
                // compare byte for byte.
                var bytesX = x.MapToIPv6().GetAddressBytes();
                var bytesY = y.MapToIPv6().GetAddressBytes();

                for (int i = 0; i < bytesX.Length; i++)
                {
                    if (bytesX[i] != bytesY[i])
                        return bytesX[i] - bytesY[i];
                }

                return 0;
            }

            public static IPAddressComparer Instance = new IPAddressComparer();
        }

        public static IEnumerable<IPAddress> GetAddresses(this IPHostEntry hostEntry)
        {
            return SortAddresses(hostEntry?.AddressList);
        }

        public static IEnumerable<IPAddress> SortAddresses(this IEnumerable<IPAddress> list)
        {
            // IPv4 comes before IPv6 because InterNetwork has a lower AddressFamily value than
            // InterNetworkV6.
            return list?.OrderByDescending(IPAddress.IsLoopback).ThenBy(ip => ip.AddressFamily).ThenBy(ip => ip, IPAddressComparer.Instance).ThenByDescending(ip =>
                        ip.IsIPv6SiteLocal || ip.IsIPv6LinkLocal) ?? Enumerable.Empty<IPAddress>();
        }
    }
}
