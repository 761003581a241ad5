using System.Runtime.Serialization;

namespace LanneDex.CrossFire.Common.Core
{
	/// <summary>
	/// ObjectEnabledState
	/// </summary>
	[DataContract(Namespace = "LanneDex.CrossFire.Common.Core")]
	public enum ObjectEnabledState
	{
		/// <summary>
		/// Unknown
		/// </summary>
		[EnumMember()]
		Unknown = -1,
		/// <summary>
		/// Disabled
		/// </summary>
		[EnumMember()]
		Disabled = 0,
		/// <summary>
		/// Enabled
		/// </summary>
		[EnumMember()]
		Enabled = 1,
        // members used by callers across the parts, added after the original ones
        [EnumMember()] WeaklyEnabled = 2,
        [EnumMember()] EnabledWithRestrictedOperatorVisibility = 3,
        [EnumMember()] Read = 4,
    }
}
