/*
 * Translates log message fragments into display text for a culture, either by looking a string up
 * in a .NET ResourceManager or by formatting dates, times, tick counts and type names. All state
 * is static: a Hashtable of ResourceManagers keyed by resource name, which the loader methods fill
 * on demand under the table's SyncRoot lock, and a per-culture list of managers whose lookups have
 * thrown. The key-based TranslateMessage reads that table and, on a miss, calls LoadResourceData
 * for the message format before it retries. The Type-based TranslateMessage instead resolves
 * strings through CoreUtilities using the sender's type. TranslateResource goes through
 * GetResourceString, which registers managers with LoadResource(Type) and then searches the
 * sender's entry, this assembly's default entry and finally every registered manager. The
 * exception types caught while translating become an empty string or the raw message.
 */
namespace LanneDex.CrossFire.Common.LogMessageFormats
{
    using System;
    using System.IO;
    using System.Text;
    using System.Collections;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Globalization;
    using System.Reflection;
    using System.Resources;
    using LanneDex.CrossFire.Common.Core;
    using LanneDex.CrossFire.Common.DataServiceLayer;
    using LanneDex.CrossFire.Common.ObjectDefinitions;
    using LanneDex.CrossFire.Common.ClientInterfaceLayer;
    using LanneDex.CrossFire.Common.Shared;

    /// <summary>
    /// Loads message formats and gives a way for translating the messages.
    /// </summary>
    public sealed class ResourceHolder
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ResourceHolder"/> class.
        /// 
        /// To prevent instance creation
        /// </summary>
        private ResourceHolder()
        {
        }

        /// <summary>
        /// Translates a message.
        /// </summary>
        /// <param name="culture">The culture to translate the message.</param>
        /// <param name="message">The actual message to translate.</param>
        /// <param name="resourceKey">The resource key of the class that have sent the message.</param>
        /// <param name="messageType">The message type name of this message.</param>
        /// <param name="formatId">The format ID that the message is compatible with.</param>
        /// <param name="method">An option used to decide how the translation should be done.</param>
        /// <returns>The translated message.</returns>
        public static string TranslateMessage(CultureInfo culture, object message, string resourceKey, string messageType, int formatId, LogFormatTranslationOptions method)
        {
            // Wraps the culture with a null TimeZone, so TIME_ZONE_TIME conversions in the full
            // overload use the machine's own local time zone.
            return ResourceHolder.TranslateMessage(new LocalizationInfo() { Culture = culture, TimeZone = null }, message, resourceKey, messageType, formatId, method);
        }

        /// <summary>
        /// Translates a message.
        /// </summary>
        /// <param name="culture">The culture to translate the message.</param>
        /// <param name="message">The actual message to translate.</param>
        /// <param name="classType">The classType of the class that have sent the message.</param>
        /// <param name="method">An option used to decide how the translation should be done.</param>
        /// <returns>The translated message.</returns>
        public static string TranslateMessage(CultureInfo culture, object message, Type classType, LogFormatTranslationOptions method)
        {
            // Same wrapping as the overload above, then hands off to the overload that resolves
            // strings through the sender's type instead of the cached resource managers.
            return ResourceHolder.TranslateMessage(new LocalizationInfo(){Culture = culture, TimeZone = null}, message, classType, method);
        }

