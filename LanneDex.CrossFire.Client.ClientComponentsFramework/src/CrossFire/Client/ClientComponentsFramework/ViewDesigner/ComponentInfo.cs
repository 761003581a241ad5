/*
 * Describes a component tree for a view designer: each node keeps a type name, a name and its
 * child nodes, and round-trips as XML through a DataContractSerializer that knows the derived info
 * types. A node can be attached to a live component; applying it writes the stored name to the
 * component's site, and derived types hook attachment and RTL adjustment through virtual methods.
 * A property change re-applies the info to the attached component under a reentrancy guard and,
 * for a sited component, notifies the designer's change service when the guard is lifted.
 */
using System;
using System.ComponentModel;
using System.Xml;
using System.IO;
using System.Runtime.Serialization;
using System.Drawing.Design;
using System.ComponentModel.Design;
using System.Collections;
using System.Text;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace LanneDex.CrossFire.Client.ClientComponentsFramework.ViewDesigner
{
    [DataContract(Namespace = "http://schemas.datacontract.org/2004/07/System.Drawing")]
    public class ComponentInfo : INotifyPropertyChanged
    {
        [DataMember(Name = "TypeName")]
        private string _typeName;
        [DataMember(Name = "Name")]
        private string _name;
        [DataMember(Name = "ChildComponents")]
        private List<ComponentInfo> _childComponents = new List<ComponentInfo>();

        private bool _disableNotifications;
        private IComponent _attachedComponent;

        public ComponentInfo()
        {
        }

        public ComponentInfo(IComponent component)
        {
            // Name comes from the designer site when sited, otherwise from Control.Name; any other
            // unsited component leaves Name null.
            _typeName = component.GetType().FullName;
            if (component.Site != null)
                _name = component.Site.Name;
            else if (component is System.Windows.Forms.Control)
                _name = (component as System.Windows.Forms.Control).Name;
            _attachedComponent = component;

            // This virtual call runs a derived override before the derived constructor body has
            // run.
            OnComponentAttached(null, component);
        }

        public static ComponentInfo XmlDecode(string encodedInfo)
        {
            ComponentInfo info = null;
            using (XmlReader reader = XmlReader.Create(new StringReader(encodedInfo)))
            info = ComponentInfo.Serializer.ReadObject(reader) as ComponentInfo;
            return info;
        }

        public static string XmlEncode(ComponentInfo info)
        {
            MemoryStream mStream = new MemoryStream();
            StreamReader sr = new StreamReader(mStream);
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.Encoding = Encoding.UTF8;
            settings.OmitXmlDeclaration = true;
            // The writer must be disposed, which flushes its output, before the stream is rewound
            // and read back as text.
            using (XmlWriter writer = XmlWriter.Create(mStream, settings))
                Serializer.WriteObject(writer, info);

            mStream.Seek(0, SeekOrigin.Begin);
            return sr.ReadToEnd();
        }

        /// <summary>
        /// Applies component info to control and his children.
        /// </summary>
        /// <param name="rootControl">
        /// Root control.
        /// </param>
        /// <param name="encodedComponentInfo">
        /// Component info.
        /// </param>
        /// <param name="additionalControls">
        /// Controls, which aren't included in component info, but child controls of root control.
        /// </param>
        /// <param name="rootComponentInfo">
        /// Root component info.
        /// </param>
        /// <returns>
        /// All control, which are not present in component info, but exist as a child control.
        /// </returns>
        public static IEnumerable<Control> ApplyComponentInfo(Control rootControl, string encodedComponentInfo, IEnumerable<Control> additionalControls, out ComponentInfo rootComponentInfo)
        {
            bool isVisible = rootControl.Visible;

            try
            {
                Cursor.Current = Cursors.WaitCursor;

                // Hiding a visible root while its children are updated avoids redrawing it for
                // each change; the finally block shows it again even if decoding or applying
                // throws.
                if (isVisible)
                    rootControl.Visible = false;

                rootComponentInfo = null;

                // A null or empty string leaves rootComponentInfo null, and that null is still
                // passed on to Utils.ApplyComponentInfo.
                if (!string.IsNullOrEmpty(encodedComponentInfo))
                    rootComponentInfo = ComponentInfo.XmlDecode(encodedComponentInfo);

                // Cast and Where are deferred, so the root is filtered out only when the caller
                // enumerates the result, after the finally block has run.
                var ret = Utils.ApplyComponentInfo(rootControl, rootComponentInfo, additionalControls).Cast<Control>().Where(control => control != rootControl);

                if (rootComponentInfo != null)
                    rootComponentInfo.AdjustComponentLocationRTL(Utils.CurrentCulture.TextInfo.IsRightToLeft, -1);

                return ret;
            }
            finally
            {
                if (isVisible)
                    rootControl.Visible = true;
            }
        }
        public event PropertyChangedEventHandler PropertyChanged;

        [ReadOnly(true)]
        [Browsable(true)]
        [LanneDex.CrossFire.Common.Shared.GlobalizedCategory(typeof(DesignerResources), "PropertyCategory_System")]
        public string TypeName
        {
            get { return _typeName; }
            set
            {
                _typeName = value;
            }
        }

        [ReadOnly(true)]
        [Browsable(true)]
        [LanneDex.CrossFire.Common.Shared.GlobalizedCategory(typeof(DesignerResources), "PropertyCategory_System")]
        public string Name
        {
            get { return _name; }
            set
            {
                _name = value;
            }
        }

        [Browsable(false)]
        public List<ComponentInfo> ChildComponents
        {
            get { return _childComponents; }
        }

        [Browsable(false)]
        public bool DisableNotifications
        {
            get { return _disableNotifications; }
            set
            {
                // Only a change from true to false notifies the change service that the attached,
                // sited component changed; setting true, or false again, does nothing more.
                bool triggerNotification = _disableNotifications && !value;
                _disableNotifications = value;
                if (triggerNotification && AttachedComponent != null && AttachedComponent.Site != null)
                    Service<IComponentChangeService>.Get(AttachedComponent.Site).OnComponentChanged(AttachedComponent, null, null, null);
            }
        }

        [Browsable(false)]
        public virtual IComponent AttachedComponent
        {
            get { return _attachedComponent; }
            set
            {
                // The hook runs before the field is updated, so it gets the old component as a
                // parameter while the field still holds it; assigning the same component skips the
                // hook.
                if (_attachedComponent != value)
                    OnComponentAttached(_attachedComponent, value);
                _attachedComponent = value;
            }
        }

        /// <summary>
        /// Depth-first search in pre-order: this node first, then each child subtree in turn,
        /// stopping at the first match and returning null if none matches. For root A with children
        /// B and C, finding C checks A, all of B's subtree, then C.
        /// </summary>
        public ComponentInfo FindControl(string controlName)
        {
            ComponentInfo foundControl = null;
            if (Name == controlName)
                foundControl = this;
            else
                foreach (ComponentInfo componentInfo in ChildComponents)
                {
                    foundControl = componentInfo.FindControl(controlName);
                    if (foundControl != null)
                        break;
                }
            return foundControl;
        }

        public virtual void AdjustComponentLocationRTL(bool isRightToLeft, int parentWidth)
        {
            // The base version only forwards the same arguments to every child; it is virtual so
            // derived infos can add their own adjustment.
            foreach (ComponentInfo child in ChildComponents)
                child.AdjustComponentLocationRTL(isRightToLeft, parentWidth);
        }

        public virtual void ApplyComponentInfo(IComponent component)
        {
            Cursor.Current = Cursors.WaitCursor;
            // Dereferences component, so it must not be null; the stored Name is copied onto the
            // designer site, which renames the component there.
            if (component.Site != null)
                component.Site.Name = Name;

            if (_attachedComponent != component)
                OnComponentAttached(_attachedComponent, component);
            _attachedComponent = component;
        }

        public virtual void MergeLabels(ComponentInfo info)
        {
        }

        public virtual void RestoreDefaultLabels()
        {
            foreach (ComponentInfo child in ChildComponents)
            {
                child.RestoreDefaultLabels();
            }
        }

        protected virtual void OnComponentAttached(IComponent oldComponent, IComponent newComponent)
        {
        }

        protected void OnPropertyChanged(string propertyName)
        {
            // The guard covers only the enabled case: when notifications are already off, nothing
            // is applied or raised, which stops changes made while applying from re-entering.
            if (!DisableNotifications)
            try
            {
                DisableNotifications = true;
                ApplyComponentInfo(AttachedComponent);
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
            finally
            {
                // Resetting through the property rather than the field fires the component-changed
                // notification in the DisableNotifications setter.
                DisableNotifications = false;
            }
        }

        /// <summary>
        /// Every derived info type that can appear in the tree must be listed here, or the
        /// serializer cannot write or read it. It is declared before Serializer so it is
        /// initialized first; swapping them would leave the serializer without these types.
        /// </summary>
        private static Type[] _knownTypes = {
            typeof(ControlInfo),
            typeof(LabeledControlInfo),
            typeof(FieldLabeledControlInfo),
            typeof(LabelControlInfo),
            typeof(CheckBoxControlInfo),
            typeof(ButtonControlInfo),
            typeof(TextBoxControlInfo),
            typeof(TableLayoutPanelInfo)
        };

        private static readonly DataContractSerializer Serializer = new DataContractSerializer(typeof(ComponentInfo), _knownTypes);
    }
}
