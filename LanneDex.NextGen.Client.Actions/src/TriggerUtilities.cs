/*
 * Builds and tears down the sets of action constraints an ActionControl offers for triggers, and
 * checks finished triggers against rules for admit and door-secure actions. Each Get method passes
 * a fixed list of action types to AddActionConstraint, most with a filter string on the controller
 * class and Template = 0. Each Remove method drops types by type alone. Because removal is by
 * type, sets that share a type (ArmEvent, LockDoor, ActivateOutput, SendEmail and others) are not
 * independent: removing one set strips shared types that another set added. The three checks read
 * objects through ClientServerConnection.Instance, and ValidateAdmitActions calls
 * IsTargetPanelEvent. These methods use no fields, only their arguments and that connection.
 */
using System;
using LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary;
using LanneDex.CrossFire.Common.Actions;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Interfaces;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.NextGen.Client.Actions.Properties;
using LanneDex.NextGen.Common.Actions;
using LanneDex.NextGen.Common.SecurityObjects;

namespace LanneDex.NextGen.Client.Actions
{
    public partial class TriggerUtilities
    {
        /// <summary>
        /// Adds the event and output actions that every controller type offers. The two event
        /// actions are always schedulable (true is passed in place of bAllowSchedule). Only
        /// ActivateOutput follows the caller's flag.
        /// </summary>
        public static void GetBaseTriggerActions(ActionControl triggers, string controllerClassType,
            bool bAllowSchedule)
        {
            // The filter allows only non-template objects, "Template = 0". The first assignment is
            // overwritten at once.
            var templateFilter = string.Empty;
            // The event filter never mentions the controller class. So ActivateEvent and
            // ActivateEventOutsideTimeSpec can target any non-template event, whatever
            // controllerClassType holds. Only ActivateOutput uses that parameter in this method.
            templateFilter = string.Format("Template = {0}", "0");
            // The filter has no ? placeholders, which matches the empty argument array. A filter
            // that used placeholders would need its values here, in order, the way the query in
            // IsTargetSecureDoorWithNoMinActivationTimeForAPC supplies them.
            triggers.AddActionConstraint(typeof(CrossFire.Client.Actions.ActivateEvent), true, templateFilter, new object[0], true);
            // Same filter and argument shape as the line above. The OutsideTimeSpec variant is
            // offered alongside plain ActivateEvent with no extra narrowing.
            triggers.AddActionConstraint(typeof(CrossFire.Client.Actions.ActivateEventOutsideTimeSpec), true, templateFilter, new object[0], true);
            // The output filter limits outputs to this controller class, OutputType 5, and
            // non-template objects. controllerClassType is placed inside quotes without escaping,
            // so it must not contain a single quote.
            triggers.AddActionConstraint(typeof(ActivateOutput), true,
                string.Format("ControllerClassType = '{0}' AND OutputType = {1} AND Template = {2}",
                    controllerClassType, 5, 0), new object[0], bAllowSchedule);
        }

        /// <summary>
        /// Same actions as GetBaseTriggerActions, except that the event actions also follow
        /// bAllowSchedule here. RemoveBaseISCInputTriggerActions undoes either method.
        /// </summary>
        public static void GetBaseISCInputTriggerActions(ActionControl triggers, string controllerClassType,
            bool bAllowSchedule)
        {
            // Built the same way as in GetBaseTriggerActions: the empty string is replaced by the
            // formatted text. Formatting "Template = {0}" with "0" yields exactly Template = 0.
            var templateFilter = string.Empty;
            templateFilter = string.Format("Template = {0}", "0");
            // With bAllowSchedule true, this method passes the same arguments as
            // GetBaseTriggerActions for all three types. With false, the two methods differ only
            // in the last argument of this call and the next one.
            triggers.AddActionConstraint(typeof(CrossFire.Client.Actions.ActivateEvent), true, templateFilter, new object[0], bAllowSchedule);
            triggers.AddActionConstraint(typeof(CrossFire.Client.Actions.ActivateEventOutsideTimeSpec), true, templateFilter, new object[0],
                bAllowSchedule);
            // The output filter is formatted from the integers 5 and 0. For a controllerClassType
            // of X it becomes ControllerClassType = 'X' AND OutputType = 5 AND Template = 0.
            triggers.AddActionConstraint(typeof(ActivateOutput), true,
                string.Format("ControllerClassType = '{0}' AND OutputType = {1} AND Template = {2}",
                    controllerClassType, 5, 0), new object[0], bAllowSchedule);
        }

        /// <summary>
        /// Removes by action type only. Any constraint for these types added by another Get method
        /// is removed as well.
        /// </summary>
        public static void RemoveBaseISCInputTriggerActions(ActionControl triggers)
        {
            // Only the type is passed, so the filter and flag used when adding play no part. The
            // removals run in the same order as the adds in the two Get methods above.
            triggers.RemoveActionConstraint(typeof(CrossFire.Client.Actions.ActivateEvent));
            triggers.RemoveActionConstraint(typeof(CrossFire.Client.Actions.ActivateEventOutsideTimeSpec));
            // GetISCTriggerActions and GetISCInputTriggerActions also add ActivateOutput. This
            // call removes it whichever of them added it, so a control that combined the base set
            // with an ISC set loses ActivateOutput from both.
            triggers.RemoveActionConstraint(typeof(ActivateOutput));
        }

        /// <summary>
        /// These constraints filter only on Template = 0, so controllerClassType is not used.
        /// </summary>
        public static void GetSharedTriggerActions(ActionControl triggers, string controllerClassType,
            bool bAllowSchedule)
        {
            // A const string, so all five constraints share the exact text Template = 0. The other
            // methods build the same text with string.Format.
            const string sTemplate = "Template = 0";
            // GetIStarDoorTriggerActions adds ArmEvent and DisarmEvent with this same filter. A
            // control given both sets receives these two types twice.
            triggers.AddActionConstraint(typeof(CrossFire.Client.Actions.ArmEvent), true, sTemplate, new object[0], bAllowSchedule);
            triggers.AddActionConstraint(typeof(CrossFire.Client.Actions.DisarmEvent), true, sTemplate, new object[0], bAllowSchedule);
            // No other method in this class adds or removes DeactivateEvent.
            triggers.AddActionConstraint(typeof(CrossFire.Client.Actions.DeactivateEvent), true, sTemplate, new object[0], bAllowSchedule);
            // The two video actions come from the VideoActions namespace. Like the event actions,
            // they are filtered only on Template = 0, not on controller or class.
            triggers.AddActionConstraint(typeof(CrossFire.Client.VideoActions.CCTVAction), true, sTemplate, new object[0],
                bAllowSchedule);
            triggers.AddActionConstraint(typeof(CrossFire.Client.VideoActions.VideoCameraAction), true, sTemplate,
                new object[0], bAllowSchedule);
        }

