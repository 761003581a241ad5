using System;
using System.Runtime.InteropServices;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.DataServiceLayer.Import;
using LanneDex.CrossFire.Common.Core;

namespace LanneDex.NextGen.Common.SecurityObjectDefinitions
{
	/// <summary>
	/// Interface exposing access and definition functionality for Personnel Views
	/// </summary>
	public interface IPersonnelView : IObject, IDataServiceObject, LanneDex.CrossFire.Common.DataServiceLayer.Import.IImportable, LanneDex.CrossFire.Common.DataServiceLayer.Import.IImportableEntity
	{
		/// <summary>
		/// This interface has no COM Guid, unlike most of its siblings.
		/// </summary>
		string Name { get; set; }
		string Description { get; set; }
		Guid GUID { get; set; }
		int LastModifiedByID { get; set; }
		DateTime LastModifiedTime { get; set; }
		bool Enabled { get; set; }
		bool Template { get; set; }
		bool UseForNew { get; set; }
		bool UseForEdit { get; set; }
		int PartitionID { get; set; }
        ObjectKey PartitionKey { get; set; }
		/// <summary>
		/// The layout is stored as an encoded XML string, so callers must keep it well-formed.
		/// </summary>
		string XmlEncodedLayout { get; set; }
		/// <summary>
		/// Indicates that whilst this layout exists it will require any editable property that its unlocked in this layout will be edited in the special ssaving mechanism. Otherwise changes would just be overwitten.
		/// </summary>
		bool SpecialEditingRequired { get; set; }
		bool Protected { get; set; }
	}
}
