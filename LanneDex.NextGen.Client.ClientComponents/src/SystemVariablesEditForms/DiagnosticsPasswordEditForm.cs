using System;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using SystemVariables = LanneDex.CrossFire.Common.Objects.SystemVariables;

namespace LanneDex.NextGen.Client.ClientComponents.SystemVariablesEditForms
{
    /// <summary>
    /// Edits the diagnostic web password; the text is hidden as it is typed.
    /// </summary>
    public class DiagnosticsPasswordEditForm : SystemVariableTextEditForm
    {
        [CLSCompliant(false)]
        public DiagnosticsPasswordEditForm(SystemVariables variable)
            : base(true, false, true, variable)
        {
        }
    }
}
