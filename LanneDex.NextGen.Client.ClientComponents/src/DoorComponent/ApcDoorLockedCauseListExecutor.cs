/*
 * Shows a dialog with three cause lists for the selected APC door: its locked state, its out
 * reader and its in reader. InitializeCauseListAttributes fills parallel arrays indexed by row,
 * with 0 for the door, 1 for the out reader and 2 for the in reader. CauseDescriptors combines
 * those arrays into descriptors, and Execute passes them to a MultipleCauseListControl. The door
 * is looked up from the first of the component's data object keys; when it is not found, the
 * per-row name and key arrays are left empty. ShowOnContextMenu hides the command for template
 * doors and for doors whose controller is disabled.
 */
using System;
using System.Linq;
using System.Drawing;
using System.ServiceModel;
using System.Collections.Generic;
using System.Windows.Forms;

using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Client.ClientComponentsFramework;
using LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using LanneDex.NextGen.Common.SecurityObjects;
using LanneDex.NextGen.Client.ClientComponents.ClientUtilities;

using RP = LanneDex.NextGen.Client.ClientComponents.Properties.Resources;
using LanneDex.NextGen.Client.ClientComponents.ReaderComponent;

namespace LanneDex.NextGen.Client.ClientComponents.DoorComponent
{
    /// <summary>
    /// An executor that displays a cause list control.
    /// </summary>
    public class ApcDoorLockedCauseListExecutor : CauseListExecutor
    {
        /// <summary>
        /// Row display names; null until the first initialization, which CauseDescriptors uses as
        /// its lazy-load check.
        /// </summary>
        private string[] _causeNames;
        private string[] _propertyNames;
        /// <summary>
        /// Per-row manual actions: the door row gets lock, unlock and momentary unlock, and both
        /// reader rows get PIN enable and disable.
        /// </summary>
        private ManualActionExecutor[][] _manualActionExecutors;
        /// <summary>
        /// State properties per row; unlike the name and key arrays, these are filled even when no
        /// door is found.
        /// </summary>
        private string[][] _statePropertyNames;

        /// <summary>
        /// Null when the first data object key does not resolve to an IApcDoor, in which case
        /// Execute returns without showing anything.
        /// </summary>
        private IApcDoor _door;
        private ObjectKey[] _objectKeys;

        public ApcDoorLockedCauseListExecutor()
            : base(RP.LockedCauses, null, true)
        {
        }

        public override IEnumerable<CauseListDescriptor> CauseDescriptors
        {
            get
            {
                // Initialized only on the first read; later reads reuse the arrays until Execute
                // rebuilds them.
                if (_causeNames == null)
                {
                    InitializeCauseListAttributes();
                }

                // Rows are matched by index, so index 1 gives OutReaderCauses,
                // "PinRequiredStatus", the out reader key and the PIN actions. With no door,
                // _causeNames is empty and so is the result, even though the action array still
                // has three rows.
                var result = _causeNames.Select((name, index) => new CauseListDescriptor(
                    name,
                    _propertyNames[index],
                    _objectKeys[index],
                    _manualActionExecutors[index].ToArray(),
                    true)).ToArray();

                return result;
            }
        }

