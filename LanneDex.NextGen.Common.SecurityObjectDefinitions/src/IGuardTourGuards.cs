using LanneDex.CrossFire.Common.DataServiceLayer.Import;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.DataServiceLayer;

namespace LanneDex.NextGen.Common.SecurityObjectDefinitions
{
    /// <summary>
    /// IGuardTourGuards
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("57F4AE2E-BF03-48CF-86AE-45ED89EE5510")]
    [System.Runtime.InteropServices.ComVisible(true)]
    public interface IGuardTourGuards : IObject, IDataServiceObject, IImportable
    {
        /// <summary>
        /// PersonnelID
        /// </summary>
        int PersonnelID { get; set; }

        /// <summary>
        /// GuardTourID
        /// </summary>
        int GuardTourID { get; set; }

        /// <summary>
        /// RunAsRandom
        /// </summary>
        bool RunAsRandom { get; set; }
    }
}
