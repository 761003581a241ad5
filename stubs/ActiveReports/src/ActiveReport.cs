// Stand-in for the ActiveReports report class (see ../ActiveReports.csproj): the layout (sections,
// style sheet, page settings), the fields and parameters, and a run that fetches the records, raises
// the report, data, fetch, section and page events and lays each section's controls out as lines of text.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Xml;
using DataDynamics.ActiveReports.Document;

namespace DataDynamics.ActiveReports
{
    /// <summary>Raised for each record; EOF set by a handler (or by the end of the bound data) ends the run.</summary>
    public class FetchEventArgs : EventArgs
    {
        public bool EOF { get; set; }
    }

    public class Field
    {
        public Field(string name)
        {
            Name = name;
        }

        public string Name { get; private set; }

        public object Value { get; set; }
    }

    public class FieldCollection : IEnumerable
    {
        private readonly List<Field> _fields = new List<Field>();

        public int Count
        {
            get { return _fields.Count; }
        }

        public Field this[string name]
        {
            get { return _fields.FirstOrDefault(field => field.Name == name); }
        }

        /// <summary>Adds a field of that name, or gives the one already there.</summary>
        public Field Add(string name)
        {
            Field field = this[name];
            if (field == null)
            {
                field = new Field(name);
                _fields.Add(field);
            }
            return field;
        }

        public bool Contains(string name)
        {
            return this[name] != null;
        }

        public void Clear()
        {
            _fields.Clear();
        }

        public IEnumerator GetEnumerator()
        {
            return _fields.GetEnumerator();
        }
    }

    public class Parameter
    {
        public enum DataType
        {
            String,
            Date,
            Boolean,
        }

        public string Key { get; set; }

        public string Prompt { get; set; }

        public object Value { get; set; }

        public DataType Type { get; set; }

        public bool PromptUser { get; set; }

        public bool QueryCreated { get; set; }
    }

    public class ParameterCollection : CollectionBase
    {
        public Parameter this[int index]
        {
            get { return (Parameter)List[index]; }
        }

        public void Add(Parameter parameter)
        {
            List.Add(parameter);
        }
    }

    public class Style
    {
        public string Name { get; set; }

        /// <summary>The style's settings, as "name: value;" pairs.</summary>
        public string Value { get; set; }
    }

    public class StyleSheet : CollectionBase
    {
        public Style this[int index]
        {
            get { return (Style)List[index]; }
        }

        /// <summary>The style of that name, or null.</summary>
        public Style this[string name]
        {
            get { return List.Cast<Style>().FirstOrDefault(style => style.Name == name); }
        }

        public Style Add(string name)
        {
            Style style = new Style { Name = name, Value = string.Empty };
            List.Add(style);
            return style;
        }
    }

    public class Margins
    {
        public Margins()
        {
            Top = Bottom = Left = Right = 1f;
        }

        public float Top { get; set; }

        public float Bottom { get; set; }

        public float Left { get; set; }

        public float Right { get; set; }
    }

    /// <summary>Paper and margins in inches (letter size by default).</summary>
    public class PageSettings
    {
        private readonly Margins _margins = new Margins();

        public PageSettings()
        {
            PaperWidth = 8.5f;
            PaperHeight = 11f;
        }

        public PageOrientation Orientation { get; set; }

        public float PaperWidth { get; set; }

        public float PaperHeight { get; set; }

        public Margins Margins
        {
            get { return _margins; }
        }
    }

    /// <summary>
    /// A report: its layout and a run over its data. The records come from the bound DataSource, or,
    /// without one, from the FetchData handlers, which clear EOF for each record they give.
    /// </summary>
    public class ActiveReport : Component
    {
        private const float LineHeight = 0.2f;

        private static readonly Regex ParentFieldExpression =
            new Regex(@"^rpt\.ParentReport\.Fields\.get_Item\(""(?<name>[^""]*)""\)\.get_Value\(\)$");
        private static readonly Regex ReportMemberExpression = new Regex(@"^rpt\.(?<name>\w+)$");

        private readonly SectionCollection _sections = new SectionCollection();
        private readonly FieldCollection _fields = new FieldCollection();
        private readonly ParameterCollection _parameters = new ParameterCollection();
        private readonly StyleSheet _styleSheet = new StyleSheet();
        private readonly PageSettings _pageSettings = new PageSettings();
        private readonly Document.Document _document = new Document.Document();
        private object _dataSource;
        private bool _stopped;
        private Page _page;

        public ActiveReport()
        {
            PrintWidth = 6.5f;
        }

        public event EventHandler ReportStart;

