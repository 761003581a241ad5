// Stand-in for the ActiveReports layout controls (see ../ActiveReports.csproj): text boxes bound to
// fields, labels, pictures, lines and subreports, each able to write itself to and read itself from XML.
using System;
using System.Collections;
using System.Drawing;
using System.Globalization;
using System.Xml;
using DataDynamics.ActiveReports.Design;

namespace DataDynamics.ActiveReports.Design
{
    /// <summary>A control that keeps its settings in an XML element.</summary>
    public interface IPersistControl
    {
        bool WriteXml(XmlElement element);

        void ReadXml(XmlElement element);
    }
}

namespace DataDynamics.ActiveReports
{
    public enum SizeModes
    {
        Clip,
        Stretch,
        Zoom,
    }

    public enum PictureAlignment
    {
        TopLeft,
        Center,
    }

    /// <summary>A control of a report section; sizes and places are in inches.</summary>
    public abstract class ARControl : IPersistControl
    {
        protected ARControl()
        {
            Visible = true;
            Size = new SizeF(1f, 0.2f);
        }

        public string Name { get; set; }

        public string DataField { get; set; }

        public object Tag { get; set; }

        public bool Visible { get; set; }

        public PointF Location { get; set; }

        public SizeF Size { get; set; }

        public float Top
        {
            get { return Location.Y; }
        }

        public float Height
        {
            get { return Size.Height; }
        }

        public float Width
        {
            get { return Size.Width; }
            set { Size = new SizeF(value, Size.Height); }
        }

        /// <summary>The text this control shows for the current record of the report.</summary>
        internal virtual string Render(ActiveReport report)
        {
            return null;
        }

        public virtual bool WriteXml(XmlElement element)
        {
            element.SetAttribute("Type", GetType().Name);
            Set(element, "Name", Name);
            Set(element, "DataField", DataField);
            Set(element, "Tag", Tag as string);
            element.SetAttribute("Visible", Visible.ToString());
            element.SetAttribute("Left", Location.X.ToString(CultureInfo.InvariantCulture));
            element.SetAttribute("Top", Location.Y.ToString(CultureInfo.InvariantCulture));
            element.SetAttribute("Width", Size.Width.ToString(CultureInfo.InvariantCulture));
            element.SetAttribute("Height", Size.Height.ToString(CultureInfo.InvariantCulture));
            return true;
        }

        public virtual void ReadXml(XmlElement element)
        {
            Name = Get(element, "Name");
            DataField = Get(element, "DataField");
            Tag = Get(element, "Tag");
            Visible = Get(element, "Visible") != bool.FalseString;
            Location = new PointF(GetFloat(element, "Left"), GetFloat(element, "Top"));
            Size = new SizeF(GetFloat(element, "Width"), GetFloat(element, "Height"));
        }

        /// <summary>
        /// Only these five control kinds exist in this stub, and any other type name gives null,
        /// including those of other ActiveReports controls such as CheckBox, Shape or RichTextBox.
        /// </summary>
        internal static ARControl Create(string typeName)
        {
            switch (typeName)
            {
                case "TextBox": return new TextBox();
                case "Label": return new Label();
                case "Picture": return new Picture();
                case "Line": return new Line();
                case "SubReport": return new SubReport();
                default: return null;
            }
        }

        protected static void Set(XmlElement element, string name, string value)
        {
            if (value != null)
            {
                element.SetAttribute(name, value);
            }
        }

        protected static string Get(XmlElement element, string name)
        {
            return element.HasAttribute(name) ? element.GetAttribute(name) : null;
        }

        protected static float GetFloat(XmlElement element, string name)
        {
            float value;
            float.TryParse(Get(element, name), NumberStyles.Float, CultureInfo.InvariantCulture, out value);
            return value;
        }
    }

    /// <summary>Shows the value of its DataField for the current record, or its own text.</summary>
    public class TextBox : ARControl
    {
        public string Text { get; set; }

        public bool CanShrink { get; set; }

        public string OutputFormat { get; set; }

