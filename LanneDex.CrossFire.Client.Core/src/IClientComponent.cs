using System.Collections;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Windows.Forms;
using LanneDex.CrossFire.Common.DataServiceLayer;

namespace LanneDex.CrossFire.Client.Core
{
	/// <summary>
	/// User Interface components for the API client.
	/// </summary>
	public interface IClientComponent
	{
		#region Properties

		/// <summary>
		/// Gets the component's image list for drawing its type in the treeview.
		/// </summary>
		/// <value>The image list.</value>
		ImageList ImageList { get; }

		/// <summary>
		/// Gets the component's image list containing the large Icons
		/// This property is used in the matrix view.
		/// </summary>
		/// <value>The large icon list.</value>
		ImageList ImageListLarge { get; }

		/// <summary>
		/// Gets the type of primary object the component manages.
		/// </summary>
		/// <value>The type of the object class.</value>
		System.Type ObjectClass { get; }

		/// <summary>
		/// Defines the type of this component.
		/// </summary>
		/// <value>The type of the component.</value>
		string ComponentType { get; }

		/// <summary>
		/// Disposes this instance.
		/// </summary>
		void Dispose();

		/// <summary>
		/// Gets the object class name without the namespace.
		/// </summary>
		/// <value>The name of the object class.</value>
		string ObjectClassName { get; }

		/// <summary>
		/// Gets the data object keys.
		/// </summary>
		/// <value></value>
		IList DataObjectKeys { get; }

		/// <summary>
		/// Gets the data objects.
		/// </summary>
		/// <value>The data objects.</value>
		IList DataObjects { get; }

		/// <summary>
		/// Gets or sets the data collection.
		/// </summary>
		/// <value>The data collection.</value>
		IDataServiceCollection DataCollection { get; set; }

		/// <summary>
		/// Gets the name of the component.
		/// </summary>
		/// <value>The name of the display.</value>
		string DisplayName { get; }

		/// <summary>
		/// Gets the Component's context sensitive menu.
		/// </summary>
		/// <value>The component menu.</value>
		ContextMenuStrip ComponentMenu { get; }

		/// <summary>
		/// Gets the component's Edit user interface.
		/// </summary>
		/// <value>The edit user interface.</value>
		Control EditUserInterface { get; }

		/// <summary>
		/// returns true is this control has a defined edit user interface, false if not.
		/// </summary>
		bool HasEditUserInterface { get; }

		/// <summary>
		/// Gets the component's Rename user interface.
		/// </summary>
		/// <value>The rename user interface.</value>
		Control RenameUserInterface { get; }

		/// <summary>
		/// Gets the component's View user interface.
		/// </summary>
		/// <value>The view user interface.</value>
		Control ViewUserInterface { get; }

		/// <summary>
		/// returns true is this control has a defined view user interface, false if not.
		/// </summary>
		bool HasViewUserInterface { get; }

		/// <summary>
		/// Gets the component's static View user interface.
		/// </summary>
		/// <value>The static view user interface.</value>
		Control StaticViewUserInterface { get; }

		/// <summary>
		/// returns true is this control has a defined view user interface, false if not.
		/// </summary>
		bool HasStaticViewUserInterface { get; }

		/// <summary>
		/// Gets the component's small form icon.
		/// </summary>
		/// <value>The display icon.</value>
		Icon DisplayIcon { get; }

		/// <summary>
		/// Gets the component's large form icon.
		/// </summary>
		/// <value>The display image.</value>
		Image DisplayImage { get; }

		/// <summary>
		/// States the image.
		/// </summary>
		/// <param name="stateEnumValue">The state enum value.</param>
		/// <param name="defaults">if set to <c>true</c> [defaults].</param>
		/// <param name="wpfImage">The WPF image.</param>
		/// <returns></returns>
		[SuppressMessage("Microsoft.Design", "CA1021:AvoidOutParameters", MessageId = "2#", Justification = "For implicit checking of the return value")]
		bool StateImage(int stateEnumValue, bool defaults, out System.Windows.Controls.Image wpfImage);

		/// <summary>
		/// States the image.
		/// </summary>
		/// <param name="stateEnumValue">The state enum value.</param>
		/// <param name="defaults">if set to <c>true</c> [defaults].</param>
		/// <param name="origImage">The orig image.</param>
		/// <param name="wpfImage">The WPF image.</param>
		/// <returns></returns>
		[SuppressMessage("Microsoft.Design", "CA1021:AvoidOutParameters", MessageId = "3#", Justification = "For implicit checking of the return value")]
		bool StateImage(int stateEnumValue, bool defaults, Image origImage, out System.Windows.Controls.Image wpfImage);

		/// <summary>
		/// States the image.
		/// </summary>
		/// <param name="stateEnumValue">The state enum value.</param>
		/// <param name="defaults">if set to <c>true</c> [defaults].</param>
		/// <returns></returns>
		Image StateImage(int stateEnumValue, bool defaults);

		/// <summary>
		/// States the image.
		/// </summary>
		/// <param name="stateCode">String representation of the state.</param>
		/// <returns></returns>
		Image StateImage(string stateCode);

		/// <summary>
		/// Gets the list of currently available executors and internal IsAvailable flags set.
		/// </summary>
		/// <value>The executors.</value>
		IDictionary Executors { get; }

		/// <summary>
		/// Get/Set a storage place for other objects to track data.
		/// </summary>
		[SuppressMessage("Microsoft.Design", "CA1819:PropertiesShouldNotReturnArrays")]
		object[] Tag { get; set; }

		/// <summary>
		/// Indicates whether this one has custom navigation or not. set from the run time details executor config.
		/// The static view menu is not shown if this is false.
		/// </summary>
		bool CustomNavigation { get; }
		#endregion

		#region MenuAccessMethods

		/// <summary>
		/// Gets the runtime details executor.
		/// </summary>
		/// <returns></returns>
		IExecutor GetRunTimeDetailsExecutor();
		/// <summary>
		/// Executes the verb.
		/// </summary>
		/// <param name="verb">The verb.</param>
		/// <param name="args">The args.</param>
		/// <returns></returns>
		object ExecuteVerb(string verb, System.EventArgs args);

		/// <summary>
		/// Executes the default verb.
		/// </summary>
		/// <returns></returns>
		object ExecuteDefaultVerb();
		#endregion

		/// <summary>
		/// Indicates whether the component supports active templates or not.
		/// </summary>
		bool SupportsActiveTemplates { get; }
	}
}
