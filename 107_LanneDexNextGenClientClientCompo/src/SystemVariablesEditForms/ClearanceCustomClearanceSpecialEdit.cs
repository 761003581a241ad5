using System;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using SystemVariables = LanneDex.CrossFire.Common.Objects.SystemVariables;

namespace LanneDex.NextGen.Client.ClientComponents.SystemVariablesEditForms
{
    /// <summary>
    /// Edits the largest number of clearances (or custom clearances) one person may hold.
    /// </summary>
    public class ClearanceCustomClearanceSpecialEdit : SystemVariableTextEditForm
    {
        [CLSCompliant(false)]
        public ClearanceCustomClearanceSpecialEdit(SystemVariables variable)
            : base(false, false, false, variable)
        {
        }

        protected override string Validate(SystemVariables variable, string value)
        {
            int count;
            return int.TryParse(value, out count) && count >= 0 ? null : variable.Name + ": a whole number of 0 or more is needed.";
        }
    }
}
