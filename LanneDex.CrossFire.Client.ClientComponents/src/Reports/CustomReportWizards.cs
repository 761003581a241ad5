using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.ReportServiceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.Shared;
using System.Data;

namespace LanneDex.CrossFire.Client.ClientComponents.Reports
{
    /// <summary>
    /// Creates an empty report layout.
    /// </summary>
    class SimpleEmptyWizard : IReportWizard
    {
        /// <summary>
        /// No layout factory for this one.
        /// </summary>
        public Type ReportFactoryType { get { return null; } }

        /// <summary>
        /// Name of this instance.
        /// </summary>
        public string Name { get { return "SimpleEmptyWizard"; } }

        /// <summary>
        /// Generate an empty report.
        /// </summary>
        public bool CreateReportLayout(IReportGenerator report, DataDescriptor dataDescriptor)
        {
            // The subreport structure is built before the page section is added, so the page
            // section belongs to a report that already has its structure.
            report.CreateSubreportStructure(dataDescriptor);
            report.AddPageSection("");

            return true;
        }
    }

    /// <summary>
    /// Creates a simple multi-line layout
    /// </summary>
    class SimpleMultilineWizard : SimpleWizard, IReportWizard
    {
        /// <summary>
        /// Name of this instance.
        /// </summary>
        public override string Name { get { return "SimpleMultiLineWizard"; } }

        /// <summary>
        /// Simple Multiline layout.
        /// </summary>
        protected override PointF AddSimpleLayout(IReportGenerator report, DataDescriptor descriptor,
            ExtendedDataTable table, bool hasNested, IReportGenerator parentReport)
        {
            return MakeMultilineLayout(report, descriptor, table, parentReport);
        }

        /// <summary>
        /// Add a record separator if level zero
        /// </summary>
        protected override PointF AddRecordSeparator(IReportGenerator report, PointF separatorLocation, int level, bool hasSubreports)
        {
            // Only top-level records get a separator; nested records would otherwise add a line on
            // every child row.
            if (level == 0)
                separatorLocation = MakeRecordSeparator(report, separatorLocation);

            return separatorLocation;
        }
    }

    /// <summary>
    /// Creates a simple tabular layout
    /// </summary>
    class SimpleTabularWizard : SimpleWizard, IReportWizard
    {
        /// <summary>
        /// Name of this instance.
        /// </summary>
        public override string Name { get { return "SimpleTabularWizard"; } }

        /// <summary>
        /// Tabular or multiline layout, depending on join type.
        /// </summary>
        protected override PointF AddSimpleLayout(IReportGenerator report, DataDescriptor descriptor, ExtendedDataTable table,
            bool hasNested, IReportGenerator parentReport)
        {
            PointF nextLocation;

            // With nested subreports, only a bridge table joining exactly two selected tables
            // keeps the tabular form; any other nested table falls back to multi-line so its
            // subreports get their own lines.
            if (hasNested)
            {
                if (table.IsBridge && descriptor.CountSelectedTables(ChildCollectionAccess.Reportable, table) == 2)
                    nextLocation = MakeTabularLayout(report, descriptor, table, parentReport);
                else
                    nextLocation = MakeMultilineLayout(report, descriptor, table, parentReport);
            }
            else
                nextLocation = MakeTabularLayout(report, descriptor, table, parentReport);

            return nextLocation;
        }

        /// <summary>
        /// Add a record separator if level zero and subreports are present
        /// </summary>
        protected override PointF AddRecordSeparator(IReportGenerator report, PointF separatorLocation, int level, bool hasSubreports)
        {
            // Both sides are bool, so the non-short-circuit & gives the same result as &&.
            if (level == 0 & hasSubreports)
                separatorLocation = MakeRecordSeparator(report, separatorLocation);

            return separatorLocation;
        }
    }

    /// <summary>
    /// Simple wizard framework.
    /// </summary>
    [CLSCompliant(false)]
    public abstract class SimpleWizard
    {
        // limit for field length considered medium
        private const int _mediumFieldLength = 150;
        // limit for field length considered large
        private const int _largeFieldLength = 300;
        // default label colon
        private const char _defLabelColon = ':';

