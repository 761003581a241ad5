/*
 * Checks that NGResourceMgr loads a neutral .resx string table and its fr-FR sibling into a grid
 * DataSet, then writes an edited translation back to the fr-FR file. The constructor creates a
 * temp folder and makes it the current directory, and Dispose undoes both. WriteResX produces the
 * input files and GridDataSet the table the manager fills. A ResXResourceReader then reads the
 * saved file back.
 */
using System;
using System.Collections;
using System.Data;
using System.Globalization;
using System.IO;
using System.Resources;
using LanneDex.CrossFire.Common.ResourceUtility;
using Xunit;

namespace Badging.Tests
{
    /// <summary>
    /// NGResourceMgr on a string table (.resx without form metadata): the native strings and the
    /// chosen culture's translations come into the grid, and a save writes the culture's file.
    /// </summary>
    public class TranslationTableTests : IDisposable
    {
        private readonly string _folder;
        private readonly string _savedDirectory;

        public TranslationTableTests()
        {
            // The Guid in "N" format (32 hex digits, no dashes) keeps each test instance's folder
            // apart from every other run's.
            _folder = Path.Combine(Path.GetTempPath(), "ngres" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(_folder);
            _savedDirectory = Environment.CurrentDirectory;
            Environment.CurrentDirectory = _folder;
        }

        public void Dispose()
        {
            // The current directory is restored before the folder is deleted, and the recursive
            // delete also removes the .resx files the test wrote.
            Environment.CurrentDirectory = _savedDirectory;
            Directory.Delete(_folder, true);
        }

        /// <summary>
        /// A string table as Visual Studio writes it: each entry marked xml:space="preserve".
        /// </summary>
        private static void WriteResX(string file, params string[] pairs)
        {
            var text = new System.Text.StringBuilder("<?xml version=\"1.0\" encoding=\"utf-8\"?>\n<root>\n"
                + "  <resheader name=\"resmimetype\"><value>text/microsoft-resx</value></resheader>\n"
                + "  <resheader name=\"version\"><value>2.0</value></resheader>\n");
            // pairs alternates name and value, so "Hello", "Bonjour" yields one data entry; an odd
            // count reads pairs[i + 1] past the end.
            for (int i = 0; i < pairs.Length; i += 2)
            {
                text.AppendFormat("  <data name=\"{0}\" xml:space=\"preserve\"><value>{1}</value></data>\n", pairs[i], pairs[i + 1]);
            }
            File.WriteAllText(file, text.Append("</root>\n").ToString());
        }

        private static DataSet GridDataSet()
        {
            var table = new DataTable();
            // Column order matters, because the test reads NativeValue as index 1 and
            // SelectLanguage as index 2.
            foreach (string column in new[] { "ID", "NativeValue", "SelectLanguage", "Comment", "Type" })
            {
                table.Columns.Add(column, typeof(string));
            }
            var dataSet = new DataSet();
            dataSet.Tables.Add(table);
            return dataSet;
        }

        [Fact]
        public void TranslationsAreReadEditedAndSavedToTheCultureFile()
        {
            WriteResX(Path.Combine(_folder, "strings.resx"), "Hello", "Hello", "Bye", "Goodbye");
            // The culture file translates only Hello, so Bye arrives in the grid with no
            // translation.
            WriteResX(Path.Combine(_folder, "strings.fr-FR.resx"), "Hello", "Bonjour");

            var dataSet = GridDataSet();
            var manager = new NGResourceMgr { DataSet = dataSet, CultureInfo = new CultureInfo("fr-FR") };
            manager.OpenFile(Path.Combine(_folder, "strings.resx"));

            DataTable table = dataSet.Tables[0];
            Assert.Equal(2, table.Rows.Count);
            DataRow hello = table.Select("ID = 'Hello'")[0];
            DataRow bye = table.Select("ID = 'Bye'")[0];
            Assert.Equal("Hello", hello[1]);
            Assert.Equal("Bonjour", hello[2]);
            Assert.Equal("Goodbye", bye[1]);
            // ToString also turns a DBNull cell into the empty string, so either form of missing
            // value passes.
            Assert.Equal("", bye[2].ToString());

            bye[2] = "Au revoir";
            Assert.True(manager.DoSave());

            var saved = new Hashtable();
            // Reading the fr-FR file shows the save went to the culture file and kept Hello's
            // earlier translation beside the new Bye entry.
            using (var reader = new ResXResourceReader(Path.Combine(_folder, "strings.fr-FR.resx")))
            {
                foreach (DictionaryEntry entry in reader)
                {
                    saved[entry.Key] = entry.Value;
                }
            }
            Assert.Equal("Bonjour", saved["Hello"]);
            Assert.Equal("Au revoir", saved["Bye"]);
        }
    }
}
