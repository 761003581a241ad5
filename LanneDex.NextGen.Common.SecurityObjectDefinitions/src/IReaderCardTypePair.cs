/*
 * Declares a COM-visible, importable entity that pairs a reader with a card vendor type and a
 * processing priority inside a partition.
 */
using System;
using System.Runtime.InteropServices;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.DataServiceLayer.Import;
using LanneDex.CrossFire.Common.ObjectDefinitions;

namespace LanneDex.NextGen.Common.SecurityObjectDefinitions
{
	[Guid("75ab0249-d2c6-4d95-a165-94901df50ac4")]
	[ComVisible(true)]
	public interface IReaderCardTypePair : IObject, IDataServiceObject, LanneDex.CrossFire.Common.DataServiceLayer.Import.IImportable, LanneDex.CrossFire.Common.DataServiceLayer.Import.IImportableEntity
	{
		Guid GUID { get; set; }
		int ReaderID { get; set; }
		int PartitionID { get; set; }
		/// <summary>
		/// The priority is a plain Int32 with no range given, so the order it sets among a reader's
		/// card types is left to its users.
		/// </summary>
		Int32 ProcessPriority { get; set; }
		CardTypeVenderEnum CardType { get; set; }
		/// <summary>
		/// ReaderName is settable here, so it is a stored copy and not looked up from ReaderID.
		/// </summary>
		String ReaderName { get; set; }
	}	
}
