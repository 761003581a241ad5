namespace LanneDex.NextGen.Common.SecurityObjectDefinitions
{
	using System;
	using System.Runtime.InteropServices;
	using LanneDex.CrossFire.Common.Core;
	using LanneDex.CrossFire.Common.DataServiceLayer;
	using LanneDex.CrossFire.Common.ObjectDefinitions;

	/// <summary>
	/// Represents interface to manipulate underlying <see cref="SwipeAndShowDoorsView"/> class 
	/// instance.
	/// </summary>  
	[Guid("30f5a5c0-bc58-11da-a94d-0800200c9a66")]
	[ComVisible(true)]
	public interface ISwipeAndShowDoors :
		IObject,
		IDataServiceObject,
		IApplicationLayoutNotifier
	{
		/// <summary df_obj_field =
		/// "Description='Global unique identifier.'">
		/// Global unique identifier.
		/// </summary>        
		Guid GUID
		{
			get;
			set;
		}

		/// <summary df_obj_field =
		/// "Description='Specifies a value indicating whether Swipe &amp;
		/// Show setup object is protected.'">
		/// Specifies a value indicating whether Swipe &amp;
		/// Show setup object is protected against modifications.
		/// </summary>
		bool Protected
		{
			get;
			set;
		}

		/// <summary df_obj_field =
		/// "Description='Specifies last Swipe &amp;
		/// Show modification time.'">
		/// Specifies last Swipe &amp; Show modification time.
		/// </summary>
		DateTime LastModifiedTime
		{
			get;
			set;
		}

		/// <summary df_obj_field =
		/// "Description='Specifies a value containing ID of the operator
		/// who last modified Swipe &amp; Show.'">
		/// Specifies ID of the operator who modified
		/// Swipe &amp; Show last.
		///	</summary>
		int LastModifiedByID
		{
			get;
			set;
		}

		/// <summary df_obj_field = "Description='Specifies Swipe &amp;
		/// Show partition identifier.'">
		/// Specifies Swipe &amp; Show partition identifier.
		/// </summary>
		int PartitionID
		{
			get;
			set;
		}

		/// <summary>
		/// Specifies alarm messages broadcast ID.
		/// </summary>
		int MessageID
		{
			get;
			set;
		}

		/// <summary>
		/// Door or Group identifier.
		/// </summary>
		int DoorID
		{
			// Refers to a single door or a door group, depending on IsGroup.
			get;
			set;
		}

		/// <summary>
		/// Swipe and Show setup elevator or elevator group identifier.
		/// </summary>
		int ElevatorID
		{
			// Like DoorID, may refer to a single elevator or to an elevator group.
			get;
			set;
		}

		/// <summary>
		/// Swipe and show identifier.
		/// </summary>
		int SwipeShowId
		{
			// Links this door row to its owning Swipe and Show setup.
			get;
			set;
		}

		/// <summary>
		/// Specifies if door is part of a group.
		/// </summary>
		bool IsGroup
		{
			// Must agree with DoorID; when true, DoorID is read as a group identifier.
			get;
			set;
		}
	}
}
