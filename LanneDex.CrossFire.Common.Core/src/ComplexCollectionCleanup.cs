using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace LanneDex.CrossFire.Common.Core
{
	/// <summary>
	/// ComplexCollectionCleanup
	/// </summary>
	[XmlRoot(Namespace = @"http://LanneDex.CrossFire.Common.Core/2007/04", IsNullable = false)]
	[DataContract(Namespace = "LanneDex.CrossFire.Common.Core")]
	public enum ComplexCollectionCleanup
	{
		/// <summary>
		/// After one Complex Prefetch operation is performed after the last Rows are bound, the Complex Prefetch
		/// operations that have already been queued to be performed and any need to be done after this operation
		/// will be thrown away.
		/// </summary>
		[EnumMember()]
		AfterLastRow = 0,


		/// <summary>
		/// One Complex Prefetch operation is performed as needed by the CoreObject- typically when a CoreObject wants
		/// to know what its Complex Prefetches are: e.g. CoreObject.GetIsChanged.  This allows the Complex Prefetch
		/// operations to just happen as needed (possibly after the last Row has been bound and it can be reasonable
		/// assumed that no more Complex Prefetch operations need to be performed), but doens't promise as predictable
		/// of Complex Prefetch cleanup as the other options.
		/// </summary>
		[EnumMember()]
		OnDemand = 1,


		/// <summary>
		/// All of the Complex Prefetch operations associated with the CoreObject are performed synchronously.
		/// </summary>
		[EnumMember()]
		Now = 2,
        // members used by callers across the parts, added after the original ones
        [EnumMember()] CollectionName = 3,
        [EnumMember()] Cleanup = 4,
        [EnumMember()] Dispose = 5,
        [EnumMember()] None = 6,
        [EnumMember()] NoRecordSet = 7,
        [EnumMember()] All = 8,
        [EnumMember()] RegisterCollection = 9,
        [EnumMember()] UnregisterCollection = 10,
    }
}
