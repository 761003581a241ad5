using System;
using System.Runtime.InteropServices;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.Interfaces;

namespace LanneDex.CrossFire.Common.ObjectDefinitions
{
	#region IEventAssessViewer Interface

	/// <summary>
	/// The interface definition for the Event Assess Viewer Object.
	/// </summary>
	[ComVisible(true), Guid("AD89CD45-0F1E-400d-807E-C006914EA6A6")]
	public interface IEventAssessViewer : IActivityViewer, IObject, IDataServiceObject, ILayoutObject
	{
		/// <summary>
		/// Gets or set an event object to the builder.
		/// </summary>
		IXFEvent EventObject
		{
			// The event that the assess builder works on.
			get;
			set;
		}

		/// <summary>
		/// Gets or set event assess builder type.
		/// </summary>
		Type EventAssessBuilderType
		{
			// This is a Type, not an instance; the viewer creates the builder from it.
			get;
			set;
		}

		/// <summary>
		/// Gets or sets a user editable control contained are placed.
		/// </summary>
		EventAssessParameters Parametrs
		{
			// The member name is spelled "Parametrs"; keep that spelling, because COM clients bind
			// to it by name.
			get;
			set;
		}
	}

	#endregion

}
