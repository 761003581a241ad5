using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.NextGen.Common.AssaAbloyObjects;
using LanneDex.NextGen.Server.GalveLio.AccessControlService;
using System;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Security.Cryptography;
using ManagementAccessPoint = LanneDex.NextGen.Server.GalveLio.ManagementService.AccessPoint;
using AccessPoint = LanneDex.NextGen.Server.GalveLio.DsrCallbackService.AccessPoint;
using ManagementAccessPointAttribute = LanneDex.NextGen.Server.GalveLio.ManagementService.AccessPointAttribute;
using AccessPointAttribute = LanneDex.NextGen.Server.GalveLio.DsrCallbackService.AccessPointAttribute;
using ManagementAccessPointAttributeValue = LanneDex.NextGen.Server.GalveLio.ManagementService.AccessPointAttributeValue;
using AccessPointAttributeValue = LanneDex.NextGen.Server.GalveLio.DsrCallbackService.AccessPointAttributeValue;
using AccessPointType = LanneDex.NextGen.Server.GalveLio.DsrCallbackService.AccessPointType;
using AccessPointSynchronizationStatus = LanneDex.NextGen.Server.GalveLio.DsrCallbackService.AccessPointSynchronizationStatus;

namespace LanneDex.NextGen.Server.GalveLio
{
    /// <summary>
    /// Static utility methods.
    /// </summary>
    public static class Util
    {
        #region Fields
        /// <summary>
        /// SHA256 Algorithm will be initialized one time for a thread.
        /// </summary>
        [ThreadStatic]
        static SHA256 _sha256;
        #endregion

        #region Properties
        /// <summary>
        /// Gets initialized SHA256 Algorithm.
        /// Allows to compute hash values for the current thread opposed to creating new instances for each method call.
        /// By this way, used system resources are released more quickly than new hash value computations.
        /// </summary>
        static SHA256 Sha256
        {
            // Created lazily once per thread; the field is thread-static, so threads never share
            // an instance and no lock is needed.
            get { return _sha256 ?? (_sha256 = SHA256.Create()); }
        }
        #endregion


        #region Methods
        /// <summary>
        /// Updates given client server connection in order to 
        /// set to given object key which includes given property name with given value.
        /// </summary>
        /// <param name="clientServerConnection">Client server connection</param>
        /// <param name="objectKey">Unique identifier of target object</param>
        /// <param name="propertyName">Name of the property.</param>
        /// <param name="propertyValue">Value of the property.</param>
        public static void UpdateObject(this ClientServerConnection clientServerConnection, ObjectKey objectKey, string propertyName, object propertyValue)
        {
            clientServerConnection.UpdateObject(objectKey, new[] { propertyName }, new[] { propertyValue });
        }

        /// <summary>
        /// Returns WeekDay enum object from given integer index.
        /// </summary>
        /// <param name="index">Day index</param>
        /// <returns><see cref="WeekDay"/></returns>
        /// <exception cref="System.Exception">Exception occurs when day index is not between 0 and 6</exception>
        public static WeekDay GetWeekDay(int index)
        {
            // Index 0 is Monday and 6 is Sunday, unlike DayOfWeek where 0 is Sunday, so DayOfWeek
            // values cannot be passed through unchanged.
            switch (index)
            {
                case 0:
                    return WeekDay.MONDAY;
                case 1:
                    return WeekDay.TUESDAY;
                case 2:
                    return WeekDay.WEDNESDAY;
                case 3:
                    return WeekDay.THURSDAY;
                case 4:
                    return WeekDay.FRIDAY;
                case 5:
                    return WeekDay.SATURDAY;
                case 6:
                    return WeekDay.SUNDAY;
            }
            // Any index outside 0 to 6 throws rather than wrapping.
            throw new Exception("Invalid day index.");
        }

        /// <summary>
        /// Creates <see cref="LocalDateTime"/> object from given <see cref="System.DateTime"/> object.
        /// </summary>
        /// <param name="dateTime">Date and time to convert.</param>
        /// <returns><see cref="LocalDateTime"/></returns>
        public static LocalDateTime ToLocalDateTime(DateTime dateTime)
        {
            // Copies the fields as they stand with no time-zone conversion, so the caller decides
            // whether the value is local or UTC; ticks below a millisecond are dropped.
            return new LocalDateTime()
            {
                localDate = new LocalDate()
                {
                    year = dateTime.Year,
                    month = dateTime.Month,
                    dayOfMonth = dateTime.Day
                },
                localTime = new LocalTime()
                {
                    hour = dateTime.Hour,
                    minute = dateTime.Minute,
                    second = dateTime.Second,
                    millisecond = dateTime.Millisecond
                }
            };
        }

