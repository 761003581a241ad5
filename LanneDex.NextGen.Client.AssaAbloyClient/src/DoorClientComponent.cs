/*
 * Registers the client component for AssaAbloyDoor objects, with the edit executor as the default
 * verb. It replaces the view executors with door commands: lock, unlock, momentary unlock,
 * lock-cause list and show-association. It also maps state values to door images. The integer
 * overload turns a door monitor state, or a negative "use current state" request, into an image,
 * and the string overload turns journal log state codes into images. Both overloads let the base
 * class answer first and fall back to door-specific resources only when it returns null.
 */
using System;
using System.Collections.Generic;
using LanneDex.NextGen.Client.ClientComponents;
using LanneDex.CrossFire.Client.Core;
using LanneDex.NextGen.Common.AssaAbloyObjects;
using System.Windows.Forms;

using LanneDex.CrossFire.Client.ClientComponentsFramework;
using LanneDex.CrossFire.Common.EventServer;
using LanneDex.CrossFire.Common.Objects;

using LanneDex.NextGen.Common.SecurityObjectDefinitions;

using LanneDex.CrossFire.Common.Shared;

using LanneDex.CrossFire.Client.NavigationFramework;
using LanneDex.CrossFire.Common.Actions;
using System.Globalization;
using System.Drawing;
using LanneDex.NextGen.Client.AssaAbloyClient.Properties;

namespace LanneDex.NextGen.Client.AssaAbloyClient
{
    [ClientComponent(typeof(AssaAbloyDoor), DefaultVerb = "LanneDex.CrossFire.Client.ClientComponentsFramework.EditExecutor", IconResourceName = "AssaAbloyDoor")]
    public sealed class DoorClientComponent : ProductClientComponent
    {

        /// <summary>
        /// These holders are built from lambdas that read the resource, and StateImage(string)
        /// casts them to Image when a journal code matches.
        /// </summary>
        private static readonly ImageHolder ImageDoorNoAccess = new ImageHolder(() => Resources.doorNoAccess);
        private static readonly ImageHolder ImageDoorCardRejected = new ImageHolder(() => Resources.cardReject241);
        private static readonly ImageHolder ImageDoorLocked = new ImageHolder(() => Resources.doorLocked1);


        [ClientComponentEditUI]
        public Control ClientComponentEditUI
        {
            // Each read creates a new AssaAbloyDoorEditControl, so callers never share one
            // instance.
            get { return new AssaAbloyDoorEditControl(); }
        }


        public override void RegisterExecutors()
        {
            // The base executors must exist before the removals below can take effect, so this
            // call stays first.
            base.RegisterExecutors();

            // Remove certain default executors.
            this.Executors.Remove("LanneDex.CrossFire.Client.ClientComponentsFramework.PopupViewExecutor");
            this.Executors.Remove("LanneDex.CrossFire.Client.ClientComponentsFramework.ViewCurrentTabExecutor");
            this.Executors.Remove("LanneDex.CrossFire.Client.ClientComponentsFramework.ViewExecutor");

            // Register executors

            this.Executors.Add(typeof(AssaAbloyLockDoorExecutor).FullName,
                new AssaAbloyLockDoorExecutor());

            this.Executors.Add(typeof(AssaAbloyUnlockDoorExecutor).FullName,
                new AssaAbloyUnlockDoorExecutor());

            this.Executors.Add(typeof(AssaAbloyMomentaryUnLockDoorExecutor).FullName,
                new AssaAbloyMomentaryUnLockDoorExecutor());

            this.Executors.Add(typeof(AssaAbloyDoorLockCauseListExecutor).FullName,
                new AssaAbloyDoorLockCauseListExecutor());

            // Unlike the other executors, this one is keyed by its MenuID rather than its type
            // name.
            this.Executors.Add(ShowAssociationExecutor.MenuID, new ShowAssociationExecutor());
        }


