using System;
using System.Runtime.InteropServices;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.DataServiceLayer.Import;
using LanneDex.CrossFire.Common.Shared;

namespace LanneDex.CrossFire.Common.ObjectDefinitions
{
	#region IDynamicView Interface

	/// <summary>
	/// The interface definition for the the DynamicView object.
	/// </summary>
	[ComVisible(true), Guid("2EC2DB05-4B7C-49cb-B1B4-1232BCB0EC84")]
	public interface IDynamicView : IObject, IDataServiceObject, IImportableEntity
	{
		/// <summary>
		/// Gets or sets the Columns for the DynamicView object.
		/// </summary>
		byte[] Columns { get; set; }
		/// <summary>
		/// Gets or sets the Columns for the DynamicView object.
		/// </summary>
		string XmlEncodedColumns { get; set; }

		/// <summary>
		/// Gets or sets the DataQualifier for the DynamicView object.
		/// </summary>
		int DataQualifier { get; set; }
		/// <summary>
		/// Gets or sets the DataQualifier object for the DynamicView object.
		/// </summary>
		ObjectKey DataQualifierObject { get; set; }

		/// <summary>
		/// Gets or sets the Description for the DynamicView object.
		/// </summary>
		string Description { get; set; }

		/// <summary>
		/// Gets or sets the EnableContextMenus for the DynamicView object.
		/// </summary>
		bool EnableContextMenus { get; set; }

		/// <summary>
		/// Gets or sets the GUID for the DynamicView object.
		/// </summary>
		Guid GUID { get; set; }

		/// <summary>
		/// Gets or sets the HighLightQualifier for the DynamicView object.
		/// </summary>
		int HighLightQualifier { get; set; }

		/// <summary>
		/// Gets or sets the LastModifiedByID for the DynamicView object.
		/// </summary>
		int LastModifiedByID { get; set; }

		/// <summary>
		/// Gets or sets the LastModifiedTime for the DynamicView object.
		/// </summary>
		DateTime LastModifiedTime { get; set; }

		/// <summary>
		/// Gets or sets the Name for the DynamicView object.
		/// </summary>
		string Name { get; set; }

		/// <summary>
		/// Gets or sets the Protected for the DynamicView object.
		/// </summary>
		bool Protected { get; set; }

		/// <summary>
		/// Gets or sets the RefreshInterval for the DynamicView object.
		/// </summary>
		long RefreshInterval { get; set; }

		/// <summary>
		/// Gets or sets the ShowListHeaders for the DynamicView object.
		/// </summary>
		bool ShowListHeaders { get; set; }

		/// <summary>
		/// Gets or sets the SortingOrder for the DynamicView object.
		/// </summary>
		string SortingOrder { get; set; }

		/// <summary>
		/// Gets or sets the ViewObjectType for the DynamicView object.
		/// </summary>
		string ViewObjectType { get; set; }

		/// <summary>
		/// Gets or sets the CardView for the DynamicView object.
		/// </summary>
		bool CardView { get; set; }

		/// <summary>
		/// Gets or sets the DefaultView for the DynamicView object.
		/// </summary>
		bool DefaultView { get; set; }

		/// <summary>
		/// Gets or sets the DefaultRecord for the DynamicView object.
		/// </summary>
		bool DefaultRecord { get; set; }

		/// <summary>
		/// Gets or sets the Template for the DynamicView object.
		/// </summary>
		bool Template { get; set; }

		/// <summary>
        /// Gets or sets the PartitionID for the DynamicView object.
        /// </summary>
        new int PartitionID { get; set; }

		/// <summary>
		/// Gets a DataServiceCollection for the objects referenced through foreign keys
		/// defined for this.
		/// </summary>
		/// <returns>An IDataServiceCollection instance for the referenced objects.</returns>
        IDataServiceCollection GetCollection( IObjectFilter objectFilter = null );

		#region Contextual View Properties

		///<summary>
		///Contextual property. the context is set in the ViewManager based on the
		///parent view controls definition. The UI controller should supply the save
		///logic.
		///
		///When True the filter will operate on the ListView instead of being a separate
		///query.
		///</summary>
		bool EnableFilterMode { get; set; }

		///<summary>
		///Contextual property. the context is set in the ViewManager based on the
		///parent view controls definition. The UI controller should supply the save
		///logic.
		///
		///When True the list view will be displayed grouped by this columns value.
		///</summary>
		bool EnableGroupByMode { get; set; }

		///<summary>
		/// Contextual property. The where clause is set by the ViewManager.
		///</summary>
		string WhereClause { get; set; }

		///<summary>
		/// Contextual property. The where arguments is set by the ViewManager.
		///</summary>
		object[] WhereArgs { get; set; }

		///<summary>
		/// Contextual property. The where arguments is set by the allocated UI controller. 
		/// The ViewController.HandleFilter or ViewController.HandleGroupBy methods should use this property.
		///</summary>
		QueryExpression QueryExpression { get; set; }

		///<summary>
		/// Special partition key using the special Partition property. 
		/// The ViewController.HandleFilter or ViewController.HandleGroupBy methods should use this property.
		///</summary>
		ObjectKey PartitionKey { get; set; }

		/// <summary>
		/// The viewable object type specification.
		/// </summary>
		string ViewableObjectType { get; }

		/// <summary>
		/// The special editing required yes/no specification.
		/// </summary>
		bool SpecialEditingRequired { get; set; }

		#endregion
	}
	#endregion
}