        /// <summary>
        /// No layout factory by default.
        /// </summary>
        public virtual Type ReportFactoryType { get { return null; } }

        /// <summary>
        /// All paddings and widths below are in inches, the same unit as LayoutWidth.
        /// </summary>
        private float _columnPadding = 0.1f;
        /// <summary>
        /// Padding to use between columns, in inches.
        /// </summary>
        public float ColumnPadding { get { return _columnPadding; } set { _columnPadding = value; } }

        private float _rowPadding = 0.1f;
        /// <summary>
        /// Padding to use between rows, in inches.
        /// </summary>
        public float RowPadding { get { return _rowPadding; } set { _rowPadding = value; } }

        private float _nestedPadding = 0.4f;
        /// <summary>
        /// Padding to set indentation of nested subreports, in inches.
        /// </summary>
        public float NestedPadding { get { return _nestedPadding; } set { _nestedPadding = value; } }

        /// <summary>
        /// Minimum size of data field, in inches.
        /// </summary>
        private float _minFieldWidth = 1.0f;
        public float MinFieldWidth { get { return _minFieldWidth; } set { _minFieldWidth = value; } }

        /// <summary>
        /// Default width of tabulation for columns, in inches.
        /// </summary>
        private float _defTabWidth = 3.0f;
        public float TabulationWidth { get { return _defTabWidth; } set { _defTabWidth = value; } }

        /// <summary>
        /// The name of the layout generated by this instance.
        /// </summary>
        public abstract string Name { get; }

        /// <summary>
        /// The report generation logic.
        /// </summary>
        public bool CreateReportLayout(IReportGenerator report, DataDescriptor dataDescriptor)
        {
            // Stays false when the main subreport cannot be found, so the caller can tell that no
            // layout was built.
            bool retResult = false;

            // create subreport structure
            report.CreateSubreportStructure(dataDescriptor);

            // find the main subreport and create its layout
            IReportGenerator subreport = report.FindSubreport(
                new ReportIdentification(dataDescriptor));
            if (subreport != null)
            {
                subreport.AddPageSection(null);
                retResult = BuildReportLayouts(subreport, dataDescriptor.GetMainTable(),
                    dataDescriptor, 0, report);
            }

            return retResult;
        }

        /// <summary>
        /// Create the layout implementation appropriate for the join relationship
        /// of the table being printed.
        /// </summary>
        private bool BuildReportLayouts(IReportGenerator report, ExtendedDataTable rptTable,
            DataDescriptor dataDescriptor, int level, IReportGenerator parentReport)
        {
            PointF nextLocation = new PointF();
            bool retResult = true;
            // Computed before the loops, so AddSimpleLayout and AddRecordSeparator see whether
            // this level has children.
            bool hasSubreports = report.GetSubreports().Count > 0;
            // Level 0 is the main report and level 1 its direct children; indentation starts only
            // from level 2. Example: NestedPadding 0.4 gives 0 at level 1 and 0.4 at level 2.
            float nestedPadding = level > 1 ? NestedPadding : 0;

            foreach (IReportGenerator subreport in report.GetSubreports())
            {
                ExtendedDataTable table = dataDescriptor.GetTable(subreport.TableName);
                if (table == null)
                    retResult = false;
                else
                {
                    // Children are built first (depth-first) so their final LayoutWidth is known
                    // before this report is sized. The recursive call comes first in the && so it
                    // always runs, even after an earlier failure.
                    retResult = BuildReportLayouts(subreport, table, dataDescriptor, level + 1, report) && retResult;
                    // check for paged body width
                    if (subreport.LayoutWidth + nestedPadding > report.LayoutWidth)
                    {
                        // A child wider than its parent, once indented, widens the parent and
                        // switches it to landscape. Example: child 7.5 with padding 0.4 gives a
                        // parent of 7.9.
                        report.LayoutWidth = subreport.LayoutWidth + nestedPadding;
                        report.PageOrientation = PageOrientation.Landscape;
                    }
                }
            }

            // add the simple data fields and any sub report on separate lines
            nextLocation = AddSimpleLayout(report, dataDescriptor, rptTable, hasSubreports, parentReport);
            nextLocation.X += nestedPadding;

            foreach (IReportGenerator subreport in report.GetSubreports())
            {
                nextLocation = AddSubReport(report, new SizeF(nestedPadding, 2 * RowPadding),
                    nextLocation, subreport.LayoutIdentification);
            }

            // add a record separator if needed
            PointF separatorLocation = new PointF(
                Math.Max(0, level - 1) * NestedPadding, nextLocation.Y);
            separatorLocation = this.AddRecordSeparator(report, separatorLocation,
                level, hasSubreports);

            // The body ends at the separator's final Y, so each record is exactly as tall as its
            // content plus separator.
            report.SetSectionHeight(SectionArea.Detail, null, separatorLocation.Y);

            return retResult;
        }

