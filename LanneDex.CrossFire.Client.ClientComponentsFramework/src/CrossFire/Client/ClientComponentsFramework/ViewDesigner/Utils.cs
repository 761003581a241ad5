/*
 * Static helpers for a form view designer that convert control trees to and from trees of
 * ComponentInfo objects, plus smaller helpers for culture, read-only and enabled state, and
 * right-to-left layout. A control whose site or control name starts with "auto" counts as a
 * decoration. BuildComponentInfo picks a different info class for decorations, and
 * ApplyComponentInfo only creates missing controls of that kind. ApplyComponentInfo detaches the
 * existing controls into a pool keyed by name, creates missing decorations through CreateControl,
 * and reattaches controls by walking the info tree recursively. When a designer host is available
 * it then destroys whatever the tree never reached. GetComponentInfo caches infos by site name in
 * a dictionary service taken from the component's design surface.
 */
using LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.Shared;
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Windows.Forms;
using GroupBox = System.Windows.Forms.GroupBox;
using CheckBox = System.Windows.Forms.CheckBox;
using Panel = System.Windows.Forms.Panel;
using System.Collections.Generic;
using System.Threading;
using System.Globalization;
using System.Diagnostics;

namespace LanneDex.CrossFire.Client.ClientComponentsFramework.ViewDesigner
{
	static class Utils
	{
		/// <summary>
		/// Shared logger, used here only by CreateControl to record type names it cannot resolve.
		/// </summary>
		static ErrorLogger _errorHandler = new ErrorLogger(true);

        /// <summary>
        /// Reads and writes the UI culture of the calling thread only; other threads keep their own
        /// culture.
        /// </summary>
        public static CultureInfo CurrentCulture
        {
            get
            {
                return Thread.CurrentThread.CurrentUICulture;
            }
            set
            {
                Thread.CurrentThread.CurrentUICulture = value;
            }
        }
        
        public static IEnumerable<CultureInfo> GetDefaultCultures()
        {
            return Common.Shared.Utilities.GetDefaultCultures();
        }

		/// <summary>
		/// GroupBox, TabControl, TabPage and Panel match including subclasses, so TableLayoutPanel
		/// counts because it derives from Panel. UserControl matches only by exact type, so derived
		/// user controls are not containers. BuildControlPool uses this to decide whose children
		/// get pooled and detached.
		/// </summary>
		internal static bool IsContainer(IComponent component)
		{
			return (component is GroupBox || component is TabControl || component is TabPage || component is Panel || component.GetType() == typeof(UserControl));
		}

        /// <summary>
        /// Returns true for null, for an instance whose type is exactly Control, or when either the
        /// site name or the control name starts with "auto". Any other component returns false, so
        /// a component sited as "autoLabel1" is a decoration even if its Control.Name differs.
        /// </summary>
        internal static bool IsUserDecoration(IComponent component)
        {
            if (component != null && component.GetType() != typeof(Control))
            {
                if ((component.Site == null || !IsUserDecoration(component.Site.Name)) &&
                    !(component is Control && IsUserDecoration(((Control)component).Name)))
                {
                    return false;
                }
            }

            return true;
        }

        internal static bool IsUserDecoration(ComponentInfo info)
        {
            return IsUserDecoration(info.Name);
        }

        /// <summary>
        /// The match is case-sensitive: "autoTitle" matches, while "AutoTitle" and "labelauto" do
        /// not.
        /// </summary>
        private static bool IsUserDecoration(string componentName)
        {
            return componentName.StartsWith("auto");
        }

        /// <summary>
        /// Without a ReadOnly property this falls back to the inverse of Enabled, so a disabled
        /// button reads as read-only; any exception while reading yields false. DebuggerNonUserCode
        /// makes the debugger treat this method as non-user code when stepping.
        /// </summary>
        [DebuggerNonUserCode]
		public static bool GetControlReadOnly(IComponent component)
		{
			PropertyDescriptorCollection properties = TypeDescriptor.GetProperties(component);

			try
			{
				if (properties["ReadOnly"] != null)
				{
					return (bool)properties["ReadOnly"].GetValue(component);
				}

				return !GetControlEnabled(component);
			}
			catch (Exception)
			{
				return false;
			}
		}

		/// <summary>
		/// Mirrors GetControlReadOnly: writes ReadOnly when present, otherwise sets Enabled to the
		/// negated value. An error from the ReadOnly setter propagates, while errors on the Enabled
		/// path are swallowed inside SetControlEnabled.
		/// </summary>
		public static void SetControlReadOnly(IComponent component, bool value)
		{
			PropertyDescriptorCollection properties = TypeDescriptor.GetProperties(component);
			if (properties["ReadOnly"] != null)
			{
				properties["ReadOnly"].SetValue(component, value);
			}
			else
			{
				SetControlEnabled(component, !value);
			}
		}