        /// <summary>
        /// Removes the types added by GetSharedTriggerActions. ArmEvent and DisarmEvent are also
        /// added by GetIStarDoorTriggerActions, and removing them here drops those too.
        /// </summary>
        public static void RemoveSharedTriggerActions(ActionControl triggers)
        {
            triggers.RemoveActionConstraint(typeof(CrossFire.Client.Actions.ArmEvent));
            triggers.RemoveActionConstraint(typeof(CrossFire.Client.Actions.DisarmEvent));
            // DeactivateEvent, CCTVAction and VideoCameraAction belong to this set alone, so these
            // three removals touch nothing another method added.
            triggers.RemoveActionConstraint(typeof(CrossFire.Client.Actions.DeactivateEvent));
            triggers.RemoveActionConstraint(typeof(CrossFire.Client.VideoActions.CCTVAction));
            triggers.RemoveActionConstraint(typeof(CrossFire.Client.VideoActions.VideoCameraAction));
        }

        /// <summary>
        /// The door actions take the longer overload. It has a target filter, a group filter with
        /// its own argument array, the schedule flag, and a base type name. The target filter
        /// limits doors to this controller, non-template objects, and the iStarDoor or ApcDoor
        /// class. The group filter allows either of those group types, or ObjectID 1663. The door
        /// actions are always schedulable, whatever bAllowSchedule says.
        /// </summary>
        public static void GetIStarDoorTriggerActions(ActionControl triggers, string controllerClassType,
            bool bAllowSchedule)
        {
            // Declared with var rather than const as in GetSharedTriggerActions, but it holds the
            // same text, Template = 0.
            var sTemplate = "Template = 0";
            // Arm, disarm and e-mail follow bAllowSchedule, unlike the door actions below.
            triggers.AddActionConstraint(typeof(CrossFire.Client.Actions.ArmEvent), true, sTemplate, new object[0], bAllowSchedule);
            triggers.AddActionConstraint(typeof(CrossFire.Client.Actions.DisarmEvent), true, sTemplate, new object[0], bAllowSchedule);
            // This class adds SendEmail in three ways. Here it gets the Template = 0 filter and
            // true in the second argument. GetIStarTriggerActions gives it a null filter. The ISC
            // methods give it a null filter with false in the second argument and in the schedule
            // flag.
            triggers.AddActionConstraint(typeof(CrossFire.Client.Actions.SendEmail), true, sTemplate, new object[0],
                bAllowSchedule);
            // The class names come from typeof(...).FullName, so moving or renaming iStarDoor or
            // ApcDoor changes the filter text to match. For a controllerClassType of X the target
            // filter reads ControllerClassType = 'X' AND Template = 0 AND (ClassType = '<iStarDoor
            // full name>' or ClassType = '<ApcDoor full name>').
            triggers.AddActionConstraint(typeof(LockDoor), true,
                string.Format(
                    "ControllerClassType = '{0}' AND Template = {1} AND (ClassType = '{2}' or ClassType = '{3}')",
                    controllerClassType, "0", typeof(iStarDoor).FullName, typeof(ApcDoor).FullName), new object[0],
                string.Format("GroupType = '{0}' or GroupType = '{1}' or ObjectID = 1663",
                    typeof(iStarDoor).FullName, typeof(ApcDoor).FullName), new object[0], true,
                typeof(Door).FullName);
            // Same arguments as LockDoor above, and only the action type differs. Any change to
            // the filters or base type has to be made in all three door constraints to keep them
            // alike.
            triggers.AddActionConstraint(typeof(UnLockDoor), true,
                string.Format(
                    "ControllerClassType = '{0}' AND Template = {1} AND (ClassType = '{2}' or ClassType = '{3}')",
                    controllerClassType, "0", typeof(iStarDoor).FullName, typeof(ApcDoor).FullName), new object[0],
                string.Format("GroupType = '{0}' or GroupType = '{1}' or ObjectID = 1663",
                    typeof(iStarDoor).FullName, typeof(ApcDoor).FullName), new object[0], true,
                typeof(Door).FullName);
            // SecureDoor takes Door as its base type here, while GetIStarTriggerActions passes
            // iStarDoor for it. A control given both sets receives SecureDoor with two different
            // base types and two different filters.
            triggers.AddActionConstraint(typeof(SecureDoor), true,
                string.Format(
                    "ControllerClassType = '{0}' AND Template = {1} AND (ClassType = '{2}' or ClassType = '{3}')",
                    controllerClassType, "0", typeof(iStarDoor).FullName, typeof(ApcDoor).FullName), new object[0],
                string.Format("GroupType = '{0}' or GroupType = '{1}' or ObjectID = 1663",
                    typeof(iStarDoor).FullName, typeof(ApcDoor).FullName), new object[0], true,
                typeof(Door).FullName);
        }

        /// <summary>
        /// Removes every type added by GetIStarDoorTriggerActions. This also removes LockDoor,
        /// UnLockDoor and SecureDoor even if GetIStarTriggerActions added them.
        /// </summary>
        public static void RemoveIStarDoorTriggerActions(ActionControl triggers)
        {
            // GetSharedTriggerActions also adds ArmEvent and DisarmEvent, so the shared set loses
            // them here as well.
            triggers.RemoveActionConstraint(typeof(CrossFire.Client.Actions.ArmEvent));
            triggers.RemoveActionConstraint(typeof(CrossFire.Client.Actions.DisarmEvent));
            // SendEmail is removed whichever of the three ways in this class added it.
            triggers.RemoveActionConstraint(typeof(CrossFire.Client.Actions.SendEmail));
            // The ISC methods also add LockDoor and UnLockDoor, so a control that holds an ISC set
            // loses these two types here too.
            triggers.RemoveActionConstraint(typeof(LockDoor));
            triggers.RemoveActionConstraint(typeof(UnLockDoor));
            triggers.RemoveActionConstraint(typeof(SecureDoor));
        }

