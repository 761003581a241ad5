/*
 * Defines a ManualAction subtype marked user-selectable, adding nothing beyond a parameterless
 * constructor that calls the base one.
 */
using LanneDex.CrossFire.Common.ObjectDefinitions;

namespace LanneDex.CrossFire.Common.Objects
{
    [Shared.UserSelectableAttribute(Shared.UserSelectableParams.IncludeInClient)]
    public class InternalManualAction : ManualAction
    {
        public InternalManualAction():base()
        {
        }

    }
}
