using System.Runtime.Serialization;

namespace LanneDex.CrossFire.Common.Core
{
	/// <summary>
	/// NotificationReturn
	/// </summary>
	[DataContract(Namespace = "LanneDex.CrossFire.Common.Core")]
	public enum NotificationReturn
	{
		/// <summary>
		/// Unknown
		/// </summary>
		[EnumMember()]
		Unknown = -1,
		/// <summary>
		/// Actual
		/// </summary>
		[EnumMember()]
		Actual = 0,
		/// <summary>
		/// NotificationObject
		/// </summary>
		[EnumMember()]
		NotificationObject = 1,
		/// <summary>
		/// Optimized
		/// </summary>
		[EnumMember()]
		Optimized = 2,
		/// <summary>
		/// WebNotificationObject
		/// </summary>
		[EnumMember()]
		WebNotificationObject = 3
	}
}
