/*
 * Acts exactly as ActivateEvent; only the ConfigurationType string differs, and it overwrites the
 * one the base constructor set.
 */
using LanneDex.CrossFire.Common.Interfaces;
using System;

namespace LanneDex.CrossFire.Common.Actions
{
    [Serializable]
    public class ActivateEventOutsideTimespec : ActivateEvent, ICauseListAction, ITargetAction, IActionExecutor
    {
        public ActivateEventOutsideTimespec()
        {
            ConfigurationType = "LanneDex.CrossFire.Client.Actions.ActivateEventOutsideTimeSpec";
        }
    }
}
