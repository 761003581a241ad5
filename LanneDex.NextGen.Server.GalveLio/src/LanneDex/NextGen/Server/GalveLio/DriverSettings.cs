/*
 * Reads driver connection settings lazily from custom system variables in the "AssaAbloy" group.
 * Each value is cached in a static field after its first lookup, and a built-in default is used
 * when the variable is absent. The integer settings query again whenever the cached value is zero
 * or negative, so a stored non-positive value is never kept.
 */
using LanneDex.NextGen.Common.AssaAbloyObjects;

namespace LanneDex.NextGen.Server.GalveLio
{
    public static class DriverSettings
    {
        private static int _clientTimeout = -1;
        public static int ClientTimeout
        {
            get
            {
                // Zero or below counts as not yet read. A missing variable yields 60, while a
                // variable holding 0 is stored and then fetched again on every read.
                if (_clientTimeout <= 0)
                {
                    _clientTimeout = AssaAbloySystemVariables.GetCustomSystemVariables("AssaAbloyDSRConnectionTimeout", "AssaAbloy")?.IntValue ?? 60;
                }

                return _clientTimeout;
            }
        }

        private static int _callbackPortNumber = -1;
        public static int CallbackPortNumber
        {
            get
            {
                if (_callbackPortNumber <= 0)
                {
                    // Same rule as the timeout: a missing variable gives 41101, and a non-positive
                    // value is looked up again on the next read.
                    _callbackPortNumber = AssaAbloySystemVariables.GetCustomSystemVariables("AssaAbloyDSRCallbackPortNumber", "AssaAbloy")?.IntValue ?? 41101;
                }

                return _callbackPortNumber;
            }
        }

        private static bool? _clientEncryption;
        public static bool ClientEncryption
        {
            get
            {
                // The nullable field separates "not read yet" from false. A missing variable
                // caches false, so later reads do not query again.
                if (!_clientEncryption.HasValue)
                {
                    var systemVariables = AssaAbloySystemVariables.GetCustomSystemVariables("AssaAbloyDSRConnectionEncryption", "AssaAbloy");
                    _clientEncryption = systemVariables != null ? systemVariables.BoolValue : default;
                }

                return _clientEncryption.Value;
            }
        }

        private static string _assaAbloyClientCertificateCommonName = null;
        public static string ClientCertificateCommonName
        {
            get
            {
                // An empty string counts as unread, just like null, so an empty configured value
                // is looked up again on each read.
                if (string.IsNullOrEmpty(_assaAbloyClientCertificateCommonName))
                {
                    _assaAbloyClientCertificateCommonName = AssaAbloySystemVariables.GetCustomSystemVariables("AssaAbloyClientCertificateCommonName ", "AssaAbloy")?.StringValue ?? "clientuser";
                }

                return _assaAbloyClientCertificateCommonName;
            }
        }
    }
}
