/*
 * Declares a COM-visible, importable message set with time and date formats, a partition and an
 * OSDP LED control flag. It also exposes two methods, one that builds child messages and one that
 * checks whether the set is in use.
 */
using System;
using System.Runtime.InteropServices;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.DataServiceLayer.Import;
using LanneDex.CrossFire.Common.Core;
namespace LanneDex.NextGen.Common.SecurityObjectDefinitions
{
	/// <summary>
	/// Interface for Message Set object.
	/// </summary>
	[Guid("AF6D9963-F29F-4eab-8960-F0C2A5FF4171")]
	[ComVisible(true)]
	public interface IRMReaderLCDMessageSet : IObject, IDataServiceObject, LanneDex.CrossFire.Common.DataServiceLayer.Import.IImportable, LanneDex.CrossFire.Common.DataServiceLayer.Import.IImportableEntity
	{
		string Name { get; set; }
		string Description { get; set; }
    	Guid GUID { get; set; }
		DateTime LastModifiedTime { get; set; }
		int LastModifiedByID { get; set; }
		bool Template { get; set; }
		eTimeFormat TimeFormat { get; set; }
		eDateFormat DateFormat { get; set; }

        /// <summary>
        /// Both methods return bool, and the interface does not say whether false means failure or
        /// "nothing to do".
        /// </summary>
        bool CreateChildMessages();
        /// <summary>
        /// Check this before deleting or changing the set, because messages refer to it through its
        /// ID.
        /// </summary>
        bool CheckMessageSetInUse();
        int PartitionID             { get; set; }
        ObjectKey PartitionKey    { get; set; }
        bool SupportsOSDPLEDControl { get; set; }
	}
}