        public event EventHandler ReportEnd;

        public event EventHandler DataInitialize;

        public event EventHandler DataSourceChanged;

        public event EventHandler<FetchEventArgs> FetchData;

        public event EventHandler PageEnd;

        public SectionCollection Sections
        {
            get { return _sections; }
        }

        public FieldCollection Fields
        {
            get { return _fields; }
        }

        public ParameterCollection Parameters
        {
            get { return _parameters; }
        }

        public StyleSheet StyleSheet
        {
            get { return _styleSheet; }
        }

        public PageSettings PageSettings
        {
            get { return _pageSettings; }
        }

        public Document.Document Document
        {
            get { return _document; }
        }

        /// <summary>A DataView, DataTable, DataSet (with DataMember), or a list of rows.</summary>
        public object DataSource
        {
            get { return _dataSource; }
            set
            {
                _dataSource = value;
                Raise(DataSourceChanged);
            }
        }

        public string DataMember { get; set; }

        /// <summary>The report whose subreport control runs this report.</summary>
        public ActiveReport ParentReport { get; set; }

        /// <summary>The width of the printed area, in inches.</summary>
        public float PrintWidth { get; set; }

        /// <summary>The most pages a run gives; 0 is no limit.</summary>
        public int MaxPages { get; set; }

        public Image Watermark { get; set; }

        public PictureAlignment WatermarkAlignment { get; set; }

        public string WatermarkPrintOnPages { get; set; }

        public SizeModes WatermarkSizeMode { get; set; }

        /// <summary>Runs the report over its records into Document.</summary>
        public void Run(bool syncDocument)
        {
            _stopped = false;
            _page = null;
            _document.Pages.Clear();

            IList rows = BoundRows();
            if (rows != null)
            {
                foreach (DataColumn column in BoundColumns(rows))
                {
                    _fields.Add(column.ColumnName);
                }
            }

            Raise(ReportStart);
            Raise(DataInitialize);
            NewPage();
            LayOut(SectionType.ReportHeader, false);

            bool anyRecord = false;
            object groupKey = null;
            int row = 0;
            while (!_stopped)
            {
                FetchEventArgs fetch = new FetchEventArgs { EOF = rows == null || row >= rows.Count };
                if (!fetch.EOF)
                {
                    CopyRow(rows[row]);
                }
                EventHandler<FetchEventArgs> handler = FetchData;
                if (handler != null)
                {
                    handler(this, fetch);
                }
                if (fetch.EOF)
                {
                    break;
                }
                row++;

                // Only the first group header that has a DataField sets the key here, and every
                // group header and footer is laid out whenever that key changes; ActiveReports
                // nests groups, and each header breaks on its own DataField.
                object key = GroupKey();
                if (!anyRecord || !Equals(key, groupKey))
                {
                    if (anyRecord)
                    {
                        LayOut(SectionType.GroupFooter, true);
                    }
                    LayOut(SectionType.GroupHeader, true);
                    groupKey = key;
                }
                LayOut(SectionType.Detail, true);
                anyRecord = true;
            }

            if (!_stopped)
            {
                if (anyRecord)
                {
                    LayOut(SectionType.GroupFooter, true);
                }
                LayOut(SectionType.ReportFooter, true);
            }
            EndPage();
            Raise(ReportEnd);
        }

        /// <summary>Ends the run after the current record.</summary>
        public void Stop()
        {
            _stopped = true;
        }

        /// <summary>Writes the layout: page settings, styles, sections and their controls.</summary>
        public void SaveLayout(XmlWriter writer)
        {
            // The XML here is a simple form of its own, not the RPX layout that ActiveReports
            // saves and loads, so a layout saved by one does not load in the other.
            XmlDocument xml = new XmlDocument();
            XmlElement root = xml.CreateElement("ActiveReportLayout");
            xml.AppendChild(root);
            root.SetAttribute("PrintWidth", PrintWidth.ToString(CultureInfo.InvariantCulture));
            root.SetAttribute("MaxPages", MaxPages.ToString(CultureInfo.InvariantCulture));
            root.SetAttribute("Orientation", _pageSettings.Orientation.ToString());
            foreach (Style style in _styleSheet)
            {
                XmlElement element = xml.CreateElement("Style");
                element.SetAttribute("Name", style.Name);
                element.SetAttribute("Value", style.Value ?? string.Empty);
                root.AppendChild(element);
            }
            foreach (Section section in _sections)
            {
                XmlElement element = xml.CreateElement("Section");
                element.SetAttribute("Type", section.Type.ToString());
                element.SetAttribute("Name", section.Name ?? string.Empty);
                element.SetAttribute("Height", section.Height.ToString(CultureInfo.InvariantCulture));
                element.SetAttribute("CanShrink", section.CanShrink.ToString());
                element.SetAttribute("Visible", section.Visible.ToString());
                element.SetAttribute("BackColor", ColorTranslator.ToHtml(section.BackColor));
                GroupHeader group = section as GroupHeader;
                if (group != null)
                {
                    element.SetAttribute("DataField", group.DataField ?? string.Empty);
                    element.SetAttribute("KeepTogether", group.KeepTogether.ToString());
                    element.SetAttribute("RepeatStyle", group.RepeatStyle.ToString());
                }
                foreach (ARControl control in section.Controls)
                {
                    XmlElement controlElement = xml.CreateElement("Control");
                    control.WriteXml(controlElement);
                    element.AppendChild(controlElement);
                }
                root.AppendChild(element);
            }
            xml.WriteTo(writer);
            writer.Flush();
        }

