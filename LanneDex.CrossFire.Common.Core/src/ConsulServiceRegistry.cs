/*
 * Reads string values from a Consul key-value store at the given address, blocking until each
 * lookup finishes. A lookup that throws an AggregateException is traced with its first inner
 * message and returns null. A response with any status other than OK also returns null.
 */
namespace LanneDex.CrossFire.Common.Core
{
    using Consul;
    using System;
    using System.Diagnostics;
    using System.Net;
    using System.Text;

    internal class ConsulServiceRegistry : IServiceRegistry
    {
        private readonly ConsulClient _consulClient;

        public ConsulServiceRegistry(Uri uri)
        {
            var config = new ConsulClientConfiguration
            {
                Address = uri
            };

            _consulClient = new ConsulClient(config);
        }

        public string GetValue(string key)
        {
            try
            {
                var result = _consulClient.KV.Get(key);
                result.Wait();

                // Only an OK response is decoded, using the platform default encoding, so values
                // must have been stored in that encoding.
                if (result.Result.StatusCode == HttpStatusCode.OK)
                    return Encoding.Default.GetString(result.Result.Response.Value);
            }
            catch (AggregateException ex)
            {
                Trace.WriteLine(string.Format("Could not retreive value for key: {0} from Consul: {1}", key, ex.InnerExceptions[0]?.Message));
            }

            return null;
        }
    }
}