        /// <summary>
        /// A component with no Enabled property, or one whose getter throws, is reported as
        /// enabled, which in turn makes GetControlReadOnly report it as not read-only.
        /// </summary>
        [DebuggerNonUserCode]
		public static bool GetControlEnabled(IComponent component)
		{
			// Properties are read from the instance, so instance-specific descriptors are seen
			// here, as in SetControlEnabled.
			PropertyDescriptorCollection properties = TypeDescriptor.GetProperties(component);

			try
			{
                if (properties["Enabled"] != null)
                {
                    return (bool)properties["Enabled"].GetValue(component);
				}

				return true;
			}
			catch(Exception)
			{
				return true;
			}
		}

        /// <summary>
        /// WebBrowser instances are left untouched even though they expose Enabled, and errors from
        /// the setter are ignored, so callers get no signal when the value was not applied.
        /// </summary>
        public static void SetControlEnabled(IComponent component, bool value)
        {
            PropertyDescriptorCollection properties = TypeDescriptor.GetProperties(component);
            if (properties["Enabled"] != null && !(component is System.Windows.Forms.WebBrowser))
            {
                 try
                {
                    properties["Enabled"].SetValue(component, value);
                }
                catch(Exception)
                {
                }
            }
        } 

        /// <summary>
        /// Repopulates the language combo with one LabeledItem per default culture, then selects
        /// the current UI culture.
        /// </summary>
        public static void LoadCultureInfo(ToolStripComboBox toolLanguage)
        {
            toolLanguage.Items.Clear();

            foreach (CultureInfo ci in Utils.GetDefaultCultures())
            {
                toolLanguage.Items.Add(new LabeledItem(ci.DisplayName, ci));
            }

            // A new LabeledItem is assigned rather than one taken from Items, so whether this
            // selects anything depends on how the combo box matches it against the existing items.
            toolLanguage.SelectedItem = new LabeledItem(CultureInfo.CurrentUICulture.DisplayName, CultureInfo.CurrentUICulture);

            // When the current culture was not matched, the parent culture is tried, for example a
            // neutral "de" when "de-DE" is not listed; no further fallback follows.
            if (toolLanguage.SelectedItem == null)
            {
                toolLanguage.SelectedItem = new LabeledItem(CultureInfo.CurrentUICulture.Parent.DisplayName, CultureInfo.CurrentUICulture.Parent);
            }
        }

        /// <summary>
        /// Sets RightToLeft only when it differs, and sets RightToLeftLayout through a descriptor
        /// only on types that expose it.
        /// </summary>
        public static void AdjustControlLayoutRTL(Control control, bool isRightToLeft, bool adjustChildren)
        {
            try
            {
                RightToLeft newValue = (isRightToLeft) ? RightToLeft.Yes : RightToLeft.No;
                if (control.RightToLeft != newValue)
                {
                    control.RightToLeft = newValue;
                }

                PropertyDescriptor propertyRTLLayout = TypeDescriptor.GetProperties(control)["RightToLeftLayout"];
                if (propertyRTLLayout != null)
                {
                    propertyRTLLayout.SetValue(control, isRightToLeft);
                }
            }
            catch (Exception)
            {
            }

            // The recursion sits outside the try, so a control that throws while being adjusted
            // still has its children processed; with adjustChildren set, the whole descendant tree
            // is visited.
            if (adjustChildren)
            {
                foreach (Control childControl in control.Controls)
                {
                    AdjustControlLayoutRTL(childControl, isRightToLeft, adjustChildren);
                }
            }
        }

        /// <summary>
        /// Returns the left offset the control would have when mirrored inside its parent: with
        /// parent width 300, Left 20 and Width 100 the result is 300 - 120 = 180. Without a parent
        /// the current Left is returned unchanged.
        /// </summary>
        public static int MirrorControlLocation(Control control)
        {
            if (control.Parent != null)
            {
                return control.Parent.Width - (control.Left + control.Width);
            }
            else
            {
                return (control.Left);
            }
        }

        /// <summary>
        /// The list is built eagerly in pre-order, parent before children, so later changes to the
        /// tree structure do not alter a list already returned.
        /// </summary>
        public static IEnumerable<ComponentInfo> ComponentInfoEnumerator(ComponentInfo rootComponent)
        {
            List<ComponentInfo> pool = new List<ComponentInfo>();
            BuildComponentInfoPool(pool, rootComponent);
            return pool;
        }

