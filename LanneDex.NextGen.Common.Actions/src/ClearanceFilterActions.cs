/*
 * Defines four property-setting actions that differ only in which ClearanceFilterTypes member they
 * write and in their ConfigurationType string. Each constructor sets the inherited Property to the
 * same name, ClearanceFilterStatus. It then turns its enum member into the member's underlying
 * integer and stores that integer in Value as decimal text, so the value travels as a string
 * rather than as an enum. All four carry the AllActions filter and implement ICauseListAction and
 * ITargetAction.
 */
using System;
using LanneDex.CrossFire.Common.Actions;
using LanneDex.CrossFire.Common.Interfaces;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;

namespace LanneDex.NextGen.Common.Actions
{
    [Serializable]
    [ActionFilter(ActionFilterTypes.AllActions)]

    public class SetClearanceFilter3 : SetProperty, ICauseListAction, ITargetAction
    {
        public SetClearanceFilter3()
        {
            Property = "ClearanceFilterStatus";
            // Parsing the member's own name gives back the same member, so this round trip yields
            // only the enum's underlying number. Convert.ToInt32 would throw OverflowException
            // only if that number lay outside the Int32 range.
            int nClearanceFilterTypes = Convert.ToInt32(Enum.Parse(typeof(ClearanceFilterTypes), ClearanceFilterTypes.ClearanceFilter3.ToString()));
            Value = nClearanceFilterTypes.ToString();

            ConfigurationType = "LanneDex.NextGen.Client.Actions.SetClearanceFilter3";
        }
    }

    [Serializable]
    [ActionFilter(ActionFilterTypes.AllActions)]

    public class SetClearanceFilter4 : SetProperty, ICauseListAction, ITargetAction
    {
        public SetClearanceFilter4()
        {
            Property = "ClearanceFilterStatus";
            int nClearanceFilterTypes = Convert.ToInt32(Enum.Parse(typeof(ClearanceFilterTypes), ClearanceFilterTypes.ClearanceFilter4.ToString()));
            Value = nClearanceFilterTypes.ToString();

            ConfigurationType = "LanneDex.NextGen.Client.Actions.SetClearanceFilter4";
        }
    }

    [Serializable]
    [ActionFilter(ActionFilterTypes.AllActions)]
    public class SetClearanceFilter5 : SetProperty, ICauseListAction, ITargetAction
    {
        public SetClearanceFilter5()
        {
            Property = "ClearanceFilterStatus";
            int nClearanceFilterTypes = Convert.ToInt32(Enum.Parse(typeof(ClearanceFilterTypes), ClearanceFilterTypes.ClearanceFilter5.ToString()));
            Value = nClearanceFilterTypes.ToString();

            ConfigurationType = "LanneDex.NextGen.Client.Actions.SetClearanceFilter5";
        }
    }

    [Serializable]
    [ActionFilter(ActionFilterTypes.AllActions)]
    public class SetClearanceFilter6 : SetProperty, ICauseListAction, ITargetAction
    {
        public SetClearanceFilter6()
        {
            Property = "ClearanceFilterStatus";
            int nClearanceFilterTypes = Convert.ToInt32(Enum.Parse(typeof(ClearanceFilterTypes), ClearanceFilterTypes.ClearanceFilter6.ToString()));
            Value = nClearanceFilterTypes.ToString();

            ConfigurationType = "LanneDex.NextGen.Client.Actions.SetClearanceFilter6";
        }
    }
}