        /// <summary>Replaces the layout with the one SaveLayout wrote.</summary>
        public void LoadLayout(XmlReader reader)
        {
            XmlDocument xml = new XmlDocument();
            xml.Load(reader);
            XmlElement root = xml.DocumentElement;

            _sections.Clear();
            _styleSheet.Clear();
            PrintWidth = float.Parse(root.GetAttribute("PrintWidth"), CultureInfo.InvariantCulture);
            MaxPages = int.Parse(root.GetAttribute("MaxPages"), CultureInfo.InvariantCulture);
            _pageSettings.Orientation = (PageOrientation)Enum.Parse(typeof(PageOrientation), root.GetAttribute("Orientation"));
            foreach (XmlElement element in root.GetElementsByTagName("Style"))
            {
                _styleSheet.Add(element.GetAttribute("Name")).Value = element.GetAttribute("Value");
            }
            foreach (XmlElement element in root.GetElementsByTagName("Section"))
            {
                SectionType type = (SectionType)Enum.Parse(typeof(SectionType), element.GetAttribute("Type"));
                Section section = _sections.Add(type, element.GetAttribute("Name"));
                section.Height = float.Parse(element.GetAttribute("Height"), CultureInfo.InvariantCulture);
                section.CanShrink = element.GetAttribute("CanShrink") == bool.TrueString;
                section.Visible = element.GetAttribute("Visible") != bool.FalseString;
                section.BackColor = ColorTranslator.FromHtml(element.GetAttribute("BackColor"));
                GroupHeader group = section as GroupHeader;
                if (group != null)
                {
                    group.DataField = element.GetAttribute("DataField");
                    group.KeepTogether = element.GetAttribute("KeepTogether") == bool.TrueString;
                    group.RepeatStyle = (RepeatStyle)Enum.Parse(typeof(RepeatStyle), element.GetAttribute("RepeatStyle"));
                }
                foreach (XmlElement controlElement in element.GetElementsByTagName("Control"))
                {
                    ARControl control = ARControl.Create(controlElement.GetAttribute("Type"));
                    if (control != null)
                    {
                        control.ReadXml(controlElement);
                        section.Controls.Add(control);
                    }
                }
            }
        }

        /// <summary>
        /// The value a control bound to dataField shows: a field's value, or for an expression
        /// ("=...") a parent report's field or a member of this report.
        /// </summary>
        internal bool TryGetFieldValue(string dataField, out object value)
        {
            value = null;
            if (string.IsNullOrEmpty(dataField))
            {
                return false;
            }
            if (dataField.StartsWith("="))
            {
                // Only two forms of expression give a value here: a parent report's field read
                // through rpt.ParentReport, or a public property of this report written as
                // rpt.Name. Every other expression gives no value, while ActiveReports evaluates
                // DataField expressions generally.
                string expression = dataField.Substring(1).Trim();
                Match parentField = ParentFieldExpression.Match(expression);
                if (parentField.Success)
                {
                    return ParentReport != null && ParentReport.TryGetFieldValue(parentField.Groups["name"].Value, out value);
                }
                Match member = ReportMemberExpression.Match(expression);
                if (member.Success)
                {
                    PropertyInfo property = GetType().GetProperty(member.Groups["name"].Value);
                    if (property != null)
                    {
                        value = property.GetValue(this, null);
                        return true;
                    }
                }
                return false;
            }
            Field field = _fields[dataField];
            if (field == null)
            {
                return false;
            }
            value = field.Value;
            return true;
        }

