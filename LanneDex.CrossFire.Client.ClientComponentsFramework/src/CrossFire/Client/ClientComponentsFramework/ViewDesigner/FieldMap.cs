using System;
using System.Collections.Generic;
using System.Drawing.Design;
using System.Linq;
using System.Windows.Forms;
using LanneDex.CrossFire.Client.ClientComponentsFramework.Properties;

namespace LanneDex.CrossFire.Client.ClientComponentsFramework.ViewDesigner
{
    /// <summary>
    /// Maps the container and controls, whether they are part of a field in designer.
    /// </summary>
    public class FieldMap : IComponentPresentationService
    {
        #region Fields

        /// <summary>
        /// Control name to the field that owns it. Several control names may map to the same
        /// definition.
        /// </summary>
        private Dictionary<string, FieldDefinition> _controls = 
            new Dictionary<string, FieldDefinition>();

        /// <summary>
        /// Field name to its definition. Adding a name that already exists replaces the earlier
        /// definition.
        /// </summary>
        private Dictionary<string, FieldDefinition> _fields =
            new Dictionary<string, FieldDefinition>();

        #endregion

        #region Presentation Service

        /// <summary>
        /// Gets the name of component group name associated with the component.
        /// </summary>
        /// <param name="componentInfo">Component info.</param>
        /// <returns>The name of component group name associated with the component.</returns>
        string IComponentPresentationService.GetComponentGroupName(
            ComponentInfo componentInfo)
        {
            FieldDefinition field = FindFieldByControl(
                componentInfo.Name);

            if (field == null)
                return null;

            return field.GroupName;
        }

        /// <summary>
        /// Gets the name of component to display.
        /// </summary>
        /// <param name="componentInfo">Component info.</param>
        /// <param name="useFieldName">Use field name.</param>
        /// <returns>The name of component to display.</returns>
        string IComponentPresentationService.GetComponentDisplayName(
            ComponentInfo componentInfo, bool useFieldName)
        {
            FieldDefinition field = FindFieldByControl(
                componentInfo.Name);

            string displayName = field == null ? componentInfo.Name :
                field.FieldName;

            // Appends the toolbox display name of the component type unless only the field name is
            // wanted.
            if (componentInfo.AttachedComponent != null &&
                !useFieldName)
            {
                Type componentType = componentInfo.AttachedComponent.GetType();

                string typeName = new ToolboxItem(componentType).DisplayName;

                displayName = string.Format(
                    Resources.Format_ComponentDisplayName, displayName, typeName);
            }

            return displayName;
        }

        /// <summary>
        /// Check whether the component is accessable.
        /// </summary>
        /// <param name="componentName">Component name.</param>
        /// <returns>True if the component is accessable; otherwise, false.</returns>
        bool IComponentPresentationService.IsComponentAccessable(string componentName)
        {
            FieldDefinition field = FindFieldByControl(componentName);
            // Controls that are not in the map are treated as accessible.
            if (field == null)
                return true;

            return !field.IsNoAccess;
        }

