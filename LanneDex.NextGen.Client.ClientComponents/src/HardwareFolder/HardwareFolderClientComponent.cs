/*
 * Registers the inherited hardware folder client component for HardwareFolder objects, with edit
 * as the default verb, the Folder icon and LoadAggegates set to false. All behaviour comes from
 * HardwareFolderClientComponentBase.
 */
namespace LanneDex.NextGen.Client.ClientComponents.HardwareFolder
{
    using LanneDex.CrossFire.Client.ClientComponents.HardwareFolder;
    using LanneDex.CrossFire.Client.Core;
    using LanneDex.NextGen.Common.SecurityObjects;

    [ClientComponent(typeof(LanneDex.NextGen.Common.SecurityObjects.HardwareFolder), DefaultVerb = "LanneDex.CrossFire.Client.ClientComponentsFramework.EditExecutor", IconResourceName = "Folder", CategoryLevel = "Hardware", LoadAggegates = false)]
    public class HardwareFolderClientComponent : HardwareFolderClientComponentBase
    {
    }
}
