/*
 * Stores custom settings as persisted system-variable objects and checks IP addresses.
 * AssaAbloySystemVariables has static helpers that go through ClientServerConnection.Instance: one
 * builds and saves a named variable, the other finds a stored one by category and name. Its audit
 * override swaps in a translated name when one exists. Validation checks that an address is well
 * formed and that no non-template DoorServiceRouter already uses it. The system-variable helpers
 * catch every exception and report failure as false or null instead of throwing.
 */
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.Shared;
using System;
using System.Linq;
using System.Runtime.Serialization;

namespace LanneDex.NextGen.Common.AssaAbloyObjects
{
    [ClassDescription(typeof(AssaAbloySystemVariables), "AssaAbloySystemVariablesDescription")]
    [DataContract(Namespace = "LanneDex.NextGen.Common.AssaAbloyObjects")]
    public class AssaAbloySystemVariables : SystemVariables
    {
        #region Public functions

        /// <summary>
        /// Create and persist a custom System Variable
        /// </summary>
        /// <param name="name">System Variable Name</param>
        /// <param name="category">System Variable Category</param>
        /// <param name="value">Variable Value - can be Int or bool</param>
        /// <param name="description">System Variable Description</param>
        /// <param name="minValue">MinimumValue, ignored if null</param>
        /// <param name="maxValue">MaximumValue, ignored if null</param>
        /// <returns>True if insert successful, otherwise false</returns>
        public static bool CreateCustomSystemVariable(string name, string category, object value, string description, long? minValue = null, long? maxValue = null)
        {
            try
            {
                // The "as" cast yields null when the created object is not this type, and the
                // method then returns false before setting anything.
                AssaAbloySystemVariables systemVariable = ClientServerConnection.Instance.CreateObject((typeof(AssaAbloySystemVariables))) as AssaAbloySystemVariables;
                if (systemVariable == null)
                    return false;

                systemVariable.Name = name;
                systemVariable.Category = category;

                // A value that is neither bool nor int, such as 5L or "5", sets neither value
                // field, yet the object is still persisted and true is returned.
                if (value is bool)
                {
                    systemVariable.BoolValue = Convert.ToBoolean(value);
                }
                else if (value is int)
                {
                    systemVariable.IntValue = Convert.ToInt32(value);
                }

                // Null bounds leave the new object's own minimum and maximum untouched.
                if (minValue != null)
                {
                    systemVariable.MinimumValue = minValue.Value;
                }

                if (maxValue != null)
                {
                    systemVariable.MaximumValue = maxValue.Value;
                }
                systemVariable.Description = description;

                // Any exception from creating, setting or persisting falls to the empty catch, so
                // a failed save returns false instead of throwing.
                ClientServerConnection.Instance.PersistObject(systemVariable);
                return true;
            }
            catch (Exception)
            {
            }
            return false;
        }

        /// <summary>
        /// get pointer to custom system variables
        /// </summary>
        public static AssaAbloySystemVariables GetCustomSystemVariables(string name, string category)
        {
            try
            {
                // The placeholders are filled in order: category, then name, then the fixed type
                // "SystemVariable", so the argument order differs from the method's parameters.
                CollectionCriteria collectionCriteria = new CollectionCriteria(typeof(AssaAbloySystemVariables), "Category = ? and Name = ? and VariableType = ?", new object[] { category, name, "SystemVariable" })
                {
                    CollectionOptions = CollectionOptions.NoAccessProfile | CollectionOptions.AsInternal
                };
                using (IDataServiceCollection collection = ClientServerConnection.Instance.FindCollection(collectionCriteria) as IDataServiceCollection)
                {
                    // Only the first match is returned when several share the category and name,
                    // and null is returned when nothing matches or the lookup throws.
                    return ((collection != null) ? collection.FirstOrDefault() : null) as AssaAbloySystemVariables;
                }
            }
            catch (Exception)
            {
            }
            return null;
        }

        #endregion

