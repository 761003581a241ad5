using LanneDex.CrossFire.Client.ClientResources;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Client.NavigationFramework;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.Objects;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace LanneDex.NextGen.Client.Navigation.Options_Tools
{
    /// <summary>
    /// This functionality will display the journal log as a grid view within the Options and Tools area
    /// </summary>
    internal class JournalLogView : IOptionsAndToolsItem
    {
        #region IOptionsAndToolsItem Members

        /// <summary>
        /// Display Icon
        /// </summary>
        public Image DisplayIcon
        {
            get
            {
                // A fresh component is fetched only to borrow its icon, keyed by the same name
                // used for the image lookup below.
                IClientComponent component = ClientComponentsManager.GetComponent("SYSTEM_TOOLS_CLIENT_COMPONENT_JOURNALLOG_SYSTEM_TOOL");
                if (component == null)
                {
                    return null;
                }

                // The image is read before the component is disposed so that the returned
                // reference is taken while the component is still live.
                Image image = component.ImageList.Images["SYSTEM_TOOLS_CLIENT_COMPONENT_JOURNALLOG_SYSTEM_TOOL"];
                component.Dispose();
                return image;
            }
        }

        /// <summary>
        /// Convient method to handle when OptionClicked event
        /// </summary>
        public void OptionClicked()
        {
            // The journal view needs a default dynamic view for the journal log type; without one
            // the user gets an error box instead of a grid.
            DynamicView dynamicView = DynamicView.GetDefaultDynamicView(typeof(JournalLogBase).FullName, typeof(JournalLogBase).ToString(), true);
            if (dynamicView != null)
            {
                // The dynamic view component receives the view as its data object and opens it
                // through the popup executor verb.
                IClientComponent component = ClientComponentsManager.GetComponent(typeof(DynamicView));

                if (component != null)
                {
                    // Add the required data object to the component
                    component.DataObjects.Add(dynamicView);

                    // Execute command on component
                    component.ExecuteVerb("LanneDex.CrossFire.Client.ClientComponentsFramework.PopupViewExecutor", new EventArgs());
                }
            }
            else
            {
                Form form = null;
                // Owner is the first open form when any exist, so the error box stays over the
                // application; otherwise it has no owner.
                if (Application.OpenForms.Count > 0)
                {
                    form = Application.OpenForms[0];
                } 

                // The NoDefaultView text is formatted with the translated journal log type name.
                MessageBox.Show(form, string.Format(System.Globalization.CultureInfo.CurrentCulture, LanneDex.CrossFire.Client.ClientResources.ResourceMgr.GetStringFromResourceId("NoDefaultView"), CoreUtilities.GetTranslatedNameFromType(typeof(JournalLogBase))), LanneDex.CrossFire.Client.ClientResources.ResourceMgr.GetStringFromResourceId("Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Convenient method to get display name
        /// </summary>
        public string DisplayName
        {
            get { return CoreUtilities.GetTranslatedNameFromType(typeof(JournalLogBase)); }
        }

        /// <summary>
        /// Convenient method to get client component type
        /// </summary>
        public Type ClientComponentType
        {
            get { return typeof(LanneDex.NextGen.Client.ClientComponents.JournalLogSystemToolClientComponent); }
        }

        /// <summary>
        /// Determines whether or not to show this item in the Options and Tools window
        /// Because we want this window available for all consoles, this is always true
        /// </summary>
        public bool Show
        {
            get
            {
                // Always true: the journal tool is offered on every console.
                return true;
            }
        }

        #endregion
    }
}
