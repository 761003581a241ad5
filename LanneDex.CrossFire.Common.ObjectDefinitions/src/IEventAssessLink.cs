using System;
using System.Runtime.InteropServices;
using LanneDex.CrossFire.Common.DataServiceLayer.Import;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;

namespace LanneDex.CrossFire.Common.ObjectDefinitions
{
	#region IEventAssessLink Interface

	/// <summary>
	/// The interface definition for EventAssessLink object.
	/// This interface contains definition of generated and common methods.
	/// </summary>
	[ComVisible(true), Guid("D3F6D13C-B39D-4863-9DE7-B3E3E95B3DF3")]
	public interface IEventAssessLink: IObject, IDataServiceObject, IImportable
	{
		/// <summary>
		/// Gets or sets the EventID.
		/// </summary>
		int EventID
		{
			// Numeric ID of the linked event; it has to stay in step with EventKey.
			get;
			set;
		}

		/// <summary>
		/// Gets or sets the event object.
		/// </summary>
		ObjectKey EventKey
		{
			// Key form of the same event that EventID names.
			get;
			set;
		}

		/// <summary>
		/// Gets or sets the target type.
		/// </summary>
		Type TargetType
		{
			// The CLR type of the target; TargetID is only meaningful together with this type.
			get;
			set;
		}

		/// <summary>
		/// Gets or sets the target ID.
		/// </summary>
		int TargetID
		{
			// The ID is resolved against TargetType, so the same number can name different
			// objects.
			get;
			set;
		}

		/// <summary>
		/// Gets target name.
		/// </summary>
		string TargetName
		{
			// Read-only; it is derived from the target, not stored on the link.
			get;
		}

		/// <summary>
		/// Gets type name of target object.
		/// </summary>
		string TargetTypeName
		{
			get;
		}

		/// <summary>
		/// Gets grid index of this object.
		/// </summary>
		Guid GridIndex
		{
			// Read-only row identity for a grid, kept apart from the persisted IDs.
			get;
		}

		/// <summary>
		/// Gets or sets target object.
		/// </summary>
		ObjectKey TargetObjectKey
		{
			// Key form of the target described by TargetType and TargetID.
			get;
			set;
		}
	}

	#endregion
}
