/*
 * Lets the user pick one property name of a given type and store it as the string value of a
 * system variable. The constructor fills a drop-down from the public properties of that type that
 * carry the user-selectable attribute, showing a translated caption and keeping the raw property
 * name as the value, then preselects the variable's current string. The save button writes the
 * chosen name back, persists the variable for the current operator and closes the form.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Client.VideoClientComponents;
using System;

namespace LanneDex.NextGen.Client.ClientComponents.SystemVariablesEditForms
{
    [System.CLSCompliant(false)]
    public partial class PropertySelectionForm : Form
    {
        /// <summary>
        /// Set once in the constructor; the save handler changes and persists this same instance.
        /// </summary>
        private SystemVariables SysVar { get; }
        private BindingSource BindingSource { get; } = new BindingSource();
        public PropertySelectionForm(string label, string helpText, SystemVariables sysVar, Type dataType)
        {
            InitializeComponent();
            SysVar = sysVar;
            labelSelProperty.Text = label;
            txHelpText.Text = helpText;
            ConfigureCombo(dataType);
            // This must follow ConfigureCombo, because SelectedValue is looked up among the bound
            // items by ValueMember (the property name).
            cbProperty.SelectedValue = sysVar.StringValue;
        }

        private void ConfigureCombo(Type dataType)
        {
            // Keys are translated captions compared case-insensitively, so two properties whose
            // captions differ only in case make Add throw.
            var propertyDictionary = new Dictionary<string, string>(System.StringComparer.CurrentCultureIgnoreCase);
            var userSelectablePropertyInfoArray = dataType.GetProperties().Where(prop => Attribute.IsDefined(prop, typeof(UserSelectableAttribute)));
            foreach (var p in userSelectablePropertyInfoArray)
            {
                var userSelectable = p.GetCustomAttributes(true).OfType<UserSelectableAttribute>().FirstOrDefault();

                // A property that has the attribute is still left out when it is set to
                // UserSelectableParams.False.
                if(userSelectable != null && userSelectable.UserSelectableParam != UserSelectableParams.False)
                    propertyDictionary.Add(CoreUtilities.GetTranslatedStringFromResourceId(dataType, p.Name, System.Globalization.CultureInfo.CurrentUICulture), p.Name);
            }

            // Items are listed in caption order, not in declaration order.
            BindingSource.DataSource = propertyDictionary.OrderBy(p => p.Key).ToList();

            cbProperty.DataSource = BindingSource.DataSource;
            cbProperty.DisplayMember = "Key";
            cbProperty.ValueMember = "Value";
        }

        private void toolStripBtnSaveClose_Click(object sender, EventArgs e)
        {
            // With no selection the handler returns without saving and the form stays open.
            if(string.IsNullOrWhiteSpace(cbProperty.SelectedValue as string))
            {
                return;
            }
            SysVar.StringValue = (string)cbProperty.SelectedValue;
            ClientServerConnection.Instance.PersistObject(SysVar, ClientComponentsManager.TheCurrentOperator);
            this.Close();
        }
    }
}
