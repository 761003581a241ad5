/*
 * Checks the report generator from layout to exported text: each run test gets a generator from
 * the factory, places labels and fields in the detail section, binds data, runs it and exports the
 * document as tab-separated text to compare with an expected string. Other tests round-trip the
 * report layout, the export settings and the file sender list through their XML and read back what
 * was written. Two tests bind through a data descriptor instead of a bare table, one of them with
 * a subreport over a relation.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.ReportServiceLayer;
using LanneDex.CrossFire.Common.Shared;
using Xunit;

namespace Reports.Tests
{
    public class ReportGeneratorTests
    {
        /// <summary>
        /// A static constructor runs once, before the class is first used, so assemblies are loaded
        /// before any factory call or XML read in these tests.
        /// </summary>
        static ReportGeneratorTests()
        {
            // as the program starts: every assembly of its folder is known to the type manager
            TypeManager.Instance.LoadAllAssemblies(AppDomain.CurrentDomain.BaseDirectory, false);
        }

        /// <summary>
        /// Each call builds a fresh table, so a schema and its data, or a report and the data it
        /// runs over, never share one instance.
        /// </summary>
        private static DataTable Doors()
        {
            var table = new DataTable(string.Empty);
            table.Columns.Add("Name", typeof(string));
            table.Columns.Add("State", typeof(string));
            // The rows' order is the order of the exported lines: Lobby first, then Lab.
            table.Rows.Add("Lobby", "Open");
            table.Rows.Add("Lab", "Closed");
            return table;
        }

        /// <summary>
        /// A constant "Door" label at x 0 and the Name and State columns at x 1 and 2 give each
        /// record one line of three tab-separated cells in that order.
        /// </summary>
        private static ActiveReportsGenerator DoorReport(DataTable doors)
        {
            var report = (ActiveReportsGenerator)new ActiveReportsFactory().CreateReportGenerator();
            report.AddLabel(SectionArea.Detail, null, "Door", LabelStyle.FieldLabel, new PointF(0, 0), null);
            report.AddField(SectionArea.Detail, null, doors.Columns["Name"], new PointF(1, 0), null);
            report.AddField(SectionArea.Detail, null, doors.Columns["State"], new PointF(2, 0), null);
            return report;
        }

        private static string RunAsText(ActiveReportsGenerator report, DataTable data)
        {
            // The data source is set before Run, which reads it to lay out one detail section per
            // row.
            report.DataSource = data;
            report.Run();
            var stream = new MemoryStream();
            // The exporter writes into the memory stream, and the bytes are decoded as UTF-8 to
            // compare as a string.
            new ActiveReportTxtExporter().ExportResult(report.ReportDocument, stream);
            return Encoding.UTF8.GetString(stream.ToArray());
        }

        [Fact]
        public void ReportRunOverItsDataIsExportedAsText()
        {
            using (ActiveReportsGenerator report = DoorReport(Doors()))
            {
                // Two rows give two detail lines, each ending in CRLF: "Door", Lobby, Open, then
                // "Door", Lab, Closed.
                Assert.Equal("Door\tLobby\tOpen\r\nDoor\tLab\tClosed\r\n", RunAsText(report, Doors()));
            }
        }

        [Fact]
        public void StoredLayoutRunsAsTheReportItWasSavedFrom()
        {
            string layout;
            using (ActiveReportsGenerator report = DoorReport(Doors()))
            {
                // The layout is read before the first generator is disposed, so the stored report
                // gets nothing from it but this XML.
                layout = report.GetXmlEncodedLayout();
            }

            using (var stored = (ActiveReportsGenerator)new ActiveReportsFactory().CreateReportGenerator())
            {
                stored.SetXmlEncodedLayout(layout);

                Assert.Equal("Door\tLobby\tOpen\r\nDoor\tLab\tClosed\r\n", RunAsText(stored, Doors()));
            }
        }

        [Fact]
        public void ExportSettingsComeBackFromTheirXml()
        {
            var settings = new ReportExportSerializer { DefaultExporter = "PDF", FileName = "doors" };
            settings.Exporters.Add(new ActiveReportPdfExporter());
            settings.Exporters.Add(new ActiveReportTxtExporter());

            // The inner call turns the settings into XML and the outer call reads that XML back
            // into a new object.
            ReportExportSerializer read = ReportExportSerializer.ExportSettings(ReportExportSerializer.ExportSettings(settings));

            Assert.Equal("PDF", read.DefaultExporter);
            Assert.Equal("doors", read.FileName);
            // The exporters come back in the order they were added, each as its own type.
            Assert.IsType<ActiveReportPdfExporter>(read.Exporters[0]);
            Assert.IsType<ActiveReportTxtExporter>(read.Exporters[1]);
        }

        [Fact]
        public void SenderListComesBackFromItsXml()
        {
            var factory = new FileSenderFactory();
            var saver = new FileSaver { FolderName = "reports", AllowOverwrite = false };

            var read = new List<IFileSender>(factory.CreateFileSenders(factory.EncodeFileSenders(new[] { saver })));

            Assert.Single(read);
            var readSaver = Assert.IsType<FileSaver>(read[0]);
            Assert.Equal("reports", readSaver.FolderName);
            Assert.False(readSaver.AllowOverwrite);
        }

        [Fact]
        public void ReportRunsOverTheFetchedDataOfItsDescriptor()
        {
            var schema = new DataSet();
            // Clone copies the columns but no rows, so the schema is empty; both tables take the
            // name "Door" that the descriptor uses.
            schema.Tables.Add(Doors().Clone());
            schema.Tables[0].TableName = "Door";
            var data = new DataSet();
            data.Tables.Add(Doors());
            data.Tables[0].TableName = "Door";
            var descriptor = new DataDescriptor("Door", null, null, schema, "Door");

            using (var report = (ActiveReportsGenerator)new ActiveReportsFactory().CreateReportGenerator())
            {
                // The subreport structure is built from the descriptor before any field is added.
                report.CreateSubreportStructure(descriptor);
                report.AddField(SectionArea.Detail, null, schema.Tables["Door"].Columns["Name"], new PointF(0, 0), null);
                report.AddField(SectionArea.Detail, null, schema.Tables["Door"].Columns["State"], new PointF(1, 0), null);
                report.SetDataSource(new DataSource(descriptor, data));

                report.Run();

                var stream = new MemoryStream();
                new ActiveReportTxtExporter().ExportResult(report.ReportDocument, stream);
                // No label is placed here, so each line holds only the name and the state.
                Assert.Equal("Lobby\tOpen\r\nLab\tClosed\r\n", Encoding.UTF8.GetString(stream.ToArray()));
            }
        }

        private static DataSet DoorsWithEvents()
        {
            var data = new DataSet();
            DataTable doors = data.Tables.Add("Door");
            doors.Columns.Add("Id", typeof(int));
            doors.Columns.Add("Name", typeof(string));
            DataTable events = data.Tables.Add("Event");
            events.Columns.Add("DoorId", typeof(int));
            events.Columns.Add("Text", typeof(string));
            // The relation links Door.Id to Event.DoorId under the name MakeRelationName gives,
            // and schema and data both carry it, since each comes from this method.
            data.Relations.Add(DataDescriptor.MakeRelationName("Door", "Event"), doors.Columns["Id"], events.Columns["DoorId"]);
            return data;
        }

        [Fact]
        public void SubreportShowsTheChildRowsOfEachRecord()
        {
            DataSet schema = DoorsWithEvents();
            DataSet data = DoorsWithEvents();
            data.Tables["Door"].Rows.Add(1, "Lobby");
            data.Tables["Door"].Rows.Add(2, "Lab");
            data.Tables["Event"].Rows.Add(1, "Forced open");
            data.Tables["Event"].Rows.Add(2, "Held open");
            data.Tables["Event"].Rows.Add(1, "Closed");
            var descriptor = new DataDescriptor("Door", null, null, schema, "Door");
            // The descriptor selects the Event table before the structure is built, so
            // GetSubreport("Event") can find a subreport for it.
            descriptor.SelectTable("Event");

            using (var report = (ActiveReportsGenerator)new ActiveReportsFactory().CreateReportGenerator())
            {
                report.CreateSubreportStructure(descriptor);
                report.AddField(SectionArea.Detail, null, schema.Tables["Door"].Columns["Name"], new PointF(0, 0), null);
                IReportGenerator events = report.GetSubreport("Event");
                events.AddField(SectionArea.Detail, null, schema.Tables["Event"].Columns["Text"], new PointF(0.5f, 0), null);
                // The subreport control sits at y 0.3 below the name and refers to the subreport
                // by its layout identification.
                report.AddSubReportControl(SectionArea.Detail, null, new PointF(0, 0.3f), events.LayoutIdentification);
                report.SetDataSource(new DataSource(descriptor, data));

                report.Run();

                var stream = new MemoryStream();
                new ActiveReportTxtExporter().ExportResult(report.ReportDocument, stream);
                // Lobby (Id 1) is followed by its events with DoorId 1 in the order they were
                // added, Forced open then Closed; Lab (Id 2) is followed by Held open.
                Assert.Equal("Lobby\r\nForced open\r\nClosed\r\nLab\r\nHeld open\r\n", Encoding.UTF8.GetString(stream.ToArray()));
            }
        }
    }
}
