/*
 * Defines the public set of badge states, five in all.
 */
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.NextGen.Common.LogMessageFormats;
using LanneDex.NextGen.Common.SecurityObjects;

namespace LanneDex.NextGen.Client.ClientComponents.VisitorManagement
{
    #region ENUMS

    public enum BadgeStatus
    {
        /// <summary>
        /// Unknown is 0 and therefore the default; NotIssued through Returned are implicitly 1 to
        /// 4.
        /// </summary>
        Unknown = 0,
        NotIssued,
        Assigned,
        Activated,
        Returned
    }

    #endregion
}
