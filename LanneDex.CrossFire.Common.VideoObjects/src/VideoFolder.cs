/*
 * Defines a video hardware folder whose validation keeps PartitionID matching the object ID of its
 * aggregate, when that aggregate is a Partition.
 */
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Objects;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Core;
using System;

namespace LanneDex.CrossFire.Common.VideoObjects
{
    [Guid("C8FEE15B-2D20-4cfd-B261-F30330262FCB")]
    [ClassDescription(typeof(VideoFolder), "VideoFolderDescription")]
    [UserSelectable(UserSelectableParams.ReadWrite)]
    [DataContract(Namespace = "LanneDex.CrossFire.Common.VideoObjects")]
    [ConfigurableClass(LocalityType = ConfigurableClassLocalityType.MasOnly, ExistOnMAS = false)]
    public class VideoFolder : HardwareFolder
    {
        #region Validate
        protected override void Validate()
        {
            // Base validation runs first, so the sync below sees whatever Aggregate holds
            // afterwards.
            base.Validate();

            if (Aggregate != null)
            {   // Keeping PartitonID in sync with computed AG
                // The as-cast gives null for aggregates that are not a Partition, and then
                // PartitionID is left unchanged.
                var agg = (Aggregate as Partition);
                if (agg != null)
                    PartitionID = agg.ObjectID;
            }
        }
        #endregion
    }
}
