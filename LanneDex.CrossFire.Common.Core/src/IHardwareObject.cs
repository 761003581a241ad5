using System;

namespace LanneDex.CrossFire.Common.Core
{
	/// <summary>
	/// Interface describing required properties of an object being managed by the NMFE
	/// </summary>
	public interface IHardwareObject
	{
		/// <summary>
		/// Type of the object that is the Parent of this object
		/// </summary>
		Type ParentObjectType
		{
			// Read together with ParentObjectID to identify the parent object.
			get;
			set;
		}

		/// <summary>
		/// ObjectID of the object that is the Parent of this object
		/// </summary>
		int ParentObjectID
		{
			// Meaningful only together with ParentObjectType.
			get;
			set;
		}
	}
}