        /// <summary>
        /// Translates a message.
        /// </summary>
        /// <param name="localInfo">Culture and TimeZone to translate the message.</param>
        /// <param name="message">The actual message to translate.</param>
        /// <param name="resourceKey">The resource key of the class that have sent the message.</param>
        /// <param name="messageType">The message type name of this message.</param>
        /// <param name="formatId">The format ID that the message is compatible with.</param>
        /// <param name="method">An option used to decide how the translation should be done.</param>
        /// <returns>The translated message.</returns>
        public static string TranslateMessage(LocalizationInfo localInfo, object message, string resourceKey, string messageType, int formatId, LogFormatTranslationOptions method)
        {
            // Every branch below turns a null lookup result into this empty string, so the value
            // returned is never null.
            string messageStr = String.Empty;

            // Null and empty-string messages return at once, before any resource manager is looked
            // up or loaded.
            if (message == null)
            {
                //nothing to translate
                return messageStr;
            }

            // Only string messages can be empty here; a DateTime or numeric message skips this
            // check and goes on to the switch.
            string stringMessage = message as String;
            if (stringMessage != null && 
                stringMessage.Length == 0)
            {
                //nothing to translate
                return messageStr;
            }

            // Culture drives both resource lookup and date formatting; TimeZone is read only by
            // the TIME_ZONE_TIME case and may be null.
            CultureInfo culture = localInfo.Culture;
            TimeZone timeZone = localInfo.TimeZone;

            try
            {
                // Stays null when no manager is cached or can be loaded; each case below has its
                // own handling for a null manager.
                ResourceManager rm = null;

                // A null resourceKey makes Hashtable.ContainsKey throw ArgumentNullException,
                // which the catch below turns into an empty result.
                if (!_resourceManagersMap.ContainsKey(resourceKey))
                {
                    // Format id 0 gives nothing to load a manager from, so the call returns empty
                    // at once for every option, including the date and time ones that would need
                    // no manager.
                    if (formatId == 0)
                    {
                        return messageStr;
                    }

                    //no entry of resource manager with the specific type name, so try to reload it
                    LogMessageFormatInformation format = JournalMessageFormats.GetFormatInfo(messageType, formatId);
                    // The counter is on the object returned by GetFormatInfo; a load is attempted
                    // only while the incremented count is below 2, so repeated misses for the same
                    // format object stop triggering reloads.
                    format.assemblyLoaded++;

                    if (format.assemblyLoaded < 2)
                    {
                        // LoadResourceData registers its manager under the resource name, so the
                        // retry below finds it only when the caller's resourceKey equals that
                        // name, or the default name for basic message types.
                        LoadResourceData(messageType, formatId);

                        if (_resourceManagersMap.ContainsKey(resourceKey))
                        {
                            rm = (ResourceManager)_resourceManagersMap[resourceKey];
                        }
                    }
                }
                else
                {
                    rm = (ResourceManager)_resourceManagersMap[resourceKey];
                }

                // The option decides how message is read: as a resource key, a dotted enum name, a
                // date or time value, a tick count or a type name.
                switch (method)
                {
                    case LogFormatTranslationOptions.Resource:
                    case LogFormatTranslationOptions.uResource:
                    case LogFormatTranslationOptions.lResource:
                    case LogFormatTranslationOptions.auResource:
                    case LogFormatTranslationOptions.Name:
                        // Translate     
                        if (rm != null)
                        {
                            // The message is cast to string here. GetString returns null for a
                            // missing key and throws MissingManifestResourceException when no
                            // resource set exists for the culture or its neutral fallback, which
                            // the catch maps to empty.
                            messageStr = rm.GetString((string)message, culture);
                        }

                        if (messageStr == null)
                        {
                            messageStr = String.Empty;
                        }

                        // Post-processing by option: auResource upper-cases all text, lResource
                        // lower-cases it, uResource capitalises only the first character, while
                        // Resource and Name return the resource text unchanged.
                        if (method == LogFormatTranslationOptions.auResource)
                        {
                            messageStr = messageStr.ToUpper(culture);
                        }
                        else if (method == LogFormatTranslationOptions.lResource)
                        {
                            messageStr = messageStr.ToLower(culture);
                        }
                        else if (method == LogFormatTranslationOptions.uResource)
                        {
                            // Example: "alarm raised" becomes "Alarm raised"; a one-character
                            // result such as "a" is simply upper-cased, and an empty result stays
                            // empty.
                            if (messageStr.Length > 1)
                            {
                                messageStr = Char.ToUpper(messageStr[0], culture) + messageStr.Substring(1);
                            }
                            else
                            {
                                messageStr = messageStr.ToUpper(culture);
                            }
                        }

                        break;
                    case LogFormatTranslationOptions.DATE_WO_WEEK:
                        {
                            // "D" is the culture's long date pattern; no manager is needed for
                            // this option.
                            DateTime time = ResourceHolder.ConvertToDateTime(message);
                            messageStr = time.ToString("D", culture);
                        }

                        break;
                    case LogFormatTranslationOptions.Enum:
                        if(rm != null)
                        {
                            string strMessage = (string)message;

                            if (!String.IsNullOrEmpty(strMessage))
                            {
                                // Enum messages are dotted names whose last segment is the
                                // resource key, e.g. "DoorState.Open" looks up "Open"; a name with
                                // no dot is used whole, and a message made only of dots leaves no
                                // segment and gives empty.
                                string[] items = strMessage.Split(new string[] { "." }, StringSplitOptions.RemoveEmptyEntries);
                                if (items.Length > 0)
                                {
                                    string key = items[items.Length - 1];
                                    messageStr = rm.GetString(key, culture);
                                }
                            }
                        }

                        // GetString yields null for a missing key; normalised here like the
                        // Resource case.
                        if (messageStr == null)
                        {
                            messageStr = String.Empty;
                        }
                        
                        break;
                    case LogFormatTranslationOptions.TIME_WO_SECONDS:
                        {
                            DateTime time = ResourceHolder.ConvertToDateTime(message);
                            // "T" is the culture's long time pattern.
                            messageStr = time.ToString("T", culture);
                        }
                        break;
                    case LogFormatTranslationOptions.DATE_TIME_WO_YEAR:
                        {
                            DateTime time = ResourceHolder.ConvertToDateTime(message);
                            // ToString with only a provider uses the culture's general "G"
                            // pattern, short date plus long time.
                            messageStr = time.ToString(culture);
                        }
                        break;
                    case LogFormatTranslationOptions.Date:
                        if (rm != null)
                        {
                            // The date pattern is itself a resource string, so the layout can
                            // differ per culture; if the key is absent GetString returns null and
                            // DateTime.ToString(null, culture) uses the general pattern.
                            string dateFormat = rm.GetString("LogFormatDateFormatString", culture);
                            DateTime time = ResourceHolder.ConvertToDateTime(message);
                            messageStr = time.ToString(dateFormat,culture);
                        }
                        else
                        {
                            // Without a manager the culture's long date pattern is used instead of
                            // a resource-supplied one.
                            DateTime time = ResourceHolder.ConvertToDateTime(message);
                            messageStr = time.ToString("D",culture);
                        }
                        break;
                    case LogFormatTranslationOptions.Time:
                        if (rm != null)
                        {
                            // Same scheme as Date with the LogFormatTimeFormatString resource; the
                            // no-manager fallback is the long time pattern.
                            string timeFormat = rm.GetString("LogFormatTimeFormatString", culture);
                            DateTime time = ResourceHolder.ConvertToDateTime(message);
                            messageStr = time.ToString(timeFormat,culture);
                        }
                        else
                        {
                            DateTime time = ResourceHolder.ConvertToDateTime(message);
                            messageStr = time.ToString("T",culture);
                        }
                        break;
                    case LogFormatTranslationOptions.Datetime:
                        if (rm != null)
                        {
                            // Same scheme with LogFormatDatetimeFormatString; the no-manager
                            // fallback is the culture's general pattern.
                            string dateTimeFormat = rm.GetString("LogFormatDatetimeFormatString", culture);
                            DateTime time = ResourceHolder.ConvertToDateTime(message);
                            messageStr = time.ToString(dateTimeFormat,culture);
                        }
                        else
                        {
                            DateTime time = ResourceHolder.ConvertToDateTime(message);
                            messageStr = time.ToString(culture);
                        } break;
                    case LogFormatTranslationOptions.TIME_ZONE_TIME:
                        {
                            // DateTime.ToLocalTime treats an Unspecified value, which
                            // DateTime.Parse produces for strings without an offset, as UTC, so
                            // such messages are read as UTC times.
                            DateTime time = ResourceHolder.ConvertToDateTime(message);
                            DateTime newTime = time.ToLocalTime();

                            // An explicit TimeZone from the LocalizationInfo takes precedence over
                            // the machine's zone; the culture-only overloads pass null and so use
                            // the machine zone.
                            if (timeZone != null)
                            {
                                newTime = timeZone.ToLocalTime(time);
                            }
                            else
                            {
                                newTime = time.ToLocalTime();
                            }

                            messageStr = newTime.ToString(culture);
                        }
                        break;
                    case LogFormatTranslationOptions.TimeSpan:
                        // The message is converted to a tick count of 100 ns units, e.g. 600000000
                        // becomes "00:01:00"; the text does not depend on culture, and a
                        // non-numeric string throws FormatException, which ProcessError maps.
                        messageStr = TimeSpan.FromTicks(Convert.ToInt64(message)).ToString();
                        break;
                    case LogFormatTranslationOptions.Type:
                        {
                            // The message names a type resolved through TypeManager; when it
                            // resolves, the type's translated display name is returned.
                            Type mesType = TypeManager.Instance[(string)message];
                            if (mesType != null)
                            {
                                messageStr = CoreUtilities.GetTranslatedNameFromType(mesType, culture);
                            }

                            if (messageStr == null)
                            {
                                messageStr = String.Empty;
                            }
                        }
                        break;
                    // Options with no case here translate to an empty string.
                    default:
                        messageStr = String.Empty;
                        break;
                }
            }
            catch (InvalidOperationException)
            {
                // Lookup failures of these three kinds give an empty result rather than the raw
                // message.
                messageStr = String.Empty;
            }
            catch (MissingManifestResourceException)
            {
                messageStr = String.Empty;
            }
            catch (ArgumentNullException)
            {
                // ArgumentNullException has to be caught before ArgumentException, from which it
                // derives, so null-argument failures stay empty instead of echoing the message.
                messageStr = String.Empty;
            }
            catch (FormatException)
            {
                // Parsing and argument failures fall back to the raw message when it is a string,
                // so an unparseable date string is shown as written; any other message type gives
                // empty.
                messageStr = ResourceHolder.ProcessError(message);
            }
            catch (ArgumentException)
            {
                messageStr = ResourceHolder.ProcessError(message);
            }

            return messageStr;
        }