        /// <summary>
        /// Adds the iStar set. Outputs use OutputType 5 and inputs use InputType 6. Door actions
        /// take iStarDoor as the base type, and the pin actions take iStarReader. SendEmail is
        /// added with a null filter.
        /// </summary>
        public static void GetIStarTriggerActions(ActionControl triggers, string controllerClassType,
            bool bAllowSchedule)
        {
            // DeactivateOutput follows bAllowSchedule here, while GetISCTriggerActions passes true
            // for it. Both use the same output filter with OutputType 5 and Template = 0.
            triggers.AddActionConstraint(typeof(DeactivateOutput), true,
                string.Format("ControllerClassType = '{0}' AND OutputType = {1} AND Template = {2}",
                    controllerClassType, 5, 0), new object[0], bAllowSchedule);
            // Both ISC methods also add PulseOutput with this same filter text.
            triggers.AddActionConstraint(typeof(PulseOutput), true,
                string.Format("ControllerClassType = '{0}' AND OutputType = {1} AND Template = {2}",
                    controllerClassType, 5, 0), new object[0], bAllowSchedule);
            // Unlike the door version, the target filter here does not restrict ClassType. Only
            // the group filter and the iStarDoor base type narrow the choice.
            triggers.AddActionConstraint(typeof(LockDoor), true,
                string.Format("ControllerClassType = '{0}' AND Template = {1}", controllerClassType, "0"),
                new object[0],
                string.Format("GroupType = '{0}' or GroupType = '{1}' or ObjectID = 1663", typeof(iStarDoor).FullName,
                    typeof(ApcDoor).FullName), new object[0], bAllowSchedule,
                typeof(iStarDoor).FullName);
            // UnLockDoor and MomentaryUnLockDoor repeat the LockDoor arguments exactly, including
            // the group filter, its ObjectID 1663 term and the iStarDoor base type.
            triggers.AddActionConstraint(typeof(UnLockDoor), true,
                string.Format("ControllerClassType = '{0}' AND Template = {1}", controllerClassType, "0"),
                new object[0],
                string.Format("GroupType = '{0}' or GroupType = '{1}' or ObjectID = 1663", typeof(iStarDoor).FullName,
                    typeof(ApcDoor).FullName), new object[0], bAllowSchedule,
                typeof(iStarDoor).FullName);
            // The ISC methods also add MomentaryUnLockDoor, with a short call that has no group
            // filter and no base type.
            triggers.AddActionConstraint(typeof(MomentaryUnLockDoor), true,
                string.Format("ControllerClassType = '{0}' AND Template = {1}", controllerClassType, "0"),
                new object[0],
                string.Format("GroupType = '{0}' or GroupType = '{1}' or ObjectID = 1663", typeof(iStarDoor).FullName,
                    typeof(ApcDoor).FullName), new object[0], bAllowSchedule,
                typeof(iStarDoor).FullName);
            // Inputs are filtered on InputType 6 rather than OutputType. For a controllerClassType
            // of X the filter reads ControllerClassType = 'X' AND InputType = 6 AND Template = 0,
            // and the base type is the full name of iStarInput.
            triggers.AddActionConstraint(typeof(ArmInput), true,
                string.Format("ControllerClassType = '{0}' AND InputType = {1} AND Template = {2}",
                    controllerClassType, 6, 0), new object[0], bAllowSchedule, typeof(iStarInput).FullName);
            triggers.AddActionConstraint(typeof(DisarmInput), true,
                string.Format("ControllerClassType = '{0}' AND InputType = {1} AND Template = {2}",
                    controllerClassType, 6, 0), new object[0], bAllowSchedule, typeof(iStarInput).FullName);
            // SecureDoor uses the short overload, with no group filter, unlike LockDoor and
            // UnLockDoor above.
            triggers.AddActionConstraint(typeof(SecureDoor), true,
                string.Format("ControllerClassType = '{0}' AND Template = {1}", controllerClassType, "0"),
                new object[0], bAllowSchedule, typeof(iStarDoor).FullName);
            // The pin actions use iStarReader as their base type. Their filter has no type term at
            // all, only the controller class and Template = 0.
            triggers.AddActionConstraint(typeof(EnablePin), true,
                string.Format("ControllerClassType = '{0}' AND Template = {1}", controllerClassType, "0"),
                new object[0], bAllowSchedule, typeof(iStarReader).FullName);
            triggers.AddActionConstraint(typeof(DisablePin), true,
                string.Format("ControllerClassType = '{0}' AND Template = {1}", controllerClassType, "0"),
                new object[0], bAllowSchedule, typeof(iStarReader).FullName);
            // From here through DisableKeypadCommand no base type name is passed. The call ends at
            // the schedule flag, with the same controller and template filter as the pin actions.
            triggers.AddActionConstraint(typeof(ControlAccess), true,
                string.Format("ControllerClassType = '{0}' AND Template = {1}", controllerClassType, "0"),
                new object[0], bAllowSchedule);
            triggers.AddActionConstraint(typeof(UncontrolAccess), true,
                string.Format("ControllerClassType = '{0}' AND Template = {1}", controllerClassType, "0"),
                new object[0], bAllowSchedule);
            triggers.AddActionConstraint(typeof(EnableKeypadCommand), true,
                string.Format("ControllerClassType = '{0}' AND Template = {1}", controllerClassType, "0"),
                new object[0], bAllowSchedule);
            triggers.AddActionConstraint(typeof(DisableKeypadCommand), true,
                string.Format("ControllerClassType = '{0}' AND Template = {1}", controllerClassType, "0"),
                new object[0],
                bAllowSchedule);
            // Because the filter is null, SendEmail is not narrowed to controllerClassType or to
            // non-template objects. Every other entry this method adds is narrowed to both.
            triggers.AddActionConstraint(typeof(CrossFire.Client.Actions.SendEmail), true, null, new object[0],
                bAllowSchedule);
        }

        /// <summary>
        /// Mirrors GetIStarTriggerActions type for type.
        /// </summary>
        public static void RemoveIStarTriggerActions(ActionControl triggers)
        {
            triggers.RemoveActionConstraint(typeof(DeactivateOutput));
            triggers.RemoveActionConstraint(typeof(PulseOutput));
            // LockDoor and UnLockDoor are also held by the door and ISC sets, so removing the
            // iStar set drops them from those sets as well.
            triggers.RemoveActionConstraint(typeof(LockDoor));
            triggers.RemoveActionConstraint(typeof(UnLockDoor));
            triggers.RemoveActionConstraint(typeof(MomentaryUnLockDoor));
            triggers.RemoveActionConstraint(typeof(ArmInput));
            triggers.RemoveActionConstraint(typeof(DisarmInput));
            // GetIStarDoorTriggerActions also adds SecureDoor, so the door set loses it here too.
            triggers.RemoveActionConstraint(typeof(SecureDoor));
            triggers.RemoveActionConstraint(typeof(EnablePin));
            triggers.RemoveActionConstraint(typeof(DisablePin));
            triggers.RemoveActionConstraint(typeof(ControlAccess));
            triggers.RemoveActionConstraint(typeof(UncontrolAccess));
            triggers.RemoveActionConstraint(typeof(EnableKeypadCommand));
            triggers.RemoveActionConstraint(typeof(DisableKeypadCommand));
            // SendEmail is removed whichever method added it, including the door set and the ISC
            // methods.
            triggers.RemoveActionConstraint(typeof(CrossFire.Client.Actions.SendEmail));
        }