        /// <summary>
        /// Gets the associated linked components with a specific component.
        /// </summary>
        /// <param name="componentName">Component name.</param>
        /// <returns>The associated linked components with a specific component.</returns>        
        IEnumerable<string> 
                IComponentPresentationService.GetLinkedComponents(string componentName)
        {
            FieldDefinition field = FindFieldByControl(componentName);
            // An unmapped component links only to itself.
            if (field == null)
                return new string[]{componentName};

            return field.FieldControls;
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Gets the field definitions.
        /// </summary>
        public IEnumerable<FieldDefinition> FieldDefinitions
        {
            get
            {
                return _fields.Values;
            }
        }

        /// <summary>
        /// Adds a specific field definition.
        /// </summary>
        /// <param name="fieldDef">Field definition.</param>
        public void Add(FieldDefinition fieldDef)
        {
            // Overwrites any earlier mapping for the same control, so the most recently added
            // field owns the control.
            foreach (string controlName in fieldDef.FieldControls)
                _controls[controlName] = fieldDef;

            _fields[fieldDef.FieldName] = fieldDef;
        }

        /// <summary>
        /// Removes a specific field definition.
        /// </summary>
        /// <param name="fieldDef">Field definition.</param>
        public void Remove(FieldDefinition fieldDef)
        {
            // Removes control entries even if a later field has taken them over.
            _fields.Remove(fieldDef.FieldName);
            foreach (string controlName in fieldDef.FieldControls)
                _controls.Remove(controlName);
        }

        /// <summary>
        /// Finds the field definition by specific control name.
        /// </summary>
        /// <param name="controlName">Control name.</param>
        /// <returns>Field Definition info.</returns>
        public FieldDefinition FindFieldByControl(string controlName)
        {
            FieldDefinition def = null;
            _controls.TryGetValue(controlName, out def);

            return def;
        }

        /// <summary>
        /// Finds the field definition by specific field name
        /// </summary>
        /// <param name="fieldName">Field name.</param>
        /// <returns>Field Definition info.</returns>
        public FieldDefinition FindFieldByName(string fieldName)
        {
            FieldDefinition def = null;
            _fields.TryGetValue(fieldName, out def);

            return def;
        }

        /// <summary>
        /// Creates field map based on controls.
        /// </summary>
        public static FieldMap CreateFieldMap(Type controlType)
        {
            // A type that is not a UserControl yields null here, which produces an empty map.
            return CreateFieldMap(
                Activator.CreateInstance(controlType) as UserControl);
        }

        /// <summary>
        /// Creates field map based on controls.
        /// </summary>
        public static FieldMap CreateFieldMap(UserControl rootControl)
        {
            FieldMap map = new FieldMap();
            if (rootControl != null)
                BuildFieldMap(map, rootControl, null, null);

            return map;
        }

        #endregion

        #region Private Methods

        private static void BuildFieldMap(
            FieldMap map, Control parentControl, string groupName, string namePrefix)
        {
            // The first TabPage on the path sets the group, and nested pages keep the outer group
            // because it is only set while still empty.
            if (string.IsNullOrEmpty(groupName) &&
                parentControl is TabPage)
            {
                groupName = parentControl.Text;
            }

            // The prefix comes from the outermost TabPage or GroupBox and is inherited unchanged
            // by all descendants.
            if (string.IsNullOrEmpty(namePrefix))
            {
                if (parentControl is TabPage ||
                    parentControl is GroupBox)
                    namePrefix = parentControl.Text;
            }

            string name;
            // A control that the utilities describe as labeled is named by its own label, and the
            // prefix is ignored.
            LabeledControlInfo labeledControl = 
                Utils.BuildComponentInfo(parentControl) as LabeledControlInfo;

            if (labeledControl != null)
            {
                name = labeledControl.Label;
            }
            else
            {
                if (string.IsNullOrEmpty(namePrefix))
                {
                    name = parentControl.Name;
                }
                else
                {
                    name = string.Format(
                        Resources.Format_FieldName, namePrefix, parentControl.Name);
                }

            }

            // Every visited control, containers included, first gets a single-control field of its
            // own. A control linked to a label later has that entry replaced in _controls.
            map.Add(new FieldDefinition(name, groupName, new string[] { parentControl.Name }));

            List<Control> childerns = new List<Control>(
                from Control control in parentControl.Controls
                select control);

            // Only labels with text form fields, because the label text becomes the field name. A
            // label with no linked control stays in the child list and gets a field of its own.
            foreach (Label label in 
                from Control val in parentControl.Controls where val is Label && 
                    !string.IsNullOrEmpty(((Label)val).Text) select val)
            {
                Control control = FindLinkedControl(parentControl.Controls, label);
                if (control != null)
                {
                    // Add overwrites by name, so two labels with the same text leave only the last
                    // field in _fields, while the earlier controls still point to the replaced
                    // definition in _controls.
                    map.Add(new FieldDefinition(label.Text, groupName, 
                        new string[] { label.Name, control.Name }));

                    // The label and its linked control are already mapped, so removing them keeps
                    // the recursion below from adding a second field for each of them.
                    childerns.Remove(label);
                    childerns.Remove(control);
                }
            }

            foreach (Control childControl in childerns)
                BuildFieldMap(map, childControl, groupName,
                    namePrefix);
        }

        /// <summary>
        /// Links a label to the non-label control with the lowest TabIndex at or above its own,
        /// among its siblings only. Example: a label at 3 with a TextBox at 5 and a ComboBox at 4
        /// links to the ComboBox. Ties take the first control in collection order.
        /// </summary>
        private static Control FindLinkedControl(System.Collections.IEnumerable controls, 
                                                 Control label)
        {
            Control linkedControl = null;

            IEnumerable<Control> valControls = from Control val in controls where
                val.TabIndex >= label.TabIndex && val != label && !(val is Label) select val;

            int nextTabIndex = valControls.Count() > 0 ?
                (from Control var in valControls select var.TabIndex).Min() : -1;

            // nextTabIndex is -1 when no candidate exists, which fails this test for any
            // non-negative label TabIndex, so the method returns null.
            if (nextTabIndex >= label.TabIndex)
                linkedControl = (from Control var in valControls
                                 where var.TabIndex == nextTabIndex select var).First();

            return linkedControl;
        }

        #endregion
    }
}
