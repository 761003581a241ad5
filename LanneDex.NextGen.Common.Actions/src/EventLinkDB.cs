/*
 * Defines an action whose constructor sets Property to EventLinkDB, Value to the literal text
 * "true" rather than a bool, and a fixed ConfigurationType name.
 */
using System;
using LanneDex.CrossFire.Common.Actions;
using LanneDex.CrossFire.Common.Interfaces;

namespace LanneDex.NextGen.Common.Actions
{
    [Serializable]
    public class EventLinkDB : SetProperty, ICauseListAction, ITargetAction
    {
        public EventLinkDB()
        {
            Property = "EventLinkDB";
            Value = "true";

            ConfigurationType = "LanneDex.NextGen.Client.Actions.EventLinkDB";
        }
    }
}