        /// <summary>
        /// Looks up the info by the component's site name, so the component must be sited. When
        /// nothing is stored and allowCreate is true, a new info is built and stored; otherwise the
        /// result may be null.
        /// </summary>
        public static ComponentInfo GetComponentInfo(IComponent component, bool allowCreate)
        {
            IComponentDictionaryService dictSrv = GetDictionaryService(component);
            ComponentInfo info = dictSrv.GetInfo(component.Site.Name);
            if (info == null & allowCreate)
            {
                info = BuildComponentInfo(component);
                dictSrv.SetInfo(info);
            }

            return info;
        }

        /// <summary>
        /// Resolves the design surface from the component's site, then asks that surface for the
        /// dictionary service.
        /// </summary>
        private static IComponentDictionaryService GetDictionaryService(IComponent component)
        {
            return Service<IComponentDictionaryService>.Get(Service<DesignSurface>.Get(component.Site));
        }

        /// <summary>
        /// Branch order decides the info class, and isUserDefined means a control that is not an
        /// "auto" decoration; a plain Control instance never qualifies. A user-defined Label,
        /// GroupBox or TabPage gets its own info class, while decoration versions of those three
        /// fall to LabeledControlInfo. Button and CheckBox get special infos only when
        /// user-defined, TextBox and TableLayoutPanel get theirs either way, other controls get
        /// ControlInfo, and non-controls get ComponentInfo.
        /// </summary>
        public static ComponentInfo BuildComponentInfo(IComponent component)
        {
            Control control = component as Control;
            bool isUserDefined = (control != null) && !Utils.IsUserDecoration(control);

            ComponentInfo info = null;

            if (isUserDefined && control is Label)
            {
                info = new LabelControlInfo(control as Label);
            }
            else if (isUserDefined && (control is GroupBox || control is TabPage))
            {
                info = new FieldLabeledControlInfo(control);
            }
            else if (control is GroupBox || control is TabPage || control is Label)
            {
                info = new LabeledControlInfo(control);
            }
            else if (isUserDefined && control is System.Windows.Forms.Button)
            {
                info = new ButtonControlInfo(control as System.Windows.Forms.Button);
            }
            else if (control is System.Windows.Forms.TextBox)
            {
                info = new TextBoxControlInfo(control as System.Windows.Forms.TextBox);
            }
            else if (isUserDefined && control is CheckBox)
            {
                info = new CheckBoxControlInfo(control as CheckBox);
            }
            else if (control is TableLayoutPanel)
            {
                info = new TableLayoutPanelInfo(control as TableLayoutPanel);
            }
            else if (control != null)
            {
                info = new ControlInfo(control);
            }
            else
            {
                info = new ComponentInfo(component);
            }

            return info;
        }

        /// <summary>
        /// Resolves the type name to a control type, instantiates it and records it on
        /// info.AttachedComponent, which is overwritten with null when nothing could be created.
        /// </summary>
        public static Control CreateControl(IDesignerHost host, ComponentInfo info)
        {
            Control newControl = null;

            Type controlType = null;
            // Label, GroupBox, TabControl and TabPage resolve directly to the types in scope here,
            // without consulting TypeManager.
            if (info.TypeName == typeof(Label).FullName)
            {
                controlType = typeof(Label);
            }
            else if (info.TypeName == typeof(GroupBox).FullName)
            {
                controlType = typeof(GroupBox);
            }
            else if (info.TypeName == typeof(TabControl).FullName)
            {
                controlType = typeof(TabControl);
            }
            else if (info.TypeName == typeof(TabPage).FullName)
            {
                controlType = typeof(TabPage);
            }
            else if (info.TypeName == typeof(UserControl).FullName)
            {
                // skip the user control
                controlType = null;
            }
            else
            {
                // Any other name is looked up in TypeManager; an unknown name is logged as a
                // warning with the current stack trace, and no control is created.
                controlType = TypeManager.Instance[info.TypeName];

                if (controlType == null)
                {
                    _errorHandler.WriteLogEntry(string.Format("Control type '{0}' is not supported.  StackTrace: '{1}'",
                                                                info.TypeName,
                                                                Environment.StackTrace),
                                                        EventLogEntryType.Warning);
                }
            }


            if (controlType != null)
            {
                try
                {
                    // With a designer host the component is created through the host and so is
                    // sited in the design container; otherwise it is a plain instance.
                    // Construction errors are swallowed and leave the result null.
                    newControl = (host != null) ? (host.CreateComponent(controlType) as Control) : (Activator.CreateInstance(controlType) as Control);
                }
                catch (Exception)
                {
                }
            }

            info.AttachedComponent = newControl;

            return newControl;
        }

