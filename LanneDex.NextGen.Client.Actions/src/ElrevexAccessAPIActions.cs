/*
 * Defines the client-side action configurations. Each one pairs a command object from the common
 * actions namespace with the kind of security object it acts on and, for some, a query filter on
 * which objects are offered. Every constructor builds its command, sets TargetType to the full
 * name of the target class and ConfigurationType to its own class's full name, then stores the
 * command in the inherited ActionObject. Some constructors also set WhereClause, with
 * WhereClauseArgs supplying one value per "?" in the shown clauses, and some set
 * ShowGroupsInEditor to false. Two classes override Editor: GraceAll clears the filter, and
 * GraceAllPartitions offers no editor because its target is fixed.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using LanneDex.CrossFire.Client.Actions;
using LanneDex.CrossFire.Common.Actions;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.Interfaces;
using LanneDex.CrossFire.Common.Misc;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.NextGen.Client.Actions;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;

namespace LanneDex.NextGen.Client.Actions
{
    /// <summary>
    /// Configures the command that enables DSM tamper alarms on iStarDoor objects. The five
    /// door-alarm classes after it follow the same pattern and differ only in the command class
    /// they create.
    /// </summary>
    public class EnableDSMTamperAlarms : SetPropertyActionBase, IActionConfiguration
    {
        public EnableDSMTamperAlarms()
        {
            LanneDex.NextGen.Common.Actions.EnableDSMTamperAlarmsCommand command = new LanneDex.NextGen.Common.Actions.EnableDSMTamperAlarmsCommand();
            // TargetType holds the type's full name as a string, here
            // "LanneDex.NextGen.Common.SecurityObjects.iStarDoor", rather than a Type object.
            command.TargetType = typeof(LanneDex.NextGen.Common.SecurityObjects.iStarDoor).FullName;
            // Records the full name of this configuration class,
            // "LanneDex.NextGen.Client.Actions.EnableDSMTamperAlarms", on the command, so the
            // command carries the name of the class that configured it.
            command.ConfigurationType = typeof(EnableDSMTamperAlarms).FullName;
            // Assigned only after both type names are set, so the stored command already carries
            // them.
            ActionObject = command;
            // Note: This action only applies to single objects. There will be no group editor.
            ShowGroupsInEditor = false;
        }
    }

    /// <summary>
    /// Disabling counterpart of EnableDSMTamperAlarms, with the same iStarDoor target and the same
    /// single-object restriction.
    /// </summary>
    public class DisableDSMTamperAlarms : SetPropertyActionBase, IActionConfiguration
    {
        public DisableDSMTamperAlarms()
        {
            LanneDex.NextGen.Common.Actions.DisableDSMTamperAlarmsCommand command = new LanneDex.NextGen.Common.Actions.DisableDSMTamperAlarmsCommand();
            command.TargetType = typeof(LanneDex.NextGen.Common.SecurityObjects.iStarDoor).FullName;
            command.ConfigurationType = typeof(DisableDSMTamperAlarms).FullName;
            ActionObject = command;
            // Note: This action only applies to single objects. There will be no group editor.
            ShowGroupsInEditor = false;
        }
    }

    /// <summary>
    /// Enables door-forced alarms on an iStarDoor. No WhereClause is set, so any filter comes from
    /// the base class defaults.
    /// </summary>
    public class EnableDoorForcedAlarms : SetPropertyActionBase, IActionConfiguration
    {
        public EnableDoorForcedAlarms()
        {
            LanneDex.NextGen.Common.Actions.EnableDoorForcedAlarmsCommand command = new LanneDex.NextGen.Common.Actions.EnableDoorForcedAlarmsCommand();
            command.TargetType = typeof(LanneDex.NextGen.Common.SecurityObjects.iStarDoor).FullName;
            command.ConfigurationType = typeof(EnableDoorForcedAlarms).FullName;
            ActionObject = command;
            // Note: This action only applies to single objects. There will be no group editor.
            ShowGroupsInEditor = false;
        }
    }

    /// <summary>
    /// Disabling counterpart of EnableDoorForcedAlarms.
    /// </summary>
    public class DisableDoorForcedAlarms : SetPropertyActionBase, IActionConfiguration
    {
        public DisableDoorForcedAlarms()
        {
            LanneDex.NextGen.Common.Actions.DisableDoorForcedAlarmsCommand command = new LanneDex.NextGen.Common.Actions.DisableDoorForcedAlarmsCommand();
            command.TargetType = typeof(LanneDex.NextGen.Common.SecurityObjects.iStarDoor).FullName;
            command.ConfigurationType = typeof(DisableDoorForcedAlarms).FullName;
            ActionObject = command;
            // Note: This action only applies to single objects. There will be no group editor.
            ShowGroupsInEditor = false;
        }
    }

    /// <summary>
    /// Enables door-held alarms on an iStarDoor, following the same pattern as the other door-alarm
    /// actions.
    /// </summary>
    public class EnableDoorHeldAlarms : SetPropertyActionBase, IActionConfiguration
    {
        public EnableDoorHeldAlarms()
        {
            LanneDex.NextGen.Common.Actions.EnableDoorHeldAlarmsCommand command = new LanneDex.NextGen.Common.Actions.EnableDoorHeldAlarmsCommand();
            command.TargetType = typeof(LanneDex.NextGen.Common.SecurityObjects.iStarDoor).FullName;
            command.ConfigurationType = typeof(EnableDoorHeldAlarms).FullName;
            ActionObject = command;
            // Note: This action only applies to single objects. There will be no group editor.
            ShowGroupsInEditor = false;
        }
    }

    /// <summary>
    /// Disabling counterpart of EnableDoorHeldAlarms.
    /// </summary>
    public class DisableDoorHeldAlarms : SetPropertyActionBase, IActionConfiguration
    {
        public DisableDoorHeldAlarms()
        {
            LanneDex.NextGen.Common.Actions.DisableDoorHeldAlarmsCommand command = new LanneDex.NextGen.Common.Actions.DisableDoorHeldAlarmsCommand();
            command.TargetType = typeof(LanneDex.NextGen.Common.SecurityObjects.iStarDoor).FullName;
            command.ConfigurationType = typeof(DisableDoorHeldAlarms).FullName;
            ActionObject = command;
            // Note: This action only applies to single objects. There will be no group editor.
            ShowGroupsInEditor = false;
        }
    }

    /// <summary>
    /// Targets Partition objects with no filter, so every partition is eligible. The Editor
    /// override keeps the filter empty on the control as well.
    /// </summary>
    public class GraceAll : SetPropertyActionBase, IActionConfiguration
    {
        public GraceAll()
        {
            var command = new LanneDex.NextGen.Common.Actions.GraceAll();
            // Partition is used unqualified and resolves through the imported namespaces, unlike
            // most targets in this file, which are fully qualified.
            command.TargetType = typeof(Partition).FullName;
            command.ConfigurationType = typeof(GraceAll).FullName;
            ActionObject = command;

            // An empty clause with a zero-length argument array, rather than null, marks that no
            // filtering applies.
            WhereClause = string.Empty;
            WhereClauseArgs = new object[0];
        }

        /// <summary>
        /// Wraps the base editor so that the control it returns has no filter.
        /// </summary>
        public override Control Editor
        {
            get
            {
                SetPropertyControl control = null;
                // Returns null unchanged when the base supplies no editor.
                Control baseControl = base.Editor;
                if (baseControl != null)
                {
                    // Assumes the base editor is a SetPropertyControl so that its WhereClause can
                    // be reset.
                    control = baseControl as SetPropertyControl;
                    // Clears the filter on the control itself. The next line resets this action's
                    // own argument array, not a property of the control.
                    control.WhereClause = string.Empty;
                    WhereClauseArgs = new object[0];
                }
                return control;
            }
        }
    }

    /// <summary>
    /// Sets an Area into counting-only mode. No filter is set and ShowGroupsInEditor is left at its
    /// base value, so group selection is not turned off here.
    /// </summary>
    public class EnableCountingOnly : SetPropertyActionBase, IActionConfiguration
    {
        public EnableCountingOnly()
        {
            LanneDex.NextGen.Common.Actions.EnableCountingOnly command = new LanneDex.NextGen.Common.Actions.EnableCountingOnly();
            command.TargetType = typeof(LanneDex.NextGen.Common.SecurityObjects.Area).FullName;
            command.ConfigurationType = typeof(EnableCountingOnly).FullName;
            ActionObject = command;
        }
    }

    /// <summary>
    /// Same shape as EnableCountingOnly, but its command enables counting for an event.
    /// </summary>
    public class EnableCountingForEvent : SetPropertyActionBase, IActionConfiguration
    {
        public EnableCountingForEvent()
        {
            LanneDex.NextGen.Common.Actions.EnableCountingForEvent command = new LanneDex.NextGen.Common.Actions.EnableCountingForEvent();
            command.TargetType = typeof(LanneDex.NextGen.Common.SecurityObjects.Area).FullName;
            command.ConfigurationType = typeof(EnableCountingForEvent).FullName;
            ActionObject = command;
        }
    }

    /// <summary>
    /// Same shape again, with a command that enables counting for an access restriction.
    /// </summary>
    public class EnableCountingForAccessRestriction : SetPropertyActionBase, IActionConfiguration
    {
        public EnableCountingForAccessRestriction()
        {
            LanneDex.NextGen.Common.Actions.EnableCountingForAccessRestriction command = new LanneDex.NextGen.Common.Actions.EnableCountingForAccessRestriction();
            command.TargetType = typeof(LanneDex.NextGen.Common.SecurityObjects.Area).FullName;
            command.ConfigurationType = typeof(EnableCountingForAccessRestriction).FullName;
            ActionObject = command;
        }
    }

    /// <summary>
    /// Clears the occupancy count of ClusterArea objects.
    /// </summary>
    public class ClearAreaCount : SetPropertyActionBase, IActionConfiguration
    {
        public ClearAreaCount()
        {
            LanneDex.NextGen.Common.Actions.ClearAreaCount command = new LanneDex.NextGen.Common.Actions.ClearAreaCount();
            command.TargetType = typeof(LanneDex.NextGen.Common.SecurityObjects.ClusterArea).FullName;
            command.ConfigurationType = typeof(ClearAreaCount).FullName;
            ActionObject = command;
            // A literal clause with no "?" placeholder, so WhereClauseArgs is not set here.
            // "Template = 0" leaves out template records.
            WhereClause = "Template = 0";
        }
    }

    /// <summary>
    /// Demusters ClusterArea objects. It restricts both which areas are listed and whether groups
    /// can be picked.
    /// </summary>
    public class DemusterArea : SetPropertyActionBase, IActionConfiguration
    {
        public DemusterArea()
        {
            LanneDex.NextGen.Common.Actions.DemusterArea command = new LanneDex.NextGen.Common.Actions.DemusterArea();
            command.TargetType = typeof(LanneDex.NextGen.Common.SecurityObjects.ClusterArea).FullName;
            command.ConfigurationType = typeof(DemusterArea).FullName;
            ActionObject = command;
            // Both conditions must hold, so only non-template areas that are flagged as mustering
            // areas are offered. An area with IsMusteringArea = 0 never appears.
            WhereClause = "Template = 0 and IsMusteringArea = 1";
            ShowGroupsInEditor = false;
        }
    }

    /// <summary>
    /// Removes all personnel from a ClusterArea, using the same non-template filter as
    /// ClearAreaCount and no group editor.
    /// </summary>
    public class RemoveAllPersonnelFromArea : SetPropertyActionBase, IActionConfiguration
    {
        public RemoveAllPersonnelFromArea()
        {
            LanneDex.NextGen.Common.Actions.RemoveAllPersonnelFromArea command = new LanneDex.NextGen.Common.Actions.RemoveAllPersonnelFromArea();
            command.TargetType = typeof(LanneDex.NextGen.Common.SecurityObjects.ClusterArea).FullName;
            command.ConfigurationType = typeof(RemoveAllPersonnelFromArea).FullName;
            ActionObject = command;
            WhereClause = "Template = 0";
            // Note: This action only applies to single objects. There will be no group editor.
            ShowGroupsInEditor = false;
        }
    }

    /// <summary>
    /// Acts on one fixed Group object chosen in the constructor rather than by the user. This is
    /// why Editor returns null.
    /// </summary>
    public class GraceAllPartitions : SetPropertyActionBase, IActionConfiguration
    {
        /// <summary>
        /// The one group id used both as the command's TargetId and as the filter value, so the two
        /// always agree.
        /// </summary>
        private const int _allPartitionsGroupId = 1800;

        public GraceAllPartitions()
        {
            var command = new NextGen.Common.Actions.GraceAllPartitions();
            // Sets TargetId on the command, which no other class in this file does, so the target
            // is already chosen before any editor would run.
            command.TargetId = _allPartitionsGroupId;
            command.TargetType = typeof(Group).FullName;
            command.ConfigurationType = typeof(GraceAllPartitions).FullName;
            ActionObject = command;

            // Narrows the query to the single object whose ObjectID is bound from WhereClauseArgs,
            // giving "ObjectID = ?" with {1800}.
            WhereClause = "ObjectID = ?";
            WhereClauseArgs = new object[] { _allPartitionsGroupId };
        }

        /// <summary>
        /// Returns null, so no selection control is offered for this action.
        /// </summary>
        public override Control Editor
        {
            get
            {
                return null;
            }
        }
    }

    /// <summary>
    /// Arms Input objects, limited by the filter to inputs of the Universal type.
    /// </summary>
    public class ArmInput : SetPropertyActionBase, IActionConfiguration
    {
        public ArmInput()
        {
            LanneDex.NextGen.Common.Actions.ArmInput command = new LanneDex.NextGen.Common.Actions.ArmInput();
            command.TargetType = typeof(LanneDex.NextGen.Common.SecurityObjects.Input).FullName;
            command.ConfigurationType = typeof(ArmInput).FullName;
            ActionObject = command;

            // Cleared first. It is then replaced a few lines later by the one-element array that
            // matches the clause's single placeholder.
            WhereClauseArgs = null;
            // Enum.Parse on Universal.ToString() returns the Universal member again, and
            // Convert.ToInt32 gives its underlying integer, the same value as
            // (int)InputTypes.Universal.
            int universalInputType = Convert.ToInt32(Enum.Parse(typeof(LanneDex.NextGen.Common.SecurityObjectDefinitions.InputTypes), LanneDex.NextGen.Common.SecurityObjectDefinitions.InputTypes.Universal.ToString()));
            // The single "?" is bound by position to the one entry in WhereClauseArgs, so only
            // rows whose InputType equals the Universal value are listed.
            this.WhereClause = "(InputType = ?)";
            this.WhereClauseArgs = new object[] { universalInputType };
        }
    }

    /// <summary>
    /// Unshunts inputs, but targets ISCInput rather than Input and has no filter, unlike ArmInput
    /// and DisarmInput.
    /// </summary>
    public class UnshuntInput : SetPropertyActionBase, IActionConfiguration
    {
        public UnshuntInput()
        {
            LanneDex.NextGen.Common.Actions.UnshuntInput command = new LanneDex.NextGen.Common.Actions.UnshuntInput();
            command.TargetType = typeof(LanneDex.NextGen.Common.SecurityObjects.ISCInput).FullName;
            command.ConfigurationType = typeof(UnshuntInput).FullName;
            ActionObject = command;
        }
    }

    /// <summary>
    /// The only class here tagged with ActionFilterTypes.Single through the ActionFilter attribute.
    /// Other single-object actions in this file set ShowGroupsInEditor to false in their
    /// constructor instead.
    /// </summary>
    [ActionFilter(ActionFilterTypes.Single)]
    public class GraceCarpoolGroup : SetPropertyActionBase, IActionConfiguration
    {
        public GraceCarpoolGroup()
        {
            var command = new NextGen.Common.Actions.GraceCarpoolGroup();
            command.TargetType = typeof(LanneDex.NextGen.Common.SecurityObjects.CarpoolGroup).FullName;
            command.ConfigurationType = typeof(GraceCarpoolGroup).FullName;
            ActionObject = command;

            // Excludes template CarpoolGroup records with a literal clause that needs no
            // arguments.
            WhereClause = "Template = 0";
        }
    }

    /// <summary>
    /// Starts a controller configuration download on ISCController objects. No filter is set, and
    /// group selection is left at the base default.
    /// </summary>
    public class ControllerConfigurationDownload : SetPropertyActionBase, IActionConfiguration
    {
        public ControllerConfigurationDownload()
        {
            var command = new NextGen.Common.Actions.ControllerConfigurationDownload();
            command.TargetType = typeof(LanneDex.NextGen.Common.SecurityObjects.ISCController).FullName;
            command.ConfigurationType = typeof(ControllerConfigurationDownload).FullName;
            ActionObject = command;
        }
    }

    /// <summary>
    /// Same ISCController target and shape as ControllerConfigurationDownload, with a command for a
    /// full personnel download.
    /// </summary>
    public class FullPersonnelDownload : SetPropertyActionBase, IActionConfiguration
    {
        public FullPersonnelDownload()
        {
            var command = new NextGen.Common.Actions.FullPersonnelDownload();
            command.TargetType = typeof(LanneDex.NextGen.Common.SecurityObjects.ISCController).FullName;
            command.ConfigurationType = typeof(FullPersonnelDownload).FullName;
            ActionObject = command;
        }
    }

    /// <summary>
    /// Full download to an ISCController, with the same shape as the two download actions above.
    /// </summary>
    public class FullDownload : SetPropertyActionBase, IActionConfiguration
    {
        public FullDownload()
        {
            var command = new NextGen.Common.Actions.FullDownload();
            command.TargetType = typeof(LanneDex.NextGen.Common.SecurityObjects.ISCController).FullName;
            command.ConfigurationType = typeof(FullDownload).FullName;
            ActionObject = command;
        }
    }

    /// <summary>
    /// Resets communications on an ISCController, with the same shape as the download actions.
    /// </summary>
    public class ResetComm : SetPropertyActionBase, IActionConfiguration
    {
        public ResetComm()
        {
            var command = new NextGen.Common.Actions.ResetComm();
            command.TargetType = typeof(LanneDex.NextGen.Common.SecurityObjects.ISCController).FullName;
            command.ConfigurationType = typeof(ResetComm).FullName;
            ActionObject = command;
        }
    }

    /// <summary>
    /// Sets clearance filter 1 on an iStarReader. SetClearanceFilter2 through SetClearanceFilter6
    /// are identical apart from the command class they create.
    /// </summary>
    public class SetClearanceFilter1 : SetPropertyActionBase, IActionConfiguration
    {
        public SetClearanceFilter1()
        {
            LanneDex.NextGen.Common.Actions.SetClearanceFilter1 command = new LanneDex.NextGen.Common.Actions.SetClearanceFilter1();
            command.TargetType = typeof(LanneDex.NextGen.Common.SecurityObjects.iStarReader).FullName;
            command.ConfigurationType = typeof(SetClearanceFilter1).FullName;
            ActionObject = command;
        }
    }

    /// <summary>
    /// Clearance filter 2 on an iStarReader, with no filter and no group restriction.
    /// </summary>
    public class SetClearanceFilter2 : SetPropertyActionBase, IActionConfiguration
    {
        public SetClearanceFilter2()
        {
            LanneDex.NextGen.Common.Actions.SetClearanceFilter2 command = new LanneDex.NextGen.Common.Actions.SetClearanceFilter2();
            command.TargetType = typeof(LanneDex.NextGen.Common.SecurityObjects.iStarReader).FullName;
            command.ConfigurationType = typeof(SetClearanceFilter2).FullName;
            ActionObject = command;
        }
    }

    /// <summary>
    /// Clearance filter 3 on an iStarReader.
    /// </summary>
    public class SetClearanceFilter3 : SetPropertyActionBase, IActionConfiguration
    {
        public SetClearanceFilter3()
        {
            LanneDex.NextGen.Common.Actions.SetClearanceFilter3 command = new LanneDex.NextGen.Common.Actions.SetClearanceFilter3();
            command.TargetType = typeof(LanneDex.NextGen.Common.SecurityObjects.iStarReader).FullName;
            command.ConfigurationType = typeof(SetClearanceFilter3).FullName;
            ActionObject = command;
        }
    }

    /// <summary>
    /// Clearance filter 4 on an iStarReader.
    /// </summary>
    public class SetClearanceFilter4 : SetPropertyActionBase, IActionConfiguration
    {
        public SetClearanceFilter4()
        {
            LanneDex.NextGen.Common.Actions.SetClearanceFilter4 command = new LanneDex.NextGen.Common.Actions.SetClearanceFilter4();
            command.TargetType = typeof(LanneDex.NextGen.Common.SecurityObjects.iStarReader).FullName;
            command.ConfigurationType = typeof(SetClearanceFilter4).FullName;
            ActionObject = command;
        }
    }

    /// <summary>
    /// Clearance filter 5 on an iStarReader.
    /// </summary>
    public class SetClearanceFilter5 : SetPropertyActionBase, IActionConfiguration
    {
        public SetClearanceFilter5()
        {
            LanneDex.NextGen.Common.Actions.SetClearanceFilter5 command = new LanneDex.NextGen.Common.Actions.SetClearanceFilter5();
            command.TargetType = typeof(LanneDex.NextGen.Common.SecurityObjects.iStarReader).FullName;
            command.ConfigurationType = typeof(SetClearanceFilter5).FullName;
            ActionObject = command;
        }
    }

    /// <summary>
    /// Clearance filter 6 on an iStarReader.
    /// </summary>
    public class SetClearanceFilter6 : SetPropertyActionBase, IActionConfiguration
    {
        public SetClearanceFilter6()
        {
            LanneDex.NextGen.Common.Actions.SetClearanceFilter6 command = new LanneDex.NextGen.Common.Actions.SetClearanceFilter6();
            command.TargetType = typeof(LanneDex.NextGen.Common.SecurityObjects.iStarReader).FullName;
            command.ConfigurationType = typeof(SetClearanceFilter6).FullName;
            ActionObject = command;
        }
    }

    /// <summary>
    /// Allows a conditional access cycle on an iStarDoor, limited to single objects in the same way
    /// as the door-alarm actions.
    /// </summary>
    public class AllowConditionalAccessCycle : SetPropertyActionBase, IActionConfiguration
    {
        public AllowConditionalAccessCycle()
        {
            LanneDex.NextGen.Common.Actions.AllowConditionalAccessCycle command = new LanneDex.NextGen.Common.Actions.AllowConditionalAccessCycle();
            command.TargetType = typeof(LanneDex.NextGen.Common.SecurityObjects.iStarDoor).FullName;
            command.ConfigurationType = typeof(AllowConditionalAccessCycle).FullName;
            ActionObject = command;
            // Note: This action only applies to single objects. There will be no group editor.
            ShowGroupsInEditor = false;
        }
    }

    /// <summary>
    /// Deactivates Output objects. It builds a filter that hides templates, outputs owned by doors,
    /// and certain controller outputs.
    /// </summary>
    public class DeactivateOutput : SetPropertyActionBase, IActionConfiguration
    {
        public DeactivateOutput()
        {
            LanneDex.NextGen.Common.Actions.DeactivateOutput command = new LanneDex.NextGen.Common.Actions.DeactivateOutput();
            command.TargetType = typeof(LanneDex.NextGen.Common.SecurityObjects.Output).FullName;
            command.ConfigurationType = typeof(DeactivateOutput).FullName;
            ActionObject = command;

            // Joins one comparison per constructable subclass of Door that TypeManager reports.
            // For example, subclasses A and B give "OwnerClassType = 'A' OR OwnerClassType = 'B'".
            // The type names are written into the SQL text, not bound as arguments.
            string doorClassTypeInValues = string.Join(" OR ", TypeManager.Instance.FindConstructableDerivations(typeof(LanneDex.NextGen.Common.SecurityObjects.Door)).Select(t => string.Format("OwnerClassType = '{0}'", t.FullName)));
            // Builds the same kind of OR chain for the Controller subclasses, compared against
            // ControllerClassType.
            string controllerClassTypeInValues = string.Join(" OR ", TypeManager.Instance.FindConstructableDerivations(typeof(LanneDex.NextGen.Common.SecurityObjects.Controller)).Select(t => string.Format("ControllerClassType = '{0}'", t.FullName)));
            // Fills the two lists into one negated clause. With door type X and controller type Z
            // it reads "NOT (Template = 1 OR (OwnerID > 0 AND (OwnerClassType = 'X')) OR
            // (OutputType = 6 and (ControllerClassType = 'Z')))". An output is offered only if it
            // matches none of the three branches.
            WhereClause = string.Format("NOT (Template = 1 OR (OwnerID > 0 AND ({0})) OR (OutputType = 6 and ({1})))", doorClassTypeInValues,controllerClassTypeInValues);
            // Empty because the clause has no "?" placeholders.
            WhereClauseArgs = new object[0];
        }
    }

    #region DisarmInput

    /// <summary>
    /// Counterpart of ArmInput, with the same Input target and the same Universal-type filter. It
    /// does not clear WhereClauseArgs first.
    /// </summary>
    public class DisarmInput : SetPropertyActionBase, IActionConfiguration
    {
        public DisarmInput()
        {
            LanneDex.NextGen.Common.Actions.DisarmInput command = new LanneDex.NextGen.Common.Actions.DisarmInput();
            command.TargetType = typeof(LanneDex.NextGen.Common.SecurityObjects.Input).FullName;
            command.ConfigurationType = typeof(DisarmInput).FullName;
            ActionObject = command;

            // Gets the integer value of InputTypes.Universal by the same parse round trip as
            // ArmInput.
            int universalInputType = Convert.ToInt32(Enum.Parse(typeof(LanneDex.NextGen.Common.SecurityObjectDefinitions.InputTypes), LanneDex.NextGen.Common.SecurityObjectDefinitions.InputTypes.Universal.ToString()));
            this.WhereClause = "(InputType = ?)";
            // One value for the single placeholder in the clause above.
            this.WhereClauseArgs = new object[] { universalInputType };
        }
    }
    #endregion//DisarmInput

    #region ShuntInput
    /// <summary>
    /// Counterpart of UnshuntInput, targeting ISCInput with no filter.
    /// </summary>
    public class ShuntInput : SetPropertyActionBase, IActionConfiguration
    {
        public ShuntInput()
        {
            LanneDex.NextGen.Common.Actions.ShuntInput command = new LanneDex.NextGen.Common.Actions.ShuntInput();
            command.TargetType = typeof(LanneDex.NextGen.Common.SecurityObjects.ISCInput).FullName;
            command.ConfigurationType = typeof(ShuntInput).FullName;
            ActionObject = command;
        }
    }
    #endregion
}