        /// <summary>
        /// In this stub a text box becomes one string: its field value, formatted with
        /// OutputFormat, or else its Text. ActiveReports instead draws the value on the page within
        /// the box's size and font.
        /// </summary>
        internal override string Render(ActiveReport report)
        {
            object value;
            if (report.TryGetFieldValue(DataField, out value))
            {
                if (value == null || value is DBNull)
                {
                    return string.Empty;
                }
                return string.IsNullOrEmpty(OutputFormat)
                    ? Convert.ToString(value, CultureInfo.CurrentCulture)
                    : string.Format(CultureInfo.CurrentCulture, "{0:" + OutputFormat + "}", value);
            }
            return Text;
        }

        public override bool WriteXml(XmlElement element)
        {
            base.WriteXml(element);
            Set(element, "Text", Text);
            Set(element, "OutputFormat", OutputFormat);
            element.SetAttribute("CanShrink", CanShrink.ToString());
            return true;
        }

        public override void ReadXml(XmlElement element)
        {
            base.ReadXml(element);
            Text = Get(element, "Text");
            OutputFormat = Get(element, "OutputFormat");
            CanShrink = Get(element, "CanShrink") == bool.TrueString;
        }
    }

    public class Label : ARControl
    {
        private Font _font = new Font("Arial", 10f);

        public string Text { get; set; }

        /// <summary>The name of the style sheet's style that the label uses.</summary>
        public string ClassName { get; set; }

        public Font Font
        {
            get { return _font; }
            set { _font = value; }
        }

        internal override string Render(ActiveReport report)
        {
            return Text;
        }

        public override bool WriteXml(XmlElement element)
        {
            base.WriteXml(element);
            Set(element, "Text", Text);
            Set(element, "ClassName", ClassName);
            element.SetAttribute("Font", new FontConverter().ConvertToInvariantString(_font));
            return true;
        }

        public override void ReadXml(XmlElement element)
        {
            base.ReadXml(element);
            Text = Get(element, "Text");
            ClassName = Get(element, "ClassName");
            string font = Get(element, "Font");
            if (font != null)
            {
                _font = (Font)new FontConverter().ConvertFromInvariantString(font);
            }
        }
    }

    /// <summary>
    /// In this stub a picture has no image and renders nothing; only SizeMode is kept. The
    /// ActiveReports Picture holds an Image that it draws, fitted by its SizeMode.
    /// </summary>
    public class Picture : ARControl
    {
        public SizeModes SizeMode { get; set; }

        public override bool WriteXml(XmlElement element)
        {
            base.WriteXml(element);
            element.SetAttribute("SizeMode", SizeMode.ToString());
            return true;
        }

        public override void ReadXml(XmlElement element)
        {
            base.ReadXml(element);
            SizeModes mode;
            Enum.TryParse(Get(element, "SizeMode"), out mode);
            SizeMode = mode;
        }
    }

    public class Line : ARControl
    {
        public Line()
        {
            LineColor = Color.Black;
        }

        public Color LineColor { get; set; }

        public override bool WriteXml(XmlElement element)
        {
            base.WriteXml(element);
            element.SetAttribute("LineColor", ColorTranslator.ToHtml(LineColor));
            return true;
        }

        public override void ReadXml(XmlElement element)
        {
            base.ReadXml(element);
            string color = Get(element, "LineColor");
            LineColor = color != null ? ColorTranslator.FromHtml(color) : Color.Black;
        }
    }

    /// <summary>Runs its report for the current record of the parent report and shows its lines.</summary>
    public class SubReport : ARControl
    {
        public ActiveReport Report { get; set; }

        public string ReportName { get; set; }

        /// <summary>
        /// In this stub the subreport runs its whole report for the parent's current record and
        /// returns that report's lines as one string. ActiveReports instead draws the subreport's
        /// pages inside the control's area of the parent section.
        /// </summary>
        internal override string Render(ActiveReport report)
        {
            if (Report == null)
            {
                return null;
            }
            Report.ParentReport = report;
            Report.Run(false);
            return string.Join(Environment.NewLine, Report.Document.Lines());
        }

        public override bool WriteXml(XmlElement element)
        {
            base.WriteXml(element);
            Set(element, "ReportName", ReportName);
            return true;
        }

        public override void ReadXml(XmlElement element)
        {
            base.ReadXml(element);
            ReportName = Get(element, "ReportName");
        }
    }

    public class ControlCollection : CollectionBase
    {
        public ARControl this[int index]
        {
            get { return (ARControl)List[index]; }
        }

        public void Add(ARControl control)
        {
            List.Add(control);
        }

        public void Remove(ARControl control)
        {
            List.Remove(control);
        }
    }
}