        /// <summary>
        /// Sub classes overwrite this method to format the simple data tables.
        /// </summary>
        protected abstract PointF AddSimpleLayout(IReportGenerator report, DataDescriptor descriptor,
            ExtendedDataTable table, bool hasNested, IReportGenerator parentReport);

        /// <summary>
        /// Add the nested subreport.
        /// </summary>
        protected PointF AddSubReport(IReportGenerator report, SizeF padding,
            PointF subreportLocation, ReportIdentification subeportLayoutIdent)
        {
            subreportLocation.X = padding.Width;
            subreportLocation.Y += padding.Height;

            // add field in body section
            SizeF subreportSize = new SizeF(report.LayoutWidth - padding.Width -
                ColumnPadding, 1.0f);

            // create a field to print subreport
            ReportField fieldSubreport = new ReportField(report.AddSubReportControl(SectionArea.Detail,
                null, subreportLocation, subeportLayoutIdent));
            fieldSubreport.Size = subreportSize;
            subreportLocation.Y += fieldSubreport.Size.Height;

            return subreportLocation;
        }

        /// <summary>
        /// Sub classes overwrite this method to decide when a record separator is added
        /// after the body of a record.
        /// </summary>
        protected abstract PointF AddRecordSeparator(IReportGenerator report, PointF separatorLocation,
            int level, bool hasSubreports);

