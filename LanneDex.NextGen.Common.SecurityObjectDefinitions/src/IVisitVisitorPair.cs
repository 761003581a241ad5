namespace LanneDex.NextGen.Common.SecurityObjectDefinitions
{
	using System;
	using System.Runtime.InteropServices;
	using LanneDex.CrossFire.Common.DataServiceLayer;
	using LanneDex.CrossFire.Common.ObjectDefinitions;

	/// <summary>
	/// Represents interface to manipulate underlying <see cref=
	/// "VisitVisitorPairView"/> class instance.
	/// </summary>
	[Guid("D4BEE650-DB7E-40DA-9074-6180DB393C82")]
	[ComVisible(true)]
	public interface IVisitVisitorPair :
		IObject,
		IDataServiceObject
	{
		/// <summary> Specifies visitor identifier. </summary>
		int PersonnelID
		{
			get;
			set;
		}

		/// <summary> Specifies visit identifier. </summary>
		int VisitID
		{
			get;
			set;
		}

		/// <summary> Specifies visitor record check-in time. </summary>
		DateTime CheckInTime
		{
			// Read as DateTime, not nullable, so a visitor who has not checked in or out still
			// carries some date value.
			get;
			set;
		}

		/// <summary> Specifies visitor record check-out time. </summary>
		DateTime CheckOutTime
		{
			get;
			set;
		}

		/// <summary>
		/// Gets the state of the visit -- Accepted, Rejected, Cancelled, or Expired.
		/// </summary>
		VisitorState VisitorState
		{
			// Read-only; state changes happen elsewhere, for example through check-in on IVisit.
			get;
		}
	}
}
