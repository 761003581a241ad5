using System;

namespace LanneDex.CrossFire.Common.Core
{
    /// <summary>
    /// IUpdateLicenseViewer
    /// </summary>
    public  interface IUpdateLicenseViewer
    {
        /// <summary>
        /// UpdateProperties EventHandler
        /// </summary>
        event EventHandler UpdateProperties;

        /// <summary>
        /// Update Licensing Properties
        /// </summary>
        void UpdateLicensingProperties();
    }
}
