/*
 * Configures a property-setting action that writes the numeric Active code into ActiveStatus. It
 * sets no ConfigurationType, adds no acknowledgement or timing logic, and leaves execution to the
 * inherited Execute.
 */
using LanneDex.CrossFire.Common.Interfaces;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using System;
using System.Globalization;
namespace LanneDex.CrossFire.Common.Actions
{
    [Serializable]
    public class EventOverdue : SetProperty, ICauseListAction, ITargetAction, IActionExecutor
    {
        public EventOverdue()
        {
            Property = "ActiveStatus";
            Value = Convert.ToInt32(Enum.Parse(typeof(EventStateCode), EventStateCode.Active.ToString()), CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture);
        }
    }
}
