/*
 * Offers the manual action that connects a remote iStar dialup panel. The context-menu check uses
 * the single selected key's tags. It reads the controller type and the enabled flag from the tags,
 * and takes the cluster from a tag or, if that tag is absent, from a data service query. Only an
 * enabled plain iStar controller with a positive cluster that is configured for dialup shows the
 * command.
 */
using System.Data;
using System.Web;
using System.Windows.Forms;
using LanneDex.CrossFire.Client.ClientComponentsFramework;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.NextGen.Common.Actions;
using LanneDex.NextGen.Common.SecurityObjects;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;

namespace LanneDex.NextGen.Client.ClientComponents.IStarController
{
	/// <summary>
	/// Executor for connecting the remote iStar Dialup Panel
	/// </summary>
	public class ConnectDialupPanelExecutor : ManualActionExecutor
	{
		public ConnectDialupPanelExecutor()
            : base(Properties.Resources.ConnectDialupPanel, null, new ConnectDialupPanel(), true)
		{
		}

		public override bool ShowOnContextMenu
		{
			get
			{
				bool retValue = false;

				// The check starts from false, so controller types outside the switch keep that
				// value and stay hidden.
				retValue = ShouldDisplayOnContextMenu(retValue); 

				return retValue;
			}
		}

 		private bool ShouldDisplayOnContextMenu(bool retValue)
		{
			if (base.ClientComponent.DataObjectKeys != null && base.ClientComponent.DataObjectKeys.Count == 1)
			{
				ObjectKey key = base.ClientComponent.DataObjectKeys[0] as ObjectKey;
				if (key != null && key.ClassType != typeof(LanneDex.CrossFire.Common.Objects.Group))
				{
					// Keys without a ControllerType tag skip every check and return the seed
					// value.
					if (key.Tag.ContainsKey("ControllerType"))
					{
						ControllerTypes controllerType = (ControllerTypes)key.Tag["ControllerType"];
						int clusterID = -1;
						if (key.Tag.ContainsKey("ClusterID"))
						{
							clusterID = (int)key.Tag["ClusterID"];
						}
						int objectID = -1;
						// The key's first value is cast to int as the controller's object ID; the
						// query and the dialup check both use it.
						objectID = (int)key.Values[0];

						// A ClusterID of -1 means the tag was missing, so the value is fetched
						// from the iStarController table. If several rows come back, the last one
						// read wins.
						if (clusterID == -1)
						{
							CollectionCriteria collectionCritiria = new CollectionCriteria(typeof(iStarController).FullName, null, null);
							collectionCritiria.Properties = new string[]{"ClusterID"};
							collectionCritiria.WhereClause = "ObjectID = ?";
							collectionCritiria.Arguments = new object[]{objectID};
							try
							{
								DataServiceCollection collection = ClientServerConnection.Instance.FindCollection(collectionCritiria) as DataServiceCollection;
								if (collection != null)
								{
									foreach (DataRow row in collection.DataTable.Rows)
									{
										if (row != null)
										{
											clusterID = (int)row["ClusterID"];
										}
									}
									collection.Dispose();
								}
							}
							catch
							{
								// Any failure of the query hides the command instead of
								// propagating.
								return false;
							}
						}

						bool enabled = false;
						if (key.Tag.ContainsKey("Enabled"))
						{
							enabled = (bool)key.Tag["Enabled"];
						}

						switch (controllerType )
						{
							case ControllerTypes.iStar:
								// Example: ClusterID tag absent, the query returns 3, Enabled is
								// true, and IsConfiguredForDialup(objectID, 3) is true, so the
								// command is shown. A cluster of 0 or -1 hides it.
								if (enabled && clusterID > 0)
								{
									if (iStarController.IsConfiguredForDialup(objectID, clusterID))
									{
										retValue = true;
									}
									else
									{
										retValue = false;
									}
								}
								else
								{ 
									retValue = false;
								}
								break;
							case ControllerTypes.iStarUltraACM:
								retValue = false;
								break;
							default:
								break;
						}
					}
				} 
			}
			return retValue;
		}
	}
}
