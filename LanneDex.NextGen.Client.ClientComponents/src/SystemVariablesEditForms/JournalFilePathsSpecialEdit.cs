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
    }
}
