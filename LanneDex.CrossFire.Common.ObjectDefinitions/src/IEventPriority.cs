using System;
using System.Runtime.InteropServices;
using LanneDex.CrossFire.Common.DataServiceLayer;

namespace LanneDex.CrossFire.Common.ObjectDefinitions
{
	#region IEventPriority Interface
	/// <summary>
	/// The interface definition for the EventPriority object.
	/// This interface contains definition of generated and common methods.
	/// </summary>
	[ComVisible(true), Guid("FDD348F8-59C2-493f-A922-36161FF2197A")]
	public interface IEventPriority : IObject, IDataServiceObject
	{
		/// <summary>
		/// Gets or sets the GUID for the EventPriority object.
		/// </summary>
		Guid GUID
		{
			// Stable identity of the priority record.
			get;
			set;
		}

		/// <summary>
		/// Gets or sets the Protected for the EventPriority object.
		/// </summary>
		bool Protected
		{
			// Protected records are marked separately from ordinary ones.
			get;
			set;
		}

		/// <summary>
		/// Gets or sets the LastModifiedTime for the EventPriority object.
		/// </summary>
		DateTime LastModifiedTime
		{
			get;
			set;
		}

		/// <summary>
		/// Gets the priority level.
		/// </summary>
		int PriorityLevel
		{
			// Read-only; IsPriorityLevelEqual compares its argument against this level.
			get;
		}

		/// <summary>
		/// Gets the default Label.
		/// </summary>
		string DefaultLabel
		{
			// Read-only built-in label; CustomLabel is the editable one.
			get;
		}

		/// <summary>
		/// Gets the default value.
		/// </summary>
		int DefaultValue
		{
			// Read-only built-in value; CustomDefaultValue is the editable one.
			get;
		}

		/// <summary>
		/// Gets the minimum value.
		/// </summary>
		int MinimumValue
		{
			// Read-only lower bound for the priority value.
			get;
		}

		/// <summary>
		/// Gets the maximum value.
		/// </summary>
		int MaximumValue
		{
			// Read-only upper bound for the priority value.
			get;
		}

		/// <summary>
		/// Gets or sets the custom Label.
		/// </summary>
		string CustomLabel
		{
			// Editable label kept beside the read-only DefaultLabel.
			get;
			set;
		}

		/// <summary>
		/// Gets or sets the custom display value.
		/// </summary>
		int CustomDefaultValue
		{
			// Editable value that is expected to lie between MinimumValue and MaximumValue.
			get;
			set;
		}

		/// <summary>
		/// Gets or sets the DisplayColor for system events.
		/// </summary>
		int DisplayColor
		{
			// The color is stored as an int, not as a color type.
			get;
			set;
		}

		/// <summary>
		/// Checks if the priority level is equal.
		/// </summary>
		/// <param name="priority">The priority value.</param>
		/// <returns>A boolean value specifying if the priority is equal to this object's priority.</returns>
		bool IsPriorityLevelEqual(int priority);
	}
	#endregion
}
