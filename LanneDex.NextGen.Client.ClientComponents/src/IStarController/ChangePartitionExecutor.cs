/*
 * Limits the framework's change-partition command on iStar controllers. It is offered only in a
 * partitioned system where changing partitions is enabled. The first iStarController key in the
 * selection must then resolve to a real, non-template controller with ClusterID 0.
 */
using LanneDex.CrossFire.Client.ClientComponentsFramework;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Misc;
using LanneDex.NextGen.Common.SecurityObjects;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Client.Core;

namespace LanneDex.NextGen.Client.ClientComponents.IStarController
{
	/// <summary>
	/// Executor for Changing Partitions.
	/// </summary>
	public class ChangePartitionExecutor : LanneDex.CrossFire.Client.ClientComponentsFramework.ChangePartitionExecutor, IExecutor
	{
		public override bool ShowOnContextMenu
		{
			get
			{
				if (!Utility.IsPartitionedSystem())
					return false;
				if (!EnableChangePartition())
					return false;
				if (ClientComponent.DataObjectKeys != null)
				{
					foreach(ObjectKey tempKey in ClientComponent.DataObjectKeys)
					{
						// The loop returns on the first iStarController key it meets and skips
						// keys of other classes. For keys [door, controller], the controller alone
						// decides the result.
						if(tempKey.ClassType == typeof(iStarController))
						{
							IiStarController tempController = ClientServerConnection.Instance.FindObject(tempKey,false) as IiStarController;
							if (tempController == null || tempController.Template || tempController.ClusterID != 0)
								return false;
							return true;
						}

					}
				}
				return false;
			}
		}
	}
}
