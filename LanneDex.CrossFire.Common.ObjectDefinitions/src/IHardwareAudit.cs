using System;
using System.Runtime.InteropServices;
using LanneDex.CrossFire.Common.DataServiceLayer;

namespace LanneDex.CrossFire.Common.ObjectDefinitions
{
	#region IHardwareAudit Interface
	/// <summary>
	/// The interface definition for the HardwareAudit Object
	/// This interface contains definition of generated and common methods.
	/// </summary>
	[ComVisible(true), Guid("3249BEC2-9151-4714-A337-F3D13CBCBFAE")]
	public interface IHardwareAudit : IDataServiceObject
	{
		/// <summary>
		/// Gets the ID for the HardwareAudit entry
		/// </summary>
		long ObjectID
		{
			// A long, unlike the int IDs used elsewhere; it is read-only.
			get;
		}

		/// <summary>
		/// Gets or sets the edit operation performed on the changed object
		/// </summary>
		ObjectEditOperation EditOperation
		{
			// The kind of change that was made to the edited object.
			get;
            set;
		}

		/// <summary>
		/// Gets or sets the edit type 
		/// </summary>
		HardwareAuditClassTypes EditType
		{
			// The class of the object that was edited; EditID is resolved against it.
			get;
            set;
		}

		/// <summary>
		/// Gets or sets the edit ID
		/// </summary>
		int EditID
		{
			// ID of the edited object, read together with EditType.
			get;
            set;
		}

        /// <summary>
        /// Gets or sets the reference object ID
        /// </summary>
        int ReferenceObjectID
        {
            // ID of a related object, read together with ReferenceObjectType.
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the reference object type
        /// </summary>
        HardwareAuditClassTypes ReferenceObjectType
        {
            // The class that ReferenceObjectID belongs to.
            get;
            set;
        }

		/// <summary>
		/// Gets or sets integer data
		/// </summary>
		int IntData
		{
			// Integer payload whose meaning depends on EditType.
			get;
            set;
		}

		/// <summary>
		/// Gets or sets string data
		/// </summary>
		string StringData
		{
			// String payload whose meaning depends on EditType.
			get;
            set;
		}

        /// <summary>
        /// Gets or sets the UTC server time for the data
        /// </summary>
        DateTime ServerUTC
        {
            // The time is in UTC, so convert it before showing local time.
            get;
            set;
        }
	}
	#endregion
}
