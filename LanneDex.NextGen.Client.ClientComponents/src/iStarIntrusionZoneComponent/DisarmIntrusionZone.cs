/*
 * Puts a Disarm command, built with false as its last base argument, on the intrusion zone context
 * menu. The base executor does the work. Visibility starts from the base result and is narrowed by
 * CheckIfShownOnIZContextMenu for each selected iStarIntrusionZone key. When the first selected
 * key is a Group, the component's key list is replaced with the group's members before the base
 * runs.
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
    /// This class provides the ability to associate the Disarm action to the intrusion zone client component
    /// </summary>
    public class DisarmIntrusionZone : ManualActionExecutor
    {
         /// <summary>
        /// Class Constructor
        /// </summary>
        public DisarmIntrusionZone()
            : base(ResourceMgr.GetStringFromResourceId("Disarm"), new LanneDex.NextGen.Common.Actions.DisarmIntrusionZoneCommand(), DateTime.Now, DateTime.Now, false)
        {
        }

        /// <summary>
        /// Every selected iStarIntrusionZone key is checked, and all of them must pass; keys of
        /// other types leave the base result unchanged.
        /// </summary>
        public override bool ShowOnContextMenu
        {
            get
            {
                // A false base result skips the loop entirely. Inside the loop, && stops calling
                // the check after the first zone that fails it.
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
                // The branch is chosen from element 0 alone, whatever the other selected keys are.
                ObjectKey key = base.ClientComponent.DataObjectKeys[0] as ObjectKey;

                if (key.ClassType == typeof(LanneDex.NextGen.Common.SecurityObjects.iStarIntrusionZone))
                {
                    // For a zone, the base result is passed back to the caller unchanged.
                    return base.Execute(args);
                }
                else if (key.ClassType == typeof(LanneDex.CrossFire.Common.Objects.Group))
                {
                    // The second argument to FindObject is passed as true here. An unresolved key
                    // or a result that is not a Group gives null, and then nothing runs.
                    LanneDex.CrossFire.Common.Objects.Group group = (ClientServerConnection.Instance.FindObject(key, true) as LanneDex.CrossFire.Common.Objects.Group);
                    if (group != null && group.Container.Count > 0)
                    {
                        // The selection now holds the group's members and stays that way after
                        // Execute returns. Base.Execute therefore disarms each member key rather
                        // than the group.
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
            // Null is returned both when nothing ran and when the group branch ran.
            return null;
        }

    }
}
