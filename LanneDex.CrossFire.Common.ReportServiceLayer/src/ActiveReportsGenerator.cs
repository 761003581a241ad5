using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Design;
using DataDynamics.ActiveReports.Document;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.ReportServiceLayer.Properties;
using LanneDex.CrossFire.Common.Shared;

namespace LanneDex.CrossFire.Common.ReportServiceLayer
{
    /// <summary>
    /// ReportGenerator based on ActiveReports tool
    /// </summary>
    public partial class ActiveReportsGenerator : ActiveReport, IReportGenerator
    {
        #region Constants

        private const string TAG_REPORT_DESCRIPTOR = "ReportDescriptor";
        private const string TAG_LAYOUT = "Layout";

        private const string ATTR_DESCRIPTOR_GUID = "Guid";
        private const string ATTR_TABLE_NAME = "name";
        private const string ATTR_SUBREPORT = "subreport";

        private const string STYLE_LABEL = "Heading4";
        private const string STYLE_RECORD_TITLE = "Heading3";
        private const string STYLE_REPORT_TITLE = "Heading1";
        private const string STYLE_NORMAL = "Normal";

        private const float DEF_HEIGHT = 0.5f;
        private const float DEF_ROW_PADDING = 0.1f;

        #endregion

        #region Fields

        private static TypeConverter _converterGuid = TypeDescriptor.GetConverter(typeof(Guid));

        // Use for job group performance, so there is no need to create Page object every time.
        static readonly Page _samplePage = new Page();

        private ReportIdentification _layoutIdentification = new ReportIdentification();
        private object _isLinkedSubreport;
        private Dictionary<ReportIdentification, IReportGenerator> _subreportsByLayout = new Dictionary<ReportIdentification, IReportGenerator>();
        private int _currentPosition = -1;
        private bool _useGroupHeader = false;
        private DataDescriptor _dataDescriptor;
        private ICollection<IParameter> _parameters;
        private int _indexDetailSection;
        private IDataCollectionEnumerator _dataEnumerator;
        private int _currentPageNo = 0;
        private List<string> _utcFields;
        private List<string> _translatableFields;
        private Type _reportType = null;
        private readonly char[] _paramPrefix = new char[] { '$' };

        #endregion

        #region Properties

        [Browsable(false)]
        public ReportIdentification LayoutIdentification
        {
            get { return _layoutIdentification; }
            protected set { _layoutIdentification = value; }
        }

        [Browsable(false)]
        public bool UseGroupHeader
        {
            get { return _useGroupHeader; }
            set { _useGroupHeader = value; }
        }

        #endregion

        #region Public methods