        /// <summary>
        /// A subset of RemoveIStarTriggerActions. Output, lock, unlock, momentary unlock and e-mail
        /// constraints are left in place.
        /// </summary>
        public static void RemoveAperioTriggerActions(ActionControl triggers)
        {
            // Nine of the fifteen types that RemoveIStarTriggerActions removes are removed here,
            // ArmInput through DisableKeypadCommand, in the same order as there.
            triggers.RemoveActionConstraint(typeof(ArmInput));
            triggers.RemoveActionConstraint(typeof(DisarmInput));
            // Removal is by type only, so SecureDoor is removed here even when
            // GetIStarDoorTriggerActions added it.
            triggers.RemoveActionConstraint(typeof(SecureDoor));
            triggers.RemoveActionConstraint(typeof(EnablePin));
            triggers.RemoveActionConstraint(typeof(DisablePin));
            triggers.RemoveActionConstraint(typeof(ControlAccess));
            triggers.RemoveActionConstraint(typeof(UncontrolAccess));
            triggers.RemoveActionConstraint(typeof(EnableKeypadCommand));
            triggers.RemoveActionConstraint(typeof(DisableKeypadCommand));
        }

        /// <summary>
        /// Adds the ISC reader, REX, lock-track and output link-mode actions. These are filtered by
        /// controller class, non-template objects, and, for outputs, OutputType 5.
        /// </summary>
        public static void GetISCTriggerActions(ActionControl triggers, string controllerClassType,
            bool bAllowSchedule)
        {
            // Each reader, REX and lock-track action in this method uses the short call. It
            // filters on controller class and Template = 0 and passes no base type or group
            // filter.
            triggers.AddActionConstraint(typeof(DoorEntranceReaderDisabled), true,
                string.Format("ControllerClassType = '{0}' AND Template = {1}", controllerClassType, "0"),
                new object[0],
                bAllowSchedule);
            triggers.AddActionConstraint(typeof(DoorEntranceReaderDisabledReverseTrack), true,
                string.Format("ControllerClassType = '{0}' AND Template = {1}", controllerClassType, "0"),
                new object[0], bAllowSchedule);
            triggers.AddActionConstraint(typeof(DoorEntranceReaderDisabledTrack), true,
                string.Format("ControllerClassType = '{0}' AND Template = {1}", controllerClassType, "0"),
                new object[0], bAllowSchedule);
            triggers.AddActionConstraint(typeof(DoorEntranceReaderEnabled), true,
                string.Format("ControllerClassType = '{0}' AND Template = {1}", controllerClassType, "0"),
                new object[0],
                bAllowSchedule);
            triggers.AddActionConstraint(typeof(DoorEntranceReaderEnabledReverseTrack), true,
                string.Format("ControllerClassType = '{0}' AND Template = {1}", controllerClassType, "0"),
                new object[0], bAllowSchedule);
            triggers.AddActionConstraint(typeof(DoorEntranceReaderEnabledTrack), true,
                string.Format("ControllerClassType = '{0}' AND Template = {1}", controllerClassType, "0"),
                new object[0], bAllowSchedule);
            triggers.AddActionConstraint(typeof(DoorExitReaderDisabled), true,
                string.Format("ControllerClassType = '{0}' AND Template = {1}", controllerClassType, "0"),
                new object[0],
                bAllowSchedule);
            triggers.AddActionConstraint(typeof(DoorExitReaderDisabledReverseTrack), true,
                string.Format("ControllerClassType = '{0}' AND Template = {1}", controllerClassType, "0"),
                new object[0],
                bAllowSchedule);
            triggers.AddActionConstraint(typeof(DoorExitReaderDisabledTrack), true,
                string.Format("ControllerClassType = '{0}' AND Template = {1}", controllerClassType, "0"),
                new object[0], bAllowSchedule);
            triggers.AddActionConstraint(typeof(DoorExitReaderEnabled), true,
                string.Format("ControllerClassType = '{0}' AND Template = {1}", controllerClassType, "0"),
                new object[0],
                bAllowSchedule);
            triggers.AddActionConstraint(typeof(DoorExitReaderEnabledReverseTrack), true,
                string.Format("ControllerClassType = '{0}' AND Template = {1}", controllerClassType, "0"),
                new object[0],
                bAllowSchedule);
            triggers.AddActionConstraint(typeof(DoorExitReaderEnabledTrack), true,
                string.Format("ControllerClassType = '{0}' AND Template = {1}", controllerClassType, "0"),
                new object[0], bAllowSchedule);
            triggers.AddActionConstraint(typeof(DoorRexDisabled), true,
                string.Format("ControllerClassType = '{0}' AND Template = {1}", controllerClassType, "0"),
                new object[0],
                bAllowSchedule);
            triggers.AddActionConstraint(typeof(DoorRexDisabledReverseTrack), true,
                string.Format("ControllerClassType = '{0}' AND Template = {1}", controllerClassType, "0"),
                new object[0],
                bAllowSchedule);
            triggers.AddActionConstraint(typeof(DoorRexDisabledTrack), true,
                string.Format("ControllerClassType = '{0}' AND Template = {1}", controllerClassType, "0"),
                new object[0], bAllowSchedule);
            triggers.AddActionConstraint(typeof(DoorRexEnabled), true,
                string.Format("ControllerClassType = '{0}' AND Template = {1}", controllerClassType, "0"),
                new object[0],
                bAllowSchedule);
            triggers.AddActionConstraint(typeof(DoorRexEnabledReverseTrack), true,
                string.Format("ControllerClassType = '{0}' AND Template = {1}", controllerClassType, "0"),
                new object[0],
                bAllowSchedule);
            triggers.AddActionConstraint(typeof(DoorRexEnabledTrack), true,
                string.Format("ControllerClassType = '{0}' AND Template = {1}", controllerClassType, "0"),
                new object[0],
                bAllowSchedule);
            triggers.AddActionConstraint(typeof(DoorUnlockReverseTrack), true,
                string.Format("ControllerClassType = '{0}' AND Template = {1}", controllerClassType, "0"),
                new object[0],
                bAllowSchedule);
            triggers.AddActionConstraint(typeof(DoorUnlockTrack), true,
                string.Format("ControllerClassType = '{0}' AND Template = {1}", controllerClassType, "0"),
                new object[0], bAllowSchedule);
            triggers.AddActionConstraint(typeof(DoorUnlockTrack), true,
                string.Format("ControllerClassType = '{0}' AND Template = {1}", controllerClassType, "0"),
                new object[0],
                bAllowSchedule);
            triggers.AddActionConstraint(typeof(DoorLockReverseTrack), true,
                string.Format("ControllerClassType = '{0}' AND Template = {1}", controllerClassType, "0"),
                new object[0],
                bAllowSchedule);
            triggers.AddActionConstraint(typeof(DoorLockTrack), true,
                string.Format("ControllerClassType = '{0}' AND Template = {1}", controllerClassType, "0"),
                new object[0],
                bAllowSchedule);
            // MomentaryUnLockDoor, UnLockDoor and LockDoor are added here without the group filter
            // or base type that GetIStarTriggerActions gives them. A control holding both sets
            // receives each of these types with two different settings.
            triggers.AddActionConstraint(typeof(MomentaryUnLockDoor), true,
                string.Format("ControllerClassType = '{0}' AND Template = {1}", controllerClassType, "0"),
                new object[0],
                bAllowSchedule);
            triggers.AddActionConstraint(typeof(UnLockDoor), true,
                string.Format("ControllerClassType = '{0}' AND Template = {1}", controllerClassType, "0"),
                new object[0], bAllowSchedule);
            triggers.AddActionConstraint(typeof(LockDoor), true,
                string.Format("ControllerClassType = '{0}' AND Template = {1}", controllerClassType, "0"),
                new object[0],
                bAllowSchedule);
            // From here on, the output actions use the OutputType 5 filter. The base sets also add
            // ActivateOutput, so RemoveBaseISCInputTriggerActions removes it from this set as
            // well.
            triggers.AddActionConstraint(typeof(ActivateOutput), true,
                string.Format("ControllerClassType = '{0}' AND OutputType = {1} AND Template = {2}",
                    controllerClassType, 5, 0), new object[0], bAllowSchedule);
            triggers.AddActionConstraint(typeof(PulseOutput), true,
                string.Format("ControllerClassType = '{0}' AND OutputType = {1} AND Template = {2}",
                    controllerClassType, 5, 0), new object[0], bAllowSchedule);
            // DeactivateOutput is always schedulable here, whatever bAllowSchedule says.
            triggers.AddActionConstraint(typeof(DeactivateOutput), true,
                string.Format("ControllerClassType = '{0}' AND OutputType = {1} AND Template = {2}",
                    controllerClassType, 5, 0), new object[0], true);
            triggers.AddActionConstraint(typeof(FastFlashOutput), true,
                string.Format("ControllerClassType = '{0}' AND OutputType = {1} AND Template = {2}",
                    controllerClassType, 5, 0), new object[0], bAllowSchedule);
            triggers.AddActionConstraint(typeof(MomentaryFastFlashOutput), true,
                string.Format("ControllerClassType = '{0}' AND OutputType = {1} AND Template = {2}",
                    controllerClassType, 5, 0), new object[0], bAllowSchedule);
            triggers.AddActionConstraint(typeof(MomentarySlowFlashOutput), true,
                string.Format("ControllerClassType = '{0}' AND OutputType = {1} AND Template = {2}",
                    controllerClassType, 5, 0), new object[0], bAllowSchedule);
            triggers.AddActionConstraint(typeof(SlowFlashOutput), true,
                string.Format("ControllerClassType = '{0}' AND OutputType = {1} AND Template = {2}",
                    controllerClassType, 5, 0), new object[0], bAllowSchedule);
            triggers.AddActionConstraint(typeof(FastFlashOutput), true,
                string.Format("ControllerClassType = '{0}' AND OutputType = {1} AND Template = {2}",
                    controllerClassType, 5, 0), new object[0], bAllowSchedule);
            // The six link-mode actions use the same output filter as the flash actions and follow
            // bAllowSchedule.
            triggers.AddActionConstraint(typeof(ReverseTrackFastFlashLinkMode), true,
                string.Format("ControllerClassType = '{0}' AND OutputType = {1} AND Template = {2}",
                    controllerClassType, 5, 0), new object[0], bAllowSchedule);
            triggers.AddActionConstraint(typeof(ReverseTrackSlowFlashLinkMode), true,
                string.Format("ControllerClassType = '{0}' AND OutputType = {1} AND Template = {2}",
                    controllerClassType, 5, 0), new object[0], bAllowSchedule);
            triggers.AddActionConstraint(typeof(ReverseTrackLinkMode), true,
                string.Format("ControllerClassType = '{0}' AND OutputType = {1} AND Template = {2}",
                    controllerClassType, 5, 0), new object[0], bAllowSchedule);
            triggers.AddActionConstraint(typeof(TrackFastFlashLinkMode), true,
                string.Format("ControllerClassType = '{0}' AND OutputType = {1} AND Template = {2}",
                    controllerClassType, 5, 0), new object[0], bAllowSchedule);
            triggers.AddActionConstraint(typeof(TrackLinkMode), true,
                string.Format("ControllerClassType = '{0}' AND OutputType = {1} AND Template = {2}",
                    controllerClassType, 5, 0), new object[0], bAllowSchedule);
            triggers.AddActionConstraint(typeof(TrackSlowFlashLinkMode), true,
                string.Format("ControllerClassType = '{0}' AND OutputType = {1} AND Template = {2}",
                    controllerClassType, 5, 0), new object[0], bAllowSchedule);
            // Shunt and unshunt are never schedulable.
            triggers.AddActionConstraint(typeof(ShuntInput), true,
                string.Format("ControllerClassType = '{0}' AND Template = {1}", controllerClassType, "0"),
                new object[0],
                false);
            // ShuntInput and UnshuntInput use the short filter with no InputType term. In the
            // iStar set, ArmInput and DisarmInput filter on InputType 6.
            triggers.AddActionConstraint(typeof(UnshuntInput), true,
                string.Format("ControllerClassType = '{0}' AND Template = {1}", controllerClassType, "0"),
                new object[0],
                false);
            // SendEmail is added with false in the second argument and false for the schedule
            // flag, unlike the iStar lists, which pass true.
            triggers.AddActionConstraint(typeof(CrossFire.Client.Actions.SendEmail), false, null, new object[0], false);
        }

