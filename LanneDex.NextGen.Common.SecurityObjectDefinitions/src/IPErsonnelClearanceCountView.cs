using System;
using System.Runtime.InteropServices;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.ObjectDefinitions;

namespace LanneDex.NextGen.Common.SecurityObjectDefinitions
{
    /// <summary>
    /// Same Guid as IPersonnelClearancePair, so COM cannot tell the two interfaces apart.
    /// </summary>
    [Guid("016EB8C0-4A0F-439e-9E56-260970E71932")]
	[ComVisible(true)]
    public interface IPersonnelClearanceCountView
    {
        int PersonnelID { get; }
        int AppServerID { get; }
        /// <summary>
        /// Read-only summary of one person's clearances on one app server.
        /// </summary>
        int ClearanceCount { get; }
        bool Custom { get; }
    }
}
