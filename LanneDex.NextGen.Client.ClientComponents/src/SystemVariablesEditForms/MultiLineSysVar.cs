using System;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using SystemVariables = LanneDex.CrossFire.Common.Objects.SystemVariables;

namespace LanneDex.NextGen.Client.ClientComponents.SystemVariablesEditForms
{
    /// <summary>
    /// Edits a system variable holding several lines of text, such as the mobile cloud invitation body.
    /// </summary>
    public class MultiLineSysVar : SystemVariableTextEditForm
    {
        [CLSCompliant(false)]
        public MultiLineSysVar(SystemVariables variable, bool canWrite)
            : base(canWrite, true, false, variable)
        {
        }
    }
}
