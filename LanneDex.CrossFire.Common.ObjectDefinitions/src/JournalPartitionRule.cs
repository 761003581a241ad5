using System.Runtime.Serialization;
using System.Linq.Expressions;

namespace LanneDex.CrossFire.Common.ObjectDefinitions {
	/// <summary>
	/// Used to set filtering on generated journal log messages that are visible for specific partition
	/// </summary>
	[DataContract( Namespace = "LanneDex.CrossFire.Common.ObjectDefinitions" )]
	public enum JournalPartitionRule {

		/// <summary>
		/// Unknown is 0, the default for an unset rule; Primary and Secondary pick which object's
		/// partition controls visibility.
		/// </summary>
		[EnumMember]
		Unknown = 0,

		[EnumMember]
		Primary,

		[EnumMember]
		Secondary,

		[EnumMember]
		NoPartition
	}
}