        /// <summary>
        /// Existing controls under the root are detached into a pool keyed by name, then reattached
        /// in the shape of the info tree. The returned collection holds the pooled controls the
        /// info tree never reached; when a host exists, these have already been destroyed.
        /// </summary>
        public static IEnumerable<Control> ApplyComponentInfo(IComponent rootComponent, ComponentInfo rootComponentInfo, IEnumerable<Control> additionalControls)
        {
            Dictionary<string, Control> controlPool = new Dictionary<string, Control>();
            // host stays null for an unsited root, which makes CreateControl use Activator and
            // skips the destruction step below.
            IDesignerHost host = (rootComponent.Site != null) ? Service<IDesignerHost>.Get(rootComponent.Site) : null;

            // Build pool of the current parent control
            BuildControlPool(controlPool, rootComponent as Control);
            if (additionalControls != null)
            {
                foreach (Control additionalControl in additionalControls)
                {
                    // An additional control replaces a pooled control of the same name.
                    controlPool[additionalControl.Name] = additionalControl;
                }
            }

            foreach (ComponentInfo info in ComponentInfoEnumerator(rootComponentInfo))
            {
                // Only missing, named decorations are created here. A user-defined control absent
                // from the pool is not recreated, and its info is then skipped during attachment.
                if (!string.IsNullOrEmpty(info.Name) && !controlPool.ContainsKey(info.Name) && Utils.IsUserDecoration(info))
                {
                    Control newControl = CreateControl(host, info);
                    if (newControl != null)
                    {
                        controlPool.Add(info.Name, newControl);
                        // The new control receives its settings now; it is applied again when the
                        // tree walk reaches it.
                        info.ApplyComponentInfo(newControl);
                    }
                }
            }

            // Apply componentInfo settings to the pool
            ApplyComponentInfo(rootComponent, rootComponentInfo, controlPool);

            if (host != null)
            {
                // Destroy all untouched controls from design view
                foreach (Control ctrl in controlPool.Values)
                {
                    host.DestroyComponent(ctrl);
                }
            }
                
            // Values is a view of the dictionary, so it reflects the pool after all removals made
            // during attachment.
            return controlPool.Values; 
        }

        /// <summary>
        /// Applies info to the component, then attaches each child found in the pool to both the
        /// site container and the control collection and recurses into it. Info is applied once
        /// more afterwards, and finally info.Name is dropped from the pool. A name met again after
        /// its subtree was processed therefore finds nothing and is not attached twice. Child infos
        /// without a pooled control are skipped.
        /// </summary>
        private static void ApplyComponentInfo(IComponent parentComponent, ComponentInfo info, Dictionary<string, Control> controlPool)
        {
            Control parentControl = parentComponent as Control;

            // Update the changed properties of the current info
            info.ApplyComponentInfo(parentComponent);

            // Iterate through the childs of the current info
            foreach (ComponentInfo childInfo in info.ChildComponents)
            {
                Control childControl = null;
                if (controlPool.TryGetValue(childInfo.Name, out childControl))
                {
                    if (parentComponent.Site != null)
                    {
                        parentComponent.Site.Container.Add(childControl);
                    }
                    if (parentControl != null)
                    {
                        parentControl.Controls.Add(childControl);
                    }

                    // Apply child component info
                    ApplyComponentInfo(childControl, childInfo, controlPool);
                }
            }

            // Update the current info after child changes were applied (p.e. Panel resized by the childs)
            info.ApplyComponentInfo(parentComponent);

            // remove it from the pool
            controlPool.Remove(info.Name);
        }

        /// <summary>
        /// Pools each named control and, where allowed, pools its children before clearing the
        /// parent's collection, so pooled controls end up detached. Children of non-container
        /// controls stay attached. An unnamed control is not pooled and its children are not
        /// visited, yet it is still removed when its parent's collection is cleared.
        /// </summary>
        private static void BuildControlPool(Dictionary<string, Control> pool, Control parentControl)
        {
            if (!string.IsNullOrEmpty(parentControl.Name))
            {
                pool[parentControl.Name] = parentControl;

                // pool.Count == 1 holds right after the root is added, so the root's children are
                // walked even when the root, such as a Form, is not a container.
                if (IsContainer(parentControl) || pool.Count == 1)
                {
                    foreach (Control childControl in parentControl.Controls)
                    {
                        BuildControlPool(pool, childControl);
                    }

                    parentControl.Controls.Clear();
                }
            }
        }

        /// <summary>
        /// Pre-order flattening: each info is added before its children, recursively.
        /// </summary>
        private static void BuildComponentInfoPool(IList<ComponentInfo> pool, ComponentInfo parentComponentInfo)
        {
            pool.Add(parentComponentInfo);
            foreach (ComponentInfo childComponent in parentComponentInfo.ChildComponents)
            {
                BuildComponentInfoPool(pool, childComponent);
            }
        }
    }
}