        /// <summary>
        /// Same list as GetISCTriggerActions, but every entry except shunt, unshunt and e-mail is
        /// always schedulable, including DeactivateOutput.
        /// </summary>
        public static void GetISCInputTriggerActions(ActionControl triggers, string controllerClassType)
        {
            // Fixed to true. There is no caller parameter for it.
            var bAllowSchedule = true;
            // The type, filter and order of each entry match GetISCTriggerActions. Only the
            // schedule flag can differ, wherever that method passes bAllowSchedule.
            triggers.AddActionConstraint(typeof(DoorEntranceReaderDisabled), true,
                string.Format("ControllerClassType = '{0}' AND Template = {1}", controllerClassType, "0"),
                new object[0],
                bAllowSchedule);
            triggers.AddActionConstraint(typeof(DoorEntranceReaderDisabledReverseTrack), true,
                string.Format("ControllerClassType = '{0}' AND Template = {1}", controllerClassType, "0"),
                new object[0], bAllowSchedule);
            triggers.AddActionConstraint(typeof(DoorEntranceReaderDisabledTrack), true,
                string.Format("ControllerClassType = '{0}' AND Template = {1}", controllerClassType, "0"),
                new object[0], bAllowSchedule);
            triggers.AddActionConstraint(typeof(DoorEntranceReaderEnabled), true,
                string.Format("ControllerClassType = '{0}' AND Template = {1}", controllerClassType, "0"),
                new object[0],
                bAllowSchedule);
            triggers.AddActionConstraint(typeof(DoorEntranceReaderEnabledReverseTrack), true,
                string.Format("ControllerClassType = '{0}' AND Template = {1}", controllerClassType, "0"),
                new object[0], bAllowSchedule);
            triggers.AddActionConstraint(typeof(DoorEntranceReaderEnabledTrack), true,
                string.Format("ControllerClassType = '{0}' AND Template = {1}", controllerClassType, "0"),
                new object[0], bAllowSchedule);
            triggers.AddActionConstraint(typeof(DoorExitReaderDisabled), true,
                string.Format("ControllerClassType = '{0}' AND Template = {1}", controllerClassType, "0"),
                new object[0],
                bAllowSchedule);
            triggers.AddActionConstraint(typeof(DoorExitReaderDisabledReverseTrack), true,
                string.Format("ControllerClassType = '{0}' AND Template = {1}", controllerClassType, "0"),
                new object[0],
                bAllowSchedule);
            triggers.AddActionConstraint(typeof(DoorExitReaderDisabledTrack), true,
                string.Format("ControllerClassType = '{0}' AND Template = {1}", controllerClassType, "0"),
                new object[0], bAllowSchedule);
            triggers.AddActionConstraint(typeof(DoorExitReaderEnabled), true,
                string.Format("ControllerClassType = '{0}' AND Template = {1}", controllerClassType, "0"),
                new object[0],
                bAllowSchedule);
            triggers.AddActionConstraint(typeof(DoorExitReaderEnabledReverseTrack), true,
                string.Format("ControllerClassType = '{0}' AND Template = {1}", controllerClassType, "0"),
                new object[0],
                bAllowSchedule);
            triggers.AddActionConstraint(typeof(DoorExitReaderEnabledTrack), true,
                string.Format("ControllerClassType = '{0}' AND Template = {1}", controllerClassType, "0"),
                new object[0], bAllowSchedule);
            triggers.AddActionConstraint(typeof(DoorRexDisabled), true,
                string.Format("ControllerClassType = '{0}' AND Template = {1}", controllerClassType, "0"),
                new object[0],
                bAllowSchedule);
            triggers.AddActionConstraint(typeof(DoorRexDisabledReverseTrack), true,
                string.Format("ControllerClassType = '{0}' AND Template = {1}", controllerClassType, "0"),
                new object[0],
                bAllowSchedule);
            triggers.AddActionConstraint(typeof(DoorRexDisabledTrack), true,
                string.Format("ControllerClassType = '{0}' AND Template = {1}", controllerClassType, "0"),
                new object[0], bAllowSchedule);
            // DoorRexEnabled gets true here. From GetISCTriggerActions it gets false when that
            // method's caller passes false, and the same holds for every reader, lock-track, flash
            // and link-mode entry.
            triggers.AddActionConstraint(typeof(DoorRexEnabled), true,
                string.Format("ControllerClassType = '{0}' AND Template = {1}", controllerClassType, "0"),
                new object[0],
                bAllowSchedule);
            triggers.AddActionConstraint(typeof(DoorRexEnabledReverseTrack), true,
                string.Format("ControllerClassType = '{0}' AND Template = {1}", controllerClassType, "0"),
                new object[0],
                bAllowSchedule);
            triggers.AddActionConstraint(typeof(DoorRexEnabledTrack), true,
                string.Format("ControllerClassType = '{0}' AND Template = {1}", controllerClassType, "0"),
                new object[0],
                bAllowSchedule);
            triggers.AddActionConstraint(typeof(DoorUnlockReverseTrack), true,
                string.Format("ControllerClassType = '{0}' AND Template = {1}", controllerClassType, "0"),
                new object[0],
                bAllowSchedule);
            triggers.AddActionConstraint(typeof(DoorUnlockTrack), true,
                string.Format("ControllerClassType = '{0}' AND Template = {1}", controllerClassType, "0"),
                new object[0], bAllowSchedule);
            triggers.AddActionConstraint(typeof(DoorUnlockTrack), true,
                string.Format("ControllerClassType = '{0}' AND Template = {1}", controllerClassType, "0"),
                new object[0],
                bAllowSchedule);
            triggers.AddActionConstraint(typeof(DoorLockReverseTrack), true,
                string.Format("ControllerClassType = '{0}' AND Template = {1}", controllerClassType, "0"),
                new object[0],
                bAllowSchedule);
            triggers.AddActionConstraint(typeof(DoorLockTrack), true,
                string.Format("ControllerClassType = '{0}' AND Template = {1}", controllerClassType, "0"),
                new object[0],
                bAllowSchedule);
            triggers.AddActionConstraint(typeof(MomentaryUnLockDoor), true,
                string.Format("ControllerClassType = '{0}' AND Template = {1}", controllerClassType, "0"),
                new object[0],
                bAllowSchedule);
            triggers.AddActionConstraint(typeof(UnLockDoor), true,
                string.Format("ControllerClassType = '{0}' AND Template = {1}", controllerClassType, "0"),
                new object[0], bAllowSchedule);
            triggers.AddActionConstraint(typeof(LockDoor), true,
                string.Format("ControllerClassType = '{0}' AND Template = {1}", controllerClassType, "0"),
                new object[0],
                bAllowSchedule);
            triggers.AddActionConstraint(typeof(ActivateOutput), true,
                string.Format("ControllerClassType = '{0}' AND OutputType = {1} AND Template = {2}",
                    controllerClassType, 5, 0), new object[0], bAllowSchedule);
            triggers.AddActionConstraint(typeof(PulseOutput), true,
                string.Format("ControllerClassType = '{0}' AND OutputType = {1} AND Template = {2}",
                    controllerClassType, 5, 0), new object[0], bAllowSchedule);
            // Here DeactivateOutput gets the local bAllowSchedule, which is true. That is the same
            // flag GetISCTriggerActions passes as a literal, so this entry is alike in both
            // methods.
            triggers.AddActionConstraint(typeof(DeactivateOutput), true,
                string.Format("ControllerClassType = '{0}' AND OutputType = {1} AND Template = {2}",
                    controllerClassType, 5, 0), new object[0], bAllowSchedule);
            triggers.AddActionConstraint(typeof(FastFlashOutput), true,
                string.Format("ControllerClassType = '{0}' AND OutputType = {1} AND Template = {2}",
                    controllerClassType, 5, 0), new object[0], bAllowSchedule);
            triggers.AddActionConstraint(typeof(MomentaryFastFlashOutput), true,
                string.Format("ControllerClassType = '{0}' AND OutputType = {1} AND Template = {2}",
                    controllerClassType, 5, 0), new object[0], bAllowSchedule);
            triggers.AddActionConstraint(typeof(MomentarySlowFlashOutput), true,
                string.Format("ControllerClassType = '{0}' AND OutputType = {1} AND Template = {2}",
                    controllerClassType, 5, 0), new object[0], bAllowSchedule);
            triggers.AddActionConstraint(typeof(SlowFlashOutput), true,
                string.Format("ControllerClassType = '{0}' AND OutputType = {1} AND Template = {2}",
                    controllerClassType, 5, 0), new object[0], bAllowSchedule);
            triggers.AddActionConstraint(typeof(FastFlashOutput), true,
                string.Format("ControllerClassType = '{0}' AND OutputType = {1} AND Template = {2}",
                    controllerClassType, 5, 0), new object[0], bAllowSchedule);
            triggers.AddActionConstraint(typeof(ReverseTrackFastFlashLinkMode), true,
                string.Format("ControllerClassType = '{0}' AND OutputType = {1} AND Template = {2}",
                    controllerClassType, 5, 0), new object[0], bAllowSchedule);
            triggers.AddActionConstraint(typeof(ReverseTrackSlowFlashLinkMode), true,
                string.Format("ControllerClassType = '{0}' AND OutputType = {1} AND Template = {2}",
                    controllerClassType, 5, 0), new object[0], bAllowSchedule);
            triggers.AddActionConstraint(typeof(ReverseTrackLinkMode), true,
                string.Format("ControllerClassType = '{0}' AND OutputType = {1} AND Template = {2}",
                    controllerClassType, 5, 0), new object[0], bAllowSchedule);
            triggers.AddActionConstraint(typeof(TrackFastFlashLinkMode), true,
                string.Format("ControllerClassType = '{0}' AND OutputType = {1} AND Template = {2}",
                    controllerClassType, 5, 0), new object[0], bAllowSchedule);
            triggers.AddActionConstraint(typeof(TrackLinkMode), true,
                string.Format("ControllerClassType = '{0}' AND OutputType = {1} AND Template = {2}",
                    controllerClassType, 5, 0), new object[0], bAllowSchedule);
            triggers.AddActionConstraint(typeof(TrackSlowFlashLinkMode), true,
                string.Format("ControllerClassType = '{0}' AND OutputType = {1} AND Template = {2}",
                    controllerClassType, 5, 0), new object[0], bAllowSchedule);
            // The literal false here, rather than the local variable, is what sets shunt and
            // unshunt apart from the rest of this list.
            triggers.AddActionConstraint(typeof(ShuntInput), true,
                string.Format("ControllerClassType = '{0}' AND Template = {1}", controllerClassType, "0"),
                new object[0],
                false);
            triggers.AddActionConstraint(typeof(UnshuntInput), true,
                string.Format("ControllerClassType = '{0}' AND Template = {1}", controllerClassType, "0"),
                new object[0],
                false);
            // SendEmail gets false both in the second argument and as the schedule flag, the same
            // as in GetISCTriggerActions, and it has a null filter.
            triggers.AddActionConstraint(typeof(CrossFire.Client.Actions.SendEmail), false, null, new object[0], false);
        }

