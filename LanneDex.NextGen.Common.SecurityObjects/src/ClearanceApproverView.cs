/*
 * A view row keyed jointly by approver and clearance IDs, exposing only getters that read the base
 * DataServiceObject indexer. A missing ID reads as Int32.MinValue and a missing type as null. The
 * LookUpID attributes map ClearanceID to Clearance and ApproverID to Personnel, matching on
 * ObjectID and showing Name. ClassType keeps a type name as a string and resolves it through
 * TypeManager on each read.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Common.Misc;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;

namespace LanneDex.NextGen.Common.SecurityObjects
{
	[Guid("55EFC09E-ECC0-4013-9548-21E91F582B76")]
	[CLSCompliant( false )]
	[DataContract( Namespace="LanneDex.NextGen.Common.SecurityObjects" )]
	[PersistentClass("ClearanceApproverView", true)]
	[LookUpIDAttribute(typeof(Clearance), "ClearanceKey", "ClearanceID", "ObjectID", "Name")]
	[LookUpIDAttribute(typeof(Personnel), "PersonnelKey", "ApproverID", "ObjectID", "Name")]
	public class ClearanceApproverView : DataServiceObject
	{		
		#region PersistentProperties

		#region ApproverID
		
		/// <summary>
		/// ApproverID and ClearanceID together form the composite primary key. An absent value
		/// comes back as Int32.MinValue, not 0, so callers should test for that sentinel.
		/// </summary>
		[PersistentProperty("ApproverID", DbType.Int32, PrimaryKey = true, IsIndex = true)]
		[UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false)]
		[ControlIntegerRangeValidation(Int32.MinValue, Int32.MaxValue)]
		public virtual int ApproverID
		{
			get
			{
				object obj = this["ApproverID"];
				
				if (obj == null)
					return Int32.MinValue;
				else
					return (int)obj;
			}
		}
	
		#endregion
		#region ClearanceID
		
		[PersistentProperty("ClearanceID", DbType.Int32, PrimaryKey = true, IsIndex = true)]
		[UserInterfaceProperty(ControlType = "LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.TextBox", QuickSearch = false)]
		public virtual int ClearanceID
		{
			get
			{
				// The getter follows the same null-to-Int32.MinValue rule as ApproverID, so an
				// unset clearance also reads as Int32.MinValue.
				object obj = this["ClearanceID"];
				
				if (obj == null)
					return Int32.MinValue;
				else
					return (int)obj;
			}
		}
	
		#endregion
		#region ClassType
		
		[PersistentProperty("ClassType", DbType.String, Nullable = false, Size = 300, IsIndex = false)]
		public virtual Type ClassType
		{
			get
			{
				object obj = this["ClassType"];
				
				if (obj == null)
					return null;

				// A stored value that is not a string returns null instead of failing the cast on
				// the next line.
				if (obj.GetType() != typeof(string)) return null;

				// The name string is looked up in TypeManager on every read, so the Type is not
				// cached on this object.
				return TypeManager.Instance[(string)obj];
			}
		}
		
		#endregion
		#endregion
	}
}
