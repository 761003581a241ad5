/*
 * Offers a manual download or resync action for one selected DoorServiceRouter, shown on the
 * context menu only when that router is enabled and online. Execute looks up the router and opens
 * an options dialog seeded with the router's current download status. It then adds a fixed flag to
 * the user's choice and stores the flags on the AssaAbloyDSRDownloadAction as integer text before
 * the base execution runs.
 */
namespace LanneDex.NextGen.Client.AssaAbloyClient;

using LanneDex.CrossFire.Client.ClientComponentsFramework;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.NextGen.Client.AssaAbloyClient.Properties;
using LanneDex.NextGen.Common.AssaAbloyObjects;
using System;
using System.Drawing;
using System.Windows.Forms;

[Serializable]
public class ResyncDoorServiceRouterExecutor : ManualActionExecutor
{
	public static readonly string MenuID = typeof(ResyncDoorServiceRouterExecutor).FullName;

	public override Icon DisplayIcon => Resources.ReloadAccessPoint;

	public override bool ShowOnContextMenu
	{
		get
		{
			if (!CanExecute() || (base.ClientComponent?.DataObjectKeys == null || base.ClientComponent.DataObjectKeys.Count != 1))
			{
				return false;
			}
			// The count check above leaves exactly one key, so this loop looks only at that key
			// and returns as soon as it is a router.
			foreach (ObjectKey dataObjectKey in base.ClientComponent.DataObjectKeys)
			{
				if (dataObjectKey.ClassType == typeof(DoorServiceRouter))
				{
					DoorServiceRouter doorServiceRouter = ClientServerConnection.Instance.FindObject(dataObjectKey, loadAggregateCollection: false, RemoteProxyOption.RemoteProxyOnly) as DoorServiceRouter;
					if (doorServiceRouter == null)
					{
						return false;
					}
					return doorServiceRouter.Enabled && doorServiceRouter.Status == DoorServiceRouterStatus.Online;
				}
			}
			return false;
		}
	}

	public ResyncDoorServiceRouterExecutor()
		: base(Resources.DownloadDoorServiceRouterDisplayName, new AssaAbloyDSRDownloadAction(), DateTime.Now, DateTime.Now, true)
	{
	}

	public override object Execute(EventArgs args)
	{
		if (!CanExecute())
		{
			return null;
		}
		DoorServiceRouter dSRObject = GetDSRObject();
		if (dSRObject == null)
		{
			return null;
		}
		AssaAbloyDSRDownloadOptionsForm assaAbloyDSRDownloadOptionsForm = new AssaAbloyDSRDownloadOptionsForm(dSRObject.DSRDownloadStatus);
		if (assaAbloyDSRDownloadOptionsForm.ShowDialog() != DialogResult.OK)
		{
			return null;
		}
		AssaAbloyDSRDownloadOptions result = assaAbloyDSRDownloadOptionsForm.Result;
		// Cancelling the dialog or picking no options ends here, and the action does not run.
		if (result == AssaAbloyDSRDownloadOptions.None)
		{
			return null;
		}
		// IgnoreRootController is always added to whatever the user picked.
		result |= AssaAbloyDSRDownloadOptions.IgnoreRootController;
		AssaAbloyDSRDownloadAction assaAbloyDSRDownloadAction = base.Action as AssaAbloyDSRDownloadAction;
		if (assaAbloyDSRDownloadAction == null)
		{
			return null;
		}
		// The flags are sent as the integer value in decimal text. For example, options whose
		// combined value is 5 become "5".
		assaAbloyDSRDownloadAction.Value = ((int)result).ToString();
		base.Execute(args);
		// Null is returned even after the base execution runs, and its own result is discarded.
		return null;
	}

	private DoorServiceRouter GetDSRObject()
	{
		if (base.ClientComponent?.DataObjectKeys == null || base.ClientComponent.DataObjectKeys.Count != 1 || (base.ClientComponent.DataObjectKeys[0] as ObjectKey)?.ClassType != typeof(DoorServiceRouter))
		{
			return null;
		}
		return ClientServerConnection.Instance.FindObject((ObjectKey)base.ClientComponent.DataObjectKeys[0], loadAggregateCollection: false, RemoteProxyOption.RemoteProxyOnly) as DoorServiceRouter;
	}
}
