namespace LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary
{
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;
    using LanneDex.CrossFire.Common.Core;
    using LanneDex.CrossFire.Common.Shared;

    /// <summary>
    /// Makes the edit control of a property, as its UserInterfaceProperty attribute names it (ControlType), and
    /// binds it to the property through the attribute's ControlBindingProperty.
    /// </summary>
    public static class ControlFactory
    {
        /// <summary>
        /// The control named by the property's UserInterfaceProperty, named after the property; null when the property
        /// names none or the type is not a control that can be made.
        /// </summary>
        public static Control CreateControl(PropertyDescriptor property)
        {
            UserInterfaceProperty ui = property == null ? null : property.Attributes[typeof(UserInterfaceProperty)] as UserInterfaceProperty;
            if (ui == null || string.IsNullOrEmpty(ui.ControlType))
            {
                return null;
            }

            Type controlType = TypeManager.Instance[ui.ControlType];
            if (controlType == null || !typeof(Control).IsAssignableFrom(controlType) || controlType.GetConstructor(Type.EmptyTypes) == null)
            {
                return null;
            }

            Control control = (Control)Activator.CreateInstance(controlType);
            control.Name = property.Name;
            return control;
        }

        /// <summary>
        /// Binds the control's ControlBindingProperty to the property of the binding source's object.
        /// </summary>
        public static void BindControl(Control control, BindingSource bindingSource, PropertyDescriptor property)
        {
            UserInterfaceProperty ui = property == null ? null : property.Attributes[typeof(UserInterfaceProperty)] as UserInterfaceProperty;
            if (control == null || ui == null || string.IsNullOrEmpty(ui.ControlBindingProperty))
            {
                return;
            }
            control.DataBindings.Add(new Binding(ui.ControlBindingProperty, bindingSource, property.Name, true));
        }
    }
}
