/*
 * Adds a Force Arm command to the intrusion zone context menu and runs it through the base
 * executor. The menu entry shows when the base allows it and CheckIfShownOnIZContextMenu accepts
 * every selected iStarIntrusionZone key. The first selected key chooses the path. A zone runs
 * directly. A Group has its member keys put into the component's selection in place of the group,
 * and then the base runs on them.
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
using LanneDex.CrossFire.Client.ClientResources;
using LanneDex.NextGen.Common.SecurityObjects;
using LanneDex.NextGen.Client.ClientComponents;

namespace LanneDex.NextGen.Client.ClientComponents.iStarIntrusionZoneComponent
{
    /// <summary>
    /// This class provides the ability to associate the Force Arm action to the intrusion zone client component
    /// </summary>
    public class ForceArmIntrusionZone : ManualActionExecutor
    {
        /// <summary>
        /// Class Constructor
        /// </summary>
        public ForceArmIntrusionZone() : base(ResourceMgr.GetStringFromResourceId("ForceArm"), new LanneDex.NextGen.Common.Actions.ForceArmIntrusionZoneCommand(), DateTime.Now, DateTime.Now, false)
        {
        }

        /// <summary>
        /// Every selected iStarIntrusionZone key is checked, and all of them must pass;
        /// other key types keep the base result.
        /// </summary>
        public override bool ShowOnContextMenu
        {
            get
            {
                // The loop is entered only when the base already allows the item. && skips the
                // check for any zone after one has failed.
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
                // Other selected keys do not affect the branch; element 0 alone is inspected.
                ObjectKey key = base.ClientComponent.DataObjectKeys[0] as ObjectKey;

                if (key.ClassType == typeof(LanneDex.NextGen.Common.SecurityObjects.iStarIntrusionZone))
                {
                    return base.Execute(args);
                }
                else if (key.ClassType == typeof(LanneDex.CrossFire.Common.Objects.Group))
                {
                    // Members are read only when the key resolves to a Group that has at least one
                    // entry. Otherwise Execute does nothing and returns null.
                    LanneDex.CrossFire.Common.Objects.Group group = (ClientServerConnection.Instance.FindObject(key, true) as LanneDex.CrossFire.Common.Objects.Group);
                    if (group != null && group.Container.Count > 0)
                    {
                        // The cleared list belongs to the component and keeps the member keys
                        // afterwards. The base call acts on those members.
                        base.ClientComponent.DataObjectKeys.Clear();
                        foreach (LanneDex.CrossFire.Common.Objects.GroupMember member in group.Container)
                        {
                            ObjectKey memberKey = member.MemberKey;
                            base.ClientComponent.DataObjectKeys.Add(memberKey);
                        }
                        base.Execute(args);
                    }
                }
            }
            // Only the direct zone branch returns the base result; every other path, the group
            // branch included, ends here.
            return null;
        }
    }
}
