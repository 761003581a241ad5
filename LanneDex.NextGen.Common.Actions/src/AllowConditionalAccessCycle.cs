/*
 * Defines a property-setting action that leaves Property and Value empty and fills only
 * ConfigurationType, with a fixed namespace-qualified name string. It does not implement
 * IMomentaryAction.
 */
using LanneDex.CrossFire.Common.Actions;
using LanneDex.CrossFire.Common.Interfaces;
using System;

namespace LanneDex.NextGen.Common.Actions{
    [Serializable]
    [ActionFilterAttribute(ActionFilterTypes.AllActions)]
    public class AllowConditionalAccessCycle : SetProperty, ICauseListAction, ITargetAction
    {
        public AllowConditionalAccessCycle()
        {
            Property = string.Empty;
            Value = string.Empty;
            ConfigurationType = "LanneDex.NextGen.Client.Actions.AllowConditionalAccessCycle";
        }
    }
}
