using System;
using System.Collections.Generic;

namespace LanneDex.CrossFire.Common.Core
{
	/// <summary>
	/// Defines required properties of every Core object through which it is accessed and bound
	/// </summary>
	public interface ICoreObject
	{
		/// <summary>
		/// Indexed access to properties of this Core object through string keys
		/// </summary>
		Dictionary<string, object> Indexer { get; }

		/// <summary>
		/// Type Name of CrossFire Type
		/// </summary>
		string TypeFullName { get; }
	}
}
