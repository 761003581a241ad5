using System.Runtime.Serialization;

namespace LanneDex.CrossFire.Common.ObjectDefinitions
{
	[DataContract(Namespace="LanneDex.CrossFire.Common.ObjectDefinitions")]
    public enum ImportMode
	{
		/// <summary>
		/// The trailing comments list where each value is used; Unknown is -1, so Default is 0.
		/// </summary>
		[EnumMember]
		Unknown = -1,				// ImportErrors

		[EnumMember]
		Default,					// ImportErrors, Monitor
		[EnumMember]
		Add,						// Monitor
		[EnumMember]
		Set,						// Monitor
		[EnumMember]
		Update,						// Monitor
		[EnumMember]
		Delete,						// Monitor
		[EnumMember]
		DeleteAll,					// Monitor
		// names 088's import engine gives the record modes; an import's default mode is one of add, update, or add-or-update
		Undefined = Unknown,
		Unspecified = Default,
		New = Add,
		AddAndUpdate = Set,
		AddOrModify = Set,
		AddOrUpdate = Set,
		ForceDelete = DeleteAll,
		Manual = Add,
		ManualReview = Update,
		Automated = Set,
}
}
