/*
 * Decides whether the unlock command appears, starting from the inherited UnlockDoor rule and then
 * narrowing or overriding it for the selected doors and groups. Door keys reuse or refresh the
 * [door, key] cache in ClientComponent.Tag. When the static iStarDoor flag reports Aperio or
 * Schlage devices, the door switch and in reader can settle the answer early. A group key hands
 * the decision to IStarExectuorUtils.CheckIStarDoorGroup.
 */
using System;

using LanneDex.CrossFire.Client.ClientComponentsFramework;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.NextGen.Common.SecurityObjects;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.NextGen.Client.ClientComponents.ClientUtilities;
using LanneDex.NextGen.Client.ClientComponents.ReaderComponent;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Common.Objects;

namespace LanneDex.NextGen.Client.ClientComponents.DoorComponent
{
    /// <summary>
    /// Only the menu visibility rule is overridden from UnlockDoor.
    /// </summary>
    public class iStarUnlockDoorExecutor : UnlockDoor
    {
        #region public properties

        /// <summary>
        /// Gets a value indicating whether [show on context menu].
        /// </summary>
        /// <value>
        /// 	<c>true</c> if [show on context menu]; otherwise, <c>false</c>.
        /// </value>
        public override bool ShowOnContextMenu
        {
            get
            {
                // If the base rule already hides the command, no key is examined and false is
                // returned.
                bool showContextMenu = base.ShowOnContextMenu;
                if (ClientComponent.DataObjectKeys != null && showContextMenu)
                {
                    foreach (ObjectKey key in ClientComponent.DataObjectKeys)
                    {
                        // IsSubclassOf excludes the Door type itself, so only classes derived from
                        // Door are examined.
                        if (key.ClassType.IsSubclassOf(typeof(Door)))
                        {
                            IDoor dataObject = null;
                            // The cached pair is reused when Tag holds any IDoor and its key
                            // equals this one.
                            if (ClientComponent.Tag != null && ClientComponent.Tag[0] is IDoor && ClientComponent.Tag.Length > 1 && key.Equals(ClientComponent.Tag[1]))
                            {
                                dataObject = ClientComponent.Tag[0] as IDoor;
                            }
                            else
                            {
                                dataObject = ClientServerConnection.Instance.FindObject(key, false) as IDoor;
                            }

                            // A missing door, a template door or a door whose controller is
                            // disabled hides the command for the whole selection.
                            if ((dataObject == null) || dataObject.Template || !CommonObjectUtilities.IsControllerEnabled(dataObject.ControllerObjectKey))
                            {
                                return false;
                            }
                            else
                            {
                                ClientComponent.Tag = new object[] { dataObject, key };
                                // A null flag skips the hardware checks, the same as false.
                                if (iStarDoor.DoesSystemHaveAperioOrSchlageDevices != null)
                                {
                                    if ((bool)iStarDoor.DoesSystemHaveAperioOrSchlageDevices)
                                    {
                                        // The lock output is not examined here, and a door switch
                                        // whose parent is an Aperio reader hides the command after
                                        // the fetched input is disposed.
                                        if (dataObject.DoorSwitchObjectKey != null && dataObject.DoorSwitchID > 0)
                                        {
                                            iStarInput doorSwitch = ClientServerConnection.Instance.FindObject(dataObject.DoorSwitchObjectKey, false) as iStarInput;
                                            if (doorSwitch != null && doorSwitch.ParentClassType == typeof(iSTARAperioReader))
                                            {
                                                doorSwitch.Dispose();
                                                return false;
                                            }
                                        }
                                        if (dataObject.InReaderObjectKey != null && dataObject.InReaderID > 0)
                                        {
                                            using (iStarReader inReader = ClientServerConnection.Instance.FindObject(dataObject.InReaderObjectKey, false) as iStarReader)
                                            {
                                                if (inReader != null)
                                                {
                                                    // The reader class is compared by full type name,
                                                    // and an Aperio reader answers at once, with true
                                                    // only when its reader type is Aperio.
                                                    if (inReader.ClassType.FullName.Equals(typeof(iSTARAperioReader).FullName))
                                                    {
                                                        if (inReader.ReaderType != ReaderTypes.Aperio)
                                                            return false;
                                                        //Enable unlock for Aperio reader configured as blocks
                                                        return true;
                                                    }
                                                    //Enable Unlock for PIM485 configured as IStar Aperio
                                                    if (inReader.ClassType.FullName.Equals(typeof(iStarPIM485Reader).FullName))
                                                    {
                                                        // Any PIM485 reader shows the command whatever its
                                                        // reader or board type, and the remaining keys are
                                                        // not examined.
                                                        return true;
                                                    }
                                                }
                                                else
                                                {
                                                    // An assigned in reader ID that does not resolve to
                                                    // an iStarReader hides the command.
                                                    return false;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        else if (showContextMenu && key.ClassType == typeof(Group))
                        {
                            // The first group key reached settles the answer, later keys are not
                            // checked, and keys of any other class are ignored.
                            return IStarExectuorUtils.CheckIStarDoorGroup(key);
                        }
                    }
                }
                // When no key gave an early answer, the base result stands.
                return showContextMenu;
            }
        }

        #endregion
    }
}
