namespace LanneDex.NextGen.Common.SecurityObjectDefinitions
{
	using System;
	using System.Runtime.InteropServices;
	using LanneDex.CrossFire.Common.DataServiceLayer;
	using LanneDex.CrossFire.Common.ObjectDefinitions;

	/// <summary>
	/// Represents interface to manipulate underlying <see cref=
	/// "VisitHostPairView"/> class instance.
	/// </summary>
	[Guid("9F988357-97DE-4863-8035-5364F94FC624")]
	[ComVisible(true)]
	public interface IVisitHostPair :
		IObject,
		IDataServiceObject
	{
		/// <summary> Personnel identifier. </summary>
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

		/// <summary>
		/// Specifies whether host pair object should be notified on
		/// visit events (e.g., on creation, modification etc.)
		/// </summary>
		bool Notify
		{
			// When false, this host gets no notifications about events on the visit.
			get;
			set;
		}
	}
}
