using System;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using SystemVariables = LanneDex.CrossFire.Common.Objects.SystemVariables;

namespace LanneDex.NextGen.Client.ClientComponents.SystemVariablesEditForms
{
    /// <summary>
    /// Edits the iSTAR dial-up domain, user name and password together.
    /// </summary>
    public class DialupSpecialEdit : SystemVariableTextEditForm
    {
        [CLSCompliant(false)]
        public DialupSpecialEdit(SystemVariables variable)
            : base(false, false, false, FindByName("iSTARDialupDomain"), FindByName("iSTARDialupUserName"), FindByName("iSTARDialupPassword"))
        {
        }
    }
}
