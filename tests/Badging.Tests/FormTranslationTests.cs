/*
 * Runs NGResourceMgr on a small localizable control, written as a neutral .resx plus an fr-FR
 * .resx that holds only the translated label text. The manager rebuilds the control on a design
 * surface inside a panel and fills the given DataTable with the native texts. It shows the French
 * text and, on DoSave, writes the edited text into editor.fr-FR.resx. During the test, the
 * process's current directory is the temporary folder, and Dispose restores it.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Resources;
using System.Windows.Forms;
using LanneDex.CrossFire.Common.ResourceUtility;
using Xunit;

namespace Badging.Tests
{
    /// <summary>
    /// NGResourceMgr on a form's resources, as the personnel label editor uses it: the form is laid
    /// out again on a design surface from its native resources, shows the chosen culture's texts, and
    /// a save writes the culture's file with the changed texts.
    /// </summary>
    public class FormTranslationTests : IDisposable
    {
        private readonly string _folder;
        private readonly string _savedDirectory;

        public FormTranslationTests()
        {
            _folder = Path.Combine(Path.GetTempPath(), "ngform" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(_folder);
            _savedDirectory = Environment.CurrentDirectory;
            Environment.CurrentDirectory = _folder;
        }

        public void Dispose()
        {
            // The working directory is restored before the delete, so the folder is no longer
            // current when it is removed.
            Environment.CurrentDirectory = _savedDirectory;
            Directory.Delete(_folder, true);
        }

        [Fact]
        public void FormIsLaidOutOnTheDesignerAndItsTranslationSaved()
        {
            using (var writer = new ResXResourceWriter(Path.Combine(_folder, "editor.resx")))
            {
                // The ">>" and "$this" entries follow the Windows Forms layout for localizable
                // forms: the label's name, type, parent and z-order, and the root control's size
                // and type.
                writer.AddMetadata("$this.Localizable", true);
                writer.AddResource("labelName.Text", "Name");
                writer.AddResource("labelName.Location", new Point(10, 20));
                writer.AddResource("labelName.Size", new Size(80, 15));
                writer.AddResource(">>labelName.Name", "labelName");
                writer.AddResource(">>labelName.Type", typeof(Label).AssemblyQualifiedName);
                writer.AddResource(">>labelName.Parent", "$this");
                writer.AddResource(">>labelName.ZOrder", "0");
                writer.AddResource("$this.ClientSize", new Size(300, 200));
                writer.AddResource(">>$this.Name", "PersonnelEditor");
                writer.AddResource(">>$this.Type", typeof(UserControl).AssemblyQualifiedName);
            }
            using (var writer = new ResXResourceWriter(Path.Combine(_folder, "editor.fr-FR.resx")))
            {
                // Only the text is translated; the location and size come from the neutral file.
                writer.AddResource("labelName.Text", "Nom");
            }

            var table = new DataTable();
            // These are the columns the manager fills. The test later reads column 1, NativeValue,
            // of the row whose ID is labelName.Text.
            foreach (string column in new[] { "ID", "NativeValue", "SelectLanguage", "Comment", "Type" })
            {
                table.Columns.Add(column, typeof(string));
            }
            var dataSet = new DataSet();
            dataSet.Tables.Add(table);

            using (var parent = new Panel())
            {
                var manager = new NGResourceMgr(dataSet, parent, new HostSurfaceManager(),
                    selected => { }, (sender, e) => { });
                // The culture is set before OpenFile, because the opened form is expected to show
                // the fr-FR text straight away.
                manager.CultureInfo = new CultureInfo("fr-FR");
                manager.OpenFile(Path.Combine(_folder, "editor.resx"));

                Label label = manager.DisplayForm.Controls.OfType<Label>().Single();
                Assert.Equal("labelName", label.Name);
                Assert.Equal(new Point(10, 20), label.Location);
                Assert.Equal("Nom", label.Text);
                Assert.Equal("Name", table.Select("ID = 'labelName.Text'")[0][1]);

                // The edit is made on the displayed label itself, and DoSave must pick it up.
                label.Text = "Nom de famille";
                Assert.True(manager.DoSave());
            }

            var saved = new Hashtable();
            // The file is read after the panel is disposed, so the check sees what DoSave left on
            // disk.
            using (var reader = new ResXResourceReader(Path.Combine(_folder, "editor.fr-FR.resx")))
            {
                foreach (DictionaryEntry entry in reader)
                {
                    saved[entry.Key] = entry.Value;
                }
            }
            Assert.Equal("Nom de famille", saved["labelName.Text"]);
        }
    }
}
