namespace LanneDex.CrossFire.Common.Interfaces
{
    using System.Collections.Generic;
    using LanneDex.CrossFire.Common.DataServiceLayer;

    /// <summary>
    /// Lists the firmware files that an object (a hardware device) can be flashed with.
    /// </summary>
    public interface IFlashableInterface
    {
        List<string> GetFirmwareUpgradeFiles(CoreDSO cdso);
    }
}
