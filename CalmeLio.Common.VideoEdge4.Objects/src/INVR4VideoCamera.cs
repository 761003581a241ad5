/*
 * Contract for a camera object that adds two read/write boolean alarm flags to the shared camera
 * contract.
 */
namespace CalmeLio.Common.VideoEdge4.Objects
{
    using LanneDex.CrossFire.Common.DataServiceLayer;
    using LanneDex.CrossFire.Common.ObjectDefinitions;
    using LanneDex.CrossFire.Common.VideoObjectDefinitions;

    public interface INVR4VideoCamera : IObject, IDataServiceObject, IVideoCamera
    {
        bool DryContact { get; set; }

        bool UserAlarm { get; set; }
    }
}
