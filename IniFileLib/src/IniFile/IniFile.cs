using System;
using System.Collections;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.Shared;
using TORLEVO.Enterprise.Common.Services;

namespace IniFileLib
{
    /// <summary>
    /// A badging settings file kept in the database: each key of a section is an internal system
    /// variable whose Category is the section, whose Name is the key and whose ApplicationName is
    /// the file path with its backslashes made underscores ("Badging\cardfmt.dat" gives
    /// "Badging_cardfmt.dat", the name CardFmtDat queries). The card formats file holds
    /// BadgeLayoutInformation variables, the "Avery" section the SheetLabelBadgeInfo variables that
    /// SheetLabels loads, and every other section BadgeSetupInformation variables.
    /// </summary>
    public class IniFile : IIniFile
    {
        private const string SHEET_LABEL_SECTION = "Avery";

        private string m_filePath;
        internal string _applicationName;

        public IniFile(string filePath) : this(filePath, filePath)
        {
        }

        public IniFile(string filePath, string applicationName)
        {
            m_filePath = filePath;
            _applicationName = applicationName.Replace("\\", "_");
        }

        public string filePath
        {
            get { return m_filePath; }
            set { m_filePath = value; }
        }

        private string VariableType(string section)
        {
            if (_applicationName.EndsWith("cardfmt.dat", StringComparison.OrdinalIgnoreCase))
                return InternalCCureSystemVariables.InternalCCureVariableType.BadgeLayoutInformation;
            if (section == SHEET_LABEL_SECTION)
                return InternalCCureSystemVariables.InternalCCureVariableType.SheetLabelBadgeInfo;
            return InternalCCureSystemVariables.InternalCCureVariableType.BadgeSetupInformation;
        }

        public string ReadString(string section, string key, string def)
        {
            return InternalCCureSystemVariables.GetInternalSystemVariableString(section, key, _applicationName, def, VariableType(section));
        }

        /// <summary>
        /// Reads like ReadString; the name follows the Windows profile call of the same form.
        /// </summary>
        public string GetString(string appName, string key, string def)
        {
            return ReadString(appName, key, def);
        }

        public int ReadInt(string section, string key, int def)
        {
            return InternalCCureSystemVariables.GetInternalSystemVariableInt(section, key, _applicationName, def, VariableType(section));
        }

        public bool ReadBool(string section, string key, bool arg)
        {
            return InternalCCureSystemVariables.GetInternalSystemVariableBool(section, key, _applicationName, arg, VariableType(section));
        }

        public float ReadFloat(string section, string key, float arg)
        {
            return InternalCCureSystemVariables.GetInternalSystemVariableFloat(section, key, _applicationName, arg, VariableType(section));
        }

        public long WriteString(string section, string key, string val)
        {
            return Write(section, key, val);
        }

        public long WriteInt(string section, string key, int val)
        {
            return Write(section, key, val);
        }

        public long WriteBool(string section, string key, bool val)
        {
            return Write(section, key, val);
        }

        public long WriteFloat(string section, string key, float val)
        {
            return Write(section, key, val);
        }

        /// <summary>
        /// Creates the variable or updates its value; gives 1 when it was stored and 0 when not.
        /// </summary>
        private long Write(string section, string key, object val)
        {
            try
            {
                InternalCCureSystemVariables.SetInternalSystemVariable(section, key, _applicationName, val, VariableType(section));
                return 1;
            }
            catch (Exception)
            {
                return 0;
            }
        }

        /// <summary>
        /// Adds each section of the file once, in the order the database gives them.
        /// </summary>
        public void ReadSectionNames(ArrayList list)
        {
            string expression = "ApplicationName = ?";
            object[] parameters = new object[] { _applicationName };
            IDataServiceCollection variables;
            if (ApplicationServerClient.Instance.IsMultiServerEnvironmentAuthorized)
            {
                using (new ContextActivator<IRouterSwitchContext>(null))
                {
                    variables = ClientServerConnection.Instance.FindCollection(typeof(InternalCCureSystemVariables), expression, parameters) as IDataServiceCollection;
                }
            }
            else
            {
                variables = ClientServerConnection.Instance.FindCollection(typeof(InternalCCureSystemVariables), expression, parameters) as IDataServiceCollection;
            }
            if (variables == null)
                return;
            foreach (InternalCCureSystemVariables variable in variables)
            {
                if (!list.Contains(variable.Category))
                    list.Add(variable.Category);
            }
        }
    }
}
