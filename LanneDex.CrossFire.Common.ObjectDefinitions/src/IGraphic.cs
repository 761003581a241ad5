using System;
using System.Runtime.InteropServices;
using LanneDex.CrossFire.Common.DataServiceLayer;

namespace LanneDex.CrossFire.Common.ObjectDefinitions
{
	#region IGraphic Interface

	/// <summary>
	/// The interface definition for the Graphic data object.
	/// This interface contains definition of generated and common methods.
	/// </summary>
	[ComVisible(true), Guid("0BDC7E99-523A-441f-AC59-0C00C08074EA")]
	public interface IGraphic : IObject, IDataServiceObject
	{
		/// <summary>
		/// Gets or sets the Description for the Graphic object.
		/// </summary>
		string Description
		{
			// Free-text description of the graphic.
			get;
			set;
		}

		/// <summary>
		/// Gets or sets the GraphicMetaData for the Graphic object.
		/// </summary>
		string GraphicMetaData
		{
			// Metadata for the graphic, held as a string.
			get;
			set;
		}

		/// <summary>
		/// Gets or sets the GUID for the Graphic object.
		/// </summary>
		Guid GUID
		{
			// Stable identity of the graphic.
			get;
			set;
		}

		/// <summary>
		/// Gets or sets the LastModifiedByID for the Graphic object.
		/// </summary>
		int LastModifiedByID
		{
			get;
			set;
		}

		/// <summary>
		/// Gets or sets the LastModifiedTime for the Graphic object.
		/// </summary>
		DateTime LastModifiedTime
		{
			get;
			set;
		}

		/// <summary>
		/// Gets or sets the Name for the Graphic object.
		/// </summary>
		string Name
		{
			get;
			set;
		}

		/// <summary>
		/// Gets or sets the Protected for the Graphic object.
		/// </summary>
		bool Protected
		{
			get;
			set;
		}

		/// <summary>
		/// Gets or sets the DefaultRecord flag for the Graphic object.
		/// </summary>
		bool DefaultRecord
		{
			// Marks this record as the default one.
			get;
			set;
		}

		/// <summary>
		/// Gets/sets the Template flag for the Graphic object.
		/// </summary>
		bool Template
		{
			// Marks the graphic as a template.
			get;
			set;
		}
	}
	#endregion
}
