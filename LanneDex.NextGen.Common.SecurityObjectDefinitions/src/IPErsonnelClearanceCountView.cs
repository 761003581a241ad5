/*
 * Read-only view giving one clearance count for a personnel record and app server, with a Custom
 * flag; it extends no other interface, so it carries no object identity members.
 */
using System;
using System.Runtime.InteropServices;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.ObjectDefinitions;

namespace LanneDex.NextGen.Common.SecurityObjectDefinitions
{
    [Guid("978E4703-9C98-4213-9BFC-378475D1C6F0")]
	[ComVisible(true)]
    public interface IPersonnelClearanceCountView
    {
        int PersonnelID { get; }
        int AppServerID { get; }
        int ClearanceCount { get; }
        bool Custom { get; }
    }
}
