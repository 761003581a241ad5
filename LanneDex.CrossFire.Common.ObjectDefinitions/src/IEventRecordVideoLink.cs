using System;
using System.Runtime.InteropServices;
using LanneDex.CrossFire.Common.DataServiceLayer.Import;
using LanneDex.CrossFire.Common.DataServiceLayer;

namespace LanneDex.CrossFire.Common.ObjectDefinitions
{
	#region IEventRecordVideoLink Interface

	/// <summary>
	/// The interface definition for an EventRecordVideoLink object.
	/// </summary>
	[ComVisible(true), Guid("A01DC6F6-9548-48EF-900B-B7169F70FF14")]
	public interface IEventRecordVideoLink : IObject, IDataServiceObject, IImportable
	{
		/// <summary>
		/// Gets or sets the EventGUID for the EventRecordVideoLink object.
		/// </summary>
		Guid EventGUID
		{
			// GUID of the event; the link uses GUIDs rather than numeric IDs.
			get;
			set;
		}

		/// <summary>
		/// Gets or sets the RecordVideoGUID for the EventRecordVideoLink object.
		/// </summary>
		Guid RecordVideoGUID
		{
			// GUID of the video recording that is linked to the event.
			get;
			set;
		}

		/// <summary>
		/// Gets or sets the VideoCameraGUID for the EventRecordVideoLink object.
		/// </summary>
		Guid VideoCameraGUID
		{
			// GUID of the camera that produced the recording.
			get;
			set;
		}

		/// <summary>
		/// Gets or sets the DateTime for the EventRecordVideoLink object.
		/// </summary>
		DateTime EventDateTime
		{
			// The time of the event that the recording belongs to.
			get;
			set;
		}

		/// <summary>
		/// The partition ID for the object.
		/// </summary>
		int PartitionID
		{
			// The partition that this link belongs to.
			get; set;
		}
	}

	#endregion
}
