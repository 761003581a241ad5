/*
 * Puts an Arm command on the intrusion zone context menu and runs it on the current selection.
 * ShowOnContextMenu starts from the base result and then asks CheckIfShownOnIZContextMenu about
 * each iStarIntrusionZone key. Execute looks only at the type of the first selected key. A zone
 * selection goes straight to the base executor. A Group selection is first swapped in the
 * component's shared key list for the group's member keys.
 */
using LanneDex.CrossFire.Client.ClientComponents.Properties;
using LanneDex.CrossFire.Client.ClientComponentsFramework;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.NextGen.Client.ClientComponents.ClientUtilities;
using LanneDex.NextGen.Common.Actions;
using System;
using LanneDex.NextGen.Client.ClientComponents.DoorComponent;
using LanneDex.CrossFire.Client.ClientResources;
using LanneDex.NextGen.Common.SecurityObjects;
using LanneDex.NextGen.Client.ClientComponents;

namespace LanneDex.NextGen.Client.ClientComponents.iStarIntrusionZoneComponent
{
    /// <summary>
    /// This class provides the ability to associate the Arm action to the intrusion zone client component
    /// </summary>
    public class ArmIntrusionZone : ManualActionExecutor
    {
        /// <summary>
        /// Class Constructor
        /// </summary>
        public ArmIntrusionZone()
            : base(ResourceMgr.GetStringFromResourceId("Arm"), new LanneDex.NextGen.Common.Actions.ArmIntrusionZoneCommand(), DateTime.Now, DateTime.Now, true)
        {
        }

        /// <summary>
        /// Every selected iStarIntrusionZone key is checked, and all of them must pass for the
        /// item to show.
        /// </summary>
        public override bool ShowOnContextMenu
        {
            get
            {
                // If the base says false, no key is checked. Once one zone key fails, &&
                // short-circuits and later keys are not checked: with zones A, B and C where B
                // fails, C is never asked.
                bool show = base.ShowOnContextMenu;
                if (base.ClientComponent.DataObjectKeys != null && show)
                {
                    foreach (ObjectKey objkey in base.ClientComponent.DataObjectKeys)
                    {
                        if (objkey.ClassType == typeof(LanneDex.NextGen.Common.SecurityObjects.iStarIntrusionZone))
                        {
                             show = show && CommonObjectUtilities.CheckIfShownOnIZContextMenu(objkey);
                        }
                    }
                }
                return show;
            }
        }

        public override object Execute(EventArgs args)
        {
            if (base.ClientComponent.DataObjectKeys != null)
            {
                // Only the first key decides the branch, so a mixed selection is treated as the
                // type of its first item.
                ObjectKey key = base.ClientComponent.DataObjectKeys[0] as ObjectKey;

                if (key.ClassType == typeof(LanneDex.NextGen.Common.SecurityObjects.iStarIntrusionZone))
                {
                    return base.Execute(args);
                }
                else if (key.ClassType == typeof(LanneDex.CrossFire.Common.Objects.Group))
                {
                    LanneDex.CrossFire.Common.Objects.Group group = (ClientServerConnection.Instance.FindObject(key, true) as LanneDex.CrossFire.Common.Objects.Group);
                    if (group != null && group.Container.Count > 0)
                    {
                        // This changes the component's own key list, and after the call it still
                        // holds the member keys rather than the group key. Base.Execute then works
                        // on the members.
                        base.ClientComponent.DataObjectKeys.Clear();
                        foreach (LanneDex.CrossFire.Common.Objects.GroupMember member in group.Container)
                        {
                            ObjectKey memberKey = member.MemberKey;
                            base.ClientComponent.DataObjectKeys.Add(memberKey);
                        }

                        // The base result is dropped here, so this branch always ends with null.
                        base.Execute(args); 
                    }

                }
            }
            // Reached for a group that is not found, an empty group, the group branch, or any key
            // that is neither a zone nor a group.
            return null;
        }
    }
}
