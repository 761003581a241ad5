/*
 * Extends the personnel–clearance link base with the Clearance object itself, which is settable,
 * plus read-only name, description and partition strings for that clearance; it also takes part in
 * import via IImportable.
 */
using LanneDex.CrossFire.Common.DataServiceLayer.Import;
using System;
using System.Runtime.InteropServices;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.ObjectDefinitions;

namespace LanneDex.NextGen.Common.SecurityObjectDefinitions
{
    [Guid("016EB8C0-4A0F-439e-9E56-260970E71932")]
	[ComVisible(true)]
    public interface IPersonnelClearancePair : IPersonnelClearancePairBase, IObject, IDataServiceObject, IImportable
    {
        IClearance Clearance { get; set; }
        string ClearanceName { get; }
        string ClearanceDescription { get; }
        string ClearancePartition { get; }
    }
}
