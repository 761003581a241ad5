using System;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Shared;
namespace LanneDex.NextGen.Common.SecurityObjects
{
    /// <summary>
    /// Represents a CCTV-item and is used to setup various parameters controlling camera behavior.
    /// </summary>
    // ReSharper disable InconsistentNaming
    [Guid("92eefafc-4a49-4ef8-b1e3-9bb507e40ec8")]
    [ClassDescription(typeof(VideoCamera), "VideoCameraDescription")]
    [UserSelectable(UserSelectableParams.DefaultInstance, SelectionColumns = "Name, Description, ServerName",
        GroupbyColumns = "ServerName"
        )]
    // ReSharper restore InconsistentNaming

    [DataContract(Namespace = "LanneDex.NextGen.Common.SecurityObjects")]
    [CLSCompliant(false)]
    public class VideoCamera : LanneDex.CrossFire.Common.VideoObjects.VideoCamera
    {
    }
}
