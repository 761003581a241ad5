/*
 * Defines an action that sets ClearanceFilterStatus to the ClearanceFilterEnabled2 member of
 * ClearanceFilterTypes as integer text. It carries the same eight ActionFilter flags, combined
 * with bitwise OR, as SetClearanceFilter1.
 */
using System;
using System.Globalization;
using LanneDex.CrossFire.Common.Actions;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;

namespace LanneDex.NextGen.Common.Actions
{
    /// <summary>
    /// Action to set clearance filter 2
    /// </summary>
    [Serializable]
    [ActionFilter(ActionFilterTypes.ActionFilter | ActionFilterTypes.ActionSetFilter | ActionFilterTypes.AlarmFilter | ActionFilterTypes.AlarmSetFilter | ActionFilterTypes.CauseFilter | ActionFilterTypes.CauseSetFilter | ActionFilterTypes.EventFilter | ActionFilterTypes.EventSetFilter)]
    public class SetClearanceFilter2 : SetProperty
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="SetClearanceFilter2"/> class.
        /// </summary>
        public SetClearanceFilter2()
        {
            this.Property = "ClearanceFilterStatus";
            // Renumbering ClearanceFilterTypes changes this stored text, while renaming the member
            // does not, because the name round trip always lands on the same member.
            this.Value = Convert.ToInt32(Enum.Parse(typeof(ClearanceFilterTypes), ClearanceFilterTypes.ClearanceFilterEnabled2.ToString()), CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture);
            // The compiler does not check this literal, so it must be kept in step with the client
            // action type by hand.
            this.ConfigurationType = "LanneDex.NextGen.Client.Actions.SetClearanceFilter2";
        }
    }
}
