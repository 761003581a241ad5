namespace LanneDex.NextGen.Client.ClientComponents.DoorComponent
{
    using LanneDex.CrossFire.Client.ClientComponentsFramework;
    using LanneDex.CrossFire.Client.Core;
    using LanneDex.CrossFire.Common.Actions;
    using LanneDex.CrossFire.Common.ClientInterfaceLayer;
    using LanneDex.CrossFire.Common.Core;
    using LanneDex.CrossFire.Common.Interfaces;
    using LanneDex.CrossFire.Common.Objects;
    using LanneDex.NextGen.Client.ClientComponents.ClientUtilities;
    using LanneDex.NextGen.Client.ClientComponents.Properties;
    using LanneDex.NextGen.Common.Actions;
    using LanneDex.NextGen.Common.SecurityObjectDefinitions;
    using LanneDex.NextGen.Common.SecurityObjects;
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Moment Unlock Door.
    /// </summary>
    public class MomentUnlockDoor : ManualActionExecutor
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="MomentUnlockDoor" /> class.
        /// </summary>
        public MomentUnlockDoor() : this(false)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="MomentUnlockDoor" /> class.
        /// </summary>
        /// <param name="showSeparator">if set to <c>true</c> [show separator].</param>
        public MomentUnlockDoor(bool showSeparator) : base(Resources.MomentUnlock, new MomentaryUnLockDoor(), System.DateTime.Now, System.DateTime.Now, showSeparator)
        {
        }

        /// <summary>
        /// RESTRICT - Overriding implementation specific to handling when the momentary unlock device command can be performed.
        /// </summary>
        public override bool ShowOnContextMenu
        {
            // Only a single selected door may be briefly unlocked; groups and multiple selections
            // hide the command.
            get
            {
                if (!base.ShowOnContextMenu)
                {
                    return false;
                }

                // multiple selected items => hide the context menu-action
                if (ClientComponent.DataObjectKeys.Count > 1)
                {
                    return false;
                }

                // Calling base.ShowOnContextMenu again repeats the earlier check, which has
                // already passed here.
                if (ClientComponent.DataObjectKeys != null && base.ShowOnContextMenu)
                {
                    foreach (ObjectKey objectKey in this.ClientComponent.DataObjectKeys)
                    {
                        if (objectKey.ClassType.IsSubclassOf(typeof(Door)))
                        {
                            LanneDex.NextGen.Common.SecurityObjectDefinitions.IDoor door = null;

                            // The door cached in Tag by an earlier check is reused to avoid
                            // another server lookup.
                            if (ClientComponent.Tag != null && (ClientComponent.Tag)[0] is LanneDex.NextGen.Common.SecurityObjectDefinitions.IDoor
                                && ClientComponent.Tag.Length > 1 && objectKey.Equals((ClientComponent.Tag as object[])[1]))
                            {
                                door = (ClientComponent.Tag)[0] as LanneDex.NextGen.Common.SecurityObjectDefinitions.IDoor;
                            }
                            else
                            {
                                door = ClientServerConnection.Instance.FindObject(objectKey, false) as LanneDex.NextGen.Common.SecurityObjectDefinitions.IDoor;
                            }

                            // Template doors and doors on a disabled controller cannot be
                            // unlocked.
                            if (door == null || door.Template == true || CommonObjectUtilities.IsControllerEnabled(door.ControllerObjectKey) == false)
                            {
                                return false;
                            }

                            // The door is cached for the next visibility check of this component.
                            ClientComponent.Tag = new object[] { door, objectKey };
                            // Moment Unlock Button is visible even for Enable from the Client:
                            // we must control the enability of the controller
                            if (objectKey.ClassType.IsSubclassOf(typeof(CC8xDoor)) && (door as CC8xDoor).UnlockTime == 0)
                            {
                                return false;
                            }

                            // iSTAR Aperio Reader
                            if (string.Compare(objectKey.ClassType.Name, typeof(iStarAperioDoor).Name) == 0 && door.InReaderID > 0 && door.InReaderObjectKey != null)
                            {
                                // An iSTAR Aperio door whose reader is an iSTAR Aperio reader
                                // shows the command only when that reader is Enumerated; the
                                // reader is disposed after the check.
                                using (iStarReader iStarReader = ClientServerConnection.Instance.FindObject(door.InReaderObjectKey, false) as iStarReader)
                                {
                                    if (iStarReader != null && iStarReader.ClassType == typeof(iSTARAperioReader))
                                    {
                                        if (iStarReader.ReaderType != ReaderTypes.Enumerated)
                                        {
                                            return false;
                                        }

                                        return true;
                                    }
                                }
                            }
                        }

                        if (objectKey.ClassType == typeof(Group))
                        {
                            return false;
                        }
                    }

                    // Reaching here means no key ruled the command out.
                    return true;
                }

                return false;
            }
        }

        /// <summary>
        /// OVERRIDE: Executes this object action until multi step task started.
        /// </summary>
        /// <param name="args">The args.</param>
        /// <returns>The value of the execution or null if we will have a feed back of my execution </returns>
        public override object Execute(EventArgs args)
        {
            // The last key that carries the flag decides whether the instructions dialog is shown.
            foreach (ObjectKey key in ClientComponent.DataObjectKeys)
            {
                if (key.ContainsProperty<bool>("RequireManualActionInstructions"))
                {
                    object result;
                    (key.Tag).TryGetValue("RequireManualActionInstructions", out result);
                    ShowInstructionsDialog = System.Convert.ToBoolean(result);
                }
            }

            // The base executor runs the action after the dialog setting is made.
            return base.Execute(args);
        }
    }
}
