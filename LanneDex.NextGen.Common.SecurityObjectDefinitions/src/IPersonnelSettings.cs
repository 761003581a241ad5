/*
 * Declares COM-visible personnel settings: PIN length limits, auto-expire days, automatic
 * person-ID generation and user-defined metadata.
 */
using System;
using System.Runtime.InteropServices;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.ObjectDefinitions;

namespace LanneDex.NextGen.Common.SecurityObjectDefinitions
{
	[Guid("8032A138-5E29-416a-BCB6-15F07945C7BD")]
	[ComVisible(true)]
	public interface IPersonnelSettings : IObject, IDataServiceObject
	{
        int LastModifiedByID { get; set; }
        DateTime LastModifiedTime { get; set; }
        /// <summary>
        /// The Int16 limits cap PIN lengths and expiry days at 32767, and no rule ties Min to Max
        /// here.
        /// </summary>
        Int16 PINLengthMin { get; set; }
        Int16 PINLengthMax { get; set; }
        Int16 AutoExpireDays { get; set; }
        Boolean AutoGenPersonID { get; set; }
        /// <summary>
        /// NextAutoGenPersonID is settable, so the caller that hands out an ID must also advance
        /// it.
        /// </summary>
        int NextAutoGenPersonID { get; set; }
        String UserDefinedMetadata { get; set; }
        Guid GUID { get; set; }
	}
}
