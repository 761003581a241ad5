/*
 * Adds a system-variables entry to the navigation framework's options-and-tools list. It supplies
 * the entry's icon, display name, client component type and visibility, and opens a new
 * SystemVariablesControl each time the entry is clicked.
 */
namespace LanneDex.NextGen.Client.Navigation.SystemVariable
{
    using LanneDex.CrossFire.Client.NavigationFramework;
    using LanneDex.NextGen.Client.ClientComponents.SystemVariablesComponent;
    using LanneDex.NextGen.Client.Navigation.Properties;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    internal class SystemVariablePane : IOptionsAndToolsItem, INavigationItem
    {
        public System.Drawing.Image DisplayIcon
        {
            get
            {
                IconConverter converter = new IconConverter();
                // The icon resource is converted to an Image through IconConverter, and the "as"
                // cast yields null rather than throwing if the result is not an Image.
                return (converter.ConvertTo(Resources.SystemVariableIcon, typeof(Image)) as Image);
            }
        }

        public void OptionClicked()
        {
            SystemVariablesControl control = new SystemVariablesControl();
            Form parentForm = null;
            // The first open form, if there is one, is passed to Show as the parent; with no open
            // forms, null is passed.
            if (Application.OpenForms.Count > 0)
            {
                parentForm = Application.OpenForms[0];
            }

            control.Show(parentForm);
        }

        public string DisplayName
        {
            get
            {
                return Resources.SystemVariablePaneName;
            }
        }

        public Type ClientComponentType
        {
            get
            {
                return typeof(SystemVariablesClientComponent);
            }
        }

        public bool Show
        {
            get
            {
                // The entry is always shown, since no condition is checked.
                return true;
            }
        }
    }
}
