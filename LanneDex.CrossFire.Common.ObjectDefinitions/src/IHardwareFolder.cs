using System;
using System.Runtime.InteropServices;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;

namespace LanneDex.CrossFire.Common.ObjectDefinitions
{
	#region IHardwareFolder Interface
	/// <summary>
	/// The interface definition for the HardwareFolder object.
	/// This interface contains definition of generated and common methods.
	/// </summary>
	[ComVisible(true), Guid("60185DAB-70E3-46d7-A651-B3757B0101F9")]
	public interface IHardwareFolder: IObject, IDataServiceObject
	{
		/// <summary>
		/// Gets or sets the Name for the HardwareFolder object.
		/// </summary>
		string Name
		{
			// Display name of the folder.
			get;
			set;
		}

		/// <summary>
		/// Gets or sets the Description for the HardwareFolder object.
		/// </summary>
		string Description
		{
			get;
			set;
		}

		/// <summary>
		/// Gets or sets the GUID for the HardwareFolder object.
		/// </summary>
		Guid GUID
		{
			// Stable identity of the folder.
			get;set;
		}


		/// <summary>
		/// Gets or sets the Protected for the HardwareFolder object.
		/// </summary>
		bool Protected
		{
			// Protected folders are marked separately from ordinary ones.
			get; set;
		}

		/// <summary>
		/// Gets or sets the PartitionID for the HardwareFolder object.
		/// </summary>
		int PartitionID
		{
			// The partition that this folder belongs to.
			get; set;
		}

		/// <summary>
		/// Gets or sets the LastModifiedTime for the HardwareFolder object.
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
		/// Gets/sets the Template flag for the HardwareFolder object.
		/// A Template object will not be synchronized from the top of hierarchy when
		/// a partition is added or when definitions are synchronized within a hierarchy.
		/// </summary>
		bool Template
		{
			// Template objects are not synchronized from the top of the hierarchy.
			get;
			set;
		}

		/// <summary>
		/// Gets or sets the PartitionKey for the HardwareFolder object
		/// </summary>
		ObjectKey PartitionKey
		{
			// Key form of PartitionID.
			get;
			set;
		}
	}
	#endregion
}
