/*
 * Registers the client component for PersonnelImportConverter objects, which opens in edit mode
 * with the Import icon. RegisterExecutors first lets the base class fill Executors, then removes
 * the popup-view, view, view-current-tab, new, new-from-template, add-to-group and property-set
 * entries by MenuID and finally unregisters the advanced executors. The ClientComponentEditUI
 * getter builds the edit control that this component shows. Edit stays registered because it is
 * the default verb given in the attribute.
 */
using LanneDex.CrossFire.Client.ClientComponents;
using LanneDex.CrossFire.Client.ClientComponentsFramework;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.NextGen.Client.ClientComponents.Properties;
using LanneDex.NextGen.Common.SecurityObjects;
using LanneDex.NextGen.Client.ClientComponents.Personnel;
using ClientComponentsFramework = LanneDex.CrossFire.Client.ClientComponentsFramework;

namespace LanneDex.NextGen.Client.ClientComponents.Personnel
{
    [ClientComponent(typeof(PersonnelImportConverter), DefaultVerb = ClientComponentsFramework.EditExecutor.MenuID, IconResourceName = "Import")]
    [PrivilegeClientComponent(false)]
    public class PersonnelImportConverterClientComponent : LanneDex.NextGen.Client.ClientComponents.ProductClientComponent
    {
        #region Methods

        #region Public Methods

        /// <summary>
        /// Method to register the available executors for this client component
        /// </summary>
        public override void RegisterExecutors()
        {
            // The base call has to come first because the removals below can only find entries
            // once the base has registered them under those MenuIDs.
            base.RegisterExecutors();

            //remove below actions which are not needed by the personnel import converter client component
            this.Executors.Remove(ClientComponentsFramework.AddToGroupExecutor.MenuID);
            this.Executors.Remove(ClientComponentsFramework.PopupViewExecutor.MenuID);
            this.Executors.Remove(ClientComponentsFramework.NewExecutor.MenuID);
            this.Executors.Remove(ClientComponentsFramework.NewFromTemplateExecutor.MenuID);
            this.Executors.Remove(ClientComponentsFramework.PropertySetExecutor.MenuID);
            this.Executors.Remove(ClientComponentsFramework.ViewExecutor.MenuID);
			this.Executors.Remove(ClientComponentsFramework.ViewCurrentTabExecutor.MenuID);
            // This runs after the explicit removals and clears the advanced executors through the
            // inherited helper.
            UnregisterAdvancedExecutors();
        }
        #endregion
        #endregion

        #region Properties

        #region Public Properties

        /// <summary>
        /// Gets the edit UI.
        /// </summary>
        /// <value>The edit UI.</value>
        [ClientComponentEditUI]
        public new System.Windows.Forms.Control ClientComponentEditUI
        {
            get
            {
                // Each read of the property builds a new control, so callers never share one
                // instance.
                PersonnelImportConverterEditControl personnelImportConverterEditControl = new PersonnelImportConverterEditControl();
                // Turning tab creation off keeps the editor to its single mapping page.
                personnelImportConverterEditControl.AllowNewTabCreation = false;
                return personnelImportConverterEditControl;                
            }
        }
        #endregion
        #endregion
    }
}
