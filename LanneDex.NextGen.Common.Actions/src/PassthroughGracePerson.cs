/*
 * Defines an Access-filtered action whose constructor sets all three inherited strings to empty.
 * It implements IMomentaryAction and ITargetAction but not ICauseListAction.
 */
using System;
using LanneDex.CrossFire.Common.Actions;
using LanneDex.CrossFire.Common.Interfaces;

namespace LanneDex.NextGen.Common.Actions
{
    [Serializable]
    [ActionFilter(ActionFilterTypes.Access)]
    public class PassthroughGracePerson : SetProperty, IMomentaryAction, ITargetAction
    {
        public PassthroughGracePerson()
        {
            Property = string.Empty;
            Value = string.Empty;
            ConfigurationType = string.Empty;
        }
    }
}
