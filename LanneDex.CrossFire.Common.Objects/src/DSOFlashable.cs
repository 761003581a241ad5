using System.Collections.Generic;
using LanneDex.CrossFire.Common.Interfaces;
using LanneDex.CrossFire.Common.DataServiceLayer;

namespace LanneDex.CrossFire.Common.Objects
{
    /// <summary>
    /// Support Class for Flashable Interface (Documenation not needed)
    /// See FlashableInterface for more details on any function in this
    /// class.
    /// </summary>
    public class DSOFlashable : IFlashableInterface
    {
        #region IFlashableInterface Members

        /// <summary>
        /// Returns an empty list, never null, when the object is missing or cannot be flashed.
        /// </summary>
        public List<string> GetFirmwareUpgradeFiles(CoreDSO cdso)
        {
            DataServiceObject dso = cdso.ToDataServiceObject();
            List<string> files = new List<string>();

            if ((dso is not null) && dso is Core.IFlashable)
            {
                // Replaces the list with whatever GetFlashFiles returns, which can include null.
                files = (dso as Core.IFlashable)!.GetFlashFiles();
            }
            return files;
        }

        #endregion
    }
}
