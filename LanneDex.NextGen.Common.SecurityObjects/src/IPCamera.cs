namespace LanneDex.NextGen.Common.SecurityObjects
{
    using System.Runtime.InteropServices;
    using System.Runtime.Serialization;

    using LanneDex.CrossFire.Common.DataServiceLayer;
    using LanneDex.CrossFire.Common.Shared;

    /// <summary>
    /// The camera object definition.
    /// </summary>
    [DataContract(Namespace = "LanneDex.NextGen.Common.SecurityObjects")]
    [Guid("aeadc181-208c-4f8c-83f5-f57ff497cc4d")]
    [ClassDescription(typeof(IPCamera), "IPCameraDescription")]
    [UserSelectable(UserSelectableParams.AllButSearch)]
    public class IPCamera : LanneDex.CrossFire.Common.VideoObjects.IPCamera
	{
        /// <summary>
        /// Default constructor.
        /// </summary>
        public IPCamera()
        {
        }
    }
}
