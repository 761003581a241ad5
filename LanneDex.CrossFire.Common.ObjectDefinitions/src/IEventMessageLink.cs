using System;
using System.Runtime.InteropServices;
using LanneDex.CrossFire.Common.DataServiceLayer.Import;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;

namespace LanneDex.CrossFire.Common.ObjectDefinitions
{
	#region IEventMessageLink Interface
	/// <summary>
	/// The interface definition for the EventMessageLink object.
	/// </summary>
	[ComVisible(true), Guid("DCBCB20A-1092-4723-A36D-434445692ADA")]
	public interface IEventMessageLink: IObject, IDataServiceObject, IImportable
	{
		/// <summary>
		/// Gets or sets EventID.
		/// </summary>
		int EventID
		{
			// Numeric form of the event that EventKey refers to.
			get;set;
		}

		/// <summary>
		/// Gets or sets the event object.
		/// </summary>
		ObjectKey EventKey
		{
			// Key form of the event; it has to agree with EventID.
			get;
			set;
		}

		/// <summary>
		/// Gets or sets the group ID.
		/// </summary>
		int GroupID
		{
			// Numeric form of the group that GroupObjectKey refers to.
			get;
			set;
		}

		/// <summary>
		/// Gets name of target object.
		/// The getter will be overrided by derived interface.
		/// </summary>
		string TargetName
		{
			// Read-only; derived interfaces override the getter.
			get;
		}

		/// <summary>
		/// Gets or sets the message ID.
		/// </summary>
		int MessageID
		{
			// Numeric form of the message that MessageObjectKey refers to.
			get;
			set;
		}

		/// <summary>
		/// Gets grid index of this object.
		/// </summary>
		Guid GridIndex
		{
			// Read-only row identity for a grid.
			get;
		}

		/// <summary>
		/// Gets or sets group object.
		/// </summary>
		ObjectKey GroupObjectKey
		{
			get;
			set;
		}

		/// <summary>
		/// Gets or sets message object.
		/// </summary>
		ObjectKey MessageObjectKey
		{
			get;
			set;
		}

		/// <summary>
		/// Gets or sets the «UseWhenAcknowledging».
		/// </summary>
		bool UseWhenAcknowledging
		{
			// When true, the linked message is used when the event is acknowledged.
			get;
			set;
		}

		/// <summary>
		/// Gets or sets the «UseWhenClearing».
		/// </summary>
		bool UseWhenClearing
		{
			// When true, the linked message is used when the event is cleared.
			get;
			set;
		}
	}
	#endregion
}
