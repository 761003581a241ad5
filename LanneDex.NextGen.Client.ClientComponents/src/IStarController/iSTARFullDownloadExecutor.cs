/*
 * Offers the full download command for iStar controllers. It starts from the base menu decision
 * and then checks every selected key. Each key must be an iStarController. Any resolved controller
 * must be enabled and not offline, and a single failing key hides the command.
 */
using System;
using LanneDex.CrossFire.Client.ClientComponentsFramework;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.NextGen.Common.Actions;
using LanneDex.NextGen.Common.SecurityObjects;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using LanneDex.CrossFire.Common.Interfaces;

namespace LanneDex.NextGen.Client.ClientComponents.IStarController
{
	/// <summary>
	/// Executor for initiating iStar Full Download command.
	/// </summary>
	public class iSTARFullDownloadExecutor : LanneDex.CrossFire.Client.ClientComponentsFramework.ManualActionExecutor
	{
		public iSTARFullDownloadExecutor()
			: base(Properties.Resources.FullDownload, new FullDownload(), System.DateTime.Now, System.DateTime.Now, false)
		{
		}

		/// <summary>
		/// Indicates if the ClientExecutor can be shown on the context menu.
		/// </summary>
		public override bool ShowOnContextMenu
		{
			get
			{
				bool retVal = base.ShowOnContextMenu;
				// Both operands are evaluated, since & does not short-circuit; the loop runs only
				// when keys exist and the base allows the command.
				if ((ClientComponent.DataObjectKeys != null)&(retVal))
				{
					foreach(ObjectKey tempKey in ClientComponent.DataObjectKeys)
					{
						if(tempKey.ClassType == typeof(iStarController))
						{
							iStarController tempController = ClientServerConnection.Instance.FindObject(tempKey,false) as iStarController;
							// A key whose controller cannot be found is skipped rather than hiding
							// the command. Example: with two controllers, one disabled and one
							// online, the disabled one sets retVal false.
							if(tempController == null || (tempController.Enabled && tempController.OnlineStatus != OnlineStatus.Offline))
								continue;
							else
							{
								retVal = false;
								break;
							}
						}
						else 
						{
							// Any key that is not an iStarController, such as a group, hides the
							// command.
							retVal = false;
							break;
						}
					}
				}

				return retVal;
			}
		}
	}
}
