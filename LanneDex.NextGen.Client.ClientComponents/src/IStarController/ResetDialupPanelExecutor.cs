/*
 * Offers the manual action that resets a remote iStar dialup panel. The context-menu rules match
 * the connect command. There must be a single non-group key with a ControllerType tag. The cluster
 * comes from a tag, or from a data service query when the tag is absent. Only an enabled plain
 * iStar controller with a positive cluster configured for dialup qualifies.
 */
using System;
using System.Data;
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
	/// Executor for initiating the Reset command on a remote iStar Dialup Panel.
	/// </summary>
	public class ResetDialupPanelExecutor : ManualActionExecutor
	{
		public ResetDialupPanelExecutor()
			: base(Properties.Resources.ResetDialupPanel, new ResetDialupPanel(), DateTime.Now, DateTime.Now, false)
		{
		}

		public override bool ShowOnContextMenu
		{
			get
			{
				bool retValue = false;
				if (base.ClientComponent.DataObjectKeys != null && base.ClientComponent.DataObjectKeys.Count == 1)
				{
					ObjectKey key = base.ClientComponent.DataObjectKeys[0] as ObjectKey;
					if (key != null && key.ClassType != typeof(LanneDex.CrossFire.Common.Objects.Group))
					{
						// The key's first value is read as the object ID before the tag check; it
						// is needed both for the cluster query and for the dialup check.
						int objectID = (int)key.Values[0];
						if (key.Tag.ContainsKey("ControllerType"))
						{
							ControllerTypes controllerType = (ControllerTypes)key.Tag["ControllerType"];
							int clusterID = -1;
							if (key.Tag.ContainsKey("ClusterID"))
							{
								clusterID = (int)key.Tag["ClusterID"];
							}

							// -1 marks a missing ClusterID tag. The query fills it from the
							// controller row, and the last row read wins.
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
									// Any query failure hides the command.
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
									// Example: ClusterID tag 5, Enabled tag true, and
									// IsConfiguredForDialup(objectID, 5) true, so the command is
									// shown. With Enabled missing, the flag defaults to false and
									// the command is hidden.
									if (clusterID > 0 && enabled)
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
								// Types not named in the switch keep retValue false.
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
}