        /// <summary>
        /// Returns an empty string when the trigger's action is allowed for its property. Otherwise
        /// it returns one resource message. The property name and value are compared as exact,
        /// case-sensitive strings.
        /// </summary>
        public static string ValidateAdmitActions(ActionItem trigger)
        {
            // Empty means valid. Each branch below replaces it with at most one message.
            var message = string.Empty;
            // GetType returns the exact runtime type, so the comparisons below match only these
            // classes themselves and never a subclass. A null ActionObject makes this line throw a
            // NullReferenceException.
            var type = trigger.ActionObject.GetType();
            // Only ActivateEvent, ActivateOutput and ActivateEventOutsideTimespec may pass this
            // first gate. Any other action type gets a message here, and the later branches are
            // never reached for it.
            if (type != typeof(ActivateEvent) && type != typeof(ActivateOutput) && type != typeof(ActivateEventOutsideTimespec))
            {
                // Both messages reject the same disallowed type. Which one is shown depends only
                // on whether the trigger is on AdmitStatus.
                if (trigger.PropertyName == "AdmitStatus")
                {
                    // For AdmitStatus, any disallowed type gets InvalidAction1. The final check
                    // below still replaces it with InvalidAction5 when PropertyValue is 16,
                    // because such a type is never ActivateEvent.
                    message = Resources.InvalidAction1;
                }
                else
                {
                    // Every other property name gets InvalidAction3, the same message the
                    // DoubleSwipeStatus branch below gives ActivateOutput.
                    message = Resources.InvalidAction3;
                }
            }
            else if (type == typeof(ActivateOutput) && trigger.ScheduleID != 2)
            {
                // This branch is tested before the DoubleSwipeStatus one, so an ActivateOutput
                // with a ScheduleID other than 2 gets InvalidAction2 even on DoubleSwipeStatus.
                // For example, ActivateOutput on DoubleSwipeStatus yields InvalidAction2 with
                // ScheduleID 3 and InvalidAction3 with ScheduleID 2.
                message = Resources.InvalidAction2;
            }
            else if (type == typeof(ActivateOutput) && trigger.PropertyName == "DoubleSwipeStatus")
            {
                // Reached only for an ActivateOutput with ScheduleID 2, because any other
                // ScheduleID was taken by the branch above.
                message = Resources.InvalidAction3;
            }
            else if (type == typeof(ActivateEvent) && trigger.PropertyName == "AdmitStatus" &&
                     (trigger.PropertyValue == "1" || trigger.PropertyValue == "2" ||
                      trigger.PropertyValue == "16") && IsTargetPanelEvent(trigger) && trigger.ScheduleID != 2)
            {
                // The && chain stops at the first false test. So IsTargetPanelEvent, which looks
                // the event up through the connection, runs only for an ActivateEvent on
                // AdmitStatus with value 1, 2 or 16. ScheduleID is compared after that lookup.
                message = Resources.InvalidAction4;
            }

            // This check runs after the if/else chain and can overwrite any message the chain set.
            // So for AdmitStatus value "16", InvalidAction5 always wins unless the action is an
            // ActivateEvent that targets a panel event.
            if (trigger.PropertyName.Equals("AdmitStatus") && trigger.PropertyValue.Equals("16") &&
                (type != typeof(ActivateEvent) || !IsTargetPanelEvent(trigger)))
            {
                // For example, an ActivateOutput with ScheduleID 2 on AdmitStatus 16 passes the
                // if/else chain with no message and then gets InvalidAction5 here. Other property
                // values never reach this line.
                message = Resources.InvalidAction5;
            }

            // For example, an ActivateEvent that targets a panel event on AdmitStatus 16 returns
            // empty with ScheduleID 2. With any other ScheduleID it returns InvalidAction4, which
            // the final check leaves in place.
            return message;
        }

