using System;

namespace LanneDex.CrossFire.Common.Core
{
	/// <summary>
	/// Category of a type.
	/// </summary>
	[Serializable]
	public enum CategoryType
	{
		/// <summary>
		/// Any
		/// </summary>
		Any,
		/// <summary>
		/// Interface
		/// </summary>
		Interface,
		/// <summary>
		/// Class
		/// </summary>
		Class,
		/// <summary>
		/// Enum
		/// </summary>
		Enum,
		/// <summary>
		/// MarshalByRef
		/// </summary>
		MarshalByRef
	}
}
