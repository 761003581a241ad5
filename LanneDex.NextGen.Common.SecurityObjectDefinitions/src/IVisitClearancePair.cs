namespace LanneDex.NextGen.Common.SecurityObjectDefinitions
{
	using System;
	using System.Runtime.InteropServices;
	using LanneDex.CrossFire.Common.DataServiceLayer;
	using LanneDex.CrossFire.Common.ObjectDefinitions;

	/// <summary>
	/// Represents interface to manipulate underlying <see cref=
	/// "VisitClearancePairView"/> class instance.
	/// </summary>
	[Guid("77C45DFB-1B43-43B4-902B-8B5F22E2DC05")]
	[ComVisible(true)]
	public interface IVisitClearancePair :
		IObject,
		IDataServiceObject
	{
		/// <summary> Specifies visit identifier. </summary>
		 int VisitID
		{
			get;
			set;
		}

		/// <summary> Specifies clearance identifier. </summary>
		int ClearanceID
		{
			get;
			set;
		}

		/// <summary>
		/// Gets or sets the associated clearance record.
		/// </summary>
		IClearance Clearance
		{
			// Clearance and ClearanceID describe the same record; keep them in step.
			get;
			set;
		}

		/// <summary>
		/// Clearance name. For informational purposes only.
		/// </summary>
		string ClearanceName
		{
			// Read-only and meant for display; use ClearanceID to identify the clearance.
			get;
		}
	}
}
