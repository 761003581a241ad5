namespace LanneDex.NextGen.Common.SecurityObjectDefinitions
{
	using LanneDex.CrossFire.Common.Core;
	using LanneDex.CrossFire.Common.DataServiceLayer;
	using LanneDex.CrossFire.Common.ObjectDefinitions;

	/// <summary>
	/// Represents interface to manipulate underlying <see cref=
	/// "VisitSiteHostPairView"/> class instance.
	/// </summary>
	public interface IVisitSiteHostPair :
		IObject,
		IDataServiceObject
	{
		/// <summary>
		/// Gets or sets visit site identifier.
		/// </summary>
		int VisitSiteID
		{
			get;
			set;
		}

		/// <summary>
		/// Gets or sets an ID of host personnel record.
		/// </summary>
		int HostID
		{
			get;
			set;
		}

		/// <summary>
		/// Gets or sets an ID of host group, from which hosts were 
		/// derived.
		/// </summary>
		/// <remarks>The ID could optionally refer only to group used as a story
		/// for filter criteria.
		/// </remarks>
		int HostGroupID
		{
			// The group may serve only as a filter source, so hosts are not required to still
			// belong to it.
			get;
			set;
		}

		/// <summary>
		/// Gets or sets partition ID of host to validate custom hosts
		/// against operator scope
		/// </summary>
		int HostPartitionID
		{
			// Used to check custom hosts against the scope of the current operator.
			get;
			set;
		}

		/// <summary>
		/// Returns a value indicating whether the host reference is
		/// a part of the exclusion or a custom host list.
		/// </summary>
		bool IsExclusion
		{
			// When true this row belongs to the exclusion list; when false it belongs to the
			// custom host list.
			get;
			set;
		}
	}
}
