using System;
using System.Collections.Generic;
using System.Data;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Shared;
using TORLEVO.Enterprise.Common.Services;

namespace LanneDex.CrossFire.Common.Objects
{
    /// <summary>
    /// A system setting that operators configure (VariableType "SystemVariable"), found by its
    /// category and name: the settings' values and limits are kept as InternalSystemVariables
    /// keeps them, with a default value and a partition beside them. The static getters read a
    /// setting's value, giving the caller's default when it is missing or does not convert.
    /// </summary>
    [UserSelectable(UserSelectableParams.Required)]
    [ConfigurableClass(IsGroupable = false)]
    [ClassDescription(typeof(SystemVariables), "SystemVariablesDescription")]
    [CLSCompliant(false)]
    [Guid("3F7A9D21-6C4E-4B8F-A152-E09D7B3C64A8")]
    [DataContract(Namespace = "LanneDex.CrossFire.Common.Objects")]
    [PersistentClass("SystemVariable", false)]
    public class SystemVariables : InternalSystemVariables, ISystemVariables
    {
        /// <summary>
        /// The value of the VariableType column for system settings.
        /// </summary>
        public const string SystemVariableType = "SystemVariable";

        /// <summary>
        /// The priority a cause has when nothing gives it one (an event's and a manual action's
        /// stored default).
        /// </summary>
        public const int DefaultPriority = 75;

        private static readonly Dictionary<string, SystemVariables> _cache = new Dictionary<string, SystemVariables>(StringComparer.OrdinalIgnoreCase);
        private static readonly object _cacheLock = new object();

        public SystemVariables()
        {
        }

        #region Properties

        [PersistentProperty("DefaultValue", DbType.String, Size = 1000, Nullable = true, IsIndex = false)]
        public virtual string DefaultValue
        {
            get
            {
                object o = this["DefaultValue"];

                return (o == null) ? "" : (string)o;
            }
            set
            {
                this["DefaultValue"] = value;
            }
        }

        public string DisplayDefaultValue
        {
            get { return DefaultValue; }
        }

        /// <summary>
        /// Whether the value was changed from its default.
        /// </summary>
        [PersistentProperty("Modified", DbType.Boolean, Nullable = true, IsIndex = false, DefaultValue = false)]
        public virtual bool Modified
        {
            get
            {
                object o = this["Modified"];

                return (o == null) ? false : (bool)o;
            }
            set
            {
                this["Modified"] = value;
            }
        }

        [PersistentProperty("PartitionID", DbType.Int32, Nullable = true, IsIndex = false)]
        public virtual int PartitionID
        {
            get
            {
                object o = this["PartitionID"];

                return (o == null) ? Int32.MinValue : (int)o;
            }
            set
            {
                this["PartitionID"] = value;
            }
        }

        public ObjectKey PartitionKey
        {
            get { return new ObjectKey(typeof(Partition), PartitionID < 1 ? 0 : PartitionID); }
            set { PartitionID = (value == null) ? 0 : (int)value.Values[0]; }
        }

        #endregion

        #region Lookup

        /// <summary>
        /// The setting of the category and name (null when there is none), read once and kept
        /// until ClearCache.
        /// </summary>
        public static SystemVariables GetSystemVariable(string category, string name)
        {
            return GetSystemVariable(category, name, true);
        }

        private static SystemVariables GetSystemVariable(string category, string name, bool fromCache)
        {
            string key = category + "\u0001" + name;
            SystemVariables variable;
            if (fromCache)
            {
                lock (_cacheLock)
                {
                    if (_cache.TryGetValue(key, out variable))
                    {
                        return variable;
                    }
                }
            }

            const string whereClause = "Category = ? and Name = ? and VariableType = ?";
            object[] parameters = { category, name, SystemVariableType };
            if (ApplicationServerClient.Instance.IsMultiServerEnvironmentAuthorized)
            {
                using (new ContextActivator<IRouterSwitchContext>(null))
                {
                    variable = ClientServerConnection.Instance.FindObject(typeof(SystemVariables), whereClause, parameters) as SystemVariables;
                }
            }
            else
            {
                variable = ClientServerConnection.Instance.FindObject(typeof(SystemVariables), whereClause, parameters) as SystemVariables;
            }

            if (variable != null)
            {
                lock (_cacheLock)
                {
                    _cache[key] = variable;
                }
            }
            return variable;
        }

        /// <summary>
        /// Forgets every setting read, so that the next read asks the server again.
        /// </summary>
        public static new void ClearCache()
        {
            lock (_cacheLock)
            {
                _cache.Clear();
            }
        }

        public static string GetSystemVariableString(string category, string name)
        {
            return GetSystemVariableString(category, name, "");
        }

        public static string GetSystemVariableString(string category, string name, string defaultValue)
        {
            SystemVariables variable = GetSystemVariable(category, name);

            return (variable == null) ? defaultValue : Convert.ToString(variable.ValueObject);
        }

        /// <summary>
        /// The setting's whole-number value; a missing setting or one that does not convert throws
        /// an ArgumentException.
        /// </summary>
        public static int GetSystemVariableInt(string category, string name)
        {
            SystemVariables variable = GetSystemVariable(category, name);
            if (variable == null)
            {
                throw new ArgumentException(string.Format("System variable {0}.{1} not found", category, name));
            }
            try
            {
                return Convert.ToInt32(variable.ValueObject);
            }
            catch (Exception e)
            {
                throw new ArgumentException(e.Message);
            }
        }

        public static int GetSystemVariableInt(string category, string name, int defaultValue)
        {
            return GetSystemVariableInt(category, name, defaultValue, true);
        }

        /// <summary>
        /// The setting's whole-number value, or the default; fromCache false reads the setting from
        /// the server again.
        /// </summary>
        public static int GetSystemVariableInt(string category, string name, int defaultValue, bool fromCache)
        {
            SystemVariables variable = GetSystemVariable(category, name, fromCache);
            if (variable == null)
            {
                return defaultValue;
            }
            try
            {
                return Convert.ToInt32(variable.ValueObject);
            }
            catch (FormatException)
            {
                return defaultValue;
            }
            catch (InvalidCastException)
            {
                return defaultValue;
            }
            catch (OverflowException)
            {
                return defaultValue;
            }
        }

        public static bool GetSystemVariableBool(string category, string name)
        {
            return GetSystemVariableBool(category, name, false);
        }

        public static bool GetSystemVariableBool(string category, string name, bool defaultValue)
        {
            SystemVariables variable = GetSystemVariable(category, name);
            if (variable == null)
            {
                return defaultValue;
            }
            try
            {
                return Convert.ToBoolean(variable.ValueObject);
            }
            catch (FormatException)
            {
                return defaultValue;
            }
            catch (InvalidCastException)
            {
                return defaultValue;
            }
        }

        #endregion
    }
}
