/*
 * Caches translated type names per culture in a two-level concurrent dictionary, computing each
 * name once through CoreUtilities.GetTranslatedNameFromType and reusing it on later calls for the
 * same culture and type full name.
 */
namespace LanneDex.CrossFire.Common.DataServiceLayer
{
    using LanneDex.CrossFire.Common.Core;
    using System;
    using System.Collections.Concurrent;
    using System.Globalization;

    public static class MessageTypeNameDictionary
    {
        private static ConcurrentDictionary<CultureInfo, ConcurrentDictionary<string, string>> _namesDictionary = new ConcurrentDictionary<CultureInfo, ConcurrentDictionary<string, string>>();

        public static string GetName(Type messageType, CultureInfo cI)
        {
            ConcurrentDictionary<string, string> cultureNames = null;
            if (!_namesDictionary.TryGetValue(cI, out cultureNames))
            {
                // If two threads race here, TryAdd keeps only the first inner dictionary, and the
                // lookup below reads whichever one was stored.
                _namesDictionary.TryAdd(cI, new ConcurrentDictionary<string, string>());
            }
            cultureNames = _namesDictionary[cI];
            string name = string.Empty;
            if (!cultureNames.TryGetValue(messageType.FullName, out name))
            {
                name = CoreUtilities.GetTranslatedNameFromType(messageType, cI);
                cultureNames[messageType.FullName] = name;
            }
            return name;
        }
    }
}
