/*
 * Supplies door-specific client behaviour. It registers the lock, unlock, momentary-unlock and
 * journal-lookup executors, and maps door monitor states and journal codes to status images. It
 * also offers HelperClass.CheckDoorGroup, which the lock and unlock executors call to decide
 * whether a whole door group may be commanded. The image methods try the base implementation first
 * and fall back to the static image holders at the end of the class. CheckDoorGroup keeps static
 * caches of the last group and its member doors between calls, and disposes and replaces them when
 * a different group key arrives.
 */
namespace LanneDex.NextGen.Client.ClientComponents.DoorComponent
{
    using LanneDex.CrossFire.Client.Core;
    using LanneDex.CrossFire.Common.ClientInterfaceLayer;
    using LanneDex.CrossFire.Common.Core;
    using LanneDex.NextGen.Client.ClientComponents.ClientUtilities;
    using LanneDex.NextGen.Common.Actions;
    using LanneDex.NextGen.Common.SecurityObjectDefinitions;
    using LanneDex.NextGen.Common.SecurityObjects;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.ComponentModel.Design;
    using System.Drawing;
    using System.Globalization;
    using System.Linq;
    using System.Windows.Forms;

    /// <summary>Door product specific client component.</summary>
    [CrossFire.Client.Core.ClientComponentAttribute(typeof(Door), DefaultVerb = "LanneDex.CrossFire.Client.ClientComponentsFramework.EditExecutor", IconResourceName = "Door", ImageResourceName = "doorNormal")]
    [CrossFire.Client.Core.PrivilegeClientComponentAttribute(false)]
    public class DoorClientComponent : ProductClientComponent
    {
        /// <summary>Register the executors to be used by this client component</summary>
        public override void RegisterExecutors()
        {
            // Base executors are registered first. The four door executors are added after them,
            // each keyed by the namespace-qualified name that Type.ToString returns.
            base.RegisterExecutors();

            base.Executors.Add(typeof(LockDoor).ToString(), new LockDoor());
            base.Executors.Add(typeof(UnlockDoor).ToString(), new UnlockDoor());
            base.Executors.Add(typeof(MomentUnlockDoor).ToString(), new MomentUnlockDoor());
            base.Executors.Add(typeof(FindPersonnelAccessInJournal).ToString(), new FindPersonnelAccessInJournal());
        }

        /// <summary>Gets an image that represents the state of this component.</summary>
        public override Image StateImage(string stateCode)
        {
            DoorMonitorState result;
            // Enum.TryParse ignores case and also succeeds for any numeric string, so a monitor
            // state name in any casing, or a number, gives null here.
            if (Enum.TryParse(stateCode, true, out result))
            {
                return null;
            }

            // Anything that is not a door monitor state is treated as a JournalLogStateCode name;
            // Enum.Parse is case-sensitive and throws for an unknown name or a null code instead
            // of returning null.
            int j = Convert.ToInt32(Enum.Parse(typeof(CrossFire.Common.Shared.JournalLogStateCode), stateCode), CultureInfo.InvariantCulture);
            CrossFire.Common.Shared.JournalLogStateCode code = ((CrossFire.Common.Shared.JournalLogStateCode)j);
            // Only the Reject journal code has an image; every other code falls through to null.
            switch (code)
            {
                case CrossFire.Common.Shared.JournalLogStateCode.Reject:
                    return (Image)_imageCardReject241;
            }

            return null;
        }
        
