// Stand-in for the Consul client library's ConsulClient (not served by a registry here): the key/value
// reads that 078's ConsulServiceRegistry makes, done with an HTTP GET on <address>/v1/kv/<key>.
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using System.Web.Script.Serialization;

namespace Consul
{
    public class ConsulClientConfiguration
    {
        public Uri Address { get; set; }
    }

    public class KVPair
    {
        public string Key { get; set; }

        public byte[] Value { get; set; }
    }

    public class QueryResult<T>
    {
        public HttpStatusCode StatusCode { get; set; }

        public T Response { get; set; }
    }

    public class KV
    {
        private readonly HttpClient _http;
        private readonly Uri _address;

        internal KV(HttpClient http, Uri address)
        {
            _http = http;
            _address = address;
        }

        /// <summary>
        /// Reads one key. A missing key gives NotFound and no response.
        /// </summary>
        public async Task<QueryResult<KVPair>> Get(string key)
        {
            var result = new QueryResult<KVPair>();
            using (HttpResponseMessage response = await _http.GetAsync(new Uri(_address, "v1/kv/" + key.TrimStart('/'))).ConfigureAwait(false))
            {
                result.StatusCode = response.StatusCode;
                // Any status other than OK, NotFound included, returns here with that status, a
                // null Response and no exception; the Consul library instead throws a request
                // exception for any status other than OK or NotFound.
                if (response.StatusCode == HttpStatusCode.OK)
                {
                    string json = await response.Content.ReadAsStringAsync().ConfigureAwait(false);
                    var entries = new JavaScriptSerializer().Deserialize<List<Dictionary<string, object>>>(json);
                    if (entries != null && entries.Count > 0)
                    {
                        object value;
                        entries[0].TryGetValue("Value", out value);
                        object name;
                        entries[0].TryGetValue("Key", out name);
                        result.Response = new KVPair
                        {
                            Key = name as string,
                            Value = value is string ? Convert.FromBase64String((string)value) : null
                        };
                    }
                }
            }
            return result;
        }
    }

    public class ConsulClient : IDisposable
    {
        private readonly HttpClient _http = new HttpClient();

        public ConsulClient(ConsulClientConfiguration config)
        {
            KV = new KV(_http, config.Address);
        }

        public KV KV { get; private set; }

        public void Dispose()
        {
            _http.Dispose();
        }
    }
}
