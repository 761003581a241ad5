namespace LanneDex.CrossFire.Common.Interfaces
{
    /// <summary>
    /// An action that makes a camera record; its target is the camera.
    /// </summary>
    public interface IRecordCameraAction : ITargetAction
    {
    }
}