        private static void Raise(EventHandler handler, object sender)
        {
            if (handler != null)
            {
                handler(sender, EventArgs.Empty);
            }
        }

        private void Raise(EventHandler handler)
        {
            Raise(handler, this);
        }

        private IList BoundRows()
        {
            object source = _dataSource;
            DataSet dataSet = source as DataSet;
            if (dataSet != null)
            {
                source = !string.IsNullOrEmpty(DataMember) && dataSet.Tables.Contains(DataMember)
                    ? dataSet.Tables[DataMember]
                    : (dataSet.Tables.Count > 0 ? dataSet.Tables[0] : null);
            }
            DataTable table = source as DataTable;
            if (table != null)
            {
                source = table.DefaultView;
            }
            return source as IList;
        }

        private static IEnumerable<DataColumn> BoundColumns(IList rows)
        {
            DataView view = rows as DataView;
            if (view != null)
            {
                return view.Table.Columns.Cast<DataColumn>();
            }
            DataRow first = rows.OfType<DataRow>().FirstOrDefault();
            return first != null ? first.Table.Columns.Cast<DataColumn>() : Enumerable.Empty<DataColumn>();
        }

        private void CopyRow(object row)
        {
            DataRowView rowView = row as DataRowView;
            DataRow dataRow = rowView != null ? rowView.Row : row as DataRow;
            if (dataRow == null)
            {
                return;
            }
            foreach (DataColumn column in dataRow.Table.Columns)
            {
                Field field = _fields[column.ColumnName];
                if (field != null)
                {
                    field.Value = rowView != null ? rowView[column.ColumnName] : dataRow[column];
                }
            }
        }

        private object GroupKey()
        {
            GroupHeader group = _sections.OfType<GroupHeader>().FirstOrDefault(header => !string.IsNullOrEmpty(header.DataField));
            object key = null;
            if (group != null)
            {
                TryGetFieldValue(group.DataField, out key);
            }
            return key;
        }

        private void NewPage()
        {
            if (MaxPages > 0 && _document.Pages.Count >= MaxPages)
            {
                _stopped = true;
                return;
            }
            _page = new Page();
            _document.Pages.Add(_page);
            LayOut(SectionType.PageHeader, false);
        }

        private void EndPage()
        {
            if (_page != null)
            {
                LayOut(SectionType.PageFooter, false);
                _page = null;
                Raise(PageEnd);
            }
        }

        private int LinesPerPage
        {
            get
            {
                // Pages are counted in lines of a fixed 0.2 inch here, and section heights are
                // ignored. ActiveReports places each section by its measured height.
                float height = Math.Max(_pageSettings.PaperHeight, _pageSettings.PaperWidth);
                if (_pageSettings.Orientation == PageOrientation.Landscape)
                {
                    height = Math.Min(_pageSettings.PaperHeight, _pageSettings.PaperWidth);
                }
                return Math.Max(1, (int)((height - _pageSettings.Margins.Top - _pageSettings.Margins.Bottom) / LineHeight));
            }
        }

        /// <summary>
        /// Lays out every section of that type: raises its Format event, then, if it is visible, puts
        /// its controls' text on the page, one line per row of controls, left to right, tab separated.
        /// </summary>
        private void LayOut(SectionType type, bool mayBreakPage)
        {
            foreach (Section section in _sections.Cast<Section>().Where(s => s.Type == type).ToList())
            {
                section.RaiseFormat(this);
                if (!section.Visible || _page == null)
                {
                    continue;
                }
                // Here a section becomes lines of text, with controls grouped by their rounded Top
                // and joined by tabs. ActiveReports draws each control at its own position on the
                // page. CanShrink, KeepTogether, RepeatStyle and the watermark settings are stored
                // and saved but have no effect on a run here.
                var rows = section.Controls.Cast<ARControl>()
                    .Where(control => control.Visible)
                    .GroupBy(control => Math.Round(control.Top, 2))
                    .OrderBy(group => group.Key);
                foreach (var row in rows)
                {
                    string text = string.Join("\t", row.OrderBy(control => control.Location.X)
                        .Select(control => control.Render(this))
                        .Where(part => !string.IsNullOrEmpty(part)));
                    if (text.Length == 0)
                    {
                        continue;
                    }
                    foreach (string line in text.Split(new[] { Environment.NewLine }, StringSplitOptions.None))
                    {
                        if (mayBreakPage && _page.Lines.Count >= LinesPerPage)
                        {
                            EndPage();
                            NewPage();
                            if (_page == null)
                            {
                                return;
                            }
                        }
                        _page.Lines.Add(line);
                    }
                }
            }
        }
    }
}
