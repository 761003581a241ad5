/*
 * Declares a COM-visible link between a person ID and an image ID.
 */
using System;
using System.Runtime.InteropServices;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.ObjectDefinitions;

namespace LanneDex.NextGen.Common.SecurityObjectDefinitions
{
	[Guid("5744B17D-1E1A-4fd9-9F91-10970EFA844A")]
	[ComVisible(true)]
	public interface IPersonnelImages : IObject, IDataServiceObject
	{
        int PersonnelID { get; set; }
        /// <summary>
        /// Only integer IDs are held, with no keys or image data.
        /// </summary>
        int ImageID { get; set; }
	}
}