        /// <summary>
        /// Gets object identifier for the given object guid.
        /// </summary>
        /// <param name="guid">Identifier of a CrossFire object.</param>
        /// <returns><see cref="string"/></returns>
        public static string GetId(Guid guid)
        {
            // Identifiers are sent as lower-case hyphenated text, the same form used by
            // GetScheduleId and GetAuthorizationId.
            return guid.ToString().ToLower();
        }

        /// <summary>
        /// Gets schedule object identifier for the given object guid.
        /// </summary>
        /// <param name="guid">Identifier of a CrossFire object.</param>
        /// <returns><see cref="string"/></returns>
        public static string GetScheduleId(Guid guid)
        {
            string idText = guid.ToString().ToLower();
            // This one schedule is sent under the all-f identifier; every other schedule keeps its
            // own lower-cased GUID text.
            if (string.Compare(idText, "f44bc47a-c7c7-440d-901b-f7d77a2586fe") == 0)
            {
                idText = "ffffffff-ffff-ffff-ffff-ffffffffffff";
            }
            return idText;
        }

        /// <summary>
        /// Provides way to generate a unique identifier
        /// based on the given strings.
        /// </summary>
        /// <param name="clearanceGuid">Clearance Identifier</param>
        /// <param name="scheduleGuid">Schedule Identifier</param>
        /// <returns>Authorization Identifier</returns>
        public static string GetAuthorizationId(Guid clearanceGuid, Guid scheduleGuid)
        {
            // The same clearance and schedule pair always yields the same identifier, so it can be
            // recomputed rather than stored; order matters, as swapping the GUIDs gives a
            // different one.
            string pairText = string.Format("{0}+{1}", clearanceGuid, scheduleGuid);
            byte[] rawText = System.Text.Encoding.ASCII.GetBytes(pairText);
            // Uses the thread's shared hasher.
            byte[] rawHash = Sha256.ComputeHash(rawText);

            int length = 16;
            byte[] uuid = new byte[length];
            // Takes bytes 16 to 31, the second half of the 32-byte SHA-256 digest, as the 16 bytes
            // of the new GUID.
            Array.Copy(rawHash, length, uuid, 0, uuid.Length);

            return GetId(new Guid(uuid));
        }

        /// <summary>
        /// Returns authorization type according to given clearance mode type enumeration.
        /// </summary>
        /// <param name="clearanceModeType"><see cref="ClearanceModeType"/></param>
        /// <returns><see cref="AuthorizationType"/></returns>
        public static AuthorizationType GetAuthorizationType(ClearanceModeType? clearanceModeType)
        {
            // A missing mode counts as plain access, as do modes not listed below.
            if (clearanceModeType==null)
            {
                return AuthorizationType.ACCESS;
            }
            switch (clearanceModeType)
            {
                case ClearanceModeType.WAKE_UP:
                    return AuthorizationType.WAKEUP;
                case ClearanceModeType.DeadBoltOverride:
                    return AuthorizationType.ACCESS_OVERRIDE_DEADBOLT;
                case ClearanceModeType.UAPM:
                    return AuthorizationType.UAPM;
            }
            return AuthorizationType.ACCESS;
        }
        
        /// <summary>
        /// Makes a deep copy of respective object for given object.
        /// </summary>
        /// <typeparam name="T">Type for copy object</typeparam>
        /// <param name="objectToCopy">Object to copy</param>
        /// <returns>Copied version of given object.</returns>
        public static T DeepCopy<T>(T objectToCopy)
        {
            // Needs every type in the graph to be marked serializable, otherwise Serialize throws.
            using (MemoryStream memoryStream = new MemoryStream())
            {
                BinaryFormatter binaryFormatter = new BinaryFormatter();
                binaryFormatter.Serialize(memoryStream, objectToCopy);
                // Rewinds to the start so the copy is read from the bytes just written.
                memoryStream.Seek(0, SeekOrigin.Begin);
                return (T)binaryFormatter.Deserialize(memoryStream);
            }
        }

