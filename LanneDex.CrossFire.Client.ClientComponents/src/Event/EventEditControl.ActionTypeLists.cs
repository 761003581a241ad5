/*
 * Holds fixed data for the event edit control: two filter strings for predefined messages and
 * eight lists of full action type names, grouped by kind of action. Every field is static, so all
 * instances of the control share the same string and list objects, and a change to one list is
 * seen by every instance.
 */
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Resources;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabControl;
using LanneDex.CrossFire.Client.ClientComponents.Properties;
using LanneDex.CrossFire.Client.ClientComponentsFramework;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.Actions;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.Misc;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.NextGen.Common.SecurityObjects;

namespace LanneDex.CrossFire.Client.ClientComponents.Event
{
    // the object classes, not the client components' namespaces of the same name
    using PredefinedMessage = LanneDex.CrossFire.Common.Objects.PredefinedMessage;
    public partial class EventEditControl : UserControl, IClientComponentControlBuilder, IClientComponentControlEvents, ISupportedCommonTabs
    {
        /// <summary>
        /// Filter text that keeps only rows whose Template column is zero; the group filter below
        /// starts with the same condition.
        /// </summary>
        private static string _baseMessageWhereClause = "Template = 0";
        /// <summary>
        /// Built once when the type loads. The alias above makes the name resolve to the object
        /// class, so the result reads Template = 0 and GroupType =
        /// 'LanneDex.CrossFire.Common.Objects.PredefinedMessage', and the single quotes make the
        /// type name a string literal within the filter.
        /// </summary>
        private static string _baseMessageGroupWhereClause = string.Format("Template = 0 and GroupType =  \'{0}\'", typeof(PredefinedMessage).FullName);
        /// <summary>
        /// Six clearance filter actions, numbered 1 through 6, each held as its full type name.
        /// </summary>
        private static List<string> clearanceFilterActions = new List<string> { "LanneDex.NextGen.Client.Actions.SetClearanceFilter1", "LanneDex.NextGen.Client.Actions.SetClearanceFilter2", "LanneDex.NextGen.Client.Actions.SetClearanceFilter3", "LanneDex.NextGen.Client.Actions.SetClearanceFilter4", "LanneDex.NextGen.Client.Actions.SetClearanceFilter5", "LanneDex.NextGen.Client.Actions.SetClearanceFilter6" };
        private static List<string> keypadActions = new List<string> { "LanneDex.NextGen.Client.Actions.DisableKeypadCommand", "LanneDex.NextGen.Client.Actions.EnableKeypadCommand" };
        /// <summary>
        /// Fourteen names that form seven enable/disable pairs: RTE, lock tamper, lock unsecured,
        /// door open tamper, DSM tamper, door forced and door held alarms. The pairs do not all
        /// list enable first.
        /// </summary>
        private static List<string> advancedDoorAction = new List<string>() { "LanneDex.NextGen.Client.Actions.DisableRTE", "LanneDex.NextGen.Client.Actions.EnableRTE", "LanneDex.NextGen.Client.Actions.EnableLockTamperAlarms", "LanneDex.NextGen.Client.Actions.DisableLockTamperAlarms", "LanneDex.NextGen.Client.Actions.EnableLockUnsecuredAlarms", "LanneDex.NextGen.Client.Actions.DisableLockUnsecuredAlarms", "LanneDex.NextGen.Client.Actions.EnableDoorOpenTamperAlarms", "LanneDex.NextGen.Client.Actions.DisableDoorOpenTamperAlarms", "LanneDex.NextGen.Client.Actions.EnableDSMTamperAlarms", "LanneDex.NextGen.Client.Actions.DisableDSMTamperAlarms", "LanneDex.NextGen.Client.Actions.DisableDoorForcedAlarms", "LanneDex.NextGen.Client.Actions.EnableDoorForcedAlarms", "LanneDex.NextGen.Client.Actions.EnableDoorHeldAlarms", "LanneDex.NextGen.Client.Actions.DisableDoorHeldAlarms" };
        /// <summary>
        /// Lock, unlock, secure and momentary unlock door actions.
        /// </summary>
        private static List<string> doorLockActions = new List<string> { "LanneDex.NextGen.Client.Actions.LockDoor", "LanneDex.NextGen.Client.Actions.UnLockDoor", "LanneDex.NextGen.Client.Actions.SecureDoor", "LanneDex.NextGen.Client.Actions.MomentaryUnLockDoor" };
        private static List<string> pinRequiredAction = new List<string> { "LanneDex.NextGen.Client.Actions.PinRequired" };
        /// <summary>
        /// Unlike the other lists, this name sits under the CrossFire client actions namespace
        /// rather than NextGen.
        /// </summary>
        private static List<string> activateEventOutsideOfTimeSpecAction = new List<string> { "LanneDex.CrossFire.Client.Actions.ActivateEventOutsideTimeSpec" };
        private static List<string> armDisarmActions = new List<string> { "LanneDex.NextGen.Client.Actions.ArmInput", "LanneDex.NextGen.Client.Actions.DisarmInput" };
        private static List<string> conditionalAccessAction = new List<string> { "LanneDex.NextGen.Client.Actions.AllowConditionalAccessCycle" };
    }
}
