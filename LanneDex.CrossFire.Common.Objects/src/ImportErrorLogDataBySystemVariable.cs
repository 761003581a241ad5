/*
 * Supplies its SystemVariableToRemoteFile base with the import-result log location:
 * GetSystemVariable reads the ImportExport category's ImportResultLogFileDirectory string system
 * variable, and FileExtension fixes the file extension at .log.
 */
using System;
using System.Globalization;
using System.Runtime.Serialization;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;

namespace LanneDex.CrossFire.Common.Objects
{
    [DataContract(Namespace = "LanneDex.CrossFire.Common.ClientInterfaceLayer")]
    public class ImportErrorLogDataBySystemVariable : SystemVariableToRemoteFile
    {
        #region Constants
        public const string kSystemVariableCategory = "ImportExport";
        public const string kSystemVariableName = "ImportResultLogFileDirectory";
        #endregion

        #region Constructors
        public ImportErrorLogDataBySystemVariable()
        {
        }
        public ImportErrorLogDataBySystemVariable(string fileToken) : base(fileToken)
        {
        }
        #endregion

        #region Public Methods
        public override object GetSystemVariable()
        {
            // Any exception from the lookup is swallowed, so a missing or unreadable variable
            // yields null instead of an error.
            try
            {
                return SystemVariables.GetSystemVariableString(kSystemVariableCategory, kSystemVariableName);
            }
            catch (Exception)
            {
            }
            return null;
        }
        #endregion

        protected override string FileExtension
        {
            // Formatting the literal through a single placeholder returns .log unchanged in every
            // culture.
            get { return string.Format(CultureInfo.CurrentCulture, "{0}", ".log"); }
        }
    }
}
