using System.Runtime.Serialization;

namespace LanneDex.CrossFire.Common.ObjectDefinitions
{
	//The data is not used in the library but is reserved for future use: V6.1.0.0. 

	[DataContract( Namespace = "LanneDex.CrossFire.Common.ObjectDefinitions" )]
	public enum ReviewerRuleMethod {

		/// <summary>
		/// None is 0, so an unset method reads as no reviewer rule.
		/// </summary>
		[EnumMember]
		None = 0,

        [EnumMember]
		SimpleByPartition,

        [EnumMember]
		SimpleByPersonAndGroup
	}
}