        /// <summary>
        /// Constructor
        /// </summary>
        public ActiveReportsGenerator()
        {
            Initialize();
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public ActiveReportsGenerator(ReportIdentification layoutIdentification)
        {
            LayoutIdentification = layoutIdentification;
            Initialize();
        }


        /// <summary>
        /// Hooks the report's events to the handlers below (Dispose unhooks them) and gives the
        /// layout its detail section, which every run needs.
        /// </summary>
        private void Initialize()
        {
            // Clear calls this again, so each handler is taken off before it is put on.
            this.Sections.SectionAdded -= OnSectionAdded;
            this.Sections.SectionAdded += OnSectionAdded;
            this.DataInitialize -= OnDataInitializeHandler;
            this.DataInitialize += OnDataInitializeHandler;
            this.PageEnd -= OnPageEndHandler;
            this.PageEnd += OnPageEndHandler;
            this.ReportStart -= OnReportStartHandler;
            this.ReportStart += OnReportStartHandler;
            this.ReportEnd -= OnReportEndHandler;
            this.ReportEnd += OnReportEndHandler;
            this.DataSourceChanged -= OnDataSourceChanged;
            this.DataSourceChanged += OnDataSourceChanged;
            this.FetchData -= OnFetchDataHandler;
            this.FetchData += OnFetchDataHandler;

            if (GetSection(SectionArea.Detail, null) == null)
            {
                this.Sections.Add(SectionType.Detail, MakeSectionName(SectionArea.Detail, null));
            }
        }

        /// <summary>
        /// Keeps section names unique whenever a section is added, because sections are looked up
        /// by name elsewhere.
        /// </summary>
        private void OnSectionAdded(object sender, SectionEventArgs e)
        {
            int sectionNumber = 0;
            string endNumbers = Regex.Match(e.Section.Name, @"\d+$").Value;
            // Splits a trailing digit run off the name, so "Detail12" gives base "Detail" and
            // counter 12; a name without digits starts the counter at 0.
            string nameWithoutNumbers = e.Section.Name.Substring(0, e.Section.Name.Length - endNumbers.Length);
            string newName = e.Section.Name;
            int.TryParse(endNumbers, out sectionNumber);

            // check for any duplicate sections
            while (Sections.OfType<Section>().FirstOrDefault(section => newName == section.Name && (!ReferenceEquals(section, e.Section))) != null)
            {
                newName = nameWithoutNumbers + (++sectionNumber);
            }

            if (e.Section.Name != newName)
            {
                e.Section.Name = newName;
            }
        }

        /// <summary>
        /// Saves the report layout to the xml string with UTF16 encoding.
        /// This type of encoding is require by data objects (i.e. XmlTextAttribute)
        /// </summary>
        /// <returns>xml string with main report and subreports</returns>
        public string GetXmlEncodedLayout()
        {
            StringWriter stringWriter = new StringWriter();
            XmlTextWriter writer = new XmlTextWriter(stringWriter);
            writer.WriteStartDocument();
            SaveReportLayout(writer, this);
            writer.WriteEndDocument();
            writer.Close();
            return stringWriter.ToString();
        }

        /// <summary>
        /// Loads main report and subreports from the xml string with UTF16 encoding.
        /// This type of encoding is require by data objects (i.e. XmlTextAttribute)
        /// </summary>
        /// <param name="encodedLayout">xml string with main report and subreports</param>
        public void SetXmlEncodedLayout(string encodedLayout)
        {
            StringReader stringReader = new StringReader(encodedLayout);
            XmlDocument xmlDocument = new XmlDocument();
            xmlDocument.Load(stringReader);
            XmlElement rootNode = null;

            foreach (XmlNode xmlNode in xmlDocument.ChildNodes)
            {
                rootNode = xmlNode as XmlElement;
                if (rootNode != null)
                {
                    break;
                }
            }

            if (rootNode != null)
            {
                LoadReportLayout(this, rootNode);
            }
        }

        /// <summary>
        /// Gets or sets an xml string that defines the layout of the report.
        /// </summary>
        [Browsable(false)]
        public string XmlLayout
        {
            get
            {
                string xmlLayout;
                StringBuilder builder = new StringBuilder();

                using (XmlWriter xmlWriter = XmlWriter.Create(builder))
                {
                    this.SaveLayout(xmlWriter);

                    // The writer can emit a byte order mark as the first character; it is stripped
                    // so the text always begins with '<'.
                    if (builder[0] != '<')
                    {
                        builder.Remove(0, 1);
                    }

                    xmlLayout = builder.ToString();
                }

                return xmlLayout;
            }
            set
            {
                // Drops a leading byte order mark or other character before the root element so
                // the XML reader accepts the text; an empty string throws here.
                if (value[0] != '<')
                {
                    value = value.Substring(1);
                }

                using (TextReader textReader = new StringReader(value))
                {
                    using (XmlReader xmlReader = XmlReader.Create(textReader))
                    {
                        this.LoadLayout(xmlReader);
                    }
                }
            }
        }

        /// <summary>
        /// Walks a ReportDescriptor element: Layout children load into the given report, and nested
        /// descriptors are either looked up by table name, added as subreports, or, when not
        /// flagged as a subreport, make this report take that identification.
        /// </summary>
        private void LoadReportLayout(ActiveReportsGenerator report, XmlElement node)
        {
            foreach (XmlElement childNode in node.ChildNodes)
            {
                // Proces Layout
                if (childNode.Name.Equals(TAG_LAYOUT))
                {
                    if (childNode.ChildNodes.Count > 0)
                    {
                        // The layout is stored as text content of the Layout element, so only its
                        // first child node is read.
                        report.XmlLayout = childNode.FirstChild.Value;
                    }
                }
                // Process Sub Report declaration
                else if (childNode.Name.Equals(TAG_REPORT_DESCRIPTOR) && childNode.Attributes[ATTR_DESCRIPTOR_GUID] != null)
                {
                    Guid guid = (Guid)_converterGuid.ConvertFrom(childNode.Attributes[ATTR_DESCRIPTOR_GUID].Value);
                    string tableName = childNode.Attributes[ATTR_TABLE_NAME] != null ? childNode.Attributes[ATTR_TABLE_NAME].Value : "";

                    string subreportAttribute = childNode.Attributes[ATTR_SUBREPORT] != null ? childNode.Attributes[ATTR_SUBREPORT].Value.ToLower(CultureInfo.InvariantCulture) : null;
                    // Only the value "true" in any letter case marks a subreport; a missing
                    // attribute means the root report.
                    bool isSubreport = subreportAttribute != null ? subreportAttribute.Equals("true") : false;

                    IReportGenerator reportGenerator = report.GetSubreport(tableName);
                    if (reportGenerator == null)
                    {
                        try
                        {
                            ReportIdentification reportIdentification = new ReportIdentification(guid, tableName);

                            if (isSubreport)
                                reportGenerator = report.AddSubreport(reportIdentification);
                            else
                            {
                                this.LayoutIdentification = reportIdentification;
                                reportGenerator = this;
                            }
                        }
                        catch (Exception ex)
                        {
                            string message = string.Format(CultureInfo.CurrentCulture, "{0}", ex.Message);
                            Trace.WriteLine(string.Format(CultureInfo.CurrentCulture, message, this.GetType().FullName), "Constructor");
                        }
                    }

                    // If creating the generator failed, the cast yields null and the recursion
                    // receives a null report.
                    LoadReportLayout(reportGenerator as ActiveReportsGenerator, childNode);
                }
            }
        }

        /// <summary>
        /// Saves the data descriptor to the xml string with UTF16 encoding.
        /// This type of encoding is require by data objects (i.e. XmlTextAttribute)
        /// </summary>
        /// <returns>xml string with a data descriptor, it can be null</returns>
        public string GetXmlEncodedDataSchema(IDataDescriptorSerializer serializer)
        {
            if (DataDescriptor == null) return null;
            return serializer.XmlEncodeDescriptor(DataDescriptor);
        }

        /// <summary>
        /// Loads the data descriptor from the xml string with UTF16 encoding.
        /// This type of encoding is require by data objects (i.e. XmlTextAttribute)
        /// </summary>
        /// <param name="encodedDataSchema">xml string with the data descriptor to load. It can be null or empty</param>
        public void SetXmlEncodedDataSchema(string encodedDataSchema, IDataDescriptorSerializer serializer)
        {
            if (!String.IsNullOrWhiteSpace(encodedDataSchema))
            {
                DataDescriptor dataDescriptor = serializer.XmlDecodeDescriptor(encodedDataSchema);
                CreateSubreportStructure(dataDescriptor);
            }
        }

        /// <summary>
        /// Releases all managed and unmanaged resources used by this instance.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // dispose underlying data source and subreports structure
                this.DataInitialize -= OnDataInitializeHandler;
                this.PageEnd -= OnPageEndHandler;
                this.ReportStart -= OnReportStartHandler;
                this.ReportEnd -= OnReportEndHandler;
                this.DataSourceChanged -= OnDataSourceChanged;
                this.FetchData -= OnFetchDataHandler;
                // Passing true disposes only the data enumerator and leaves DataSource in place;
                // subreports are disposed and removed from the dictionary.
                DisposeDataSource(true);
                DisposeSubreports(true);
                if (Document != null)
                {
                    Document.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Protected methods

        /// <summary>
        /// Runs before any page: caches the detail section index for OnDetailFormat and hooks its
        /// Format event, then rewrites bound text boxes.
        /// </summary>
        private void OnReportStartHandler(object sender, EventArgs eArgs)
        {
            Section currentDetailSection = this.GetSection(SectionArea.Detail, null);
            _indexDetailSection = this.Sections.IndexOf(currentDetailSection);
            currentDetailSection.Format -= OnDetailFormat;
            currentDetailSection.Format += OnDetailFormat;

            // For existing columns, when there is no access for column, change contents to *Field Deleted*,
            //  at others, change all of starts * to blank. Because I don't use blank for identifying there is no access.
            if (DataDescriptor != null)
            {
                foreach (Section section in Sections)
                {
                    foreach(ARControl control in section.Controls)
                    {
                        TextBox textBox = control as TextBox;

                        // Expression fields start with "=" and are not columns, so they are
                        // skipped.
                        if (textBox != null && textBox.DataField != null && !textBox.DataField.StartsWith("="))
                        {
                            var column = DataDescriptor.GetColumn(this.LayoutIdentification.TableName, textBox.DataField);

                            if (column == null)
                            {
                                textBox.Text = Resources.FieldDeleted;
                            }
                            else if (column.IsNoAccess)
                            {
                                textBox.Text = Resources.FieldNotAvailable;
                            }
                            else
                            {
                                // Designer placeholders have the form "*Column*" (see AddField);
                                // they are blanked for accessible columns so the bound value
                                // replaces them.
                                if (textBox.Text != null && textBox.Text.StartsWith("*"))
                                {
                                    textBox.Text = "";
                                }
                            }
                        }
                    }
                }
            }

            // Position -1 means no record fetched yet; MoveToNextRecord increments it to 0 on the
            // first fetch.
            _currentPosition = -1;
        }

        private void OnReportEndHandler(object sender, EventArgs e)
        {
            DisposeDataSource(false);
            DisposeSubreports(false);
        }

        private void OnDataSourceChanged(object sender, EventArgs e)
        {
            _currentPosition = -1;
        }

        /// <summary>
        /// Registers the first data page's columns as fields before rows are fetched, and builds
        /// the UTC and translatable field lists once until DataDescriptor is set again.
        /// </summary>
        private void OnDataInitializeHandler(object sender, EventArgs e)
        {
            // Advances the enumerator to its first page here, so MoveToNextRecord continues from
            // the current page rather than calling MoveNext first.
            if (_dataEnumerator != null && _dataEnumerator.MoveNext())
            {
                // Add fields from table to Fields collection (supports nulls in data source, and add unbound/unlinked columns);
                foreach (DataColumn column in _dataEnumerator.Current.Columns)
                {
                    // Columns without access get no field, so the text boxes showing the "not
                    // available" text are not overwritten.
                    if (!new ExtendedDataColumn(column).IsNoAccess)
                    {
                        Fields.Add(column.ColumnName);
                    }
                }
            }

            // Parameters are added after data columns, so a column with the same name as a
            // parameter keeps the column value.
            AppendParameters();

            if (this._utcFields == null || this._translatableFields == null)
            {
                this._utcFields = new List<string>();
                this._translatableFields = new List<string>();

                if (this.DataDescriptor != null && this.DataDescriptor.DataSchema.Tables[this.LayoutIdentification.TableName] != null)
                {
                    foreach (DataColumn column in this.DataDescriptor.DataSchema.Tables[this.LayoutIdentification.TableName].Columns)
                    {
                        // A UTC column is never also treated as translatable because of the else
                        // branch.
                        if (column.DateTimeMode == DataSetDateTime.Utc && this.Fields.Contains(column.ColumnName))
                        {
                            this._utcFields.Add(column.ColumnName);
                        }
                        else if (new ExtendedDataColumn(column).IsTranslatable && this.Fields.Contains(column.ColumnName))
                        {
                            this._translatableFields.Add(column.ColumnName);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// One shared event args instance; a handler sets Stop on it and the generator checks it
        /// after raising the event.
        /// </summary>
        private RunningReportEventArgs _eventArgs = new RunningReportEventArgs();

        /// <summary>
        /// Counts produced pages; on stop MaxPages is pinned to the pages already produced so no
        /// further page is rendered.
        /// </summary>
        private void OnPageEndHandler(object sender, EventArgs eArgs)
        {
            this.RaiseEvent(this.NextPageCompleted);

            ++this._currentPageNo;

            if (_eventArgs.Stop)
            {
                this.Stop();
                this.MaxPages = this._currentPageNo;
            }
        }

        /// <summary>
        /// Copies the current row into fields, then converts UTC dates and translates strings, in
        /// that order, for each record.
        /// </summary>
        private void OnFetchDataHandler(object sender, FetchEventArgs eArgs)
        {
            if (MoveToNextRecord(eArgs))
            {
                // Move all matching columns
                if (_dataEnumerator != null)
                {
                    foreach (DataColumn column in _dataEnumerator.Current.Columns)
                    {
                        if (Fields.Contains(column.ColumnName))
                        {
                            // Reads through DefaultView so the sort applied in MoveToNextRecord
                            // decides the row order.
                            Fields[column.ColumnName].Value = _dataEnumerator.Current.DefaultView[_currentPosition][column.ColumnName];
                        }
                    }
                }

                // Convert utc fields to local time.
                if (this._utcFields != null)
                {
                    foreach (string column in this._utcFields)
                    {
                        if (this.Fields.Contains(column) && this.Fields[column].Value is DateTime)
                        {
                            // The value is converted every fetch, so it must come fresh from the
                            // row each time, which the copy loop above ensures.
                            this.Fields[column].Value = ((DateTime)this.Fields[column].Value).ToLocalTime();
                        }
                    }
                }

                // Translate translatable fields.
                if (this._translatableFields != null && this._reportType != null)
                {
                    foreach (string column in this._translatableFields)
                    {
                        if (this.Fields.Contains(column) && this.Fields[column].Value is string)
                        {
                            Type fieldType = this._reportType;
                            string className = fieldType.FullName;

                            // Determine real class type for inheritance hierarchies.
                            if (this._dataEnumerator.Current.Columns.Contains("ClassType"))
                            {
                                className = (string)this._dataEnumerator.Current.DefaultView[this._currentPosition]["ClassType"];
                            }

                            // If we get the full class name convert it, otherwise just keep the generic one.
                            if (className != null && TypeManager.Instance[className] != null)
                            {
                                fieldType = TypeManager.Instance[className];
                            }

                            Fields[column].Value = CoreUtilities.GetTranslatedStringFromResourceId(fieldType, (string)this.Fields[column].Value);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Assigns each subreport control its child rows for the current parent row, then raises
        /// progress for top-level reports.
        /// </summary>
        private void OnDetailFormat(object sender, EventArgs eArgs)
        {
            // A negative position means no row was fetched, so the detail section is hidden rather
            // than printing empty content.
            if (_currentPosition < 0)
            {
                Sections[_indexDetailSection].Visible = false; // Hide whole detail section
                return;
            }
            foreach (ARControl control in Sections[_indexDetailSection].Controls)
            {
                SubReport reportControl = control as SubReport;

                if (reportControl != null)
                {
                    try
                    {
                        string tableName = GetTableName(reportControl);
                        ActiveReportsGenerator activeReportsGenerator = GetSubreport(tableName) as ActiveReportsGenerator;

                        if (activeReportsGenerator == null || activeReportsGenerator.DataDescriptor == null || !activeReportsGenerator.DataDescriptor.IsTableSelected(activeReportsGenerator.TableName))
                        {
                            // Report is not defined ore table is not supported
                            reportControl.Visible = false;
                        }
                        else
                        {
                            // Related or not
                            object ds = DataSource;

                            // Global data source is not present and exists datasource from Data Collector.
                            if (ds == null && _dataEnumerator != null)
                            {
                                ds = _dataEnumerator.Current.DefaultView;
                            }
                            // Data data source comes from our enumerator.
                            if (ds is DataSet)
                            {
                                ds = (ds as DataSet).Tables[DataMember];
                            }

                            if (ds is DataTable)
                            {
                                DataTable dataSourceTable = (DataTable)ds;

                                DataRelation dataRelation = FindRelation(dataSourceTable, activeReportsGenerator.TableName);
                                // The previous child data source is released before the next
                                // parent row is bound.
                                activeReportsGenerator.DisposeDataSource(false);

                                // Fix #4657, Don't do the same task when the current index is larger than rows count.
                                if (_currentPosition < dataSourceTable.Rows.Count && dataRelation != null)
                                {
                                    DataRow currentRow = dataSourceTable.Rows[_currentPosition];
                                    activeReportsGenerator.DataSource = currentRow.GetChildRows(dataRelation);
                                }
                            }
                            else if (ds is DataView)
                            {
                                DataView dataView = ds as DataView;
                                DataRelation dataRelation = FindRelation(dataView.Table, activeReportsGenerator.TableName);
                                activeReportsGenerator.DisposeDataSource(false);

                                // Fix #4657, Don't do the same task when the current index is larger than rows count.
                                if (_currentPosition < dataView.Count && dataRelation != null)
                                {
                                    DataView childView = dataView[_currentPosition].CreateChildView(dataRelation);

                                    // Fix #4657, Set sorting on the child view based on the related child table.
                                    // The child view doesn't have a row index so we can't reference rows by index once
                                    // they are sorted. Since we have the related view we can enumerate through that in 
                                    // same order to access all rows by index.
                                    childView.Sort = dataRelation.ChildTable.DefaultView.Sort;

                                    activeReportsGenerator.DataSource = childView;
                                }
                            }

                            // for cyclic structures
                            else if (ds is DataRow[])
                            {
                                DataRow[] dataSourceTable = ds as DataRow[];
                                activeReportsGenerator.DisposeDataSource(false);

                                // Fix #4657, Don't do the same task when the current index is larger than rows count.
                                if (_currentPosition < dataSourceTable.Length)
                                {
                                    DataRelation dataRelation = FindRelation(dataSourceTable[_currentPosition].Table, activeReportsGenerator.TableName);

                                    if (dataRelation != null)
                                    {
                                        activeReportsGenerator.DataSource = dataSourceTable[_currentPosition].GetChildRows(dataRelation);
                                    }
                                }
                            }

                            reportControl.Report = activeReportsGenerator;
                        }
                    }
                    catch (Exception ex)
                    {
                        string message = string.Format(CultureInfo.CurrentCulture, "{0}", ex.Message);
                        Trace.WriteLine(string.Format(CultureInfo.CurrentCulture, message, this.GetType().FullName), "Constructor");
                    }
                }
            }

            // Only the top report raises NextRecordCompleted, so listeners count parent records,
            // not subreport rows.
            if (! IsSubreport)
            {
                this.RaiseEvent(this.NextRecordCompleted);

                if (_eventArgs.Stop)
                {
                    this.Stop();
                }
            }
        }

        /// <summary>
        /// Advances to the next record, moving through enumerator pages when the current page is
        /// exhausted; returns false at the end of all data.
        /// </summary>
        private bool MoveToNextRecord(FetchEventArgs eArgs)
        {
            bool result = ! eArgs.EOF;

            // An enumerator with no pages ends the report at once.
            if (_dataEnumerator != null && _dataEnumerator.PageCount == 0)
            {
                result = false;
                eArgs.EOF = true;
            }
            else
            {
                _currentPosition++;
                if (_dataEnumerator != null)
                {
                    // Page boundaries are handled when ActiveReports signals EOF or the current
                    // page has no rows.
                    if (!result || _dataEnumerator.Current.DefaultView.Count == 0)
                    {
                        eArgs.EOF = _currentPosition >= _dataEnumerator.Current.DefaultView.Count;
                        result = ! eArgs.EOF;
                        if (eArgs.EOF)
                        {
                            // Skips over empty pages; the first non-empty page restarts the
                            // position at 0.
                            while (eArgs.EOF && _dataEnumerator.MoveNext())
                            {
                                eArgs.EOF = _dataEnumerator.Current.DefaultView.Count == 0;
                            }

                            if (!eArgs.EOF)
                            {
                                result = true;
                                _currentPosition = 0;
                            }
                            // The previous page is no longer referenced, so memory is reclaimed
                            // before loading continues.
                            GC.Collect();
                        }
                    }

                    // Sort expressions are set at the start of each page, because a new page
                    // brings new tables with unsorted default views.
                    if (result && _currentPosition == 0)
                    {
                        DataSet set = _dataEnumerator.Current.DataSet;
                        if (set != null)
                        {
                            foreach (DataTable table in set.Tables)
                            {
                                table.DefaultView.Sort = DataDescriptor.GetSortingExpression(table.TableName);
                            }
                        }
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Adds the report parameters which are not yet fields to the fields collection.
        /// </summary>
        private void AppendParameters()
        {
            if (_parameters != null)
            {
                foreach (IParameter parameter in _parameters)
                {
                    if (!Fields.Contains(parameter.Name))
                    {
                        Fields.Add(parameter.Name);
                        Fields[parameter.Name].Value = parameter.Value;
                    }
                }
            }
        }

        /// <summary>
        /// Looks up the relation by its generated name first, then by matching class type names so
        /// a derived child table still finds its relation.
        /// </summary>
        private DataRelation FindRelation(DataTable parentTable, string childTable)
        {
            // first try by table name
            string relationName = DataDescriptor.MakeRelationName(TableName, childTable);
            DataRelation dataRelation = parentTable.ChildRelations[relationName];

            // if it fails check types for inheritance
            if (dataRelation == null)
            {
                string className = DataDescriptor.MakeClassTypeName(childTable);
                foreach (DataRelation relation in parentTable.ChildRelations)
                {
                    if (DataDescriptor.MakeClassTypeName(relation.ChildTable.TableName) == className)
                    {
                        dataRelation = relation;
                        break;
                    }
                }
            }

            return dataRelation;
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Writes one ReportDescriptor per report with its layout and then nests a descriptor for
        /// every subreport, the same shape LoadReportLayout reads back.
        /// </summary>
        private void SaveReportLayout(XmlWriter writer, ActiveReportsGenerator report)
        {
            writer.WriteStartElement(TAG_REPORT_DESCRIPTOR);
            writer.WriteAttributeString(ATTR_DESCRIPTOR_GUID, report.LayoutIdentification.DescriptorGuid.ToString());
            writer.WriteAttributeString(ATTR_TABLE_NAME, report.LayoutIdentification.TableName);
            // The subreport attribute is written only for subreports, so a missing attribute on
            // load means the main report.
            if (report.IsSubreport)
                writer.WriteAttributeString(ATTR_SUBREPORT, report.IsSubreport.ToString());

            writer.WriteStartElement(TAG_LAYOUT);
            writer.WriteValue(report.XmlLayout);
            writer.WriteEndElement();

            foreach (ActiveReportsGenerator subreport in report.GetSubreports())
            {
                SaveReportLayout(writer, subreport);
            }

            writer.WriteEndElement();
        }

        #endregion

        #region IReportGenerator Members

        /// <summary>
        /// true if report is defined as a subreport
        /// </summary>
        [Browsable(false)]
        public bool IsSubreport
        {
            get
            {
                return _isLinkedSubreport != null;
            }
        }

        /// <summary>
        /// Adds subreport to the report.
        /// </summary>
        public IReportGenerator AddSubreport(ReportIdentification layoutIdentification)
        {
            // Any non-null value marks a subreport, see IsSubreport.
            ActiveReportsGenerator newReport = new ActiveReportsGenerator(layoutIdentification);
            newReport._isLinkedSubreport = true;
            // Throws if a subreport with an equal identification was already added.
            _subreportsByLayout.Add(newReport.LayoutIdentification, newReport);
            return newReport;
        }

        /// <summary>
        /// Gets collection of all subreports.
        /// </summary>
        public ICollection<IReportGenerator> GetSubreports()
        {
            return _subreportsByLayout.Values;
        }

        /// <summary>
        /// Gets subreport with given layout identification information
        /// </summary>
        public IReportGenerator GetSubreport(ReportIdentification layoutIdentification)
        {
            IReportGenerator report = null;

            // For all subreports
            if (_subreportsByLayout.ContainsKey(layoutIdentification))
            {
                report = _subreportsByLayout[layoutIdentification];
            }

            return report;
        }

        /// <summary>
        /// Searches for report with particular table name
        /// </summary>
        public IReportGenerator GetSubreport(string tableName)
        {
            // Returns the first direct subreport with the table name; nested subreports are not
            // searched.
            IReportGenerator report = null;
            
            // For all subreports
            foreach (IReportGenerator generator in GetSubreports())
            {
                if (tableName == generator.LayoutIdentification.TableName)
                {
                    report = generator;
                    break;
                }
            }

            return report;
        }

        /// <summary>
        /// Finds deep in the reports hierarchy report with particular layout identification information
        /// </summary>
        public IReportGenerator FindSubreport(ReportIdentification layoutIdentification)
        {
            IReportGenerator report = null;

            // is root report
            if (layoutIdentification.Equals(this.LayoutIdentification))
            {
                report = this;
            }
            else // For all subreports
            {
                foreach (IReportGenerator subreportGenerator in GetSubreports())
                {
                    report = subreportGenerator.FindSubreport(layoutIdentification);
                    if (report != null) break;
                }
            }
            return report;
        }
        
        /// <summary>
        /// Creates subreports structure
        /// </summary>
        public void CreateSubreportStructure(DataDescriptor dataDescriptor)
        {
            LayoutIdentification = new ReportIdentification(dataDescriptor);
            DataDescriptor = dataDescriptor;
            AppendSubreports(this, dataDescriptor, dataDescriptor.GetMainTable().Table);
        }

        /// <summary>
        /// Recurses through child relations, creating a subreport for each selected child table and
        /// reusing one that already exists under the same table name.
        /// </summary>
        private void AppendSubreports(IReportGenerator report, DataDescriptor descriptor, DataTable table)
        {
            foreach (DataRelation relation in table.ChildRelations)
            {
                // Turned off on every pass; the flag stays off for the descriptor after this call.
                descriptor.CheckForColumns = false;

                if (descriptor.IsTableSelected(relation.ChildTable.TableName))
                {
                    ReportIdentification layoutID = new ReportIdentification(descriptor.DescriptorGuid, relation.ChildTable.TableName);

                    IReportGenerator reportGenerator = report.GetSubreport(relation.ChildTable.TableName);
                    if (reportGenerator == null)
                    {
                        reportGenerator = report.AddSubreport(layoutID);
                    }
                    reportGenerator.DataDescriptor = descriptor;
                    AppendSubreports(reportGenerator, descriptor, relation.ChildTable);
                }
            }
        }

        /// <summary>
        /// Cleans the report design
        /// </summary>
        public void Clear()
        {
            // Subreports are forgotten without being disposed; Initialize then rebuilds the
            // default sections.
            _subreportsByLayout.Clear();

            foreach (Section section in this.Sections)
            {
                section.Controls.Clear();
            }

            this.Sections.Clear();

            Initialize();
        }

        /// <summary>
        /// Makes collection of report fields
        /// </summary>
        public ICollection GetFields(SectionArea sectionLocation, string sectionName)
        {
            Section section = GetSection(sectionLocation, sectionName);
            return section.Controls;
        }

        /// <summary>
        /// Adds a new field to the report layout.
        /// </summary>
        /// <param name="sectionLocation">Location of the field.</param>

        /// <param name="sectionName">Name of the section the field is linked from.</param>
        /// <param name="column">Dynamics field which is to be added to the report layout.</param>
        /// <param name="location">Location of the field to display on the report canvas.</param>
        public object AddField(SectionArea sectionLocation, string sectionName, DataColumn column, PointF location, string format)
        {
            ARControl field = null;
            Section section = GetSection(sectionLocation, sectionName);

            if (column != null)
            {
                // handle data type different than string
                if (column.DataType.Equals(typeof(byte[])))
                {
                    field = new Picture();
                    ((Picture)field).SizeMode = SizeModes.Zoom;
                }
                else
                {
                    field = new TextBox
                                {
                                    Text = "*" + column.ColumnName + "*",
                                    CanShrink = true,
                                    OutputFormat = format
                                };
                }

                // set field's properties 
                field.Name = MakeFieldName(column.ColumnName, false);
                field.Location = location;

                // if it is linked report, feed it with parent field - trick it out
                if (column.Table.TableName == this.TableName)
                {
                    field.DataField = column.ColumnName;
                }
                else
                {
                    field.DataField = string.Format(@"= rpt.ParentReport.Fields.get_Item(""{0}"").get_Value()", column.ColumnName);
                }

                // add new field to the section
                section.Controls.Add(field);
            }

            return field;
        }

        /// <summary>
        /// Adds a new label with given text to the report layout.
        /// </summary>
        /// <param name="style">Style of the label.</param>
        /// <param name="sectionLocation">Location of the field.</param>
        /// <param name="sectionName">Name of the section the label is linked from</param>
        /// <param name="labelText">Text of the label.</param>
        /// <param name="location">Location of the label to display on the report canvas.</param>
        /// <param name="maxWidth">maximum width of control</param>
        public object AddLabel(SectionArea sectionLocation, string sectionName, string labelText, LabelStyle style, PointF location, float? maxWidth)
        {
            Label label = null;
            Section currentSection = GetSection(sectionLocation, sectionName);

            // append field
            label = new Label();

            label.Name = GenerateNewControlName("label");
            label.Location = location;
            label.Text = labelText;

            if (currentSection != null)
            {
                currentSection.Controls.Add(label);
            }

            switch (style)
            {
                case LabelStyle.RecordTitle:
                    {
                        label.ClassName = STYLE_RECORD_TITLE;
                        break;
                    }
                case LabelStyle.ReportTitle:
                    {
                        label.ClassName = STYLE_REPORT_TITLE;
                        break;
                    }
                case LabelStyle.SubreportTitle:
                    {
                        label.ClassName = STYLE_LABEL;
                        label.Font = new Font(label.Font, label.Font.Style | FontStyle.Italic | FontStyle.Underline);
                        break;
                    }
                case LabelStyle.FieldLabel:
                default:
                    {
                        label.ClassName = STYLE_LABEL;
                        break;
                    }
            }

            label.Size = MeasureTextSize(labelText, label.Font, label.Size.Height, maxWidth);

            return label;
        }


        /// <summary>
        /// Adds a new label with given text to the report layout.
        /// </summary>
        /// <param name="sectionLocation">Location of the field.</param>
        /// <param name="sectionName">Name of the section the label is linked from</param>
        /// <param name="column">Dynamics field which is to be added to the report layout as the label.</param>
        /// <param name="location">Location of the label to display on the report canvas.</param>
        /// <param name="maxWidth">maximum width of control</param>
        public object AddLabel(SectionArea sectionLocation, string sectionName, DataColumn column, PointF location, float? maxWidth)
        {
            Label label = null;
            Section currentSection = GetSection(sectionLocation, sectionName);

            label = new Label();

            if (column != null && currentSection != null)
            {
                label.Location = location;
                label.Text = column.Caption;
                label.Name = MakeFieldName(column.ColumnName, true);
                label.Tag = column.ColumnName;
                currentSection.Controls.Add(label);
                label.ClassName = STYLE_LABEL;

                label.Size = MeasureTextSize(column.Caption, label.Font, label.Size.Height, maxWidth);
            }
            return label;
        }

        /// <summary>
        /// Appends an increasing counter until no control in any section has the name, ignoring
        /// case; "label" becomes "label1", then "label2".
        /// </summary>
        private string GenerateNewControlName(string controlName)
        {
            string newName = controlName;
            bool badName = false;
            int counter = 1;

            while (!badName)
            {
                badName = true;
                foreach (Section section in Sections)
                {
                    foreach (ARControl control in section.Controls)
                    {
                        if (newName.Equals(control.Name, StringComparison.CurrentCultureIgnoreCase))
                        {
                            newName = controlName + counter++;
                            badName = false;
                        }
                    }
                }
            }

            return newName;
        }

        // Use lock for job group performance, so we will use one page object and clear MeasureCache if need to.
        [MethodImpl(MethodImplOptions.Synchronized)]
        private static SizeF MeasureTextSize(string text, Font font, float defHeight, float? maxWidth)
        {
            _samplePage.Font = font;
            SizeF size = _samplePage.MeasureText(text);
            // Adds 0.05 to width so measured text is not clipped at the edge.
            size.Width += 0.05f;
            size.Height = Math.Max(defHeight, size.Height);

            // Text wider than the limit is wrapped; the width never drops below the longest word,
            // so no single word is split.
            if (maxWidth != null && size.Width > maxWidth)
            {
                // Measure minimal possible size for longest word.
                float width = 0;
                foreach (string word in text.Split(' '))
                {
                    width = Math.Max(width, _samplePage.MeasureText(word).Width);
                }
                size = _samplePage.MeasureParagraphHeight(text, Math.Max(width, maxWidth.Value));
                size.Height += 0.05f; // ActiveReports MeasureText is unable to handle any Bold in Arial.
                size.Width += 0.05f;
            }

            return size;
        }

        /// <summary>
        /// Add a horizontal line to the design of the report.
        /// </summary>
        /// <param name="sectionLocation">Section of the report where the object will be added.</param>
        /// <param name="sectionName">Name of the section the current control is added in.</param>
        /// <param name="location">The place of the report where the object will be added.</param>
        /// <param name="length">The lenght of the line.</param>
        /// <param name="color">The color of the line.</param>
        /// <returns>The object to add.</returns>
        public object AddHorizontalLine(SectionArea sectionLocation, string sectionName, PointF location, float length, Color color)
        {
            Line line = null;
            Section currentSection = GetSection(sectionLocation, sectionName);

            line = new Line();

            if (currentSection != null)
            {
                line.Name = GenerateNewControlName("line");
                line.Location = location;
                line.Width = length;
                line.LineColor = color;
                currentSection.Controls.Add(line);
            }

            return line;
        }

        /// <summary>
        /// Add a sub report control to the design of the report.
        /// </summary>
        /// <param name="sectionLocation">Section of the report where the object will be added.</param>
        /// <param name="sectionName">Name of the section the current control is added in.</param>
        /// <param name="location">The place of the report where the object will be added.</param>
        /// <param name="SubReportLayoutID">The layoutID of our subreport.</param>
        /// <returns>The object to add.(SubReport)</returns>
        public object AddSubReportControl(SectionArea sectionLocation, string sectionName, PointF location, ReportIdentification SubReportLayoutID)
        {
            string tempString = new string("".ToCharArray());
            SubReport subReport = null;
            Section currentSection = GetSection(sectionLocation, sectionName);

            subReport = new SubReport();

            subReport.Location = location;
            subReport.ReportName = SubReportLayoutID.TableName;

            // Throws if the identification was never registered with AddSubreport.
            IReportGenerator reportGenerator = _subreportsByLayout[SubReportLayoutID];

            tempString = AdjustControlName(reportGenerator.TableName);

            subReport.Name = GenerateNewControlName(tempString);

            // A missing section makes this throw, unlike AddLabel and AddHorizontalLine which
            // check for null.
            currentSection.Controls.Add(subReport);

            return subReport;
        }

        /// <summary>
        /// Removes associated field from the report layout (any section)
        /// </summary>
        /// <param name="column">Field which is to be removed</param>
        public void RemoveField(DataColumn column)
        {
            if (column != null)
            {
                foreach (Section section in this.Sections)
                {
                    int index = 0;
                    while (index < section.Controls.Count)
                    {
                        // A control with a null DataField or Tag does not match on that value.
                        if ((section.Controls[index].DataField != null && section.Controls[index].DataField.Equals(column.ColumnName)) || (section.Controls[index].Tag != null && section.Controls[index].Tag.Equals(column.ColumnName)))
                        {
                            section.Controls.RemoveAt(index);
                        }
                        else
                        {
                            index++;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Finds a field asociated with the field.
        /// </summary>
        /// <param name="field">The field, for which the name is to be returnd.</param>
        /// <returns>The name of the control.</returns>
        public string GetFieldName(object field)
        {
            ARControl control = (ARControl)field;

            return control.Name;
        }

        /// <summary>
        /// Set the names (title,header, footer) of the report according to the name of the report
        /// </summary>
        /// <param name="name">The name of the report that will revive as a header, footer and a title.</param>
        public void AddReportSection(string name)
        {
            bool foundReportHeader = false;

            foreach (Section section in this.Sections)
            {
                if (section.Type == SectionType.ReportHeader)
                {
                    foundReportHeader = true;
                }
            }

            // Report header and footer are added once as a pair; header goes first and footer
            // last.
            if (!foundReportHeader)
            {
                this.Sections.Insert(0, SectionType.ReportHeader, MakeSectionName(SectionArea.ReportHeader, name));
                this.Sections[0].Height = DEF_HEIGHT;
                this.Sections.Add(SectionType.ReportFooter, MakeSectionName(SectionArea.ReportFooter, name));
                this.Sections[this.Sections.Count - 1].CanShrink = true;
                this.Sections[this.Sections.Count - 1].Height = DEF_HEIGHT;
            }
        }

        /// <summary>
        /// Add sections "PageHeader" and "PageFooter" to the report 
        /// </summary>
        /// <param name="name">The name of the report that will be used to create the section names.</param>
        public void AddPageSection(string name)
        {
            int position = 0;

            // find last report header
            while (position < this.Sections.Count && this.Sections[position].Type == SectionType.ReportHeader)
            {
                position++;
            }

            this.Sections.Insert(position, SectionType.PageHeader, MakeSectionName(SectionArea.PageHeader, name));
            this.Sections[position].Height = DEF_HEIGHT;

            position = this.Sections.Count;
            // find last report footer
            while (position > 0 && this.Sections[position - 1].Type == SectionType.ReportFooter)
            {
                position--;
            }

            this.Sections.Insert(position, SectionType.PageFooter, MakeSectionName(SectionArea.PageFooter, name));
            this.Sections[position].CanShrink = true;
            this.Sections[position].Height = DEF_HEIGHT;
        }

        /// <summary>
        /// Add sections "GroupHeader" and "GroupFooter" to the report 
        /// </summary>
        /// <param name="name">The name of the report that will be used to create the section names.</param>
        public void AddGroupSection(string name)
        {
            int position = 0;

            // find last page element
            while (position < this.Sections.Count && (this.Sections[position].Type == SectionType.ReportHeader || this.Sections[position].Type == SectionType.PageHeader))
            {
                position++;
            }

            GroupHeader gh = (GroupHeader)this.Sections.Insert(position, SectionType.GroupHeader, MakeSectionName(SectionArea.GroupHeader, name));
            gh.Height = DEF_HEIGHT;
            gh.KeepTogether = true;
            gh.CanShrink = true;
            gh.RepeatStyle = RepeatStyle.OnPage;    // render all group header content on each page

            position = this.Sections.Count;
            // find last report footer
            while (position > 0 && (this.Sections[position - 1].Type == SectionType.ReportFooter || this.Sections[position - 1].Type == SectionType.PageFooter))
            {
                position--;
            }

            this.Sections.Insert(position, SectionType.GroupFooter, MakeSectionName(SectionArea.GroupFooter, name));
            this.Sections[position].CanShrink = true;
            this.Sections[position].Height = DEF_HEIGHT;
        }

        /// <summary>
        /// Sets the sections (header, count, footer) of the report according to the selected grouping field.
        /// </summary>
        /// <param name="groupName">The name of the group that will revive as an addition in a section name.</param>
        /// <param name="fieldName">The name of the field of the report by which the grouping should be done.</param>
        public void SetGroupSection(string groupName, string fieldName)
        {
            //group section with the given group name
            string sectionName = MakeSectionName(SectionArea.GroupHeader, groupName);

            // is not already created - create it
            GroupHeader section = this.Sections[sectionName] as GroupHeader;
            if (section == null)
            {
                this.AddGroupSection(groupName);
                // try once more
                section = this.Sections[sectionName] as GroupHeader;
            }

            // Set grouping field
            if (section != null)
            {
                // "#" groups by the current record position, so each record forms its own group.
                section.DataField = fieldName == "#" ? "=rpt.CurrentPosition" : fieldName;
            }
        }

        /// <summary>
        /// Hides a section in a report.
        /// </summary>
        /// <param name="sectionLocation">Location of the section.</param>
        /// <param name="sectionName">Name of the section the field is linked from</param>
        public void MinimizeSection(SectionArea sectionLocation, string sectionName)
        {
            SetSectionHeight(sectionLocation, sectionName, 0);
        }

        /// <summary>
        /// Sets sections height
        /// </summary>
        /// <param name="sectionLocation">Location of the section.</param>
        /// <param name="sectionName">Name of the section the field is linked from.</param>
        /// <param name="height">New height for the section.</param>
        public void SetSectionHeight(SectionArea sectionLocation, string sectionName, float height)
        {
            foreach (Section section in this.Sections)
            {
                if ((int)section.Type == (int)sectionLocation)
                {
                    // Matches by prefix, so "Group" also matches "Group2"; null matches every
                    // section of the area.
                    if (sectionName==null || section.Name.StartsWith(sectionName))
                    {
                        section.Height = height;
                    }
                }
            }
        }

        /// <summary>
        /// Counts sections height
        /// </summary>
        public float CountSectionHeight(SectionArea sectionLocation, string sectionName)
        {
            float height = 0;
            foreach (Section section in this.Sections)
            {
                if ((int)section.Type == (int)sectionLocation)
                {
                    if (sectionName == null || section.Name.StartsWith(sectionName))
                    {
                        height += section.Height;
                    }
                }
            }
            return height;
        }

        /// <summary>
        /// merges report layout with the current set
        /// </summary>
        /// <param name="reportForm">Another report</param>
        public void MergeReportForm(IReportGenerator reportForm)
        {
            // Reports of other generator types are ignored.
            if (reportForm is ActiveReportsGenerator)
            {
                MergeLayouts((ActiveReportsGenerator)reportForm, this);
            }
        }

        /// <summary>
        /// Merge a "reportForm" element to a "report" after the elements from "report".
        /// It is implemented to be symertical with the algorithm for Terminal Reports.
        /// </summary>
        /// <param name="reportForm">The report which will be added to a "report" element.</param>
        /// <param name="report">The report to which the "report" will be added.</param>
        private void MergeLayouts(ActiveReportsGenerator reportForm, ActiveReportsGenerator report)
        {
            // Styles
            for (int index = 0; index < reportForm.StyleSheet.Count; index++)
            {
                Style style = reportForm.StyleSheet[index];

                // Add style style if the report doesn't contain any.
                if (base.StyleSheet[style.Name] == null)
                {
                    base.StyleSheet.Add(style.Name);
                }

                // Copy styles
                base.StyleSheet[style.Name].Value = style.Value;
            }

            // Report background
            if (base.Watermark == null)
            {
                base.Watermark = reportForm.Watermark;
                base.WatermarkAlignment = reportForm.WatermarkAlignment;
                base.WatermarkPrintOnPages = reportForm.WatermarkPrintOnPages;
                base.WatermarkSizeMode = reportForm.WatermarkSizeMode;
            }

            // Detail Section
            Section reportFormDetailSection = reportForm.Sections["Detail"];
            Color detailSectionBackColor = Color.Transparent;
            if (reportFormDetailSection != null)
            {
                detailSectionBackColor = reportFormDetailSection.BackColor;
            }

            // Other sections
            Section section = null;
            foreach (Section sourceSection in reportForm.GetSections())
            {
                // Footers are not mergeable: source controls are placed below the target's lowest
                // control. Other sections shift the target's own controls below the added ones.
                bool isMergeable = true; // Page and Group sections

                if (!report.Sections.Contains(sourceSection))
                {
                    #region Add section if it doesn't exist.

                    if (sourceSection.Type == SectionType.ReportHeader)
                    {
                        report.AddReportSection(sourceSection.Name);
                    }
                    else if (sourceSection.Type == SectionType.GroupHeader)
                    {
                        // Adds a group section only when the target has no group header at all.
                        int index = report.Sections.Count;
                        while (index > 0 && report.Sections[index - 1].Type != SectionType.GroupHeader)
                        {
                            index--;
                        }
                        if (index <= 0)
                        {
                            report.AddGroupSection(sourceSection.Name);
                        }
                    }
                    else if (sourceSection.Type == SectionType.PageHeader)
                    {
                        int index = report.Sections.Count;
                        while (index > 0 && report.Sections[index - 1].Type != SectionType.PageHeader)
                        {
                            index--;
                        }
                        if (index <= 0)
                        {
                            report.AddPageSection(sourceSection.Name);
                            report.MakeSectionName(SectionArea.PageHeader, sourceSection.Name);
                        }
                    }

                    else if (sourceSection.Type == SectionType.PageFooter)
                    {
                        isMergeable = false;
                    }
                    else if (sourceSection.Type == SectionType.GroupFooter)
                    {
                        isMergeable = false;
                    }
                    else if (sourceSection.Type == SectionType.ReportFooter)
                    {
                        isMergeable = false;
                    }

                    #endregion
                }

                section = report.GetSection((SectionArea)sourceSection.Type, sourceSection.Name);

                // Change the background
                if (section != null && sourceSection.BackColor != Color.Transparent && section.BackColor == Color.Transparent)
                {
                    section.BackColor = sourceSection.BackColor;
                }

                // Sort all of children to one list. Also add any new controls to target section.
                if (sourceSection.Controls.Count > 0 && section != null)
                {
                    ArrayList children = new ArrayList();
                    float newHeight = 0;
                    float lastTop = 0;

                    if (isMergeable)
                    {
                        // goes over target controls and merge to target
                        foreach (ARControl originalControl in section.Controls)
                        {
                            children.Add(originalControl);
                        }

                        // goes over source controls and add to target
                        foreach (ARControl mergeControl in sourceSection.Controls)
                        {
                            ARControl newControl = CloneControl(mergeControl);
                            newControl.Name = GenerateNewControlName(mergeControl.Name);
                            section.Controls.Add(newControl);
                            lastTop = Math.Max(lastTop, newControl.Location.Y + newControl.Size.Height);
                        }
                    }
                    else
                    {
                        // Find last control from the bottom.
                        foreach (ARControl control in section.Controls)
                        {
                            // The bottom of the existing content decides where appended footer
                            // controls start.
                            lastTop = Math.Max(lastTop, control.Top + control.Height);
                        }

                        // goes over source controls and add to target
                        foreach (ARControl mergeControl in sourceSection.Controls)
                        {
                            ARControl newControl = CloneControl(mergeControl);
                            newControl.Name = GenerateNewControlName(mergeControl.Name);
                            section.Controls.Add(newControl);
                            children.Add(newControl);
                        }
                    }

                    if (children.Count > 0)
                    {
                        PointF location = new PointF();
                        // Pads 0.1 between the existing block and the shifted block.
                        lastTop = lastTop + DEF_ROW_PADDING; // Add some padding between rows.
                        foreach (ARControl control in children)
                        {
                            location.X = control.Location.X;
                            location.Y = control.Location.Y + lastTop;
                            control.Location = location;
                            newHeight = Math.Max(newHeight, control.Location.Y + control.Size.Height);
                        }
                    }

                    // Change height in order to have enough space to all fields
                    section.Height = Math.Max(section.Height, newHeight);
                }
            }

            // Sections still transparent take the source detail back color so the merged report
            // has a uniform background.
            foreach (Section actSection in this.Sections)
            {
                if (actSection.BackColor == Color.Transparent)
                {
                    actSection.BackColor = detailSectionBackColor;
                }
            }
        }

        /// <summary>
        /// Returns "collection" of all report sections
        /// </summary>
        public ICollection GetSections()
        {
            return this.Sections;
        }

        /// <summary>
        /// Gets current index of the report.
        /// </summary>
        [Browsable(false)]
        public int CurrentPosition
        {
            get
            {
                return _currentPosition;
            }
        }

        /// <summary>
        /// Gets current page number of the report.
        /// </summary>
        [Browsable(false)]
        public int CurrentPageNo
        {
            get
            {
                return _currentPageNo;
            }
        }

        /// <summary>
        /// Returns current data source view
        /// </summary>
        [Browsable(false)]
        public DataView ReportDataView
        {
            get
            {
                DataView dataView = this.DataSource as DataView;

                //Try Try to get the first datasource or one form the DataCollector during Report Business Layer.
                if (this.ParentReport == null && this._dataEnumerator != null && this._dataEnumerator.Current != null)
                {
                    dataView = this._dataEnumerator.Current.DefaultView;
                }
                else if (this.DataSource is DataTable)
                {
                    dataView = (this.DataSource as DataTable).DefaultView;
                }

                if (dataView == null)
                {
                    string mainTableName = this.TableName;
                    DataSet dataSet = this.DataSource as DataSet;

                    if (dataSet == null && this._dataEnumerator != null && this._dataEnumerator.Current != null)
                    {
                        dataSet = this._dataEnumerator.Current.DataSet;
                    }

                    if (!string.IsNullOrEmpty(mainTableName) && dataSet != null && dataSet.Tables.Contains(mainTableName))
                    {
                        dataView = dataSet.Tables[mainTableName].DefaultView;
                    }
                }

                return dataView;
            }
        }

        private DataView _lastParentView;
        private string _lastChildName;
        private DataView _lastChildView;
        private int _lastCurrentPosition = -1;

        /// <summary>
        /// Creates a child view of the current report data view with the current filtering and sorting.
        /// </summary>
        /// <param name="tableName">Optional defined table to use for child view, otherwise the first child relation is used.</param>
        /// <returns>Child data view.</returns>
        public DataView CreateChildView(string tableName, bool applySorting = false)
        {
            DataView childView = null;
            DataView parentView = this.ReportDataView;

            if (parentView != null && this.CurrentPosition >= 0 && this.CurrentPosition < parentView.Count)
            {
                // If we are on the same row during the same invocation then use the cached child view.
                if (parentView == this._lastParentView && tableName == this._lastChildName &&
                    this._currentPosition == this._lastCurrentPosition && this._lastChildView != null)
                {
                    childView = this._lastChildView;
                }
                else
                {
                    DataRelation relation = null;

                    if (!string.IsNullOrEmpty(tableName))
                    {
                        relation = FindRelation(parentView.Table, tableName);
                    }
                    // Use first child relation by default.
                    else if (parentView.Table.ChildRelations.Count > 0)
                    {
                        relation = parentView.Table.ChildRelations[0];
                    }

                    // If there is a job group and this is a subreport we might not get a relation, that table might not be selected in this instance.
                    if (relation != null)
                    {
                        // When a job group is present make sure to sort the children according job option table configuration.
                        childView = parentView[this.CurrentPosition].CreateChildView(relation);
                        if (applySorting)
                        {
                            childView.Sort = relation.ChildTable.DefaultView.Sort;
                        }
                    }

                    // Cache the last child.
                    this._lastParentView = parentView;
                    this._lastChildName = tableName;
                    this._lastCurrentPosition = this.CurrentPosition;
                    this._lastChildView = childView;
                }
            }

            return childView;
        }

        /// <summary>
        /// Counts how many rows there are in a child view, either all, or based on a filter.
        /// </summary>
        /// <param name="tableName">Name of the child table to use.</param>
        public int CountChildren(string tableName)
        {
            return this.CountChildren(tableName, null);
        }

        /// <summary>
        /// Counts how many rows there are in a child view, either all, or based on a filter.
        /// </summary>
        /// <param name="tableName">Name of the child table to use.</param>
        /// <param name="rowFilter">Filter expression to use on the child view.</param>
        public int CountChildren(string tableName, string rowFilter)
        {
            // Returns -1 when there is no current row or relation, to tell apart from zero
            // children.
            int count = -1;
            DataView childView = this.CreateChildView(tableName, false);

            if (childView != null)
            {
                // The filter is reset after counting because the view is cached and returned to
                // other callers.
                childView.RowFilter = rowFilter ?? "";
                count = childView.Count;
                childView.RowFilter = "";
            }

            return count;
        }

        /// <summary>
        /// Determines if a data source has been defined for the report.
        /// </summary>
        public bool IsDataSourceDefined
        {
            get
            {
                return (this.DataSource != null);
            }
        }

        /// <summary>
        /// Assigns data source to the report
        /// </summary>
        public void SetDataSource(DataSource dataSource)
        {
            if (dataSource != null)
            {
                SetDataSource(dataSource, dataSource.MainTableName);
            }
            else // cleanup
            {
                DisposeDataSource(false);
                foreach (IReportGenerator report in this.GetSubreports())
                {
                    report.SetDataSource(null);
                }
            }
        }

        /// <summary>
        /// Assigns data source to the report
        /// </summary>
        public void SetDataSource(DataSource dataSource, string mainTable)
        {
            // Data for another descriptor is ignored; subreports get the data through the
            // recursion below.
            if (dataSource.DescriptorGuid.Equals(this.LayoutIdentification.DescriptorGuid))
            {
                ExtendedDataTable table = dataSource.Descriptor.GetTable(mainTable);

                DisposeDataSource(false);
                if (table != null)
                {
                    this.LayoutIdentification.TableName = mainTable;
                    // Only the top report reads the enumerator; subreports receive rows from
                    // OnDetailFormat.
                    if (!this.IsSubreport)
                    {
                        this._dataEnumerator = dataSource.DataEnumerator;
                        _currentPosition = -1;
                    }

                    // recursive dispose of data source
                    foreach (DataRelation relation in table.Table.ChildRelations)
                    {
                        IReportGenerator report = this.GetSubreport(relation.ChildTable.TableName);
                        if (report != null)
                        {
                            report.SetDataSource(dataSource, relation.ChildTable.TableName);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Runs the report and returns a reference to the report document
        /// </summary>
        public void Run()
        {
            string tempS = new string("".ToCharArray());

            foreach (Section section in this.Sections)
            {
                string tempA = section.Name;
                tempS += " " + tempA;
            }

            this.Document.Pages.Clear();
            ActiveReportsDocument.AdjustSettings(this.Document);

            // A layout without controls is not run, so the document stays empty.
            if (this.ControlCount() > 0)
            {
                base.Run(true);
            }
        }

        /// <summary>
        /// Runs the report with set parameters and returns a reference to the report document.
        /// </summary>
        public void Run(ICollection<IParameter> parameters)
        {
            ReportParameters = parameters;
            Run();
        }

        /// <summary>
        /// Stops running report
        /// </summary>
        public new void Stop()
        {
            base.Stop();
        }



        /// <summary>
        /// Saves result of report to the output stream
        /// </summary>
        public void SaveResult(System.IO.Stream outputStream)
        {
            if (this.Document != null)
            {
                this.Document.Save(outputStream);
            }
        }

        /// <summary>
        /// Loads result of report from the input stream
        /// </summary>
        public void LoadResult(System.IO.Stream inputStream)
        {
            this.Document.Load(inputStream);
        }

        /// <summary>
        /// Exports the report.
        /// </summary>
        public void Export(string fileName, string format)
        {
        }

        /// <summary>
        /// Gets or sets the table name in data source which is associated with the report.
        /// The association with the table name is defined permanently and cannot be changed
        /// in active report generator. The name is set while SetDataSource method is called.
        /// </summary>
        [Browsable(false)]
        public string TableName
        {
            get
            {
                // Could be used by subreport (master DataTable is defined in ReportLayoutIdentification)
                return LayoutIdentification.TableName;
            }
        }

        /// <summary>
        /// Gets or sets the printable width of the report layout.
        /// </summary>
        [Browsable(false)]
        public float LayoutWidth
        {
            get
            {
                return this.PrintWidth;
            }
            set
            {
                this.PrintWidth = value;
            }
        }

        /// <summary>
        /// Limit pages for a report.
        /// </summary>
        [Browsable(false)]
        public int PageCountLimit
        {
            get
            {
                return this.MaxPages;
            }
            set
            {
                // Negative limits become 0.
                this.MaxPages = Math.Max(0, value);
            }
        }

        /// <summary>
        /// Orientation of the report on the page.
        /// </summary>
        [Browsable(false)]
        public PageOrientation PageOrientation
        {
            get // base pagesetting properties if Orientation is not Landscape/Portrait.
            {
                return (PageOrientation)this.PageSettings.Orientation;
            }
            set // in case that it is default either: Landscape/Portrait, user defines width (not this property)
            {
                // Width is recomputed only when the orientation changes; landscape widens the
                // layout but never narrows it.
                if ((int)this.PageSettings.Orientation != (int)value)
                {
                    switch (value)
                    {
                        case PageOrientation.Default:
                            break;
                        case PageOrientation.Landscape:
                            this.LayoutWidth = Math.Max(this.LayoutWidth, (Math.Max(this.PageSettings.PaperHeight, this.PageSettings.PaperWidth)
                                - this.PageSettings.Margins.Top - this.PageSettings.Margins.Bottom));
                            break;
                        case PageOrientation.Portrait:
                            this.LayoutWidth = Math.Min(this.PageSettings.PaperHeight, this.PageSettings.PaperWidth)
                                - this.PageSettings.Margins.Left - this.PageSettings.Margins.Right;
                            break;
                    }
                }
                this.PageSettings.Orientation = (DataDynamics.ActiveReports.Document.PageOrientation)value;
            }
        }

        /// <summary>
        /// Provides access to the report document.
        /// </summary>
        [Browsable(false)]
        public IReportDocument ReportDocument
        {
            get
            {
                return new ActiveReportsDocument(Document);
            }
        }

        /// <summary>
        /// Collection of parameters which are associated with the report.
        /// Parameters are default values of report fields.
        /// </summary>
        [Browsable(false)]
        public ICollection<IParameter> ReportParameters
        {
            get
            {
                return _parameters;
            }
            set
            {
                _parameters = value;
                Parameters.Clear();
                if (value != null)
                {
                    foreach (IParameter param in value)
                    {
                        Parameter activeReportsParameter = new Parameter();
                        activeReportsParameter.Key = param.Name.TrimStart(_paramPrefix);
                        activeReportsParameter.Prompt = activeReportsParameter.Key;
                        activeReportsParameter.Value = param.Value;
                        activeReportsParameter.Type = DataDynamics.ActiveReports.Parameter.DataType.String;
                        activeReportsParameter.PromptUser = false;
                        activeReportsParameter.QueryCreated = false;
                        Parameters.Add(activeReportsParameter);
                    }
                }
            }
        }

        /// <summary>
        /// <see cref="IReportGenerator"/>
        /// </summary>
        [Browsable(false)]
        public DataDescriptor DataDescriptor
        {
            get
            {
                return this._dataDescriptor;
            }
            set
            {
                this._dataDescriptor = value;
                // A null descriptor throws here; setting it clears cached field lists so the next
                // data initialization rebuilds them.
                this._layoutIdentification.DescriptorGuid = this._dataDescriptor.DescriptorGuid;
                this._utcFields = null;
                this._translatableFields = null;

                ExtendedDataTable table = this._dataDescriptor.GetTable(this.LayoutIdentification.TableName);
                if (table != null)
                {
                    this._reportType = table.ClassType;
                }

                foreach (IReportGenerator subreport in this.GetSubreports())
                {
                    subreport.DataDescriptor = value;
                }
            }
        }

        #endregion

        #region Private methods

        private void DisposeSubreports(bool disposing)
        {
            foreach (ActiveReportsGenerator generator in _subreportsByLayout.Values)
            {
                if (disposing)
                {
                    generator.Dispose();
                }
                else if (generator.Document != null)
                {
                    generator.Document.Dispose();
                }
            }

            if (disposing)
            {
                _subreportsByLayout.Clear();
            }
        }

        /// <summary>
        /// With false the data source is released between runs too; the enumerator is always
        /// disposed.
        /// </summary>
        private void DisposeDataSource(bool disposing)
        {
            if (!disposing)
            {
                DataMember = null;

                if (DataSource is IDisposable)
                {
                    ((IDisposable)DataSource).Dispose();
                }

                DataSource = null;
            }

            if (_dataEnumerator != null)
            {
                _dataEnumerator.Dispose();
                _dataEnumerator = null;
            }
        }

        private int ControlCount()
        {
            int count = 0;

            foreach (Section section in this.Sections)
            {
                count += section.Controls.Count;
            }

            return count;
        }

        /// <summary>
        /// Creates name of section in the ActiveReports structure
        /// in pattern Section[_name][_Type]
        /// for example: Detail
        /// for example: PageHeaderSection1
        /// </summary>
        private string MakeSectionName(SectionArea sectionLocation, string name)
        {
            string typeName = sectionLocation.ToString();
            typeName = CoreUtilities.GetTranslatedStringFromResourceId(typeof(ActiveReportsGenerator), "SectionArea_" + typeName);

            if (!string.IsNullOrEmpty(name))
            {
                typeName = name + "_" + typeName;
            }

            return AdjustControlName(typeName);
        }

        /// <summary>
        /// Removes undesirable characters from the control from the name created.
        /// </summary>
        /// <param name="name">A name to be adjusted to the control</param>
        private string AdjustControlName(string name)
        {
            StringBuilder bname = new StringBuilder(name);
            // Every listed character becomes '_', so "Order.Items" becomes "Order_Items".
            foreach (char c in "*·.,<>?[]{};: ~`!@$%^&()-+:/\\|\"'".ToCharArray())
            {
                bname = bname.Replace(c, '_');
            }

            return bname.ToString();
        }

        /// <summary>
        /// Gets the section of the report at the given location
        /// </summary>
        public Section GetSection(SectionArea location, string sectionName)
        {
            return GetSection(this, location, MakeSectionName(location, sectionName));
        }

        /// <summary>
        /// Validate, if added controls to the report (which has been created in the designer)
        /// correspond to the table selected as a data source for the report.
        /// If there are controls that do not, are removed from the appropriate sections and layouts are saved again.
        /// </summary>
        /// <param name="dataDescriptor">The descriptor of the data source.</param>
        public void CheckReportLayout(DataDescriptor dataDescriptor)
        {
            CreateSubreportStructure(dataDescriptor);
            CheckReportLayout(dataDescriptor, dataDescriptor.MainTable);
        }

        /// <summary>
        /// Validate, if added controls to the report (which has been created in the designer)
        /// correspond to the table selected as a data source for the report.
        /// If there are controls that do not, are removed from the appropriate sections and layouts are saved again.
        /// </summary>
        /// <param name="dataDescriptor">The descriptor of the data source.</param>
        /// <param name="dataTable">The instance of a table containing data.</param>
        private void CheckReportLayout(DataDescriptor dataDescriptor, string tableName)
        {
            string dataField = new string("".ToCharArray());
            Section detailSection = this.GetSection(SectionArea.Detail, null);

            foreach (ARControl control in new ArrayList(this.GetFields(SectionArea.Detail, null)))
            {
                dataField = control.DataField;
                if (dataField != null)
                {
                    bool contains = false;
                    DataTable newTable = _dataDescriptor.DataSchema.Tables[tableName];

                    foreach (DataColumn column in _dataDescriptor.GetSelectedColumns(newTable.TableName))
                    {
                        if (dataField.Equals(column.ColumnName))
                        {
                            contains = true;
                        }
                    }

                    if (!contains)
                    {
                        detailSection.Controls.Remove(control);
                    }
                }
            }
        }

        /// <summary>
        /// Creates a name for fiels and labels.
        /// </summary>
        /// <param name="name">Filed name.</param>
        /// <param name="isLabel">Determines if this a label.</param>
        private string MakeFieldName(string name, bool isLabel)
        {
            // composition of the type determining whether it is a label or a field with its name
            string newName = (isLabel ? "label" : "field") + name;
            return GenerateNewControlName(newName);
        }

        #endregion

        public static void CopyLayout(ActiveReport sourceReport, ActiveReport destinationReport)
        {
            using (Stream stream = new MemoryStream())
            {
                // Save source report to "stream"
                using (XmlWriter xmlWtiter = XmlWriter.Create(stream))
                {
                    sourceReport.SaveLayout(xmlWtiter);
                }

                // Load layout from "stream"
                stream.Seek(0, SeekOrigin.Begin);
                using (XmlReader xmlReader = XmlReader.Create(stream))
                {
                    destinationReport.LoadLayout(xmlReader);
                }
            }
        }

        public static ARControl CloneControl(ARControl control)
        {
            ARControl newControl = Activator.CreateInstance(control.GetType()) as ARControl;

            XmlDocument xmlDocument = new XmlDocument();
            XmlElement element = xmlDocument.CreateElement("control");
            if (((IPersistControl)control).WriteXml(element))
            {
                ((IPersistControl)newControl).ReadXml(element);
            }

            return newControl;
        }

        public static string GetTableName(SubReport reportControl)
        {
            string tableName = reportControl.ReportName;

            // Tag is used to determine which report belongs to SubReport control
            if (string.IsNullOrEmpty(tableName) && reportControl.Tag is string)
            {
                string tag = (string)reportControl.Tag;
                // Strips a leading run of digits and minus signs from the tag, so "12Orders" gives
                // "Orders"; a tag made only of those characters is kept as is.
                int index = 0;
                while (index < tag.Length && "-0123456789".IndexOf(tag[index]) >= 0) index++;
                tableName = index > 0 && index < tag.Length ? tag.Substring(index) : tag;
            }

            return tableName;
        }

        /// <summary>
        /// Makes section from report
        /// </summary>
        public static DataDynamics.ActiveReports.Section GetSection(ActiveReport report, SectionArea sectionArea, string sectionName)
        {
            DataDynamics.ActiveReports.Section section = null;
            DataDynamics.ActiveReports.SectionType type = (DataDynamics.ActiveReports.SectionType)sectionArea;
            foreach (DataDynamics.ActiveReports.Section currentSection in report.Sections)
            {
                if (currentSection.Type == type)
                {
                    // Group sections must match the name; other areas take the first of their
                    // type. For group footers the last match wins, since the loop does not stop.
                    if ((currentSection.Type != DataDynamics.ActiveReports.SectionType.GroupHeader &&
                        currentSection.Type != DataDynamics.ActiveReports.SectionType.GroupFooter) ||
                        string.IsNullOrEmpty(sectionName) || currentSection.Name.Equals(sectionName))
                    {
                        section = currentSection;
                        if (currentSection.Type != DataDynamics.ActiveReports.SectionType.GroupFooter)
                        {
                            break;
                        }
                    }
                }
            }

            // if there no section or group section name cannot be found, and the section is group - we can at least return any group
            if (section == null && !string.IsNullOrEmpty(sectionName))
            {
                // Falls back to any group section when the named one is missing.
                if (sectionArea == SectionArea.GroupHeader || sectionArea == SectionArea.GroupFooter)
                {
                    section = GetSection(report, sectionArea, null);
                }
            }

            return section;
        }

        public event EventHandler<RunningReportEventArgs> NextRecordCompleted;

        public event EventHandler<RunningReportEventArgs> NextPageCompleted;

        private void RaiseEvent(EventHandler<RunningReportEventArgs> handler)
        {
            if (handler != null)
            {
                // The same args object is passed to every handler, which lets a listener request a
                // stop.
                handler(this, this._eventArgs);
            }
        }
    }
}
