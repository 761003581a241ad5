/*
 * Links one intrusion zone to one input by their integer IDs and carries three per-link flags for
 * entrance delay triggering, entrance delay shunting and protection.
 */
using System;
using System.Runtime.InteropServices;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.ObjectDefinitions;

namespace LanneDex.NextGen.Common.SecurityObjectDefinitions
{
    [Guid("9028C3DE-7CFB-41c1-BB7B-D2DD614ED1DC")]
	[ComVisible(true)]
    public interface IIntrusionZoneInputLink : IObject, IDataServiceObject
    {
        int IntrusionZoneID { get; set; }

        int InputID { get; set; }

        bool EntranceDelayTrigger { get; set; }

        bool EntranceDelayShunt { get; set; }

        bool ProtectionInput { get; set; }
    }
}