        /// <summary>
        /// Simple tabular layout.
        /// </summary>
        /// <remarks>
        /// <para>Creates a simple tabular layout for the report, with a label for each field
        /// that is being printed into the report. These labels are placed in a group header
        /// section for the report, and the fields themselves are placed underneath the label
        /// in the report's body.</para>
        /// <para>The standard report padding for column and rows, and the menimum field width
        /// are used when building the layout.</para>
        /// </remarks>
        protected PointF MakeTabularLayout(IReportGenerator report, DataDescriptor descriptor,
            ExtendedDataTable table, IReportGenerator parentReport)
        {
            float bodyWidth = 0.0f;
            PointF labelLocation = new PointF(0, 0);
            PointF fieldLocation = new PointF(0, 0);
            PointF finalSize = new PointF(0, 0);
            PointF nextLocation = new PointF(0, 0);

            // use the single parent table if there is one, otherwise the table itself
            ExtendedDataTable groupTable = table.Table.ParentRelations.Count == 1 ? descriptor.GetTable(
                table.Table.ParentRelations[0].ParentTable.TableName) : table;
            // group header placement
            IReportGenerator target = (groupTable.IsBridge) ? parentReport : report;

            // make a group section with the class type name
            string groupName = GetTypeName(table.ClassTypeName);
            target.AddGroupSection(groupName);
            target.UseGroupHeader = true;

            // label the table in the group header
            if (!table.IsBridge || report.GetSubreports().Count == 0)
            {
                if (report.UseGroupHeader)
                {
                    // label the table in the group header
                    ReportField typeLabel = AddTypeLabel(report, SectionArea.GroupHeader,
                        null, table, LabelStyle.RecordTitle, labelLocation);
                    labelLocation.Y += typeLabel.Size.Height + RowPadding;
                }

                // find and add all the columns for the table into report in a single line
                List<ReportField> fields = new List<ReportField>();
                IEnumerable<DataColumn> columns = descriptor.GetSelectedColumns(table.Table.TableName).
                    OfType<DataColumn>();

                // for a twin-table bridge, print all from the join's parent table in the empty space
                if (groupTable.IsBridge)
                    columns = columns.Concat(descriptor.GetSelectedColumns(groupTable.Table.TableName));

                foreach (DataColumn column in columns)
                {
                    ReportField fieldControl = new ReportField(report.AddField(
                        SectionArea.Detail, null, column, fieldLocation,
                        descriptor.GetColumn(column.Table.TableName, column.ColumnName).DefaultFormat));
                    ReportField labelField;

                    float columnWidth = MinFieldWidth;
                    // widen large and medium fields
                    if (IsFieldLarge(column))
                        columnWidth *= 2;
                    else if (IsFieldMedium(column))
                        columnWidth *= 1.5f;

                    if (target.UseGroupHeader)
                        labelField = new ReportField(target.AddLabel(SectionArea.GroupHeader, null,
                            column, labelLocation, columnWidth));
                    else
                        labelField = new ReportField(target.AddLabel(SectionArea.PageHeader, null,
                            column, labelLocation, columnWidth));

                    // Boolean columns shrink to their label width but never grow past the computed
                    // column width.
                    if (IsFieldShort(column)) // shrink short field width
                        columnWidth = Math.Min(columnWidth, labelField.Size.Width);

                    fieldControl.Size = new SizeF(columnWidth, fieldControl.Size.Height);
                    labelField.Size = new SizeF(columnWidth, labelField.Size.Height);

                    // get next tabulation column location
                    fieldLocation.X += fieldControl.Size.Width + ColumnPadding;
                    finalSize.X = fieldControl.Size.Width;
                    finalSize.Y = fieldControl.Size.Height;
                    // The body width tracks the right edge of the last label, so it includes every
                    // column but the trailing padding.
                    bodyWidth = labelLocation.X + labelField.Size.Width;
                    labelLocation.X = bodyWidth + ColumnPadding;

                    // remember for sizing before/after adding end of list items
                    fields.Add(labelField);
                    fields.Add(fieldControl);
                }

                // check if we exceeded report's width or we need to adjust column widths to match report width
                if (bodyWidth > report.LayoutWidth)
                {
                    report.PageOrientation = PageOrientation.Landscape;
                    target.PageOrientation = PageOrientation.Landscape;

                    // This repeats the outer test and is always true here.
                    if (bodyWidth > report.LayoutWidth)
                    {
                        target.LayoutWidth = report.LayoutWidth = bodyWidth + ColumnPadding;
                    }
                }

                // if the body fits the report's width, make it all stretch-out evenly
                if (bodyWidth < report.LayoutWidth)
                {
                    float scaleFactor = (report.LayoutWidth - ColumnPadding) / bodyWidth;

                    foreach (ReportField fld in fields)
                    {
                        fld.Location = new PointF((fld.Location.X) * scaleFactor, fld.Location.Y);
                        fld.Size = new SizeF(fld.Size.Width * scaleFactor, fld.Size.Height);
                    }
                }

                report.MinimizeSection(SectionArea.Detail, null);
                nextLocation.Y = fieldLocation.Y + finalSize.Y;
            }

            return nextLocation;
        }

