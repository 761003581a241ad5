using System;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using SystemVariables = LanneDex.CrossFire.Common.Objects.SystemVariables;

namespace LanneDex.NextGen.Client.ClientComponents.SystemVariablesEditForms
{
    /// <summary>
    /// Edits the journal backup and SQL data and log file paths.
    /// </summary>
    public class JournalFilePathsSpecialEdit : SystemVariableTextEditForm
    {
        [CLSCompliant(false)]
        public JournalFilePathsSpecialEdit(SystemVariables variable, bool canWrite)
            : base(canWrite, false, false, FindByName("JournalLogManagementBackupPath"), FindByName("JournalSQLDataFilePath"), FindByName("JournalSQLLogFilePath"))
        {
        }

        protected override string Validate(SystemVariables variable, string value)
        {
            return value.Length == 0 || System.IO.Path.IsPathRooted(value) ? null : variable.Name + ": a full path is needed.";
        }
    }
}
