using System;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using SystemVariables = LanneDex.CrossFire.Common.Objects.SystemVariables;

namespace LanneDex.NextGen.Client.ClientComponents.SystemVariablesEditForms
{
    /// <summary>
    /// Edits the Bluetooth tool password; the text is hidden as it is typed.
    /// </summary>
    public class BLEPasswordEditForm : SystemVariableTextEditForm
    {
        [CLSCompliant(false)]
        public BLEPasswordEditForm(SystemVariables variable)
            : base(true, false, true, variable)
        {
        }
    }
}