        /// <summary>Return a ClientComponentCommonImages</summary>
        public override Image StateImage(int stateEnumValue, bool defaults)
        {
            Image retImage = null;

            // With defaults false the base component is asked first; with defaults true that step
            // is skipped and only the built-in door images below are used.
            if (defaults == false)
            {
                // A negative value with exactly one selected object is replaced by that door's
                // current MonitorState. For a non-door object or a multiple selection the negative
                // value is passed on unchanged.
                if (DataObjects.Count == 1 && stateEnumValue < 0)
                {
                    Door door = DataObjects[0] as Door;
                    if (door != null)
                    {
                        // Check for Null Reference Exception
                        stateEnumValue = (int)door.MonitorState;
                    }
                }

                // A non-null base image wins; otherwise retImage stays null, so the default block
                // below runs for both values of defaults.
                retImage = base.StateImage(stateEnumValue, defaults);
                if (retImage != null)
                    return retImage;
            }

            if (retImage == null || defaults == true)
            {
                #region Default Images

                try
                {
                    // Add the check for image state different from -1 using try - catch
                    DoorMonitorState doorMonitorState = (DoorMonitorState)stateEnumValue;

                    if (doorMonitorState == DoorMonitorState.Forced)
                    {
                        return (Image)_imageDoorForced1;
                    }

                    if (doorMonitorState == DoorMonitorState.Locked)
                    {
                        return (Image)_imageDoorLocked1;
                    }

                    if (doorMonitorState == DoorMonitorState.Unlocked || doorMonitorState == DoorMonitorState.AutoUnlocked)
                    {
                        return (Image)_imageDoorUnlocked1;
                    }

                    if (doorMonitorState == DoorMonitorState.HeldOpen)
                    {
                        return (Image)_imageDoorHeldOpen;
                    }

                    if (doorMonitorState == DoorMonitorState.DoorAccessDenied)
                    {
                        return (Image)_imageDoorNoAccess;
                    }

                    if (doorMonitorState == DoorMonitorState.Offline)
                    {
                        return (Image)_imageDoorOffline1;
                    }

                    if (doorMonitorState == DoorMonitorState.MomentaryUnlock)
                    {
                        return (Image)_imageDoorUnlockMomentary;
                    }

                    if (doorMonitorState == DoorMonitorState.AutoUnlocked)
                    {
                        return (Image)_imageDoorUnlocked1;
                    }
                }
                catch
                {
                }

                try
                {
                    // The same number is reread as a CommonImageState, so a value matching none of
                    // the door states still shows the offline image when it is the invalid or
                    // not-registered state.
                    CommonImageState commonImageState = (CommonImageState)stateEnumValue;

                    if (commonImageState == CommonImageState.ImageStateNotValid)
                    {
                        return (Image)_imageDoorOffline1;
                    }

                    if (commonImageState == CommonImageState.NotRegistered)
                    {
                        return (Image)_imageDoorOffline1;
                    }
                }
                catch
                {
                }

                #endregion Default Images
            }

            // Values matching no door state and neither common state yield no image.
            return null;
        }

        /// <summary>
        /// Helper class
        /// </summary>
        public class HelperClass
        {
            /// <summary>
            /// The current group member
            /// </summary>
            private static LanneDex.CrossFire.Common.ObjectDefinitions.IGroup _currentGroup;

