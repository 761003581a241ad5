using System;
using System.Runtime.Serialization;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using TORLEVO.Enterprise.Common.Services;

namespace LanneDex.NextGen.Common.SecurityObjects
{
    /// <summary>
    /// The security objects' system variables: SystemVariables' lookups, plus a variable of another
    /// variable type, a variable as one application server holds it, variables kept under an
    /// application name and variable type (as InternalCCureSystemVariables keeps them), and the
    /// system's default credential expiration.
    /// </summary>
    [CLSCompliant(false)]
    [DataContract(Namespace = "LanneDex.NextGen.Common.SecurityObjects")]
    public class CCureSystemVariables : SystemVariables
    {
        private const string WhereCategoryNameType = "Category = ? and Name = ? and VariableType = ?";

        /// <summary>The variable of the given variable type, read from the database; null when none.</summary>
        public static CCureSystemVariables GetSystemVariable(string category, string name, string variableType)
        {
            object[] parameters = { category, name, variableType };
            if (ApplicationServerClient.Instance.IsMultiServerEnvironmentAuthorized)
            {
                using (new ContextActivator<IRouterSwitchContext>(null))
                {
                    return ClientServerConnection.Instance.FindObject(typeof(CCureSystemVariables), WhereCategoryNameType, parameters) as CCureSystemVariables;
                }
            }
            return ClientServerConnection.Instance.FindObject(typeof(CCureSystemVariables), WhereCategoryNameType, parameters) as CCureSystemVariables;
        }

        /// <summary>The bool value, read from the cache or, with fromCache false, from the database.</summary>
        public static bool GetSystemVariableBool(string category, string name, bool defaultValue, bool fromCache)
        {
            SystemVariables variable = fromCache ? GetSystemVariable(category, name) : GetSystemVariable(category, name, SystemVariableType);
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

        /// <summary>
        /// The variable as the application server with the given ObjectID holds it (each server of
        /// a multi-server system keeps its own); null when that server or variable is not known.
        /// </summary>
        private static SystemVariables GetSystemVariableOnServer(string category, string name, int applicationServerID)
        {
            CoreApplicationServer[] servers = ApplicationServerClient.Instance.ApplicationServerObjectArray;
            if (servers == null)
            {
                return null;
            }
            foreach (CoreApplicationServer server in servers)
            {
                var appServer = server as ApplicationServer;
                if (appServer != null && appServer.ObjectID == applicationServerID)
                {
                    using (new ContextActivator<IRouterSwitchContext>(new ExplicitRouterSwitchContext(appServer)))
                    {
                        return ClientServerConnection.Instance.FindObject(typeof(SystemVariables), WhereCategoryNameType, new object[] { category, name, SystemVariableType }) as SystemVariables;
                    }
                }
            }
            return null;
        }

        /// <summary>The int value on the given application server; the default when it has none.</summary>
        public static int GetSystemVariableInt(string category, string name, int defaultValue, int applicationServerID)
        {
            SystemVariables variable = GetSystemVariableOnServer(category, name, applicationServerID);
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

        /// <summary>The bool value on the given application server; the default when it has none.</summary>
        public static bool GetSystemVariableBool(string category, string name, bool defaultValue, int applicationServerID)
        {
            SystemVariables variable = GetSystemVariableOnServer(category, name, applicationServerID);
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

        public static int GetSystemVariableInt(string category, string name, string applicationName, int defaultValue, string variableType)
        {
            return InternalCCureSystemVariables.GetInternalSystemVariableInt(category, name, applicationName, defaultValue, variableType);
        }

        public static bool GetSystemVariableBool(string category, string name, string applicationName, bool defaultValue, string variableType)
        {
            return InternalCCureSystemVariables.GetInternalSystemVariableBool(category, name, applicationName, defaultValue, variableType);
        }

        /// <summary>Sets the variable, creating it when it does not exist.</summary>
        public static void SetSystemVariable(string category, string name, string applicationName, object value, string variableType)
        {
            InternalCCureSystemVariables.SetInternalSystemVariable(category, name, applicationName, value, variableType);
        }

        /// <summary>Creates a system variable (of type SystemVariable) unless it exists.</summary>
        public static void CreateSystemVariable(string name, string category, string applicationName, object value, string description)
        {
            InternalCCureSystemVariables.CreateInternalSystemVariable(name, category, applicationName, value, description, SystemVariableType);
        }

        /// <summary>
        /// The system's default credential expiration: Personnel/TimeSpanOfExpiration (the amount)
        /// with its reserved companions TimeSpanOfExpirationFormat (the unit, Days when unset),
        /// TimeSpanOfExpirationTime, TimeSpanOfExpirationBaseProperty ("property|class") and
        /// TimeSpanOfExpirationIgnoreYear. Null when no amount above 0 is set and the unit asks
        /// for no specific time.
        /// </summary>
        public static DefaultExpirationTimeHelper GetDefaultExpirationHelper()
        {
            const string category = "Personnel";
            const string reserved = "SystemVariableReserved";

            SystemVariables amount = GetSystemVariable(category, "TimeSpanOfExpiration");
            SystemVariables format = GetSystemVariable(category, "TimeSpanOfExpirationFormat", reserved);
            SystemVariables time = GetSystemVariable(category, "TimeSpanOfExpirationTime", reserved);
            SystemVariables baseProperty = GetSystemVariable(category, "TimeSpanOfExpirationBaseProperty", reserved);
            SystemVariables ignoreYear = GetSystemVariable(category, "TimeSpanOfExpirationIgnoreYear", reserved);

            ExpirationType type = ExpirationType.Days;
            if (format != null && format.IntValue != int.MinValue)
            {
                type = (ExpirationType)format.IntValue;
            }

            int timespan = amount == null ? -1 : amount.IntValue;
            DateTime? specificTime = null;
            if ((type & ExpirationType.SpecificTime) != 0 && time != null)
            {
                specificTime = time.DateTimeValue;
            }
            if (timespan <= 0 && !specificTime.HasValue)
            {
                return null;
            }

            string property = string.Empty;
            string className = string.Empty;
            if (baseProperty != null && !string.IsNullOrWhiteSpace(baseProperty.StringValue))
            {
                string[] parts = baseProperty.StringValue.Split('|');
                if (parts.Length == 2)
                {
                    property = parts[0];
                    className = parts[1];
                }
            }

            try
            {
                return new DefaultExpirationTimeHelper(type, timespan, property, className, ignoreYear != null && ignoreYear.BoolValue, specificTime);
            }
            catch (ArgumentException)
            {
                return null;
            }
        }
    }
}
