/*
 * Defines an Access-filtered action whose constructor sets Property, Value and ConfigurationType
 * to empty strings, so a new instance names none of them.
 */
using System;
using LanneDex.CrossFire.Common.Actions;
using LanneDex.CrossFire.Common.Interfaces;

namespace LanneDex.NextGen.Common.Actions
{
    [Serializable]
    [ActionFilter(ActionFilterTypes.Access)]
    public class GraceCarpoolGroup : SetProperty, ICauseListAction, ITargetAction
    {
        public GraceCarpoolGroup()
        {
            Property = string.Empty;
            Value = string.Empty;
            ConfigurationType = string.Empty;
        }
    }
}
