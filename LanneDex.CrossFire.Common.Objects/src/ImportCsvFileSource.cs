/*
 * Imports CSV files by turning them, as they are read, into the XML stream that the XML file
 * source base class works on. ConfigInfo extends the base configuration with a culture, a fallback
 * element tag and a duplicate-column switch, and sets the file pattern to *.csv. ReadFile builds a
 * CsvToXmlStream from the handler's file name and these settings and returns it as the input. When
 * that stream pumps, it reads the header row, cleans the column names, may merge columns that
 * share a name, and writes each data row as one element through a DataExportWriter onto
 * OutputStream. CountRecords opens the file on its own and leaves out the header row.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlTypes;
using System.Globalization;
using System.IO;
using System.Text;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using System.Runtime.InteropServices;
using System.ComponentModel;
using LanneDex.CrossFire.Common.Objects.Properties;
using System.Runtime.Serialization;
using System.Xml;
using System.Text.RegularExpressions;
namespace LanneDex.CrossFire.Common.Objects
{
    [ClassDescription(typeof(ImportXmlFileSource), "ImportCsvFileSourceDescription")]
    [Guid("E5E415DD-2B89-4f02-B788-A31AC303C59A")]
    [DataContract(Namespace = "LanneDex.CrossFire.Common.Objects")]
    [KnownType(typeof(ConfigInfo))]
    public class ImportCsvFileSource : ImportXmlFileSource
    {
        [DataContract(Namespace = "LanneDex.CrossFire.Common.Objects")]
        public class ConfigInfo : ImportXmlFileSource.ConfigInfo
        {
            [DataMember(Name = "KeepDuplicateColumns")]
            private bool _keepDuplicateColumns = false;
            [DataMember(Name = "DefaultCulture")]
            private string _defaultCulture = CultureInfo.CurrentUICulture.ToString();
            [DataMember(Name = "DefaultTag")]
            private string _defaultTag = "ExternalObject";

            public ConfigInfo()
            {
                // Sets the base class's file pattern so that, by default, only .csv files are
                // picked up.
                FileNamePattern = "*.csv";
            }

            [GlobalizedCategory(typeof(ConfigInfo), "ImportFileSource_Advanced_Category")]
            [GlobalizedDisplayName(typeof(ConfigInfo), "ImportFileSource_DefaultCulture_Name")]
            [GlobalizedDescription(typeof(ConfigInfo), "ImportFileSource_DefaultCulture_Description")]
            [DefaultValue("en-US")]
            public string DefaultCulture
            {
                get { return _defaultCulture; }
                set { _defaultCulture = value; }
            }

            [GlobalizedCategory(typeof(ConfigInfo), "ImportFileSource_Advanced_Category")]
            [GlobalizedDisplayName(typeof(ConfigInfo), "ImportCsvSource_DefaultTag_Name")]
            [GlobalizedDescription(typeof(ConfigInfo), "ImportCsvSource_DefaultTag_Description")]
            [DefaultValue("ExternalObject")]
            public string DefaultTag
            {
                // Falls back to "ExternalObject" when the stored value is null or empty, so
                // readers never get a blank tag.
                get { return string.IsNullOrEmpty(_defaultTag) ? "ExternalObject" : _defaultTag; }
                set { _defaultTag = value; }
            }

            [GlobalizedCategory(typeof(ConfigInfo), "ImportFileSource_Advanced_Category")]
            [GlobalizedDisplayName(typeof(ConfigInfo), "ImportCsvSource_KeepDuplicateColumns_Name")]
            [GlobalizedDescription(typeof(ConfigInfo), "ImportCsvSource_KeepDuplicateColumns_Description")]
            [DefaultValue(false)]
            public bool KeepDuplicateColumns
            {
                get { return _keepDuplicateColumns; }
                set { _keepDuplicateColumns = value; }
            }

            [Browsable(false)]
            public override string FileFiler
            {
                // Filter text comes from resources and is read-only. Browsable(false) hides it
                // from property grids.
                get { return Resources.ImportSourceCsvFilter; }
            }

        }

        protected override Type ConfigType
        {
            get { return typeof(ConfigInfo); }
        }

        public override int CountRecords(IImportDataReference reference)
        {
            // DataTag is used directly as the file path here.
            using (Stream stream = new FileStream(reference.DataTag, FileMode.Open, FileAccess.Read))
            {
                using (CsvReader csvReader = new CsvReader(new StreamReader(stream)))
                {
                    // A header-only file gives 0.
                    return csvReader.CountRecords() - 1; // Header not counted
                }
            }
        }

        private ConfigInfo Config
        {
            // Null when Configuration holds anything other than this ConfigInfo.
            get { return Configuration as ConfigInfo; }
        }

        protected override Stream ReadFile(ImportHandler importHandler)
        {
            // The inverted sample flag goes in as ignoreNullValues. Sample runs turn "?" and null
            // cells into empty strings; other runs keep them as read.
            bool isTest =  !importHandler.IsSample ;
            PumpingStream outputStream = new CsvToXmlStream(importHandler.FileName, Config.DefaultTag, Config.DefaultCulture, isTest, Config.KeepDuplicateColumns);
            importHandler.IsUsed = true;
            return outputStream;
        }

        [Serializable]
        private class CsvToXmlStream : PumpingStream
        {
            private const string DEF_COLUMN_CLASSTYPE = "ClassType";
            private const string DEF_COLUMN_UNKNOWN = "UNKNOWN_NAME";

            private bool _keepDuplicateColumns;

            public CsvToXmlStream(string fileName, string defaultTag, string defaultCulture, bool ignoreNullValues, bool keepDuplicateColumns)
            {
                FileInfo fileInfo = new FileInfo(fileName);
                // Length is the byte size of the CSV file, taken when the stream is built, not the
                // size of the XML produced.
                _streamLenght = fileInfo.Length;
                _fileName = fileName;
                _defaultTag = string.IsNullOrEmpty(defaultTag) ? "ExternalObject" : defaultTag;
                // CreateSpecificCulture maps a neutral name to a specific culture, for example
                // "en" to "en-US". An unknown name throws here, before any data is pumped.
                _defaultCulture = string.IsNullOrEmpty(defaultCulture) ? CultureInfo.CurrentCulture : CultureInfo.CreateSpecificCulture(defaultCulture);
                _ignoreNullValues = ignoreNullValues;
                _keepDuplicateColumns = keepDuplicateColumns;
            }

            public string FileName
            {
                get { return _fileName; }
            }

            public override long Length
            {
                get { return _streamLenght; }
            }

            public string DefaultTag
            {
                get { return _defaultTag; }
            }

            public CultureInfo DefaultCulture
            {
                get { return _defaultCulture; }
            }
            protected override void PumpData()
            {
                PumpCsvToXmlCustom(_fileName);
            }

            public bool IgnoreNullValues
            {
                get { return _ignoreNullValues; }
            }

            public bool KeepDuplicateColumns
            {
                get { return _keepDuplicateColumns; }
            }

            private string _fileName;
            private long _streamLenght;
            private string _defaultTag = "ExternalObject";
            private CultureInfo _defaultCulture = CultureInfo.CurrentCulture;
            private bool _ignoreNullValues = true;

            private void PumpCsvToXmlCustom(string fileName)
            {
                using (DataExportWriter exporter = CreateExporter())
                {
                    // Reads with the system default encoding unless a byte order mark says
                    // otherwise.
                    using (TextReader reader = new StreamReader(fileName, System.Text.Encoding.Default, true))
                    {
                        CsvReader csvReader = new CsvReader(reader);

                        // The first record is always treated as the header. A null header leaves
                        // every header-based step below skipped.
                        string[] headerRecord = csvReader.ReadRecord();
                        int classtype = -1;
                        if (null != headerRecord)
                        {
                            for (int i = 0; i < headerRecord.Length; ++i)
                            {
                                // Trims whitespace, then commas and quotes at the ends, then swaps
                                // colon, comma, quotes and slash for "_". For example, ` "Part:No"
                                // ` becomes `Part_No`.
                                headerRecord[i] = Regex.Replace(headerRecord[i].Trim().Trim(new char[] { ',', '"', '\'' }), @"[:,'""/]", "_");
                                if (string.IsNullOrWhiteSpace(headerRecord[i]))
                                    headerRecord[i] = DEF_COLUMN_UNKNOWN;
                                // Only the first column named exactly "ClassType" (case-sensitive)
                                // gives the per-row tag.
                                if (classtype < 0 && headerRecord[i].Equals(DEF_COLUMN_CLASSTYPE))
                                    classtype = i;
                            }
                        }
                        Dictionary<string, List<int>> headerValues = null;
                        if (!KeepDuplicateColumns && null != headerRecord)
                        {
                            // Maps each column name to all the column indexes it appears at, in
                            // left-to-right order.
                            headerValues = new Dictionary<string, List<int>>();
                            for (int i = 0; i < headerRecord.Length; ++i)
                            {
                                List<int> columns = null;
                                if (!headerValues.TryGetValue(headerRecord[i], out columns))
                                {
                                    columns = new List<int>();
                                    headerValues.Add(headerRecord[i], columns);
                                }
                                columns.Add(i);
                            }
                        }

                        string[] headerKeys = null;
                        // headerKeys is built only when some names repeat. Without duplicates,
                        // rows are written with the full header unchanged.
                        if (headerValues != null && headerValues.Count < headerRecord.Length)
                        {
                            int j = 0;
                            headerKeys = new string[headerValues.Count];
                            for (int i = 0; i < headerRecord.Length; ++i)
                            {
                                string headerName = headerRecord[i];
                                // Keeps a name only at its first occurrence, so headerKeys holds
                                // the distinct names in order of first appearance.
                                if (headerValues[headerName][0] == i)
                                    headerKeys[j++] = headerName;
                            }
                        }

                        string[] record = null;
                        while ((record = csvReader.ReadRecord()) != null)
                        {
                            string tag = DefaultTag;
                            // Rows too short to reach the ClassType column use the default tag.
                            if (classtype >= 0 && classtype < record.Length)
                                tag = record[classtype];

                            if (!IgnoreNullValues)
                            {
                                for (int i = 0; i < record.Length; ++i)
                                {
                                    // Only in this mode are "?" placeholders and null cells turned
                                    // into empty strings.
                                    if (record[i] == "?" || record[i] == null)
                                        record[i] = "";
                                }
                            }
                            if (null == headerKeys)
                            {
                                exporter.WriteColumnValues(string.IsNullOrWhiteSpace(tag) ? DefaultTag : tag,
                                                            ImportMode.Add, headerRecord, record);
                            }
                            else
                            {
                                // Merging in place is sound because key i first appears at index i
                                // or later, so every read index j is at least i and has not been
                                // overwritten yet. Example: header A,B,A with row 1,2,3 gives keys
                                // [A,B], record[0]="1"+delimiter+"3" and record[1]="2".
                                for (int i = 0; i < record.Length && i < headerKeys.Length; ++i)
                                {
                                    StringBuilder sbValue = new StringBuilder();
                                    foreach (int j in headerValues[headerKeys[i]])
                                    {
                                        // Blank cells are skipped, so a merged value never has
                                        // empty parts, and all-blank columns give "".
                                        if (j < record.Length && !string.IsNullOrWhiteSpace(record[j]))
                                            sbValue.Append(sbValue.Length == 0 ? record[j] : ImportExportConstant.VALUE_DELIMITER + record[j]);
                                    }
                                    record[i] = sbValue.ToString();
                                }
                                exporter.WriteColumnValues(string.IsNullOrWhiteSpace(tag) ? DefaultTag : tag,
                                                            ImportMode.Add, headerKeys, record);
                            }
                        }
                    }
                    // Closes the document opened in CreateExporter, after the CSV reader has been
                    // disposed.
                    exporter.WriteEndDocument();
                }
            }

            private DataExportWriter CreateExporter()
            {
                // Binds the writer to OutputStream. The exporter formats values with
                // DefaultCulture and has already started the document before it is returned.
                XmlWriter xmlWriter = XmlWriter.Create(OutputStream, ImportExportConstant.DefaultXmlWriterSettings);
                DataExportWriter exporter = new DataExportWriter(xmlWriter, DefaultCulture);
                exporter.WriteStartDocument(false);
                return exporter;
            }
        }
    }
}
