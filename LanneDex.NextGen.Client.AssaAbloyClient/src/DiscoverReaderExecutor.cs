/*
 * Offers a manual discover-reader action for one selected DoorServiceRouter. The context menu
 * shows it only if the action can run and the selection is a single non-group key that resolves to
 * a router that is enabled and online. Execute repeats the lookup and will not start while a
 * discovery is already pending or in progress.
 */
namespace LanneDex.NextGen.Client.AssaAbloyClient;

using LanneDex.CrossFire.Client.ClientComponentsFramework;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.Interfaces;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.NextGen.Client.AssaAbloyClient.Properties;
using LanneDex.NextGen.Common.AssaAbloyObjects;
using System;
using System.Windows.Forms;

[Serializable]
public class DiscoverReaderExecutor : ManualActionExecutor
{
	public static readonly string MenuID = typeof(DiscoverReaderExecutor).FullName;

	public override bool ShowOnContextMenu
	{
		get
		{
			if (!CanExecute())
			{
				return false;
			}
			// IsGroupAction also returns true for an empty selection or for several keys, so
			// either case hides the menu entry.
			if (IsGroupAction())
			{
				return false;
			}
			DoorServiceRouter dSRObject = GetDSRObject();
			if (dSRObject == null)
			{
				return false;
			}
			return dSRObject.Enabled && dSRObject.Status == DoorServiceRouterStatus.Online;
		}
	}

	public DiscoverReaderExecutor()
		: base(Resources.DiscoverReaderDisplayName, new DiscoverReaderAction(), DateTime.Now, DateTime.Now, true)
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
		// This keeps a second discovery from being queued on top of one that is waiting or
		// running. The user gets a warning and null is returned.
		if (dSRObject.DiscoveryStatus == DiscoverReaderStates.Pending || dSRObject.DiscoveryStatus == DiscoverReaderStates.InProgress)
		{
			MessageBox.Show(Resources.DiscoverReaderWarningOnDoorServiceRouter, Resources.Warning, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			return null;
		}
		return base.Execute(args);
	}

	private bool IsGroupAction()
	{
		if (base.ClientComponent?.DataObjectKeys != null && base.ClientComponent.DataObjectKeys.Count == 1)
		{
			return (base.ClientComponent.DataObjectKeys[0] as ObjectKey)?.ClassType == typeof(Group);
		}
		return true;
	}

	private DoorServiceRouter GetDSRObject()
	{
		// Returns null unless exactly one key is selected and it is a DoorServiceRouter key.
		// Otherwise the router is fetched through the client-server connection as a remote proxy
		// without loading aggregate collections.
		if (base.ClientComponent?.DataObjectKeys == null || base.ClientComponent.DataObjectKeys.Count != 1 || (base.ClientComponent.DataObjectKeys[0] as ObjectKey)?.ClassType != typeof(DoorServiceRouter))
		{
			return null;
		}
		return ClientServerConnection.Instance.FindObject((ObjectKey)base.ClientComponent.DataObjectKeys[0], loadAggregateCollection: false, RemoteProxyOption.RemoteProxyOnly) as DoorServiceRouter;
	}
}