        /// <summary>
        /// Convert Access Point Attribute from Management Service to Dsr Callback Service.
        /// </summary>
        /// <param name="oldValue">Access Point Attribute</param>
        /// <returns>Converted Access Point Attribute</returns>
        public static AccessPointAttribute ConvertAttributeValue(ManagementAccessPointAttribute oldValue)
        {
            // Casts by numeric value, so both attribute enums must keep the same member values in
            // the same order.
            return (AccessPointAttribute)oldValue;
        }

        /// <summary>
        /// Convert Access Point Attribute Value from Management Service to Dsr Callback Service.
        /// </summary>
        /// <param name="oldValue">Access Point Attribute Value</param>
        /// <returns>Converted Access Point Attribute Value</returns>
        public static AccessPointAttributeValue ConvertAttributeValue(ManagementAccessPointAttributeValue oldValue)
        {
            return new AccessPointAttributeValue()
            {
                name = ConvertAttributeValue(oldValue.name),
                Value = oldValue.Value
            };
        }

        /// <summary>
        /// Convert Access Point Attribute Value Array from Management Service to Dsr Callback Service.
        /// </summary>
        /// <param name="oldValues">Access Point Attribute Value Array</param>
        /// <returns>Converted Access Point Attribute Value</returns>
        public static AccessPointAttributeValue[] ConvertAttributeValueArray(ManagementAccessPointAttributeValue[] oldValues)
        {
            // A null array throws here; an empty one gives an empty result.
            var result = new AccessPointAttributeValue[oldValues.Length];
            for (int i = 0; i < oldValues.Length; i++)
            {
                result[i] = ConvertAttributeValue(oldValues[i]);
            }
            return result;
        }

        /// <summary>
        /// Convert Access Point from Management Service to Dsr Callback Service.
        /// </summary>
        /// <param name="oldValue">Access Point</param>
        /// <returns></returns>
        public static AccessPoint ConvertAccessPoint(ManagementAccessPoint oldValue)
        {
            return new AccessPoint()
            {
                accessPointAttributes = ConvertAttributeValueArray(oldValue.accessPointAttributes),
                accessPointType = new AccessPointType()
                {
                    id = oldValue.accessPointType.id,
                    displayName = oldValue.accessPointType.displayName
                },
                confirmed = oldValue.confirmed,
                lastAlarm = new DsrCallbackService.LogEntry(),
                lastSeen = oldValue.lastSeen,
                online = oldValue.online,
                serialNumber = oldValue.serialNumber,
                syncStatus = (AccessPointSynchronizationStatus)oldValue.syncStatus,
                timeOfLastCommunicationError = oldValue.timeOfLastCommunicationError,
                id = oldValue.id
            };
        }

        /// <summary>
        /// Gets GUID property value from data service object.
        /// </summary>
        /// <param name="dso">Data service object</param>
        /// <returns>GUID value</returns>
        public static Guid GetGuid(this DataServiceObject dso)
        {
            return dso.GetPropertyValue<Guid>("GUID");
        }

        /// <summary>
        /// Gets Name property value from data service object.
        /// </summary>
        /// <param name="dso">Data service object</param>
        /// <returns>Name property value</returns>
        public static string GetName(this DataServiceObject dso)
        {
            return dso.GetPropertyValue<string>("Name");
        }

        /// <summary>
        /// Gets property value from data service object.
        /// </summary>
        /// <typeparam name="T">Value type to get</typeparam>
        /// <param name="dso">Data service object</param>
        /// <param name="propertyName">Name of the property</param>
        /// <returns>The value object of property</returns>
        public static T GetPropertyValue<T>(this DataServiceObject dso, string propertyName)
        {
            // A null or empty name gives the type's default instead of a lookup.
            if (string.IsNullOrEmpty(propertyName))
                return default(T);
            // The stored value must be exactly T or T boxed; a value of another numeric type
            // throws on the cast.
            return (T)dso.Property[propertyName];
        }

        /// <summary>
        /// Maps a schedule item key to the time spec key with the same first identifier value; keys
        /// of any other class pass through unchanged.
        /// </summary>
        public static ObjectKey ToTimeSpecObjectKey(this ObjectKey scheduleItemKey)
        {
            if (scheduleItemKey.ClassType == typeof(ScheduleItem))
            {
                // Assumes the first key value is an int, which becomes the time spec's key.
                return new ObjectKey(typeof(TimeSpec), (int)scheduleItemKey.Values[0]);
            }
            return scheduleItemKey;
        }
        #endregion
    }
}
