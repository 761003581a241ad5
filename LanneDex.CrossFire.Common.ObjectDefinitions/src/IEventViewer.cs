using System;
using System.Runtime.InteropServices;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Common.DataServiceLayer;


namespace LanneDex.CrossFire.Common.ObjectDefinitions
{
	#region IEventViewer Interface

	/// <summary>
	/// The interface definition for the IEventViewer object.
	/// </summary>
	[ComVisible(true), Guid("b63568f0-512e-11da-8cd6-0800200c9a66")]
	public interface IEventViewer : IObject, IDataServiceObject, ILayoutObject
	{
		/// <summary>
		/// Gets or sets the GUID for the IEventViewer object.
		/// </summary>
		Guid GUID
		{
			// Stable identity of the viewer.
			get;
			set;
		}

		/// <summary>
		/// Gets or sets the Protected for the IEventViewer object.
		/// </summary>
		bool Protected
		{
			get;
			set;
		}

		/// <summary>
		/// Gets or sets the LastModifiedTime for the IEventViewer object.
		/// </summary>
		DateTime LastModifiedTime
		{
			get;
			set;
		}

		/// <summary>
		/// Gets or sets the ID of the operator who last modified the object.
		/// </summary>
		int LastModifiedByID
		{
			get;
			set;
		}

		/// <summary>
		/// The partition ID for the object.
		/// </summary>
		int PartitionID
		{
			// The partition that this viewer belongs to.
			get; set;
		}

		/// <summary>
		/// Gets or sets the lock timeout in milliseconds.
		/// </summary>
		int FreezeTimeout
		{
			// The lock timeout is in milliseconds.
			get;
			set;
		}

		/// <summary>
		/// Gets or sets the filter for the viewer.
		/// </summary>
		string Filter
		{
			// The filter is held as a string.
			get;
			set;
		}

		/// <summary>
		/// Gets or sets a value whether or not we shall show the toolbar.
		/// </summary>
		bool ShowToolBar
		{
			get;
			set;
		}

		/// <summary>
		/// Gets or sets a value whether or not we shall show the quick action buttons.
		/// </summary>
		bool ShowQuickActionButtons
		{
			get;
			set;
		}

		/// <summary>
		/// Gets or sets a value whether or not we allow fast actions to be executed on the entire event list.
		/// </summary>
		bool AllowQuickActionOnAll
		{
			// Controls whether quick actions may act on the whole event list at once.
			get;
			set;
		}

		/// <summary>
		/// Gets or sets a value whether we allow clear on all.
		/// </summary>
		bool AllowClearAll
		{
			// Controls whether the clear command may act on every event.
			get;
			set;
		}

		/// <summary>
		/// Gets or sets a value whether we allow ack and clear.
		/// </summary>
		bool AllowAckAndClear
		{
			get;
			set;
		}

		/// <summary>
		/// Gets or sets a value whether we allow ack and clear on all.
		/// </summary>
		bool AllowAckAndClearAll
		{
			// Controls whether acknowledge and clear may be applied to every event together.
			get;
			set;
		}

		/// <summary>
		/// Gets or sets the name of the viewer.
		/// </summary>
		string ViewerName
		{
			get;
			set;
		}

		/// <summary>
		/// Gets or sets a value whether if all events shall be included, even those that require no action.
		/// </summary>
		bool IncludeRequireNoAction
		{
			// When true, events that need no action are listed as well.
			get;
			set;
		}

		/// <summary>
		/// Gets or sets a value whether if pending acknowledgement event shall be included.
		/// </summary>
		bool IncludePendingAck
		{
			// When true, events still waiting to be acknowledged are listed.
			get;
			set;
		}

		/// <summary>
		/// Gets or sets a value whether if pending clear event shall be included.
		/// </summary>
		bool IncludePendingClear
		{
			// When true, events still waiting to be cleared are listed.
			get;
			set;
		}
	}
	#endregion
}
