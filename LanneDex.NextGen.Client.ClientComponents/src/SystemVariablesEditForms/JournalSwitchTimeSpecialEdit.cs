using System;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using SystemVariables = LanneDex.CrossFire.Common.Objects.SystemVariables;

namespace LanneDex.NextGen.Client.ClientComponents.SystemVariablesEditForms
{
    /// <summary>
    /// Edits the time of day the journal switches to a new log.
    /// </summary>
    public class JournalSwitchTimeSpecialEdit : SystemVariableTextEditForm
    {
        [CLSCompliant(false)]
        public JournalSwitchTimeSpecialEdit(SystemVariables variable, bool canWrite)
            : base(canWrite, false, false, variable)
        {
        }
    }
}
