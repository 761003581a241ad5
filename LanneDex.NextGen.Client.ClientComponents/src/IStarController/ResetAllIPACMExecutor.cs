/*
 * Offers the manual action that resets all IPACM boards on a controller. The server version must
 * support iStarUltraIPACMBoard. The selection must be a single non-group key whose ControllerType
 * tag is one of six Ultra types, and that controller must have Ultra IP boards. Any other case
 * leaves the command hidden.
 */
using System;
using System.Windows.Forms;
using LanneDex.CrossFire.Client.ClientComponentsFramework;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.NextGen.Common.Actions;
using LanneDex.NextGen.Common.SecurityObjects;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;


namespace LanneDex.NextGen.Client.ClientComponents.IStarController
{
	/// <summary>
	/// Executor for initiating the Reset All IPACM command
	/// </summary>
	public class ResetAllIPACMExecutor : ManualActionExecutor
	{
		/// <summary>
		/// Both timestamps are taken from the clock once, when the executor is built.
		/// </summary>
		public ResetAllIPACMExecutor()
			: base(Properties.Resources.ResetAllIPACM, new ResetAllIPACM(), DateTime.Now, DateTime.Now, true)
		{
		}

		public override bool ShowOnContextMenu
		{
			get
			{
				bool showOnContext = false;
				if (DataUtilities.IsSupportedInVersion(typeof(iStarUltraIPACMBoard)))
				{
					if (base.ClientComponent.DataObjectKeys != null && base.ClientComponent.DataObjectKeys.Count == 1)
					{
						ObjectKey key = base.ClientComponent.DataObjectKeys[0] as ObjectKey;
						if (key != null && key.ClassType != typeof(LanneDex.CrossFire.Common.Objects.Group))
						{
							if (key.Tag.ContainsKey("ControllerType"))
							{
								int objectID = (int)key.Values[0];
								ControllerTypes controllerType = (ControllerTypes)key.Tag["ControllerType"];
								// Controller types other than the six listed fall through the
								// switch and leave showOnContext false.
								switch (controllerType)
								{
									case ControllerTypes.iStarUltraLOWSEC:
									case ControllerTypes.iStarUltraLOWSECLite:
									case ControllerTypes.iStarUltraMercury:
									case ControllerTypes.iStarUltraFLX:
									case ControllerTypes.iStarUltraLE:
									case ControllerTypes.iStarUltraSE:
										// The object ID comes from the key's first value, so no
										// controller object is loaded for this check.
										if (iStarController.HasUltraIPBoards(objectID))
										{
											showOnContext = true;
										}
										break;
								}
							}
						}
					}
				}
				return showOnContext;
			}
		}
	}
}
