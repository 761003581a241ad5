using System.Runtime.Serialization;

namespace LanneDex.CrossFire.Common.Core
{
	/// <summary>
	/// ControlCommand
	/// </summary>
	[DataContract(Namespace = "LanneDex.CrossFire.Common.Core")]
	public enum ControlCommand
	{
		
		/// <summary>
		/// Start
		/// </summary>
		[EnumMember()]
		Start = 0,
		
		
		/// <summary>
		/// Stop
		/// </summary>
		[EnumMember()]
		Stop = 1,
		
		
		/// <summary>
		/// Disable
		/// </summary>
		[EnumMember()]
		Disable = 2,
		
		
		/// <summary>
		/// Enable
		/// </summary>
		[EnumMember()]
		Enable = 3,
	}
}