        /// <summary>
        /// Create a multi-line layout, with a tabulation specific for the report.
        /// </summary>
        protected PointF MakeMultilineLayout(IReportGenerator report, DataDescriptor descriptor,
            ExtendedDataTable table, IReportGenerator parentReport)
        {
            ICollection<DataColumn> columns = descriptor.GetSelectedColumns(table.Table.TableName);
            // default tab width available to us
            float currentTabWidth = TabulationWidth;

            // calculate number of tabulations in body width
            int tabulations = (int)((report.LayoutWidth / currentTabWidth) + 0.5f);

            // make a group section with the class type name
            string groupName = GetTypeName(table.ClassTypeName);
            report.SetGroupSection(groupName, "#");
            report.UseGroupHeader = true;

            // With fewer columns than tabs, the tabs are widened up to 1.5 times the default.
            // Example: 7.5 wide, 3 tabs, 2 columns gives min(4.5, 3.75) = 3.75, and 7.5 / 3.75 = 2
            // tabs.
            if (tabulations > columns.Count && columns.Count > 0)
            {
                // not enough columns to fill a line, make sure we have enough space
                tabulations = columns.Count;
                currentTabWidth = Math.Min(
                    1.5f * currentTabWidth, report.LayoutWidth / tabulations);
                tabulations = (int) (report.LayoutWidth / currentTabWidth);
            }
            // make sure the tabulation width is adapted to the report width
            currentTabWidth = report.LayoutWidth / tabulations;

            // calculate the starting locations
            // current location
            PointF fieldLocation = new PointF(0, RowPadding);
            // location for label
            PointF labelLocation = fieldLocation;
            // next location after printing all the data columns
            PointF nextLocation = new PointF(0, 0);
            // starting location after the table's label
            PointF bodyStarting = new PointF(ColumnPadding, RowPadding);

            // label the table in the group header, in a single line
            LabelStyle tableLabelStyle = descriptor.MainTable == table.Table.TableName ?
                LabelStyle.ReportTitle : LabelStyle.RecordTitle;
            ReportField tableLabel = AddTypeLabel(report, SectionArea.GroupHeader,
                null, table, tableLabelStyle, new PointF(0, 1.5f * RowPadding));

            // keep track of size of the data label
            float finalRowHeight = 0.0f;
            int currentTab = 0;
            float shortOffset = 0.0f;
            bool useGroupHeader = true;
            // minimum width a data field needs to share a tabulation with its label
            float minimumFieldWidth = currentTabWidth / 3f;

            foreach (DataColumn column in columns)
            {
                // The label takes about a third of a tab and the field the rest. Example: tab 2.5
                // with padding 0.1 gives a label of 0.783 and a field of 1.567.
                float columnWidth = currentTabWidth / 3f - ColumnPadding / 2f;
                float fieldWidth = currentTabWidth - columnWidth - 1.5f * ColumnPadding;
                bool isShort = IsFieldShort(column);

                // check if we runned out of current line and new one must be created
                if (!isShort && shortOffset > 0)
                {
                    shortOffset = 0;
                    ++currentTab;
                }

                // The line is full, so a new row starts. Any wrap means the group header section
                // is kept.
                if (currentTab >= tabulations)
                {
                    labelLocation.Y += finalRowHeight + RowPadding;
                    fieldLocation.Y += finalRowHeight + RowPadding;
                    finalRowHeight = 0;
                    currentTab = 0;
                    useGroupHeader = false;
                }

                // reset location and print data column label
                labelLocation.X = currentTab * currentTabWidth + shortOffset;
                fieldLocation.X = currentTab * currentTabWidth + shortOffset +
                    columnWidth + ColumnPadding / 2;

                // add the label with specified maximum width
                ReportField labelControl = new ReportField(report.AddLabel(
                    SectionArea.Detail, null, column.Caption + _defLabelColon,
                    LabelStyle.FieldLabel, labelLocation, columnWidth));

                // The field is pushed only when the label overflows its slot by more than one
                // padding, and the field shrinks by the same amount so it still ends on the tab
                // boundary.
                if (labelControl.Size.Width > (columnWidth + ColumnPadding))
                {
                    // push field to the right if label overreaches
                    fieldLocation.X += labelControl.Size.Width - columnWidth;
                    fieldWidth -= labelControl.Size.Width - columnWidth;
                }

                // check if the field still fits beside its label
                if (fieldWidth < minimumFieldWidth)
                {
                    // if not, go ahead with small columns
                    if (shortOffset > 0)
                    {
                        ++currentTab;
                        shortOffset = 0;
                    }

                    // if we are going to need new line for large fields, just go ahead do somewhat
                    // smaller tabulation width
                    if (tabulations > 1)
                    {
                        if ((currentTab + 1) >= tabulations)
                        {
                            labelLocation.Y += finalRowHeight + RowPadding;
                            labelLocation.X = 0;
                            fieldLocation.Y += finalRowHeight + RowPadding;
                            finalRowHeight = 0;
                            currentTab = 0;
                            useGroupHeader = false;

                            // reset previous label location
                            labelControl.Location = labelLocation;
                        }

                        labelControl.Size = new SizeF(currentTabWidth - ColumnPadding, labelControl.Size.Height);

                        // recalculate the data column's width
                        fieldWidth = currentTabWidth - ColumnPadding;
                        ++currentTab;
                        fieldLocation.X = currentTab * currentTabWidth;
                    }
                    else
                    {
                        labelControl.Size = new SizeF(columnWidth, labelControl.Size.Height);
                        // recalculate the data column's width
                        fieldWidth = currentTabWidth - columnWidth - ColumnPadding;
                        fieldLocation.X = columnWidth;
                    }
                }

                ReportField fieldControl = new ReportField(report.AddField(SectionArea.Detail,
                    null, column, fieldLocation,
                    descriptor.GetColumn(table.Table.TableName, column.ColumnName).DefaultFormat));
                if (!isShort)
                {
                    fieldControl.Size = new SizeF(fieldWidth, fieldControl.Size.Height);
                }

                // calculate next position
                if (isShort && shortOffset == 0)
                {
                    // The first short field fills the left half of a tab; the second completes it
                    // and moves on a tab.
                    shortOffset = currentTabWidth / 2;
                }
                else
                {
                    shortOffset = 0;
                    ++currentTab;
                }

                // calculate maximum line height
                finalRowHeight = Math.Max(finalRowHeight, Math.Max(
                    labelControl.Size.Height, fieldControl.Size.Height));
            }

            // remove label section if we don't need one
            if (useGroupHeader)
            {
                report.SetGroupSection(groupName, "");
                report.MinimizeSection(SectionArea.Detail, null);
            }
            else
                report.SetSectionHeight(SectionArea.Detail, null,
                    1.5f * RowPadding);

            bodyStarting.Y = fieldLocation.Y + finalRowHeight;
            return bodyStarting;
        }

