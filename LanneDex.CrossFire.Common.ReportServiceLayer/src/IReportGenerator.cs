/*
 * Builds, fills and runs a report. A generator holds a layout made of sections, and each section
 * is addressed by a SectionArea together with a section name. Layout and data schema can
 * round-trip as XML strings, and subreports are child generators of the same interface. After a
 * data source is set, Run produces a result that can be saved, loaded or exported, and the record
 * and page events report progress during the run.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using LanneDex.CrossFire.Common.Shared;

namespace LanneDex.CrossFire.Common.ReportServiceLayer
{
    /// <summary>
    /// Lists the section areas in layout order, from the report header down to the report footer; a
    /// section name picks one section within an area.
    /// </summary>
    public enum SectionArea
    {
        ReportHeader,
        PageHeader,
        GroupHeader,
        Detail,
        GroupFooter,
        PageFooter,
        ReportFooter,
    }

    public enum PageOrientation
    {
        Default,
        Portrait,
        Landscape
    }

    /// <summary>
    /// Styles taken by the AddLabel overload that is given literal text rather than a DataColumn.
    /// </summary>
    public enum LabelStyle
    {
        FieldLabel,
        RecordTitle,
        SubreportTitle,
        ReportTitle
    }

    /// <summary>
    /// String constants of the same type as the groupBy argument of SetGroupSection; GroupByNone is
    /// the empty string.
    /// </summary>
    public static class ReportConstant
    {
        public const string GroupByRecord = "#";        // every record
        public const string GroupByNone = "";
    }

    /// <summary>
    /// Implementations are disposable and are marked CLS-compliant, unlike the engine interfaces,
    /// which are marked non-compliant.
    /// </summary>
    [CLSCompliant(true)]
    public interface IReportGenerator : IDisposable
    {
        // Layout
        string TableName { get; }					// name of the main table, NOT subreport
        ReportIdentification LayoutIdentification { get; }
        bool UseGroupHeader { get; set; }
        float LayoutWidth { get; set; }
        int PageCountLimit { get; set; }
        PageOrientation PageOrientation { get; set; }

        DataDescriptor DataDescriptor { get; set; }
        IReportDocument ReportDocument { get; }
        ICollection<IParameter> ReportParameters { get; set; }

        /// <summary>
        /// Progress events that carry RunningReportEventArgs; handlers must be attached before Run,
        /// or they miss the events already raised.
        /// </summary>
        event EventHandler<RunningReportEventArgs> NextRecordCompleted;
        event EventHandler<RunningReportEventArgs> NextPageCompleted;

        // encoded layout
        void SetXmlEncodedLayout(string encodedLayout);
        string GetXmlEncodedLayout();

        /// <summary>
        /// Unlike the layout pair, the data schema pair needs an IDataDescriptorSerializer for both
        /// writing and reading.
        /// </summary>
        void SetXmlEncodedDataSchema(string encodedDataSchema, IDataDescriptorSerializer serializer);
        string GetXmlEncodedDataSchema(IDataDescriptorSerializer serializer);

        bool IsSubreport { get; }
        /// <summary>
        /// Subreports are looked up by ReportIdentification or by table name; AddSubreport returns
        /// the new child as another IReportGenerator, and its IsSubreport sets it apart from the
        /// main report.
        /// </summary>
        IReportGenerator AddSubreport(ReportIdentification layoutIdentification);
        ICollection<IReportGenerator> GetSubreports();
        IReportGenerator GetSubreport(ReportIdentification layoutIdentification);
        IReportGenerator GetSubreport(string tableName);
        IReportGenerator FindSubreport(ReportIdentification layoutIdentification);
        void CreateSubreportStructure(DataDescriptor dataDescriptor);

        void Clear();

        // section
        ICollection GetFields(SectionArea sectionLocation, string sectionName);

        /// <summary>
        /// Each Add method places an element at a PointF location in the section given by area and
        /// name, and returns it typed as object, the type that GetFieldName accepts.
        /// </summary>
        object AddField(SectionArea sectionLocation, string sectionName, DataColumn column, PointF location, string format);
        object AddLabel(SectionArea sectionLocation, string sectionName, string labelText, LabelStyle style, PointF location, float? maxWidth);
        object AddLabel(SectionArea sectionLocation, string sectionName, DataColumn column, PointF location, float? maxWidth);
        object AddHorizontalLine(SectionArea sectionLocation, string sectionName, PointF location, float length, Color color);
        object AddSubReportControl(SectionArea sectionLocation, string sectionName, PointF location, ReportIdentification SubReportLayoutIdent);
        void RemoveField(DataColumn column);

        string GetFieldName(Object field);

        void AddReportSection(string name);
        void AddPageSection(string name);

        void CheckReportLayout(DataDescriptor dataDescriptor);

        void AddGroupSection(string name);
        void SetGroupSection(string name, string groupBy);

        void MinimizeSection(SectionArea sectionLocation, string sectionName);
        void SetSectionHeight(SectionArea sectionLocation, string sectionName, float height);
        float CountSectionHeight(SectionArea sectionLocation, string sectionName);

        void MergeReportForm(IReportGenerator reportForm);

        // data
        bool IsDataSourceDefined { get; }

        /// <summary>
        /// The second overload also names the main table of the data source.
        /// </summary>
        void SetDataSource(DataSource dataSource);
        void SetDataSource(DataSource dataSource, string mainTable);

        // report results
        void Run();
        /// <summary>
        /// This overload takes parameters of the same IParameter type held in ReportParameters.
        /// </summary>
        void Run(ICollection<IParameter> parameters);
        void Stop();

        /// <summary>
        /// A result can be saved to a stream and loaded back, or exported to a file in a format
        /// named by a string.
        /// </summary>
        void SaveResult(Stream outputStream);
        void LoadResult(Stream inputStream);
        void Export(string fileName, string format);
    }
}