            /// <summary>
            /// Checks the door group
            /// </summary>
            /// <param name="key">The key</param>
            /// <returns>If is true or false</returns>
            public static bool CheckDoorGroup(CrossFire.Common.Core.ObjectKey key)
            {
                // The result starts true and is only ever lowered, so a group that cannot be
                // found, or has no members, allows the command.
                bool result = true;

                LanneDex.CrossFire.Common.ObjectDefinitions.IGroup group = null;
                // The group object is reused only while the same key is asked for again. A
                // different key disposes the previous group and every cached door, then fetches
                // the new group, which is stored as current even when the lookup returns null.
                if ((_currentGroup != null) && (_currentGroup.ObjectKey == key))
                {
                    group = _currentGroup;
                }
                else
                {
                    if (_currentGroup != null)
                    {
                        _currentGroup.Dispose();
                    }
                    group = ClientServerConnection.Instance.FindObject(key, true) as LanneDex.CrossFire.Common.ObjectDefinitions.IGroup;
                    _currentGroup = group;

                    foreach (IDoor door in _doorCache.Values)
                    {
                        door.Dispose();
                    }

                    _doorCache.Clear();
                }

                if (group != null)
                {
                    bool canLock = false;
                    bool canNotLock = false;

                    foreach (CrossFire.Common.Objects.GroupMember member in group.Container)
                    {
                        IDoor groupDoorMember = null;

                        if (_doorCache.ContainsKey(member.TargetObjectID))
                        {
                            groupDoorMember = _doorCache[member.TargetObjectID];
                        }
                        else
                        {
                            // Missing members are fetched as Door objects by target id; only
                            // successful lookups are cached, so a door not found is looked up
                            // again next call.
                            groupDoorMember = ClientServerConnection.Instance.FindObject(typeof(Door), member.TargetObjectID, false) as IDoor;

                            if (groupDoorMember != null)
                            {
                                _doorCache[member.TargetObjectID] = groupDoorMember;
                            }
                        }

                        // A member that cannot be found or is a template blocks the command for
                        // the whole group.
                        if (groupDoorMember != null && groupDoorMember.Template == false)
                        {
                            // ISCController doors and doors on other controllers may not be mixed.
                            // For example, a door on another controller followed by one on
                            // ISCController sets canLock, then canNotLock, and the result turns
                            // false at the second member.
                            if (groupDoorMember.ControllerClassType == typeof(ISCController))
                            {
                                canNotLock = true;
                            }
                            else
                            {
                                canLock = true;
                            }

                            if (canLock && canNotLock)
                            {
                                result = false;
                            }

                            if (result)
                            {
                                // Enabled state is memoised per controller key, so several doors
                                // on one controller cost one IsControllerEnabled query per call.
                                if (_doorControllerCache.ContainsKey(groupDoorMember.ControllerObjectKey))
                                {
                                    result = _doorControllerCache[groupDoorMember.ControllerObjectKey];
                                }
                                else
                                {
                                    result = CommonObjectUtilities.IsControllerEnabled(groupDoorMember.ControllerObjectKey);

                                    _doorControllerCache[groupDoorMember.ControllerObjectKey] = result;
                                }
                            }
                        }
                        else
                        {
                            result = false;
                        }

                        // The loop stops at the first member that makes the result false.
                        if (result == false)
                        {
                            break;
                        }
                    }
                }

                // The controller memo is emptied before every return, so enabled state is queried
                // afresh each call, while the door cache survives until the group key changes.
                _doorControllerCache.Clear();

                return result;
            }

            /// <summary>
            /// Member doors keyed by TargetObjectID, shared by every caller; they are disposed when
            /// a different group is loaded.
            /// </summary>
            private static IDictionary<int, IDoor> _doorCache = new Dictionary<int, IDoor>();

            private static IDictionary<CrossFire.Common.Core.ObjectKey, bool> _doorControllerCache = new Dictionary<CrossFire.Common.Core.ObjectKey, bool>();
        }

        /// <summary>
        /// Each holder wraps a delegate returning a resource image; the StateImage methods obtain
        /// an Image from it by explicit cast, and being static the holders are shared by all
        /// instances.
        /// </summary>
        private static readonly ImageHolder _imageCardReject241 = new ImageHolder(() => LanneDex.NextGen.Client.ClientComponents.Properties.Resources.cardReject241);

        private static readonly ImageHolder _imageDoorForced1 = new ImageHolder(() => LanneDex.NextGen.Client.ClientComponents.Properties.Resources.doorForced1);

        private static readonly ImageHolder _imageDoorLocked1 = new ImageHolder(() => LanneDex.NextGen.Client.ClientComponents.Properties.Resources.doorLocked1);

        private static readonly ImageHolder _imageDoorUnlocked1 = new ImageHolder(() => LanneDex.NextGen.Client.ClientComponents.Properties.Resources.doorUnlocked1);

        private static readonly ImageHolder _imageDoorHeldOpen = new ImageHolder(() => LanneDex.NextGen.Client.ClientComponents.Properties.Resources.doorHeldOpen);

        private static readonly ImageHolder _imageDoorNoAccess = new ImageHolder(() => LanneDex.NextGen.Client.ClientComponents.Properties.Resources.doorNoAccess);

        private static readonly ImageHolder _imageDoorOffline1 = new ImageHolder(() => LanneDex.NextGen.Client.ClientComponents.Properties.Resources.doorOffline1);

        private static readonly ImageHolder _imageDoorUnlockMomentary = new ImageHolder(() => LanneDex.NextGen.Client.ClientComponents.Properties.Resources.doorUnlockMomentary);
    }
}
