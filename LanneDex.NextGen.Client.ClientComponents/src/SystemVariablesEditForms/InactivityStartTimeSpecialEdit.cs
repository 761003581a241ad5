using System;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using SystemVariables = LanneDex.CrossFire.Common.Objects.SystemVariables;

namespace LanneDex.NextGen.Client.ClientComponents.SystemVariablesEditForms
{
    /// <summary>
    /// Edits the time of day the personnel inactivity scan starts.
    /// </summary>
    public class InactivityStartTimeSpecialEdit : SystemVariableTextEditForm
    {
        [CLSCompliant(false)]
        public InactivityStartTimeSpecialEdit()
            : base(true, false, false, FindByName("InactivityScanTime"))
        {
        }
    }
}
