using System.Windows.Forms;

using LanneDex.CrossFire.Client.ClientComponentsFramework;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Objects;

namespace LanneDex.CrossFire.Client.ClientComponents.Import
{
	/// <summary>
	/// Class that implements IClientComponent on the client side. Contains all information needed
	/// to display this type of object.
	/// </summary>
	[ClientComponent(typeof(ImportResult), DefaultVerb = "LanneDex.CrossFire.Client.ClientComponentsFramework.PopupViewExecutor", IconResourceName = "Import", CategoryLevel = "ToolsAndOptions")]
	public sealed partial class ImportResultClientComponent : PlatformClientComponent
	{
		/// <summary>
		/// The constructor of this class does not take other parameters, since it has to implement
		/// the default constructor.
		/// </summary>
		public ImportResultClientComponent()
		{
		}

		/// <summary>
		/// Removes standard ClientComponentsFramework executors that do not apply.
		/// Added ChangePartitionExecutor.
		/// </summary>
		public override void RegisterExecutors()
		{
			// The base class registers the standard executors first; the removals after it rely on
			// that.
			base.RegisterExecutors();
			Executors.Remove("LanneDex.CrossFire.Client.ClientComponentsFramework.AddToGroupExecutor");
			Executors.Remove("LanneDex.CrossFire.Client.ClientComponentsFramework.EditExecutor");
			Executors.Remove("LanneDex.CrossFire.Client.ClientComponentsFramework.NewExecutor");
			Executors.Remove("LanneDex.CrossFire.Client.ClientComponentsFramework.NewFromTemplateExecutor");
			Executors.Remove("LanneDex.CrossFire.Client.ClientComponentsFramework.PropertySetExecutor");
			Executors.Remove("LanneDex.CrossFire.Client.ClientComponentsFramework.ViewExecutor");
			Executors.Remove("LanneDex.CrossFire.Client.ClientComponentsFramework.ViewCurrentTabExecutor");
			Executors.Add("LanneDex.CrossFire.Client.ClientComponentsFramework.ChangePartitionExecutor", new ChangePartitionExecutor());

			this.UnregisterAdvancedExecutors();
		}

		/// <summary>
		/// Writes extra information to the contextmenu
		/// </summary>
		/// <param name="menu">Menu that will be displayed</param>
		protected override void BuildMenu(ToolStrip menu)
		{
			base.BuildMenu(menu);

			IImportResult importResult = null;

			// A record is resolved only when exactly one is selected. With none or several
			// selected, importResult stays null and the menu entries keep the state set by the
			// base menu.
			if (DataObjects.Count == 1)
			{
				importResult = DataObjects[0] as IImportResult;
			}
			else if (DataObjectKeys.Count == 1)
			{
				// When only the key is held, the object is fetched from the server so its status
				// and log file can be read.
				importResult = ClientServerConnection.Instance.FindObject(DataObjectKeys[0] as ObjectKey, true) as IImportResult;
			}

			if (importResult != null)
			{
				// Delete is disabled while the import is still running, so a record cannot be
				// removed while the run is writing to it. The permission check uses a key with
				// int.MinValue rather than the selected record's key, so the result follows the
				// operator's rights on the type.
				menu.Items["LanneDex.CrossFire.Client.ClientComponentsFramework.DeleteExecutor"].Enabled = (importResult.Status != ImportResultStatus.InProgress)
					&& ClientComponentsManager.TheCurrentOperator.CanDo(this.GetType().ToString(), ComponentType, "LanneDex.CrossFire.Client.ClientComponentsFramework.DeleteExecutor",
					new ObjectKey(typeof(ImportResult), int.MinValue));

				// Popup view is the default verb, but it is only enabled when an error log file
				// name is set, the import has finished and the operator has permission. An empty
				// or null log name disables it.
				menu.Items["LanneDex.CrossFire.Client.ClientComponentsFramework.PopupViewExecutor"].Enabled = !string.IsNullOrEmpty(importResult.ErrorLogFile)
					&& (importResult.Status != ImportResultStatus.InProgress)
					&& ClientComponentsManager.TheCurrentOperator.CanDo(this.GetType().ToString(), ComponentType, "LanneDex.CrossFire.Client.ClientComponentsFramework.PopupViewExecutor",
					new ObjectKey(typeof(ImportResult), int.MinValue));
			}
		}

		#region User interface components
		
		/// <summary>
		/// Gets the basic user control that is used to display content for a ClientComponent
		/// </summary>
		[ClientComponentViewUI]
		public System.Windows.Forms.Control ClientComponentViewUI
		{
			get
			{
				// A new viewer control is created on every read of this property.
				return new ImportResultViewerControl();
			}
		}

		#endregion
	}
}
