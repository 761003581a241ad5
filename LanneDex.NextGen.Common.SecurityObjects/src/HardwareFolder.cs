using System;
using System.ComponentModel;
using System.Linq;
using System.Runtime.InteropServices;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.LogMessageFormats;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Shared;
using CorePartition = LanneDex.CrossFire.Common.Objects.Partition;

namespace LanneDex.NextGen.Common.SecurityObjects
{
	[Guid("1454c1d0-d1ff-4bf7-a85f-33d4d82f4761")]
	[System.Runtime.Serialization.DataContract(Namespace = "LanneDex.NextGen.Common.SecurityObjects")]
	[ClassDescriptionAttribute(typeof(HardwareFolder), "HardwareFolderDescription")]
	[ConfigurableClassAttribute(LocalityType = ConfigurableClassLocalityType.LocalOnly, ExistOnMAS = false)]
	[UserSelectableAttribute(UserSelectableParams.Normal)]
	[CanMonitorAttribute(false)]
	public class HardwareFolder : LanneDex.CrossFire.Common.Objects.HardwareFolder, LanneDex.CrossFire.Common.DataServiceLayer.Import.IImportableEntity
	{
		/// <summary>
		/// Left empty so the inherited initialization, including container loading, does not run
		/// for this type.
		/// </summary>
		protected override void Initialize(bool loadContainer)
		{ 
		}

		protected override void Validate()
		{
		   // Base validation runs first so the partition assignment and local-only check see an
		   // object that passed the inherited rules.
		   base.Validate();

			if (Aggregate != null)
			{
				CorePartition partition = Aggregate as CorePartition;
				if (partition != null)
				{
					// The owning partition is recorded only when the aggregate is a partition;
					// otherwise PartitionID keeps its previous value.
					PartitionID = partition.ObjectID;
				}
			}

			// AS CrossFire database is not used, workaround to validate object has been added to verify the lack of aggregated object.
			AppServerValidationHelper.ValidateLocalOnlyObject(this);
		}

		protected override void Delete()
		{					
			// Null when no default folder exists, and then every move below is skipped.
			int? defaultFolderId = HardwareFolder.GetDefaultFolder<HardwareFolder>()?.ObjectID;
			if( defaultFolderId != null )
            {
                // move all clusters to the Default Folder instead of deleting them with the folder
                using (var clusters = (ClientServerConnection.Instance.FindCollection(typeof(Cluster), "FolderID=?", ObjectID) as IDataServiceCollection))
                {
                    // A null or non-collection result from the lookup falls back to an empty
                    // sequence, so nothing is moved and no exception is raised.
                    foreach (Cluster cluster in clusters?.OfType<Cluster>() ?? Enumerable.Empty<Cluster>())
                    {
                        cluster.FolderID = defaultFolderId.Value;
                        // Adding to the container queues the changed FolderID to be saved together
                        // with this deletion.
                        Container.Add(cluster);
                    }
                }

                // move all ISC Controller to the Default Folder instead of deleting them with the folder
                using (var iscControllers = (ClientServerConnection.Instance.FindCollection(typeof(ISCController), "FolderID=?", ObjectID) as IDataServiceCollection))
                {
                    foreach (ISCController iscController in iscControllers?.OfType<ISCController>() ?? Enumerable.Empty<ISCController>())
                    {
                        iscController.FolderID = defaultFolderId.Value;
                        Container.Add(iscController);
                    }
                }

                // move all ApcController to the Default Folder instead of deleting them with the folder
                using (var apcControllers = (ClientServerConnection.Instance.FindCollection(typeof(ApcController), "FolderID=?", ObjectID) as IDataServiceCollection))
                {
                    foreach (ApcController apcController in apcControllers?.OfType<ApcController>() ?? Enumerable.Empty<ApcController>())
                    {
                        apcController.FolderID = defaultFolderId.Value;
                        Container.Add(apcController);
                    }
                }

                // move all network controllers to the Default Folder instead of deleting them with the folder
                using (var networkControllers = (ClientServerConnection.Instance.FindCollection(typeof(BaseController), "FolderID=?", ObjectID) as IDataServiceCollection))
                {
                    // Queried by the BaseController type, so derived controllers already moved
                    // above may be returned again and re-added with the same folder.
                    foreach (BaseController networkController in networkControllers?.OfType<BaseController>() ?? Enumerable.Empty<BaseController>())
                    {
                        networkController.FolderID = defaultFolderId.Value;
                        Container.Add(networkController);
                    }
                }
            }
            // Runs after the moves so the contained objects are already reassigned to the default
            // folder; with no default folder found, the folder is deleted with nothing moved.
            base.Delete();
		}
	}
}