        #region Protected functions
        /// <summary>
        /// Takes the audit record from the base class and, when the variable's Name resolves to a
        /// translated resource string for its class type, overwrites two entries of that record. If
        /// there is no translation, the base record is returned unchanged.
        /// </summary>
        protected override object[] ObjectAuditInfo(string messageType, PropertyChangedEventArgs[] args, System.Collections.Hashtable noAuditDetailList, System.Collections.Hashtable auditProperties, bool enableFieldAudit, bool enableNoDetailAudit, object reserved)
        {
            var auditInfo = base.ObjectAuditInfo(messageType, args, noAuditDetailList, auditProperties, enableFieldAudit, enableNoDetailAudit, reserved);
            Type classType = ClassType;
            if (classType != null)
            {
                var translatedString = CoreUtilities.GetTranslatedStringFromResourceId(classType, Name);
                if (!string.IsNullOrEmpty(translatedString))
                {
                    auditInfo[13] = translatedString;
                    auditInfo[11] = ClassType.FullName;
                }
            }
            return auditInfo;
        }
        #endregion
    }

    public static class Validation
    {
        private static readonly System.Text.RegularExpressions.Regex regEx = new System.Text.RegularExpressions.Regex("^(25[0-5]|2[0-4]\\d|[01]?\\d\\d?)\\.(25[0-5]|2[0-4][0-9]|[01]?\\d\\d?)\\.(25[0-5]|2[0-4]\\d|[01]?\\d\\d?)\\.(25[0-5]|2[0-4]\\d|[01]?\\d\\d?)$");

        /// <summary>
        /// Verify ipaddress is matching the IPv4 regEx pattern, or is a parseable address containing a colon
        /// </summary>
        /// <returns>True if it passes validation, otherwise false.</returns>
        public static bool VerifyIPAddress(string ipAddress)
        {
            // Null is rejected with an exception, but an empty string just fails the pattern and
            // returns false.
            if (ipAddress == null)
            {
                throw new ArgumentNullException("ipAddress");
            }

            if (!regEx.IsMatch(ipAddress))
            {
                bool isInvalid = false;
                // Only strings with a colon after the first character reach the parser, so
                // "fe80::1" is parsed, while "::1" has its colon at index 0 and is rejected
                // outright.
                if (ipAddress.IndexOf(':') > 0)
                {
                    try
                    {
                        // Parse signals a malformed string with a FormatException; only that
                        // exception is turned into false here.
                        System.Net.IPAddress.Parse(ipAddress);
                    }
                    catch (FormatException)
                    {
                        isInvalid = true;
                    }
                    if (!isInvalid)
                    { 
                        return true; 
                    }
                }
                return false;
            }
            return true;
        }

        /// <summary>
        /// Verify ipaddress is unique in the database to prevent double usage.
        /// </summary>
        /// <param name="objectId">0 if new creation, otherwise the ObjectId</param>
        /// <returns>True if ipadress is not in db, otherwise false.</returns>
        public static bool VerifyIPAddressUnique(string ipAddress, int objectId)
        {
            object[] parameters;
            string filter;
            // A nonzero objectId adds ObjectId != ?, so a record being edited does not count as a
            // duplicate of its own address.
            if (objectId != 0)
            {
                // Template rows are excluded through the false argument, so template routers never
                // block an address.
                parameters = new object[] { ipAddress, objectId, false };
                filter = "IPAddress = ? and ObjectId != ? and Template=?";
            }
            else
            {
                parameters = new object[] { ipAddress, false };
                filter = "IPAddress = ? and Template= ?";
            }

            Type type = typeof(DoorServiceRouter);
            // NoCache makes the count reflect the current database rather than cached results.
            CollectionOptions collectionObjectOptions = CollectionOptions.NoCache;
            DataServiceCollection collection = (ClientServerConnection.Instance.FindCollection(type, filter, parameters, null, collectionObjectOptions) as DataServiceCollection);
            if (collection != null)
            {
                int matchCount = collection.Count;
                // The collection is disposed before the count is used, so the count has to be read
                // first.
                collection.Dispose();
                if (matchCount > 0)
                {
                    return false;
                }
            }
            return true;
        }
    }
}
