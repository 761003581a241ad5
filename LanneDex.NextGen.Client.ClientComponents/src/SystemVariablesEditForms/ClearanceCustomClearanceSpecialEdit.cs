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
    }
}
