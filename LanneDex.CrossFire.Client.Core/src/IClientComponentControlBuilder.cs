using System.Windows.Forms;
using LanneDex.CrossFire.Common.DataServiceLayer;

namespace LanneDex.CrossFire.Client.Core
{
	/// <summary>
	/// Defines a client component's user interface behaviour.
	/// </summary>
	public interface IClientComponentControlBuilder
	{
		/// <summary>
		/// Gets the namespace that help is found in.
		/// </summary>
		/// <value></value>
		string HelpNameSpace { get; }

		/// <summary>
		/// Gets the keyword that help is linked to.
		/// </summary>
		/// <value></value>
		string HelpKeyWord { get; }

		#region Component Access Properties

		/// <summary>
		/// Gets the error provider.
		/// </summary>
		/// <value></value>
		ErrorProvider ComponentErrorProvider { get; }
		/// <summary>
		/// Gets the help provider.
		/// </summary>
		/// <value></value>
		HelpProvider ComponentHelpProvider { get; }

        /// <summary>
        /// Gets the tool tip.
        /// </summary>
        /// <value></value>
        ToolTip ComponentToolTip { get; }

		/// <summary>
		/// Gets or sets the data object.
		/// </summary>
		/// <value>The data object.</value>
		IDataServiceObject DataObject { get; set; }

		/// <summary>
		/// Gets the component binding source.
		/// </summary>
		/// <value>The component binding source.</value>
		BindingSource ComponentBindingSource { get; }

		/// <summary>
		/// Sets the behaviour for this component.
		/// </summary>
		/// <value>The behaviour.</value>
		ClientComponentFormBehavior Behavior { get; }
		#endregion
	}
}
