/*
 * Opens the shared text editor on one system variable as single-line text.
 */
using System;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using SystemVariables = LanneDex.CrossFire.Common.Objects.SystemVariables;

namespace LanneDex.NextGen.Client.ClientComponents.SystemVariablesEditForms
{
    /// <summary>
    /// Edits the journal automatic log management setting.
    /// </summary>
    public class JournalAutoLogManagementSpecialEdit : SystemVariableTextEditForm
    {
        /// <summary>
        /// canWrite becomes CanEdit, so false gives read-only text with Save and Close disabled.
        /// </summary>
        [CLSCompliant(false)]
        public JournalAutoLogManagementSpecialEdit(SystemVariables variable, bool canWrite)
            : base(canWrite, false, false, variable)
        {
        }
    }
}