        public override object Execute(System.EventArgs args)
        {
            // The using block disposes the form on every exit path, including the early return and
            // the caught exception.
            using (Form causeListForm = new Form())
            {
                try
                {
                    // The list is rebuilt on every execution so it always reflects the current
                    // selection.
                    InitializeCauseListAttributes();

                    if (_door == null)
                    {
                        return null;
                    }

	                InitializeCauseListForm(causeListForm);

                    // ******************************* CauseList *************************************
                    MultipleCauseListControl causeListControl = new MultipleCauseListControl();      //
                                                                                                     //
                    causeListControl.ManualActionExecutors = _manualActionExecutors;                 //
                    causeListControl.StatePropertyNames = _statePropertyNames;                       //
                                                                                                     // 
                    causeListControl.PropertyNames = _propertyNames;                                 //
                    causeListControl.ObjectKeys = _objectKeys;                                       //
                                                                                                     //
                    causeListForm.Controls.Add(causeListControl);                                    //
                    // *******************************************************************************

                    causeListForm.AutoSize = true;
                    // Blocks until the user closes the dialog; Execute returns null whether or not
                    // the dialog was shown.
                    causeListForm.ShowDialog();
                }
                catch (CommunicationException)
                {
                    // Only CommunicationException is turned into a routing error message; any
                    // other exception propagates to the caller.
                    MessageBox.Show(RouterUtilities.RoutingErrorMessage, RP.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }

            return null;
        }

        void InitializeCauseListAttributes()
        {
            _manualActionExecutors = new ManualActionExecutor[][]
            {
                new ManualActionExecutor[] 
                {
                    new LockDoor(),
                    new UnlockDoor(),
                    new MomentUnlockDoor()
                },
                new ManualActionExecutor[] 
                {
                    new PinEnabled(),
                    new PinDisabled()
                },
                new ManualActionExecutor[] 
                {
                    new PinEnabled(),
                    new PinDisabled()
                }
            };

            _statePropertyNames = new string[][]
            {
                new string[] 
                {
                    "OpenStatus",
                    "AlarmStateStatus",
                    "ModeStatusCombo"
                },                              
                new string[] 
                {
                    "PinRequiredStatus",
                    "CommunicationOkStatus",
                },                              
                new string[] 
                {                               
                    "PinRequiredStatus",
                    "CommunicationOkStatus",
                }
            };

            // Only the first selected key is used; if it is not an ObjectKey, the cast yields
            // null.
            _door = DataUtilities.Downcast<IApcDoor>(ClientServerConnection.Instance.FindObject(ClientComponent.DataObjectKeys[0] as ObjectKey));

            if (_door == null)
            {
                _propertyNames = new string[0];
                _objectKeys = new ObjectKey[0];
                _causeNames = new string[0];
                return;
            }

            _propertyNames = new[]
            {                                                   
                "ModeStatus",
                "PinRequiredStatus",
                "PinRequiredStatus",
            };

            // If a reader object is not found, its row keeps the key stored on the door; otherwise
            // it takes the found reader's own key.
            var reader = DataUtilities.Downcast<IApcReader>(ClientServerConnection.Instance.FindObject(_door.OutReaderObjectKey));
            var inReader = DataUtilities.Downcast<IApcReader>(ClientServerConnection.Instance.FindObject(_door.InReaderObjectKey));

            _objectKeys = new[]
            {                                                                             
                _door.ObjectKey,
                reader == null ? _door.OutReaderObjectKey
                               : reader.ObjectKey, 
                inReader == null ? _door.InReaderObjectKey
                                 : inReader.ObjectKey
            };

            // This order must match the row order of the property, key and action arrays.
            _causeNames = new[] 
            {
                RP.ShowLockedStateCauses,
                RP.OutReaderCauses,
                RP.InReaderCauses,
            };
        }

        public override bool ShowOnContextMenu
        {
            get
            {
                var show = base.ShowOnContextMenu;
                // The keys are checked only when the base already allows showing the command.
                if (ClientComponent.DataObjectKeys != null && show)
                {
                    foreach (ObjectKey objectKey in ClientComponent.DataObjectKeys)
                    {
	                    // Keys of any other class are skipped and leave the current result
	                    // unchanged.
	                    if (objectKey.ClassType == typeof(ApcDoor))
	                    {
		                    if (ClientServerConnection.Instance.FindObject(objectKey) is IApcDoor door)
		                    {
			                    if (door.Template)
			                    {
				                    // Templates cannot invoke this
				                    show = false;
				                    break;
			                    }

			                    if (!CommonObjectUtilities.IsControllerEnabled(door.ControllerObjectKey))
			                    {
				                    show = false;
				                    break;
			                    }

			                    show = true;
		                    }
		                    else
		                    {
			                    // An ApcDoor key that does not resolve to an IApcDoor also hides
			                    // the command.
			                    show = false;
			                    break;
		                    }
	                    }
                    }
                }

                // The loop stops at the first failing door, so the command shows only if every
                // ApcDoor key resolves to a non-template door whose controller is enabled.
                return show;
            }
        }
    }
}
