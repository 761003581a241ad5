using System;
using System.ComponentModel;

namespace LanneDex.CrossFire.Common.Workflow
{
	/// <summary>
	/// Indicates that this type is a CrossFire workflow activity.
	/// </summary>
	[AttributeUsage(AttributeTargets.Class, Inherited = false, AllowMultiple = false)]
	public sealed class CrossFireActivityAttribute : Attribute
	{
		/// <summary>
		/// Creates an instance of the attribute.
		/// </summary>
		/// <param name="category">The display category within the toolbox for the activity.</param>
		public CrossFireActivityAttribute(string category)
		{
			// Stored as given; null or empty categories are not rejected. The attribute is not
			// inherited, so each activity class must declare its own.
			Category = category;
		}

		/// <summary>
		/// Gets or sets the display category within the toolbox for the activity.
		/// </summary>
		public string Category { get; set; }
	}
}
