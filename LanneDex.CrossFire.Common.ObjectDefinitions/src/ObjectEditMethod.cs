using System.Runtime.Serialization;

namespace LanneDex.CrossFire.Common.ObjectDefinitions
{
	/// <summary>
	/// Values indicate the method used in editing of the Object
	/// Useful to determine if someone externally editing the data is 
	/// the user themselves or an automated external service such as import.
	/// </summary>
	[DataContract(Namespace="LanneDex.CrossFire.Common.ObjectDefinitions")]
	public enum ObjectEditMethod
	{
		/// <summary>
		/// Unknown is 0 and so is the default when the edit method is not set.
		/// </summary>
		[EnumMember]
		Unknown,
		[EnumMember]
		Manual,
		[EnumMember]
		Automated,
		[EnumMember]
		Imported,
		/// <summary>
		/// Edit made using the Operator screen for a generic Person with PersonType OPR
		/// </summary>
		[EnumMember]
		GenericPersonAsOperator,
		// an update carried on from an earlier one, as 088's audit log tells it apart
		ContinueUpdate = 5,
}
}
