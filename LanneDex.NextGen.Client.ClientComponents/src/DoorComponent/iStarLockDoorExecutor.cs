/*
 * Restricts the lock-door action to selections whose doors are found, are not templates and have
 * an enabled controller. When iStarDoor.DoesSystemHaveAperioOrSchlageDevices is true, each door's
 * switch and in-reader must also pass reader-type checks. iStarLockDoorExecutor.ShowOnContextMenu
 * handles door keys itself, keeping the last checked door in ClientComponent.Tag, and sends Group
 * keys to IStarExectuorUtils.CheckIStarDoorGroup. That helper keeps one group and its member doors
 * in static fields shared by every caller, so repeated checks on the same group skip the lookups.
 * Switching to another group disposes the cached group and doors first.
 */
using System.Collections.Generic;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.NextGen.Common.SecurityObjects;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.ObjectDefinitions;

namespace LanneDex.NextGen.Client.ClientComponents.DoorComponent
{
	/// <summary>
	/// Adds only a visibility override to LockDoor; the lock action itself comes from the base
	/// class.
	/// </summary>
	public class iStarLockDoorExecutor : LockDoor
	{
        public override bool ShowOnContextMenu
        {
            get
            {
                bool show = base.ShowOnContextMenu;

                if (ClientComponent.DataObjectKeys != null && show)
                {
                    foreach (ObjectKey key in ClientComponent.DataObjectKeys)
                    {
                        // Any class derived from Door qualifies here, not only iStarDoor, and
                        // other key types except Group are passed over.
                        if (key.ClassType.IsSubclassOf(typeof(Door)))
                        {
                            IDoor door = null;

                            // The Tag cache is reused only when its first entry is a door whose
                            // ObjectKey equals this key; otherwise the door is fetched with a
                            // second argument of false.
                            if (ClientComponent.Tag != null && ClientComponent.Tag[0] is IDoor && key.Equals(((IDoor)ClientComponent.Tag[0]).ObjectKey))
                                door = ClientComponent.Tag[0] as IDoor;
                            else
                                door = ClientServerConnection.Instance.FindObject(key, false) as IDoor;

                            // A missing, template or controller-disabled door hides the action for
                            // the whole selection at once.
                            if (door == null || door.Template || !ClientUtilities.CommonObjectUtilities.IsControllerEnabled(door.ControllerObjectKey))
                                return false;

                            // Replaces the Tag cache with this door alone, so a later call on the
                            // same single-door selection can skip the lookup.
                            ClientComponent.Tag = new object[] { door };

                            // The reader checks below run only when the flag has a value and that
                            // value is true. When it is unset or false, any door that got past the
                            // check above is accepted.
                            if (iStarDoor.DoesSystemHaveAperioOrSchlageDevices.HasValue)
                            {
                                if (iStarDoor.DoesSystemHaveAperioOrSchlageDevices.Value)
                                {
                                    // A door switch wired to an input whose parent class is
                                    // iSTARAperioReader hides the action, and the input is
                                    // disposed before returning.
                                    if (door != null && door.DoorSwitchObjectKey != null && door.DoorSwitchID > 0)
                                    {
                                        iStarInput input = ClientServerConnection.Instance.FindObject(door.DoorSwitchObjectKey, false) as iStarInput;

                                        if (input != null && input.ParentClassType == typeof(iSTARAperioReader))
                                        {
                                            input.Dispose();
                                            return false;
                                        }
                                    }

                                    // The reader type decides the result for this door. An allowed
                                    // reader moves on to the next key in the selection.
                                    if (door != null && door.InReaderObjectKey != null && door.InReaderID > 0)
                                    {
                                        // The using block disposes the reader on every exit,
                                        // including the continue and return statements inside it.
                                        // A reader of any other class simply ends this key's
                                        // checks.
                                        using (iStarReader reader = ClientServerConnection.Instance.FindObject(door.InReaderObjectKey, false) as iStarReader)
                                        {
                                            if (reader != null)
                                            {
                                                if (reader.ClassType.FullName.Equals(typeof(iSTARAperioReader).FullName))
                                                {
                                                    // Example: an iSTARAperioReader whose ReaderType is
                                                    // iStarOSDPMultitech continues to the next key,
                                                    // while any other ReaderType returns false.
                                                    if (reader.ReaderType != ReaderTypes.iStarOSDPMultitech)
                                                    {
                                                        return false;
                                                    }
                                                    continue;
                                                }
                                                else if (reader.ClassType.FullName.Equals(typeof(iStarPIM485Reader).FullName))
                                                {
                                                    // A PIM485 reader allows this door; the remaining
                                                    // keys are still checked.
                                                    continue;
                                                }
                                            }
                                            else
                                            {
                                                // A configured in-reader that cannot be found as an
                                                // iStarReader hides the action.
                                                return false;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        else if (show && key.ClassType == typeof(Group))
                        {
                            // The group check's result is returned immediately, ending the scan of
                            // the remaining keys.
                            return IStarExectuorUtils.CheckIStarDoorGroup(key);
                        }
                    }
                }

                // Returns true when the base allowed it and no door or group check returned false.
                return show;
            }
        }
    }

    /// <summary>
    /// Helper class for the iStar executors
    /// </summary>
    public static class IStarExectuorUtils
    {
        /// <summary>
        /// Holds the member doors of _currentGroup, keyed by GroupMember.TargetObjectID. The cache
        /// owns these doors and disposes them when the group changes.
        /// </summary>
        private static IDictionary<int, IDoor> _doorCache = new Dictionary<int, IDoor>();

        /// <summary>
        /// The group loaded by the last call that asked for a different key, kept until another
        /// group is requested.
        /// </summary>
        private static IGroup _currentGroup;

        /// <summary>
        /// Helper method to check if the contents of an iStar group fulfills all the criteria for the manual action
        /// </summary>
        /// <param name="key">The object key of the group to check</param>
        /// <returns>True if the criteria is fulfilled, otherwise false</returns>
        public static bool CheckIStarDoorGroup(ObjectKey key)
        {
            // show is never set to false, so the method returns true unless a member check returns
            // false first, including when the group is missing or empty.
            bool show = true;

            IGroup group = null;
            // Keys are compared with ==. Example: calls for G, G, then H load G once, reuse it and
            // its doors, and then dispose G and every cached door before loading H.
            if (_currentGroup != null && _currentGroup.ObjectKey == key)
            {
                group = _currentGroup;
            }
            else
            {
                if (_currentGroup != null) _currentGroup.Dispose();
                // Loaded with a second argument of true, unlike the door lookups, and stored even
                // when null, so a missing group is looked up again on the next call.
                group = ClientServerConnection.Instance.FindObject(key, true) as IGroup;
                _currentGroup = group;

                // The cached doors belong to the old group, so they are disposed and cleared
                // before the new members are loaded.
                foreach (IDoor door in _doorCache.Values)
                {
                    door.Dispose();
                }
                _doorCache.Clear();
            }

            if (group != null)
            {
                foreach (GroupMember member in group.Container)
                {
                    IDoor door = null;
                    // Doors found by TargetObjectID are cached, while members with no matching
                    // Door are fetched again on each call and skipped.
                    if (_doorCache.ContainsKey(member.TargetObjectID))
                    {
                        door = _doorCache[member.TargetObjectID];
                    }
                    else
                    {
                        door = ClientServerConnection.Instance.FindObject(typeof(Door), member.TargetObjectID, false) as IDoor;
                        if (door != null) _doorCache[member.TargetObjectID] = door;
                    }

                    if (door != null)
                    {
                        // As in the per-door check, the reader rules apply only when
                        // DoesSystemHaveAperioOrSchlageDevices is set and true; otherwise every
                        // member passes. Members get no template or controller-enabled checks.
                        if (iStarDoor.DoesSystemHaveAperioOrSchlageDevices.HasValue)
                        {
                            if (iStarDoor.DoesSystemHaveAperioOrSchlageDevices.Value)
                            {
                                if (door != null && door.DoorSwitchObjectKey != null && door.DoorSwitchID > 0)
                                {
                                    iStarInput input = ClientServerConnection.Instance.FindObject(door.DoorSwitchObjectKey, false) as iStarInput;

                                    // The first member whose door switch input has an
                                    // iSTARAperioReader parent ends the check with false.
                                    if (input != null && input.ParentClassType == typeof(iSTARAperioReader))
                                    {
                                        input.Dispose();
                                        return false;
                                    }
                                }

                                if (door != null && door.InReaderObjectKey != null && door.InReaderID > 0)
                                {
                                    // Unlike the per-door check, a missing reader or a reader of
                                    // any class other than iSTARAperioReader lets the member pass,
                                    // and there is no separate iStarPIM485Reader case.
                                    using (iStarReader reader = ClientServerConnection.Instance.FindObject(door.InReaderObjectKey, false) as iStarReader)
                                    {
                                        if (reader != null && reader.ClassType.FullName.Equals(typeof(iSTARAperioReader).FullName))
                                        {
                                            // An iSTARAperioReader passes only with ReaderType
                                            // iStarOSDPMultitech; any other ReaderType makes the
                                            // whole group fail.
                                            if (reader.ReaderType != ReaderTypes.iStarOSDPMultitech)
                                            {
                                                return false;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return show;
        }
    }
}