        /// <summary>
        /// Method used to translate resource files in core objects, using given locale and resource key
        /// </summary>
        /// <param name="resourceKey">Key identifying resource.</param>
        /// <param name="resourceLocation">The method to return resourcestring</param>
        /// <param name="culture">The culture to translate the message.</param>
        /// <returns>The translated message.</returns>
        public static string TranslateResource(string resourceKey, string resourceLocation, CultureInfo culture)
        {
            // The location is a type name resolved by TypeManager; when it does not resolve,
            // GetResourceString receives null and returns an empty string.
            return ResourceHolder.GetResourceString(TypeManager.Instance[resourceLocation], resourceKey, culture);
        }

        /// <summary>
        /// Translates a message.
        /// </summary>
        /// <param name="localInfo">Culture and TimeZone to translate the message.</param>
        /// <param name="message">The actual message to translate.</param>
        /// <param name="classType">The class type of the class that have sent the message.</param>
        /// <param name="method">An option used to decide how the translation should be done.</param>
        /// <returns>The translated message.</returns>
        public static string TranslateMessage(LocalizationInfo localInfo, object message, Type classType, LogFormatTranslationOptions method)
        {
            // Mirrors the key-based overload but uses no manager cache: each string lookup goes
            // through CoreUtilities with the sender's type, and the caught exceptions are mapped
            // the same way.
            String messageStr = String.Empty;

            if (message == null)
            {
                //nothing to translate
                return messageStr;
            }

            string stringMessage = message as String;
            if (stringMessage != null && 
                stringMessage.Length == 0)
            {
                //nothing to translate
                return messageStr;
            }

            CultureInfo culture = localInfo.Culture;
            TimeZone timeZone = localInfo.TimeZone;

            try
            {
                switch (method)
                {
                    case LogFormatTranslationOptions.Resource:
                    case LogFormatTranslationOptions.uResource:
                    case LogFormatTranslationOptions.lResource:
                    case LogFormatTranslationOptions.auResource:
                    case LogFormatTranslationOptions.Name:
                        // Translate     
                        messageStr = CoreUtilities.GetTranslatedStringFromResourceId(classType, (string)message, culture);
                        // A missing translation becomes empty. No case-folding follows, so
                        // uResource, lResource and auResource give the same text as Resource in
                        // this overload.
                        if (messageStr == null)
                        {
                            messageStr = String.Empty;
                        }

                        break;
                    case LogFormatTranslationOptions.Enum:
                        // Same last-segment rule as the key-based overload: "Mode.Auto" looks up
                        // "Auto".
                        string strMessage = (string)message;
                        if (!String.IsNullOrEmpty(strMessage))
                        {
                            string[] items = strMessage.Split(new string[] { "." }, StringSplitOptions.RemoveEmptyEntries);
                            if (items.Length > 0)
                            {
                                string key = items[items.Length - 1];
                                messageStr = CoreUtilities.GetTranslatedStringFromResourceId(classType, key, culture);
                            }
                        }

                        if (messageStr == null)
                        {
                            messageStr = String.Empty;
                        }
                        break;
                    case LogFormatTranslationOptions.DATE_WO_WEEK:
                        {
                            DateTime time = ResourceHolder.ConvertToDateTime(message);
                            messageStr = time.ToString("D", culture);
                        }

                        break;
                    case LogFormatTranslationOptions.TIME_WO_SECONDS:
                        {
                            DateTime time = ResourceHolder.ConvertToDateTime(message);
                            messageStr = time.ToString("T", culture);
                        }
                        break;
                    case LogFormatTranslationOptions.DATE_TIME_WO_YEAR:
                        {
                            DateTime time = ResourceHolder.ConvertToDateTime(message);
                            messageStr = time.ToString(culture);
                        }
                        break;
                    case LogFormatTranslationOptions.Date:
                        {
                            // The date pattern is also looked up through the sender's type, so
                            // there is no separate no-manager branch; should the lookup give null,
                            // ToString uses the general pattern.
                            string dateFormat = CoreUtilities.GetTranslatedStringFromResourceId(classType, "LogFormatDateFormatString", culture);
                            DateTime time = ResourceHolder.ConvertToDateTime(message);
                            messageStr = time.ToString(dateFormat, culture);
                        }
                        break;
                    case LogFormatTranslationOptions.Time:
                        {
                            // Same scheme with LogFormatTimeFormatString.
                            string timeFormat = CoreUtilities.GetTranslatedStringFromResourceId(classType, "LogFormatTimeFormatString", culture);
                            DateTime time = ResourceHolder.ConvertToDateTime(message);
                            messageStr = time.ToString(timeFormat, culture);
                        }
                        break;
                    case LogFormatTranslationOptions.Datetime:
                        {
                            // Same scheme with LogFormatDatetimeFormatString.
                            string dateTimeFormat = CoreUtilities.GetTranslatedStringFromResourceId(classType, "LogFormatDatetimeFormatString", culture);
                            DateTime time = ResourceHolder.ConvertToDateTime(message);
                            messageStr = time.ToString(dateTimeFormat, culture);
                        } break;
                    // Same time zone handling as the key-based overload: an Unspecified value is
                    // read as UTC and converted to the given zone or the machine zone.
                    case LogFormatTranslationOptions.TIME_ZONE_TIME:
                        {
                            DateTime time = ResourceHolder.ConvertToDateTime(message);
                            DateTime newTime = time.ToLocalTime();

                            if (timeZone != null)
                            {
                                newTime = timeZone.ToLocalTime(time);
                            }
                            else
                            {
                                newTime = time.ToLocalTime();
                            }

                            messageStr = newTime.ToString(culture);
                        }
                        break;
                    case LogFormatTranslationOptions.TimeSpan:
                        // Tick count conversion as in the key-based overload, independent of
                        // culture.
                        messageStr = TimeSpan.FromTicks(Convert.ToInt64(message)).ToString();
                        break;
                    case LogFormatTranslationOptions.Type:
                        {
                            Type mesType = TypeManager.Instance[(string)message];
                            if (mesType != null)
                            {
                                messageStr = CoreUtilities.GetTranslatedNameFromType(mesType, culture);
                            }

                            if (messageStr == null)
                            {
                                messageStr = String.Empty;
                            }
                        }
                        break;
                    default:
                        messageStr = String.Empty;
                        break;
                }
            }
            catch (InvalidOperationException)
            {
                // Exception mapping matches the key-based overload: these three give empty,
                // FormatException and ArgumentException go through ProcessError.
                messageStr = String.Empty;
            }
            catch (MissingManifestResourceException)
            {
                messageStr = String.Empty;
            }
            catch (ArgumentNullException)
            {
                messageStr = String.Empty;
            }
            catch (FormatException)
            {
                messageStr = ResourceHolder.ProcessError(message);
            }
            catch (ArgumentException)
            {
                messageStr = ResourceHolder.ProcessError(message);
            }

            return messageStr;
        }

