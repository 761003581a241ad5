/*
 * Configures a property-setting action that targets ArmedStatus with the numeric Armed code as an
 * invariant-culture string; running it is left to the inherited Execute.
 */
using LanneDex.CrossFire.Common.Interfaces;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using System;
using System.Globalization;
namespace LanneDex.CrossFire.Common.Actions
{
    [Serializable]
    public class ArmEvent : SetProperty, ICauseListAction, ITargetAction, IActionExecutor
    {
        public ArmEvent()
        {
            Property = "ArmedStatus";
            Value = Convert.ToInt32(Enum.Parse(typeof(EventStateCode), EventStateCode.Armed.ToString()), CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture);
            ConfigurationType = "LanneDex.CrossFire.Client.Actions.ArmEvent";
        }
    }
}
