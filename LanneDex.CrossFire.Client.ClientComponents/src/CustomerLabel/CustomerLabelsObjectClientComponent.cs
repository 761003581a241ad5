/*
 * Registers a client component for CustomerLabels objects that supplies a newly created edit
 * control on each request and narrows the set of command executors it inherits. RegisterExecutors
 * lets the base class fill Executors first, removes a fixed list of menu IDs, and then adds back
 * only edit, new, delete and export selection. The edit slot gets a subclass that keeps itself off
 * the context menu.
 */
using LanneDex.CrossFire.Client.ClientComponentsFramework;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.Objects;
using System.Collections.Generic;
using System.Windows.Forms;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.EventServer;
using Infragistics.Win.UltraWinGrid;
using System.Security.Permissions;

namespace LanneDex.CrossFire.Client.ClientComponents.CustomerLabel
{
    /// <summary>
    /// DefaultVerb names the executor type by its full string, while the executor actually stored
    /// under that menu ID is the subclass registered below.
    /// </summary>
    [ClientComponent(typeof(CustomerLabels), 
        DefaultVerb = "LanneDex.CrossFire.Client.ClientComponentsFramework.EditExecutor", 
        IconResourceName = "ResourceEditorTool",
        CategoryLevel = "ToolsAndOptions")]
    public sealed class CustomerLabelsObjectClientComponent : PlatformClientComponent
    {
        public CustomerLabelsObjectClientComponent()
        {
        }

        [ClientComponentEditUI]
        public Control ClientComponentEditUI
        {
            get
            {
                return new CustomerLabelsForm();    // do not cache - every object may have self instance of UI
            }
        }

        [EnvironmentPermission(SecurityAction.LinkDemand, Unrestricted = true)]
        protected override void BuildMenu(ToolStrip menu)
        {
            base.BuildMenu(menu);
        }

        public override void RegisterExecutors()
        {
            // The base call runs before the removals, so the removals act on whatever entries it
            // registers.
            base.RegisterExecutors();

            // Remove fixed executor
            Executors.Remove(PopupViewExecutor.MenuID);
            Executors.Remove(ViewCurrentTabExecutor.MenuID);
            Executors.Remove(ViewExecutor.MenuID);
            Executors.Remove(EditExecutor.MenuID);
            Executors.Remove(PropertySetExecutor.MenuID);
            Executors.Remove(AddToGroupExecutor.MenuID);
            Executors.Remove(FindInAuditLogExecutor.MenuID);
            Executors.Remove(FindInJournalLogExecutor.MenuID);
            Executors.Remove(DeleteExecutor.MenuID);
            Executors.Remove(NewExecutor.MenuID);
            Executors.Remove(ExportSelectionExecutor.MenuID);
 
            // Register fixed executors
            Executors.Add(EditExecutor.MenuID, new CustomerLabelEditExecutor());
            // Each ID added here is removed above first, so no key is added twice. View, property
            // set, add to group and the log searches stay unregistered.
            Executors.Add(NewExecutor.MenuID, new NewExecutor());
            Executors.Add(DeleteExecutor.MenuID, new DeleteExecutor());
            Executors.Add(ExportSelectionExecutor.MenuID, new ExportSelectionExecutor());
        }
    }

    /// <summary>
    /// Open CustomerLabels form instead of default edit form
    /// </summary>
    public class CustomerLabelEditExecutor : EditExecutor
    {
        /// <summary>
        /// Do not display menu item
        /// </summary>
        public override bool ShowOnContextMenu
        {
            get { return false; }
        }
    }

}
