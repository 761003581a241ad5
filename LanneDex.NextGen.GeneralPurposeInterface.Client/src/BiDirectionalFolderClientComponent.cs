namespace LanneDex.NextGen.GeneralPurposeInterface.Client
{
    using LanneDex.CrossFire.Client.ClientComponents.HardwareFolder;
    using LanneDex.CrossFire.Client.Core;
    using LanneDex.NextGen.GeneralPurposeInterface.Objects;

    /// <summary>
    /// Hardware Folder Cient Component for BiDirectional
    /// </summary>
    [ClientComponent(typeof(BiDirectionalFolder), CategoryLevel = "GeneralPurposeInterfaceCategory")]
    public class BiDirectionalFolderClientComponent : HardwareFolderClientComponentBase
    {
    }
}
