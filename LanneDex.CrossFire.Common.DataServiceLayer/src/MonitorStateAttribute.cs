using System;

namespace LanneDex.CrossFire.Common.DataServiceLayer
{
	/// <summary>
	/// Attribute used to specify that a proerty should
	/// monitored for changes, and dirty state should be 
	/// updated.
	/// </summary>
	[AttributeUsage(AttributeTargets.Property, AllowMultiple=false)]
	public sealed class MonitorStateAttribute : Attribute
	{
		/// <summary>
		/// Simple Ctor
		/// </summary>
		public MonitorStateAttribute()
		{
		}
	}
}
