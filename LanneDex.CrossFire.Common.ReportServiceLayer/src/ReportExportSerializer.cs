/*
 * Holds a report's export settings, which are lists of exporters and senders, a default exporter
 * name and a file name, and converts them to and from XML. The XmlSerializer is built once,
 * lazily, from every sender type FileSenderFactory reports plus, for each exporter
 * ActiveReportsFactory creates, both the exporter type and the type of its Properties object, so
 * the untyped ArrayList items can round-trip. Overrides keep Component.Site and
 * TextExport.Encoding out of the XML. The two ExportSettings overloads are the entry points: the
 * string overload parses, the object overload writes.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.IO;
using System.Text;
using System.Xml.Serialization;
using DataDynamics.ActiveReports.Export.Text;

namespace LanneDex.CrossFire.Common.ReportServiceLayer
{
    [Serializable]
    public class ReportExportSerializer
    {

        private String _strDefaultExporter;
        private string _strFileName;

        private static XmlSerializer _serializer;

        private ArrayList _alExporters = new ArrayList();
        private ArrayList _alSenders = new ArrayList();

        #region Construction and initialisation
        public ReportExportSerializer()
        {            
        }
        #endregion

        #region Properties

        public ArrayList Exporters
        {
            get { return _alExporters; }

            set { _alExporters = value; }
        }

        public ArrayList Senders
        {
            get { return _alSenders; }

            set { _alSenders = value; }
        }

        public String DefaultExporter
        {
            get {return _strDefaultExporter;}
            set {_strDefaultExporter = value;}
        }

        public string FileName
        {
            get { return _strFileName; }
            set { _strFileName = value; }
        }
        #endregion

        #region E X P O R T S   S E T T I N G S

        public static Type[] GetAllKnownTypes()
        {
            var sendetFactory = new FileSenderFactory();
            Type[] sendersType = FileSenderFactory.GetFileSenderTypes();

            ActiveReportsFactory tmpExportFactory = new ActiveReportsFactory();
            // Enumerate all types, supported by active report engine.
            var enumKnownReportExporterTypes = tmpExportFactory.CreateReportExporters();

            // Two slots per exporter: the exporter type at 2i and its settings type at 2i+1, so
            // three exporters fill six slots.
            Type[] reportExporterTypes = new Type[enumKnownReportExporterTypes.Count * 2];

            int i = 0;

            var enumReportExporterTypes = enumKnownReportExporterTypes.GetEnumerator();
            while (enumReportExporterTypes.MoveNext())
            {
                IReportExporter reportExporter = enumReportExporterTypes.Current;

                reportExporterTypes[i * 2] = reportExporter.GetType();
                reportExporterTypes[i * 2 + 1] = reportExporter.Properties.GetType();
                i++;
            }

            // Sender types come first, then the exporter pairs; with 2 senders and 3 exporters the
            // array holds 2 + 6 = 8 types.
            Type[] types = new Type[sendersType.Length + reportExporterTypes.Length];
            Array.Copy(sendersType, types, sendersType.Length);
            Array.Copy(reportExporterTypes, 0, types, sendersType.Length, reportExporterTypes.Length);

            return types;
        }

        public static XmlAttributeOverrides GetXmlOverrides()
        {
            XmlAttributeOverrides xmlOvrds = new XmlAttributeOverrides();
            XmlAttributes attrs = new XmlAttributes();

            attrs.XmlIgnore = true;
            // Site is excluded for any serialized item derived from Component.
            xmlOvrds.Add(typeof(Component), "Site", attrs);

            attrs = new XmlAttributes();
            attrs.XmlIgnore = true;
            // A text exporter's Encoding is neither written to nor read from the XML.
            xmlOvrds.Add(typeof(TextExport), "Encoding", attrs);

            return xmlOvrds;
        }

        public static ReportExportSerializer ExportSettings(String exportSettings)
        {
            ReportExportSerializer res = null;

            // Null, empty or whitespace-only input returns null rather than an empty settings
            // object; malformed XML lets the serializer's InvalidOperationException propagate.
            if (!String.IsNullOrWhiteSpace(exportSettings))
            {
                using (StringReader outputStream = new StringReader(exportSettings))
                {
                    res = (ReportExportSerializer)Serializer.Deserialize(outputStream);
                }
            }

            return res;
        }
        
        public static string ExportSettings(ReportExportSerializer exportSettings)
        {
            string xml = null;

            // A null argument returns null rather than an empty string.
            if (exportSettings != null)
            {
                using (StringWriter inputStream = new StringWriter(new StringBuilder()))
                {
                    Serializer.Serialize(inputStream, exportSettings);
                    xml = inputStream.ToString();
                }
            }

            return xml;
        }

        public static XmlSerializer Serializer
        {
            get
            {
                // Double-checked lazy creation: the second test inside the lock stops two threads
                // from both building the serializer, which calls GetAllKnownTypes and so creates
                // every exporter. The known-type set is fixed at first use.
                if (_serializer == null)
                {
                    lock (typeof(ReportExportSerializer))
                    {
                        if (_serializer == null)
                        {
                            Type[] knownTypes = GetAllKnownTypes();
                            XmlAttributeOverrides xmlOvrds = GetXmlOverrides();
                            _serializer = new XmlSerializer(typeof(ReportExportSerializer), xmlOvrds, knownTypes, null, null);
                        }
                    }
                }
                return _serializer;
            }
        }

        #endregion
    }
}
