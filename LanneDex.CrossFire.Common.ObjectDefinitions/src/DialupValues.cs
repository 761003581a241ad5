using System.Runtime.Serialization;

namespace LanneDex.CrossFire.Common.ObjectDefinitions
{
	/// <summary>
	/// Dialup option values.
	/// </summary>
	[DataContract(Namespace = "LanneDex.CrossFire.Common.ObjectDefinitions")]
	public enum DialupValues
	{
		/// <summary>
		/// Never dialup.
		/// </summary>
		[EnumMember]
		Never = 1,
	
		/// <summary>
		/// Dialup on activation only.
		/// </summary>
		[EnumMember]
		ActivationOnly = 2,
	
		/// <summary>
		/// Dialup on activation and deactivation.
		/// </summary>
		[EnumMember]
		ActivationAndDeactivation = 3,

}
}