        /// <summary>
        /// Returns true when the trigger's action targets a panel event: an event that runs in a
        /// controller (ControllerID other than 0 and unset). A missing event is no panel event.
        /// </summary>
        public static bool IsTargetPanelEvent(ActionItem trigger)
        {
            // The null-conditional and the type pattern together return false for a null trigger,
            // a null ActionObject, or an action that does not implement ITargetAction. TargetType
            // is compared as a string against the full type name of XFEvent.
            if (!(trigger?.ActionObject is ITargetAction targetAction) || targetAction.TargetType != typeof(XFEvent).FullName)
            {
                return false;
            }
            // The key pairs the XFEvent type with the target ID. The result is cast with as, so a
            // found object of another type counts as missing.
            var xfevent = ClientServerConnection.Instance.FindObject(new ObjectKey(typeof(XFEvent), targetAction.TargetId), false) as XFEvent;
            // Both 0 and int.MinValue mean the event has no controller. For example, ControllerID
            // 7 returns true, while 0 or int.MinValue returns false.
            return xfevent != null && xfevent.ControllerID != 0 && xfevent.ControllerID != int.MinValue;
        }

        /// <summary>
        /// Returns true when an ActivateEvent trigger raised by a door targets an event whose
        /// MinActiveTime is below 4. It also needs at least one other Template = 0 action in which
        /// that event secures an ApcDoor other than the source door. Every other shape of input
        /// returns false.
        /// </summary>
        public static bool IsTargetSecureDoorWithNoMinActivationTimeForAPC(ActionItem action)
        {
            // targetId stays 0 unless the action is an ActivateEvent, and it is only read inside
            // that branch.
            var targetId = 0;
            // This is an exact type match: a subclass of ActivateEvent, or any other action, skips
            // straight to the final false. A null ActionObject makes GetType throw.
            if (action.ActionObject.GetType() == typeof(ActivateEvent))
            {
                // The as cast cannot give null here, because the exact type was just checked to be
                // ActivateEvent.
                var activateEvent = action.ActionObject as ActivateEvent;
                // Both conditions must fail to return early. The method goes on if either the
                // target type is XFEvent or the source type is ApcDoor.
                if (!activateEvent.TargetType.Equals("LanneDex.CrossFire.Common.Objects.XFEvent") &&
                    !action.SourceType.Equals("LanneDex.NextGen.Common.SecurityObjects.ApcDoor"))
                {
                    // The two type names in the test above are literal strings. Unlike the
                    // typeof(...).FullName values used elsewhere in this class, they do not follow
                    // a rename or move of XFEvent or ApcDoor.
                    return false;
                }

                // The source ID is used as a Door key whatever SourceType says, so the lookup
                // below is by ID under the Door type only.
                var sourceId = action.SourceID;
                var doorKey = new ObjectKey(typeof(Door), sourceId);
                // The door is looked up with the source ID. If no Door object with that key is
                // found, the check returns false.
                if (!(ClientServerConnection.Instance.FindObject(doorKey, false) is Door door))
                {
                    return false;
                }

                // controllerId is read here but is not used in the query below.
                var controllerId = door.ControllerID;
                // The event key uses the ActivateEvent's own TargetId. Even when the early test
                // passed only because the source is an ApcDoor, the ID is still looked up as an
                // XFEvent.
                targetId = activateEvent.TargetId;
                var eventKey = new ObjectKey(typeof(XFEvent), targetId);
                // Cast with as, so a found object that is not an XFEvent is handled the same as
                // none: the method falls through to false.
                var xfevent = ClientServerConnection.Instance.FindObject(eventKey, false) as XFEvent;
                // A missing event (null) and an event with MinActiveTime of 4 or more both fall
                // through to false. Only 0 to 3 count as too short.
                if (xfevent != null && xfevent.MinActiveTime < 4L)
                {
                    // The ? placeholders are bound by position, so the order of valueObjects must
                    // match this expression term by term.
                    var expression =
                        "SourceType = ? and SourceID = ? and ActionType = ? and TargetType = ? and TargetID <> ? and Template = ?";
                    // This looks for actions whose source is the target event (targetId) and which
                    // secure an ApcDoor. The TargetID <> ? term, bound to sourceId, leaves out the
                    // door that raised this trigger. Example: door 10 activates event 20. A match
                    // is a SecureDoor action from event 20 to ApcDoor 11, but not one to ApcDoor
                    // 10.
                    object[] valueObjects = new object[]
                    {
                        typeof(XFEvent).FullName,
                        targetId,
                        "LanneDex.NextGen.Common.Actions.SecureDoor",
                        typeof(ApcDoor).FullName,
                        sourceId,
                        0
                    };
                    // A null result, a result of another collection type, and an empty collection
                    // all count as no match.
                    if (ClientServerConnection.Instance.FindCollection(typeof(ActionItem), expression,
                            valueObjects) is DataServiceCollection dataServiceCollection &&
                        dataServiceCollection.Count > 0)
                    {
                        // A single matching row is enough. The rows themselves are not read.
                        return true;
                    }
                }
            }

            // Reached for a non-ActivateEvent action, for an event that is missing or has a
            // MinActiveTime of 4 or more, and when no matching SecureDoor action exists.
            return false;
        }

        /// <summary>
        /// Delegates the reset to the control.
        /// </summary>
        public static void ResetActionList(ActionControl triggers)
        {
            // No type list is passed, unlike the Remove methods, which drop constraints type by
            // type. What gets reset is decided by ResetActionsValueList on this control.
            triggers.ResetActionsValueList();
        }
    }
}
