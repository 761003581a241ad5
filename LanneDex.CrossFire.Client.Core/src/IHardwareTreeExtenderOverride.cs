using System.Diagnostics.CodeAnalysis;
using System.Windows.Forms;

namespace LanneDex.CrossFire.Client.Core
{
	/// <summary>
	/// Defines an override for the template menu items of the hardware tree.
	/// </summary>
    [SuppressMessage("Microsoft.Maintainability", "CA1501")]
	public interface IHardwareTreeExtenderOverride
	{
        /// <summary>
		/// Returns toolstrip items to construct for the custom menu structure
		/// </summary>
		/// <param name="type">hardware child type to extend</param>
		/// <param name="includeTemplates">flat to indicate include templates or not</param>
        /// <param name="newTemplateEventHandler">callback function for creating new template</param>
        /// <param name="newFromTemplateEventHandler">callback function for creating new template from template</param>
		/// <param name="partitionID">actor parition</param>
		/// <returns>if override the default behavior</returns>
		ToolStripItem[] TemplateMenuItems(System.Type type, bool includeTemplates, System.EventHandler newTemplateEventHandler, System.EventHandler newFromTemplateEventHandler, int partitionID);
    }
}
