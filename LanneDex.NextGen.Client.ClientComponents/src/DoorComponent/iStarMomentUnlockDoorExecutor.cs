/*
 * Decides whether the momentary unlock command appears for the selected objects, adding door
 * hardware checks on top of the inherited MomentUnlockDoor rule. Each selected key of exact type
 * iStarDoor is resolved, reusing the [door, key] pair cached in ClientComponent.Tag when it
 * matches and refreshing that cache otherwise. When the static iStarDoor flag reports Aperio or
 * Schlage devices, the door's lock output, door switch and in reader are inspected, and they can
 * hide the command or show it outright.
 */
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using LanneDex.NextGen.Common.SecurityObjects;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.NextGen.Client.ClientComponents.ClientUtilities;
using System.Windows.Forms;
using LanneDex.NextGen.Client.ClientComponents.ReaderComponent;
using LanneDex.CrossFire.Common.Objects;

namespace LanneDex.NextGen.Client.ClientComponents.DoorComponent
{
    /// <summary>
    /// Only the menu visibility rule is overridden, and the action itself is inherited from
    /// MomentUnlockDoor.
    /// </summary>
    public class iStarMomentUnlockDoorExecutor : MomentUnlockDoor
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
                // Keys of other types are skipped, and a door that fails ends the loop with false,
                // so one failing door hides the command for the whole selection.
                foreach (ObjectKey key in ClientComponent.DataObjectKeys)
                {
                    // Only the exact iStarDoor type is examined here, and other door classes are
                    // left to the base rule.
                    if (key.ClassType == typeof(iStarDoor))
                    {
                        IiStarDoor dataObject = null;
                        if (ClientComponent.Tag != null && ClientComponent.Tag[0] is iStarDoor
                            && ClientComponent.Tag.Length > 1 && object.Equals(ClientComponent.Tag[1], key))
                        {
                            dataObject = ClientComponent.Tag[0] as IiStarDoor;
                        }
                        else
                        {
                            dataObject = ClientServerConnection.Instance.FindObject(key, false) as IiStarDoor;
                        }

                        // A missing door, a template door or a door whose controller is disabled
                        // hides the command.
                        if ((dataObject == null) || dataObject.Template || !CommonObjectUtilities.IsControllerEnabled(dataObject.ControllerObjectKey))
                        {
                            return false;
                        }
                        else
                        {
                            // The cache is refreshed with the door just resolved, so that later
                            // queries for the same key skip the server lookup.
                            ClientComponent.Tag = new object[] { dataObject, key };
                            // A null flag skips every hardware check below, the same as false.
                            if (iStarDoor.DoesSystemHaveAperioOrSchlageDevices != null)
                            {
                                if ((bool)iStarDoor.DoesSystemHaveAperioOrSchlageDevices)
                                {
                                    // An ID of zero or less, or a null key, means no lock is
                                    // assigned, so the lookup is skipped.
                                    if (dataObject.DoorLockID > 0 && dataObject.DoorLockObjectKey != null)
                                    {
                                        IOutput relay = ClientServerConnection.Instance.FindObject(dataObject.DoorLockObjectKey, false) as IOutput;
                                        // A lock output whose parent is an Aperio reader hides
                                        // momentary unlock, and the fetched output is disposed
                                        // before returning.
                                        if (relay != null && relay.ParentClassType == typeof(iSTARAperioReader))
                                        {
                                            relay.Dispose();
                                            return false;
                                        }
                                    }

                                    if (dataObject.DoorSwitchID > 0 && dataObject.DoorSwitchObjectKey != null)
                                    {
                                        iStarInput doorSwitch = ClientServerConnection.Instance.FindObject(dataObject.DoorSwitchObjectKey, false) as iStarInput;
                                        // A door switch whose parent is an Aperio reader also
                                        // hides the command, and the fetched input is disposed
                                        // first.
                                        if (doorSwitch != null && doorSwitch.ParentClassType == typeof(iSTARAperioReader))
                                        {
                                            doorSwitch.Dispose();
                                            return false;
                                        }
                                    }
                                    if (dataObject.InReaderID > 0 && dataObject.InReaderObjectKey != null)
                                    {
                                        using (iStarReader inReader = ClientServerConnection.Instance.FindObject(dataObject.InReaderObjectKey, false) as iStarReader)
                                        {
                                            if (inReader != null)
                                            {
                                                if (inReader.ClassType == typeof(iSTARAperioReader))
                                                {
                                                    // An Aperio-class reader answers at once, with true
                                                    // only for reader type Aperio, and a true here skips
                                                    // both the remaining selected keys and
                                                    // base.ShowOnContextMenu.
                                                    if (inReader.ReaderType != ReaderTypes.Aperio)
                                                        return false;
                                                    //Enable unlock for Aperio reader configured as blocks
                                                    return true;
                                                }
                                                 //Enable momentary unlock for PIM485 configured as IStar Aperio 
                                                else if (inReader.ClassType == typeof(iStarPIM485Reader))
                                                { 
                                                 // For a PIM485 reader set to IStarAperio, the
                                                 // command is hidden when its board is found and is
                                                 // not an IStarAperioReader board, and otherwise the
                                                 // loop moves on to the next key.
                                                 if (inReader.ReaderType == ReaderTypes.IStarAperio && inReader.BoardObjectKey != null)
                                                 {
                                                     var pim485board = ClientServerConnection.Instance.FindObject(inReader.BoardObjectKey, false) as iStarPIM485Board;
                                                     if (pim485board != null)
                                                         if (pim485board.BoardType != iSTARBoardTypes.IStarAperioReader)
                                                         {
                                                           pim485board.Dispose();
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
                    }
                }
                // This is reached when no door gave an early answer, and the inherited rule then
                // gives the final result.
                return base.ShowOnContextMenu;
            }
        }

        #endregion        
    }
}
