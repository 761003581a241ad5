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

        protected override string Validate(SystemVariables variable, string value)
        {
            DateTime time;
            return DateTime.TryParse(value, out time) ? null : variable.Name + ": a time of day is needed.";
        }
    }
}
