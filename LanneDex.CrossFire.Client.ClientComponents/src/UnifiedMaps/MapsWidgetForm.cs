using System;
using System.Windows.Forms;
using System.Windows.Forms.Integration;
using System.Xml.Linq;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.Objects;

namespace LanneDex.CrossFire.Client.ClientComponents.UnifiedMaps
{
    /// <summary>
    /// The settings of one map widget: the widget that shows the object, chosen from the widget list (a double
    /// click chooses and closes), and the display settings every map object has. OK writes the chosen widget's
    /// type onto the record; a record without widget settings gets an empty set.
    /// </summary>
    public class MapsWidgetForm : MapsIconPropertyForm
    {
        private readonly WidgetList _widgetList = new WidgetList();
        private readonly ObjectKey _objectKey;

        public MapsWidgetForm(ObjectKey objectKey, UnifiedMapsIcons mapObject)
            : base(objectKey, true)
        {
            _objectKey = objectKey;
            Text = "Map Widget Properties";
            ElementHost host = new ElementHost { Child = _widgetList, Width = 360, Height = 220 };
            AddRow("Widget:", host);
            _widgetList.WidgetDoubleClick += (sender, e) =>
            {
                ApplyToIcon();
                DialogResult = DialogResult.OK;
            };
            DialogInitialize(mapObject);
        }

        /// <summary>The widget's map object record with the settings chosen.</summary>
        public UnifiedMapsIcons MapObject
        {
            get { return FormMapsIcon; }
        }

        /// <summary>The object the widget shows.</summary>
        public ObjectKey FormObjectkey
        {
            get { return _objectKey; }
        }

        protected override void ApplyToIcon()
        {
            base.ApplyToIcon();
            System.Windows.Controls.UserControl widget = _widgetList.GetSelectedType();
            if (widget != null)
            {
                FormMapsIcon.WidgetClassType = widget.GetType().FullName;
            }
            if (string.IsNullOrEmpty(FormMapsIcon.WidgetSettings))
            {
                FormMapsIcon.WidgetSettings = new XElement("WidgetSettings").ToString();
            }
        }
    }
}