        /// <summary>
        /// Door lock, choose the right image; a negative stateEnumValue uses the door's current monitor state.
        /// </summary>
        /// <param name="stateEnumValue"></param>
        /// <param name="defaults">Use the default image or the composite image for device</param>
        /// <returns></returns>
        public override Image StateImage(int stateEnumValue, bool defaults)
        {
            // The current state is substituted only when exactly one data object is selected and
            // it is an AssaAbloyDoor, and only when defaults is false.
            try
            {
                if (!defaults)
                {
                    //if the stateEnumValue is negative, show the door's current monitor state
                    if (DataObjects.Count == 1 && stateEnumValue < 0)
                    {
                        AssaAbloyDoor assaLockDoor = DataObjects[0] as AssaAbloyDoor;
                        if (assaLockDoor != null)
                        {
                            stateEnumValue = (int)assaLockDoor.MonitorState;
                        }
                    }

                    // The base class gets the first chance at the resolved state; only a null
                    // result reaches the door switch below. With defaults true, this step is
                    // skipped and the value is not replaced, so a negative value goes straight to
                    // the switch.
                    var image = base.StateImage(stateEnumValue, false);
                    if (image != null)
                        return image;
                }

                // For example, with one AssaAbloyDoor whose MonitorState is Locked, a value of -1
                // becomes Locked; if the base returns null, doorLocked1 is returned. Unknown maps
                // to the no-access image, while EMPTY and any unmatched value map to doorUnknown.
                switch ((DoorMonitorState)stateEnumValue)
                {
                    case DoorMonitorState.Forced:
                        return Resources.doorForced;
                    case DoorMonitorState.HeldOpen:
                        return Resources.doorHeldOpen;
                    case DoorMonitorState.Open:
                        return Resources.doorOpen;
                    case DoorMonitorState.Locked:
                        return Resources.doorLocked1;
                    case DoorMonitorState.Unlocked:
                        return Resources.doorUnlocked1;
                    case DoorMonitorState.Unknown:
                        return Resources.doorNoAccess;
                    case DoorMonitorState.MomentaryUnlock:
                        return Resources.doorUnlockMomentary;
                    case DoorMonitorState.EMPTY:
                        return Resources.doorUnknown;
                    default:
                        return Resources.doorUnknown;
                }
            }
            catch
            {
                // Reached only if something above throws; the common unknown state still gets the
                // unknown image, anything else returns null.
                try
                {
                    CommonImageState commonState = (CommonImageState)stateEnumValue;
                    if (commonState == CommonImageState.Offline)
                    {
                        return Resources.doorUnknown;
                    }
                }
                catch
                {
                }
            }
            // Every branch of the try block returns, so this line is reached only from the catch
            // path when the value is not Offline.
            return null;
        }

        /// <summary>
        /// Door lock, choose the right image for a journal state code.
        /// </summary>
        /// <param name="stateCode"></param>
        /// <returns></returns>
        public override Image StateImage(string stateCode)
        {
            // As in the integer overload, a non-null base image takes priority over the
            // door-specific codes.
            Image baseImage = base.StateImage(stateCode);
            if (baseImage != null)
                return baseImage;

            CultureInfo invariantCulture = System.Globalization.CultureInfo.InvariantCulture;
            // Enum.Parse accepts a member name or a numeric string; the parsed value goes through
            // Convert.ToInt32 with the invariant culture and is cast back to JournalLogStateCode
            // for the switch.
            JournalLogStateCode code = (JournalLogStateCode)(System.Convert.ToInt32(Enum.Parse(typeof(JournalLogStateCode), stateCode), invariantCulture));

            switch (code)
            {
                // Only these two journal codes have door images; any other code yields null.
                case JournalLogStateCode.LogEntryAssaLockerDoorNoAccess:
                    return (Image)ImageDoorNoAccess;
                case JournalLogStateCode.LogEntryAssaLockerDoorNoAccess1:
                    return (Image)ImageDoorCardRejected;
                default:
                    return null;
            }
        }


        /// <summary>
        /// The parameterless constructor does no setup; executors come from RegisterExecutors and
        /// images from the static holders.
        /// </summary>
        public DoorClientComponent()
        {
        }

    }
}