        /// <summary>
        /// Create key string for resource manager hashtable
        /// </summary>
        /// <param name="assemblyName">The assembly name</param>
        /// <param name="resourceName">The resource name</param>
        /// <returns></returns>
        public static string KeyString(string assemblyName, string resourceName)
        {
            // assemblyName does not affect the key: the key is the resource name, or this
            // assembly's default resource name when none is given, so managers from different
            // assemblies with the same resource name share one entry.
            string key;
            if (String.IsNullOrEmpty(resourceName))
            {
                key = "LanneDex.CrossFire.Common.LogMessageFormats.Resources";
            }
            else
            {
                key = resourceName;
            }

            return key;
        }

        /// <summary>
        /// Create key string for resource manager hashtable
        /// </summary>
        /// <param name="classType">The type being used for getting the object.</param>
        /// <returns></returns>
        public static string KeyString(Type classType)
        {
            // Example: a type in namespace Foo.Bar gives "Foo.Bar.Properties.Resources", the same
            // key LoadResource(Type) registers and GetResourceString reads.
            return String.Format("{0}.Properties.Resources", classType.Namespace);
        }

        /// <summary>
        /// Load the resource manager from the specific message format id.
        /// </summary>
        /// <param name="formatId">The specific message format id.</param>
        private static void LoadResource(int formatId)
        {
            // Resolves the resource assembly and resource name from the LogMessageFormat object
            // fetched for formatId, then registers a ResourceManager for it under its resource
            // name; every failure is only traced.
            try
            {
                Type logMessageFormatType = TypeManager.Instance["LanneDex.CrossFire.Common.Objects.LogMessageFormat"];
                ILogMessageFormat logMessageFormat = null;
                // Ids of 200000000 and above are not fetched, so logMessageFormat stays null and
                // the default manager from this assembly is registered.
                if (formatId < 200000000)
                {
                    logMessageFormat = (ILogMessageFormat)ClientServerConnection.Instance.FindObject(logMessageFormatType, new object[] { formatId }, true);
                }

                Assembly resourceAssembly = null;

                //find the assembly from the main thread execution path
                StringBuilder stringBuilder = new StringBuilder();
                string clientFilePath = string.Empty;
                // Builds a candidate directory: the application base directory with a trailing
                // backslash, followed by the format's AssemblyPath.
                if ((logMessageFormat != null) && (logMessageFormat.AssemblyPath != null))
                {
                    stringBuilder.Append(AppDomain.CurrentDomain.BaseDirectory);
                    if (!stringBuilder.ToString().EndsWith(@"\"))
                    {
                        stringBuilder.Append('\\');
                    }

                    // When running from a Client folder, that path is kept separately and the
                    // Client segment is cut from the builder: for C:\App\Client\ (length 14)
                    // Remove(6, 7) deletes \Client and leaves C:\App\.
                    if (stringBuilder.ToString().EndsWith(@"Client\"))
                    {
                        clientFilePath = stringBuilder.ToString();
                        stringBuilder.Remove(stringBuilder.Length - 8, 7);
                    }

                    if (!String.IsNullOrEmpty(logMessageFormat.AssemblyPath))
                    {
                        stringBuilder.Append(logMessageFormat.AssemblyPath);
                        if (clientFilePath.Length > 0)
                        {
                            clientFilePath += logMessageFormat.AssemblyPath;
                        }
                    }
                }

                // A missing format, an empty ResourceAssembly or the server log message formats
                // assembly name all mean the resources live in this assembly, so no file search is
                // done.
                if (logMessageFormat == null ||
                    String.IsNullOrEmpty(logMessageFormat.ResourceAssembly) ||
                    logMessageFormat.ResourceAssembly.Equals("LanneDex.CrossFire.Server.LogMessageFormats"))
                {
                    resourceAssembly = typeof(ResourceHolder).Assembly;
                }
                else
                {
                    // Search order, stopping at the first hit: the client folder plus
                    // AssemblyPath, the base folder plus AssemblyPath, the whole base directory
                    // tree, then the tree under the base directory's parent; only the last two
                    // include subdirectories.
                    if (clientFilePath.Length > 0)
                    {
                        resourceAssembly = FindAssembly(logMessageFormat.ResourceAssembly, clientFilePath, false);
                    }

                    if (resourceAssembly == null)
                    {
                        resourceAssembly = FindAssembly(logMessageFormat.ResourceAssembly, stringBuilder.ToString(), false);
                        if (resourceAssembly == null)
                        {
                            resourceAssembly = FindAssembly(logMessageFormat.ResourceAssembly, AppDomain.CurrentDomain.BaseDirectory, true);
                            if (resourceAssembly == null)
                            {
                                // Parent directory example: C:\App\Bin\ loses its trailing
                                // backslash to give C:\App\Bin, the last backslash is at index 6,
                                // and everything after it is removed, giving C:\App\. The index >
                                // 0 check skips a path with no backslash past its first character.
                                stringBuilder = new StringBuilder();
                                stringBuilder.Append(AppDomain.CurrentDomain.BaseDirectory);
                                if (stringBuilder.ToString().EndsWith(@"\"))
                                {
                                    stringBuilder.Remove(stringBuilder.Length - 1, 1);
                                }

                                int index = (stringBuilder.ToString()).LastIndexOf('\\');
                                if (index > 0 && index < stringBuilder.Length)
                                {
                                    stringBuilder.Remove(index + 1, stringBuilder.Length - index - 1);

                                    resourceAssembly = FindAssembly(logMessageFormat.ResourceAssembly, stringBuilder.ToString(), true);
                                }
                            }
                        }
                    }
                }

                if (resourceAssembly != null)
                {
                    string resourceName;

                    // Falls back to this assembly's default resource name when there is no format
                    // or it names no resource.
                    if (logMessageFormat == null || logMessageFormat.ResourceName == null || logMessageFormat.ResourceName.Length == 0)
                    {
                        resourceName = "LanneDex.CrossFire.Common.LogMessageFormats.Resources";
                    }
                    else
                    {
                        resourceName = logMessageFormat.ResourceName;
                    }

                    // Writes to the shared table happen under its SyncRoot; a manager built for a
                    // key already present is dropped, so the first registration for a resource
                    // name is kept.
                    lock (_resourceManagersMap.SyncRoot)
                    {
                        ResourceManager rm = new ResourceManager(resourceName, resourceAssembly);
                        // KeyString returns resourceName here, whatever ResourceAssembly holds.
                        string resKey = KeyString(logMessageFormat != null ? logMessageFormat.ResourceAssembly : null, resourceName);

                        if (!_resourceManagersMap.ContainsKey(resKey))
                        {
                            _resourceManagersMap.Add(resKey, rm);
                        }
                    }
                }
            }
            catch (ArgumentNullException ex)
            {
                // Failures are written to the trace only when the MessageFormatsResourceLoader
                // switch is at Error level or higher; nothing is rethrown and the table keeps
                // whatever was added before the failure.
                if (_trace.TraceError)
                {
                    System.Diagnostics.Trace.WriteLine(String.Format("Load resource exception ({0}): {1}", formatId, ex.Message), "ResourceHolder");
                }
            }
            catch (DataServiceException ex)
            {
                if (_trace.TraceError)
                {
                    System.Diagnostics.Trace.WriteLine(String.Format("Load resource exception ({0}): {1}", formatId, ex.Message), "ResourceHolder");
                }
            }
            catch (InvalidCastException ex)
            {
                if (_trace.TraceError)
                {
                    System.Diagnostics.Trace.WriteLine(String.Format("Load resource exception ({0}): {1}", formatId, ex.Message), "ResourceHolder");
                }
            }
            catch (Exception ex)
            {
                // This catch takes every other exception type, so no exception from the try block
                // reaches the caller.
                if (_trace.TraceError)
                {
                    System.Diagnostics.Trace.WriteLine(String.Format("Load resource exception ({0}): {1}", formatId, ex.Message), "ResourceHolder");
                }
            }
        }

        /// <summary>
        /// Looks up resourceKey in three stages, stopping at the first non-empty result: the
        /// manager of the location type's namespace, this assembly's default manager, then every
        /// registered manager; the result is empty when none matches.
        /// </summary>
        private static string GetResourceString(Type resourceLocation, string resourceKey, CultureInfo culture)
        {
            if (resourceLocation == null)
            {
                return String.Empty;
            }

            // Registers the managers for the location type first, so the keyed reads below can
            // find them.
            LoadResource(resourceLocation);

            string key = String.Empty;
            string retString = String.Empty;
            ResourceManager rm = null;

            // A type from this assembly skips the namespace lookup and goes straight to the
            // default manager.
            if (!resourceLocation.Assembly.Equals(typeof(ResourceHolder).Assembly))
            {
                key = resourceLocation.Namespace + ".Properties.Resources";
                // Hashtable returns null for an absent key, so a missing entry just leaves
                // retString empty.
                rm = _resourceManagersMap[key] as ResourceManager;
                if (rm != null)
                {
                    retString = rm.GetString(resourceKey, culture);
                }
            }

            if (String.IsNullOrEmpty(retString) || resourceLocation.Assembly.Equals(typeof(ResourceHolder).Assembly))
            {
                // This key equals the default key made by KeyString(null, null), which
                // LoadResource(Type) registers for types of this assembly.
                key = typeof(ResourceHolder).Namespace + ".Resources";
                rm = _resourceManagersMap[key] as ResourceManager;
                if (rm != null)
                {
                    retString = rm.GetString(resourceKey, culture);
                }
            }

            if (String.IsNullOrEmpty(retString))
            {
                // Last resort: try each registered manager in the table's enumeration order,
                // skipping those that already threw for this culture.
                List<ResourceManager> invalidRMs = null;
                foreach (ResourceManager r in _resourceManagersMap.Values)
                {
                    // Re-read inside the loop so a skip list created by the catch earlier in this
                    // same scan is picked up.
                    if (_invalidRMs.ContainsKey(culture))
                    {
                        invalidRMs = (_invalidRMs[culture]);
                    }

                    if (invalidRMs == null || !invalidRMs.Contains(r))
                    {
                        try
                        {
                            // GetString returns null for a missing key, which keeps the loop
                            // going; only a throw, such as MissingManifestResourceException when
                            // the manager has no resources for this culture or its fallback, puts
                            // the manager on this culture's skip list.
                            retString = r.GetString(resourceKey, culture);
                        }
                        catch (Exception)
                        {
                            if (!_invalidRMs.ContainsKey(culture))
                            {
                                _invalidRMs[culture] = new List<ResourceManager>(); 
                            }

                            if (!_invalidRMs[culture].Contains(r))
                            {
                                _invalidRMs[culture].Add(r);
                            }
                        }

                        if (!String.IsNullOrEmpty(retString))
                        {
                            break;
                        }
                    }
                }
            }

            return retString;
        }

        /// <summary>
        /// Load the resource manager from the specific class type
        /// </summary>
        /// <param name="classType">The class type used to locate the resource</param>
        public static void LoadResource(Type classType)
        {
            // A null type is only traced and nothing is registered.
            if (classType == null)
            {
                if (_trace.TraceError)
                {
                    System.Diagnostics.Trace.WriteLine("Load resource error - null ClassType.", "ResourceHolder");
                }

                return;
            }

            try
            {
                // Check-then-add runs under the SyncRoot lock that every shown writer of the table
                // uses, so two callers cannot both add the same key.
                lock (_resourceManagersMap.SyncRoot)
                {
                    // Types in this assembly also get the default manager, since GetResourceString
                    // reads that entry directly for them.
                    if (classType.Assembly.Equals(typeof(ResourceHolder).Assembly))
                    {
                        Assembly resourceAssembly = typeof(ResourceHolder).Assembly;
                        string rmKey = KeyString(null, null);
                        if (!_resourceManagersMap.ContainsKey(rmKey))
                        {
                            ResourceManager rm = new ResourceManager("LanneDex.CrossFire.Common.LogMessageFormats.Resources", resourceAssembly);
                            _resourceManagersMap.Add(rmKey, rm);
                        }
                    }

                    // Every type's namespace gets a Properties.Resources manager, including types
                    // of this assembly; constructing a ResourceManager does not load any
                    // resources, so a missing resource only shows up when GetString is called.
                    string key = classType.Namespace + ".Properties.Resources";
                    if (!_resourceManagersMap.ContainsKey(key))
                    {
                        ResourceManager rm = new ResourceManager(key, classType.Assembly);
                        _resourceManagersMap.Add(key, rm);
                    }
                }
            }
            catch (ArgumentNullException ex)
            {
                if (_trace.TraceError)
                {
                    System.Diagnostics.Trace.WriteLine(String.Format("Load resource exception ({0}): {1}", classType.FullName, ex.Message), "ResourceHolder");
                }
            }
            catch (InvalidCastException ex)
            {
                if (_trace.TraceError)
                {
                    System.Diagnostics.Trace.WriteLine(String.Format("Load resource exception ({0}): {1}", classType.FullName, ex.Message), "ResourceHolder");
                }
            }
            catch (Exception ex)
            {
                // Every failure is traced under the Error level of the switch and swallowed.
                if (_trace.TraceError)
                {
                    System.Diagnostics.Trace.WriteLine(String.Format("Load resource exception ({0}): {1}", classType.FullName, ex.Message), "ResourceHolder");
                }
            }
        }

        /// <summary>
        /// Load resource dynamically.
        /// </summary>
        /// <param name="messageType">The specific message type.</param>
        /// <param name="formatId">The specific message format id</param>
        private static void LoadResourceData(string messageType, int formatId)
        {
            // Wrapping the name in commas makes Contains match whole entries only, e.g. ",Device,"
            // does not match inside ",DeviceActivity,".
            string nType = string.Format(",{0},", messageType);
            string basicTypes = ",LogMessage,ObjectChangedState,ManualAction,SystemActivity,SystemError,DeviceActivity,DeviceError,NetVideoActivity,OperatorActivity,";
            // The length limit rejects names of 19 characters or more before searching; every
            // listed name is shorter. Basic types with ids below 300 or at 200000000 and above use
            // this assembly's default resources and need no lookup.
            if (nType.Length < 21 && basicTypes.Contains(nType))
            {
                if (formatId < 300 || formatId >= 200000000)
                {
                    Assembly resourceAssembly = typeof(ResourceHolder).Assembly;
                    string rmKey = KeyString(null, null);
                    lock (_resourceManagersMap.SyncRoot)
                    {
                        // Registered under the default key from KeyString(null, null); a manager
                        // built when that key already exists is dropped.
                        ResourceManager rm = new ResourceManager("LanneDex.CrossFire.Common.LogMessageFormats.Resources", resourceAssembly);
                        if (!_resourceManagersMap.ContainsKey(rmKey))
                        {
                            _resourceManagersMap.Add(rmKey, rm);
                        }
                    }

                    return;
                }
            }

            try
            {
                // messageAssembly stays null, and nothing is registered, when a format below
                // 200000000 cannot be resolved; the defaults below are kept only for ids of
                // 200000000 and above.
                Assembly messageAssembly = null;
                IActivityMessageFormat format = null;
                string resourceName = typeof(ResourceHolder).Namespace + ".Resources";
                string resAssembly = typeof(ResourceHolder).Assembly.GetName().Name;

                if (formatId < 200000000)
                {
                    // The message type name selects a registered type base, which maps the format
                    // id to its format object; that object's own assembly and ResourceName decide
                    // where the manager loads from.
                    IActivityMessageType commonMessageTypeBase = JournalFormatObjects.LogTypeBases.GetInstanceFromName(messageType) as IActivityMessageType;

                    if (commonMessageTypeBase != null)
                    {
                        format = commonMessageTypeBase.FormatDataFromID(formatId);
                    }

                    if (format != null)
                    {
                        messageAssembly = format.GetType().Assembly;
                        resourceName = format.ResourceName;
                        resAssembly = format.GetType().Assembly.GetName().Name;
                    }
                }
                else
                {
                    messageAssembly = typeof(ResourceHolder).Assembly;
                }

                if (messageAssembly != null)
                {
                    lock (_resourceManagersMap.SyncRoot)
                    {
                        ResourceManager rm = new ResourceManager(resourceName, messageAssembly);
                        // resAssembly does not change the key; the key is the resource name, which
                        // TranslateMessage has to receive as resourceKey to find this manager.
                        string resKey = KeyString(resAssembly, resourceName);
                        if (!_resourceManagersMap.ContainsKey(resKey))
                        {
                            _resourceManagersMap.Add(resKey, rm);
                        }
                    }
                }
            }
            catch (ArgumentNullException ex)
            {
                // As in LoadResource, each exception is traced under the Error level and
                // swallowed, so TranslateMessage goes on with a null manager.
                if (_trace.TraceError)
                {
                    System.Diagnostics.Trace.WriteLine(String.Format("Load resource exception (MessageType: {0} ID: {1}): {2}", messageType, formatId, ex.Message), "ResourceHolder");
                }
            }
            catch (DataServiceException ex)
            {
                if (_trace.TraceError)
                {
                    System.Diagnostics.Trace.WriteLine(String.Format("Load resource exception (MessageType: {0} ID: {1}): {2}", messageType, formatId, ex.Message), "ResourceHolder");
                }
            }
            catch (InvalidCastException ex)
            {
                if (_trace.TraceError)
                {
                    System.Diagnostics.Trace.WriteLine(String.Format("Load resource exception (MessageType: {0} ID: {1}): {2}", messageType, formatId, ex.Message), "ResourceHolder");
                }
            }
            catch (Exception ex)
            {
                if (_trace.TraceError)
                {
                    System.Diagnostics.Trace.WriteLine(String.Format("Load resource exception (MessageType: {0} ID: {1}): {2}", messageType, formatId, ex.Message), "ResourceHolder");
                }
            }
        }

        /// <summary>
        /// Handle error messages.
        /// </summary>
        /// <param name="message">The message to process</param>
        /// <returns>Returns an empty string if the message cannot be converted to a string.</returns>
        private static string ProcessError(Object message)
        {
            string retValue;
            // Returns the message itself only when its runtime type is exactly String; a DateTime
            // or number that failed to format gives empty, as does null.
            if (message == null)
            {
                retValue = String.Empty;
            }
            else if (message.GetType() == typeof(String))
            {
                retValue = (String)message;
            }
            else
            {
                retValue = String.Empty;
            }

            return retValue;
        }

        /// <summary>
        /// Converts the message to a datetime value.
        /// </summary>
        /// <param name="message">The message to convert.</param>
        /// <returns>Returns the datetime from an empty string if the message cannot be converted to a string.</returns>
        private static DateTime ConvertToDateTime(object message)
        {
            DateTime retDateTime;
            // Matches the exact runtime type: a string is parsed with the invariant culture,
            // independent of the display culture, and a DateTime is used as is; a string the
            // parser rejects throws FormatException, which callers map through ProcessError.
            if (message.GetType() == typeof(String))
            {
                retDateTime = DateTime.Parse((String)message,
                                               CultureInfo.InvariantCulture);
            }
            else if (message.GetType() == typeof(DateTime))
            {
                retDateTime = (DateTime)message;
            }
            else
            {
                retDateTime = new DateTime(0, 0, 0, 0, 0, 0, 0);
            }

            return retDateTime;
        }

        /// <summary>
        /// Finds the assembly with the specified name located in the specified path.
        /// </summary>
        /// <param name="name">The name of the assembly.</param>
        /// <param name="path">The path where the the assembly is located.</param>
        /// <param name="includeSubDirectory">if set to <c>true</c> sub directory should be included in the search.</param>
        /// <returns></returns>
        private static Assembly FindAssembly(string name, string path, bool includeSubDirectory)
        {
            // Only the simple part of the name picks the files to search, as Name plus ".dll"; the
            // full display name is then compared to prefer an exact match.
            AssemblyName assemblyName = new AssemblyName(name);
            AssemblyName foundName = null;
            AssemblyName actualUsedName = null;

            if (Directory.Exists(path))
            {
                string[] files;
                // Any error while listing the directory or its subtree ends the search with null.
                try
                {
                    if (includeSubDirectory)
                    {
                        files = Directory.GetFiles(path, assemblyName.Name + ".dll",
                            SearchOption.AllDirectories);
                    }
                    else
                    {
                        files = Directory.GetFiles(path, assemblyName.Name + ".dll");
                    }
                }
                catch (Exception)
                {
                    return null;
                }

                foreach (string f in files)
                {
                    try
                    {
                        // Files whose assembly name cannot be read, such as DLLs that are not .NET
                        // assemblies, are skipped.
                        foundName = AssemblyName.GetAssemblyName(f);
                    }
                    catch(Exception )
                    {
                        continue;
                    }
                    
                    if (foundName != null)
                    {
                        actualUsedName = foundName;
                        // An exact full-name match is loaded at once by that name.
                        if (foundName.FullName == assemblyName.FullName)
                        {
                            return Assembly.Load(foundName);
                        }
                    }
                }

                // Otherwise the last readable candidate is loaded by its own name, even if its
                // identity differs from the requested one; with no readable candidate the result
                // is null.
                if (files.Length > 0 && actualUsedName != null)
                {
                    return Assembly.Load(actualUsedName);
                }
            }

            return null;
        }

        #region Attributes

        /// <summary>
        /// The resource management trace switch.
        /// </summary>
        private static TraceSwitch _trace = new TraceSwitch("MessageFormatsResourceLoader", "MessageFormatsResourceLoader Trace switch");

        /// <summary>
        /// A hashtable with all resource managers currently in use.
        /// </summary>
        private static Hashtable _resourceManagersMap = new Hashtable();

        /// <summary>
        /// A dictionary with all a hastable of Resourcemanagers
        /// which have been used for a given culture and that didn't contain the resource
        /// needed. (containing a not modifiable list of RM).
        /// </summary>
        private static Dictionary<CultureInfo, List<ResourceManager>> _invalidRMs = new Dictionary<CultureInfo, List<ResourceManager>>();
        #endregion
    }
}
