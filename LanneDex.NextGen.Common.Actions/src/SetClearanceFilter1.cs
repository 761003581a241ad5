/*
 * Defines an action that sets ClearanceFilterStatus to the ClearanceFilterEnabled1 member of
 * ClearanceFilterTypes, written as integer text. It matches SetClearanceFilter2 except for the
 * enum member and the ConfigurationType string.
 */
using System;
using System.Globalization;
using LanneDex.CrossFire.Common.Actions;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;

namespace LanneDex.NextGen.Common.Actions
{
    /// <summary>
    /// Action to set clearance filter 1
    /// </summary>
    [Serializable]
    [ActionFilter(ActionFilterTypes.ActionFilter | ActionFilterTypes.ActionSetFilter | ActionFilterTypes.AlarmFilter | ActionFilterTypes.AlarmSetFilter | ActionFilterTypes.CauseFilter | ActionFilterTypes.CauseSetFilter | ActionFilterTypes.EventFilter | ActionFilterTypes.EventSetFilter)]
    public class SetClearanceFilter1 : SetProperty
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="SetClearanceFilter1"/> class.
        /// </summary>
        public SetClearanceFilter1()
        {
            this.Property = "ClearanceFilterStatus";
            // The name round trip returns the same member, so the result is its underlying integer
            // formatted with invariant culture, with no locale-specific digits.
            this.Value = Convert.ToInt32(Enum.Parse(typeof(ClearanceFilterTypes), ClearanceFilterTypes.ClearanceFilterEnabled1.ToString()), CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture);
            // A literal type name that the compiler does not check against any class.
            this.ConfigurationType = "LanneDex.NextGen.Client.Actions.SetClearanceFilter1";
        }
    }
}
