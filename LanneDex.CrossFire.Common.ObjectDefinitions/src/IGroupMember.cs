using System;
using System.Runtime.InteropServices;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.DataServiceLayer.Import;

namespace LanneDex.CrossFire.Common.ObjectDefinitions
{
	#region IGroupMember Interface
	/// <summary>
	/// The interface definition for the GroupMember object.
	/// This interface contains definition of generated and common methods.
	/// </summary>
	[ComVisible(true), Guid("5C0A9446-5E71-4b72-9763-8761E73E2B90")]
	public interface IGroupMember : IObject, IDataServiceObject, IImportable, IChildObject
	{
		/// <summary>
		/// Gets or sets the TargetObjectGUID for the GroupMember object.
		/// </summary>
		Guid TargetObjectGUID
		{
			// GUID of the member object; TargetObjectID is its numeric form.
			get; set;
		}

		/// <summary>
		/// Gets or sets the TargetObjectID for the GroupMember object.
		/// </summary>
		int TargetObjectID
		{
			// Numeric ID of the member object.
			get; set;
		}

		/// <summary>
		/// Gets or sets the GroupID for the GroupMember object.
		/// </summary>
		int GroupID
		{
			// Numeric ID of the group that holds this member.
			get; set;
		}

		/// <summary>
		/// Gets or sets the GUID for the GroupMember object.
		/// </summary>
		Guid GUID
		{
			// Stable identity of the membership row itself.
			get; set;
		}

		/// <summary>
		/// Gets the name of the associated group.
		/// </summary>
		string GroupName
		{
			// Settable, although the summary says it only gets.
			get; set;
		}

		/// <summary>
		/// Gets the name of the associated target object.
		/// </summary>
		string TargetObjectName
		{
			get; set;
		}

		/// <summary>
		/// Gets the type of the associated group.
		/// </summary>
		Type GroupType
		{
			// Type of the owning group, which limits what may be added to it.
			get; set;
		}

		/// <summary>
		/// Gets the ObjectKey of the associated group.
		/// </summary>
		ObjectKey GroupKey
		{
			get; set;
		}

		///<summary>
		/// Gets or sets the ObjectKey of the SourceKey.
		///</summary>
		ObjectKey SourceKey
		{
			// Key of the source side of the link.
			get; set;
		}

		///<summary>
		/// Gets or sets the ObjectKey of the TargetKey.
		///</summary>
		ObjectKey TargetKey
		{
			// Key of the target side of the link.
			get; set;
		}
	}
	#endregion
}
