/*
 * Sets up the armed cause list command for inputs and decides when it appears on the context menu.
 * The constructor gives the base a localized label, the ArmedStatus name, new Arm and Disarm
 * executors as its manual actions, and three status property names. ShowOnContextMenu keeps the
 * base answer only if every selected key is a usable main iStar or APC input. InputClientComponent
 * also returns a new instance of this class as its run-time details executor.
 */
using LanneDex.CrossFire.Client.ClientComponentsFramework;
using LanneDex.CrossFire.Client.ClientResources;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.NextGen.Client.ClientComponents.ClientUtilities;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using LanneDex.NextGen.Common.SecurityObjects;
using LanneDex.NextGen.Common.LogMessageFormats;
using LMF = LanneDex.NextGen.Common.LogMessageFormats;
using SecObjects = LanneDex.NextGen.Common.SecurityObjectDefinitions;



namespace LanneDex.NextGen.Client.ClientComponents.InputComponent
{
	//---------------------------------------------------------------------
	/// <summary>
	/// Executor for registering in the InputClientComponent for the 
	/// launching of the Armed Cause List dialog
	/// </summary>
	//---------------------------------------------------------------------
    public class InputArmedCauseListExecutor : LanneDex.CrossFire.Client.ClientComponentsFramework.CauseListExecutor
	{
        public InputArmedCauseListExecutor()
			: base(ResourceMgr.GetStringFromResourceId("ArmedCauses"), null, false, "ArmedStatus", 
                        new CrossFire.Client.ClientComponentsFramework.ManualActionExecutor[] { new ArmInput(), new DisArmInput() },
						new string[] { "ArmedStatus", "ActiveStatus", "iStarInputHWStatus" })		{
		}

		/// <summary>
        /// Determine if this should be visible only for selected items that don't have a master
		/// </summary>
		public override bool ShowOnContextMenu
		{
			get
			{
				bool showOnContextMenu = base.ShowOnContextMenu;

				// A null key list or a base answer of false is returned as is. An empty list also
				// keeps the base answer.
				if (this.ClientComponent.DataObjectKeys != null && showOnContextMenu)
				{
					foreach (ObjectKey objectKey in this.ClientComponent.DataObjectKeys)
                    {
                        // Unlike Arm and Disarm, a group key hides this entry without calling
                        // CheckInputGroup.
                        if (objectKey.ClassType == typeof(CrossFire.Common.Objects.Group))
                        {
                            //groups are not offered the armed cause list
                            showOnContextMenu = false;
                            break;
                        }
                        else if (objectKey.Template == true)
                        {
                            showOnContextMenu = false;
                            break;
                        }
						else if (objectKey.ClassType == typeof(iStarInput))
						{
                            // A key that does not resolve to an iStarInput gives null, and the
                            // entry is hidden.
                            iStarInput input = ClientServerConnection.Instance.FindObject(objectKey, false) as iStarInput;
                            if (input != null)
                            {
                                // The input type is not filtered here. An enabled main input in a
                                // slot of zero or more, even one of type DoorStatus, keeps the
                                // entry.
                                if ((input.OwnerID == 0) && // "Main" input - not MultiModule
                                    (ClientUtilities.CommonObjectUtilities.IsControllerEnabled(input.ControllerObjectKey)) && // controller is enabled - in use
                                    (input.SlotIndex >= 0))
                                {
                                    continue;
                                }
                            }
                            showOnContextMenu = false;
							break;
						}
						else if (objectKey.ClassType == typeof(ApcInput))
						{
							// APC inputs face the same test as iStar inputs, including OwnerID 0,
							// and a null lookup hides the entry.
							ApcInput input = ClientServerConnection.Instance.FindObject(objectKey, false) as ApcInput;
							if (input != null)
							{
								if ((input.OwnerID == 0) && // "Main" input - not MultiModule
									(ClientUtilities.CommonObjectUtilities.IsControllerEnabled(input.ControllerObjectKey)) && // controller is enabled - in use
									(input.SlotIndex >= 0))
								{
									continue;
								}
							}
							showOnContextMenu = false;
							break;
						}
						else
						{
							// Keys of any other class hide the entry.
							showOnContextMenu = false;
							break;
						}
					}
				}
				// True only if the base allowed the entry and every key passed its input test.
				return showOnContextMenu;
			}
		}
	}
}