        /// <summary>
        /// Create a record separator - a horizontal line followed by a small gap for the next
        /// parent record.
        /// </summary>
        protected PointF MakeRecordSeparator(IReportGenerator report, PointF separatorLocation)
        {
            // make vertical padding first
            separatorLocation.Y += RowPadding;

            // horizontal line separator - short one
            report.AddHorizontalLine(SectionArea.Detail, null, separatorLocation, 12.0f, Color.Black);
            // The black rule is 12 inches long and is not tied to the report width.
            separatorLocation.Y += 2 * RowPadding;

            // horizontal transperent line to force a line gap for next record
            object controlLine = report.AddHorizontalLine(SectionArea.Detail, null,
                separatorLocation, report.LayoutWidth, Color.Transparent);
            ReportField separatorField = new ReportField(controlLine);
            separatorLocation.Y += RowPadding;

            return separatorLocation;
        }

        private ReportField AddTypeLabel(IReportGenerator report, SectionArea section,
            string sectionName, ExtendedDataTable table, LabelStyle labelStyle, PointF labelLocation)
        {
            string result = table.DisplayName;
            if (labelStyle == LabelStyle.ReportTitle)
                result = result.ToUpper();

            ReportField labelField = new ReportField(
                report.AddLabel(section, sectionName, result, labelStyle, labelLocation, null));
            // Type labels are forced to 6 inches wide, whatever their text.
            labelField.Size = new SizeF(6.0f, labelField.Size.Height);

            return labelField;
        }

        private string GetTypeName(string typeName)
        {
            string typeFriendlyName = typeName;
            Type type = TypeManager.Instance[typeName];

            // Unknown types fall back to the last dot-separated segment of the name, or the whole
            // name when it has no dot.
            if (type != null)
                typeFriendlyName = CoreUtilities.GetTranslatedNameFromType(type);
            else
                typeFriendlyName = typeName.Substring(typeName.LastIndexOf(".") + 1);

            return typeFriendlyName;
        }

        private bool IsFieldShort(DataColumn column)
        {
            return column.DataType.Equals(typeof(Boolean)) ||
                column.DataType.Equals(typeof(Boolean));
        }

        private bool IsFieldMedium(DataColumn column)
        {
            // The medium range is [150, 300); DateTime counts as medium at any length.
            return (column.MaxLength >= _mediumFieldLength && column.MaxLength < _largeFieldLength) ||
                column.DataType.Equals(typeof(DateTime));
        }

        private bool IsFieldLarge(DataColumn column)
        {
            // MaxLength is -1 for unlimited columns, so those are never large or medium by length.
            return column.MaxLength >= _largeFieldLength;
        }
    }
}
