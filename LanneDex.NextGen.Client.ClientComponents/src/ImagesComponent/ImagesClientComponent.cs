/*
 * Client component for Images objects, with edit as its default verb. RegisterExecutors trims the
 * base executor set, removing the group, property-set, view, template and journal-log verbs. It
 * also registers the Images-specific ChangePartitionExecutor. Each read of ClientComponentEditUI
 * returns a new ImagesEditControl.
 */
using LanneDex.CrossFire.Client.ClientComponentsFramework;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.Misc;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.NextGen.Client.ClientComponents;
using LanneDex.NextGen.Common.SecurityObjects;
using System.Diagnostics;
using System.Windows.Forms;

namespace LanneDex.NextGen.Client.ClientComponents.ImagesComponent
{
	/// <summary>
	/// Stores images for Personnel records, schemas, SuperMap layouts, and partition logos. 
	/// </summary>
	[ClientComponent(typeof(Images), DefaultVerb = "LanneDex.CrossFire.Client.ClientComponentsFramework.EditExecutor", IconResourceName = "images", CategoryLevel = "PersonnelCategory|PersonnelRecord")]
	public sealed class ImagesClientComponent : ProductClientComponent
	{
        private static TraceSwitch _traceSwitch = new TraceSwitch("ImagesComponent", "ImagesComponent Trace Switch");

		/// <summary>
		/// Default no argument constructor
		/// Creates an instance of the <see cref="ImagesClientComponent"/> object.
		/// </summary>
		public ImagesClientComponent()
		{
			Utilities.XFTrace(_traceSwitch, TraceLevel.Verbose, "In ImagesClientComponent constructor");
		}

		/// <summary>
		/// Virtual method to allow the client component to register executors.
		/// </summary>
		public override void RegisterExecutors()
		{
			Utilities.XFTrace(_traceSwitch, TraceLevel.Verbose, "In ImagesClientComponent RegisterExecutors");
            // Runs first so the removals and the addition below apply to the executor set the base
            // builds.
            base.RegisterExecutors();
			this.Executors.Remove(typeof(AddToGroupExecutor).FullName);
			this.Executors.Remove(typeof(PropertySetExecutor).FullName);
			this.Executors.Remove(typeof(PopupViewExecutor).FullName);
			this.Executors.Remove(typeof(ViewCurrentTabExecutor).FullName);
			// Registered under the framework ChangePartitionExecutor's full name, so the standard
			// change-partition key reaches the portrait-only version from this namespace.
			this.Executors.Add(typeof(LanneDex.CrossFire.Client.ClientComponentsFramework.ChangePartitionExecutor).FullName, new ChangePartitionExecutor());
			this.Executors.Remove(typeof(ViewExecutor).FullName);
			this.Executors.Remove(typeof(NewFromTemplateExecutor).FullName);
			// This entry is keyed by the executor's MenuID rather than by a type name.
			this.Executors.Remove(FindInJournalLogExecutor.MenuID);
		}

		#region ClientComponentEditUI
		[ClientComponentEditUI]
		public System.Windows.Forms.Control ClientComponentEditUI
		{
			get
			{
				// A fresh edit control is created on every read.
				return new ImagesEditControl();
			}
		}
		#endregion
	}
}
