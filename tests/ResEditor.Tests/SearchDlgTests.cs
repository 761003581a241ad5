using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Resources;
using System.Windows.Forms;
using LanneDex.CrossFire.Tools.ResEditor;
using Xunit;

namespace ResEditor.Tests
{
    /// <summary>
    /// The editor's resource search (102): the dialog gets the folder and culture in Tag, as the
    /// search button hands them, and a picked result comes back in Tag as the form its resource
    /// describes, which the editor then brings to the front.
    /// </summary>
    public class SearchDlgTests : IDisposable
    {
        private readonly string _folder = Path.Combine(Path.GetTempPath(), "SearchDlgTests." + Guid.NewGuid().ToString("N"));

        public SearchDlgTests()
        {
            Directory.CreateDirectory(_folder);
            string label = typeof(Label).AssemblyQualifiedName;
            // a form's resources as the designer writes them: the controls' types, parents and order
            // are not translated (">>"), their texts and places are
            using (ResXResourceWriter writer = new ResXResourceWriter(Path.Combine(_folder, "Greeter.resx")))
            {
                writer.AddResource(">>$this.Type", typeof(Form).AssemblyQualifiedName);
                writer.AddResource("$this.Text", "Greeter");
                writer.AddResource(">>labelHello.Type", label);
                writer.AddResource(">>labelHello.Parent", "$this");
                writer.AddResource(">>labelHello.ZOrder", "1");
                writer.AddResource(">>labelHello.Name", "labelHello");
                writer.AddResource("labelHello.Text", "Hello");
                writer.AddResource("labelHello.Location", new Point(12, 9));
                writer.AddResource(">>labelBye.Type", label);
                writer.AddResource(">>labelBye.Parent", "$this");
                writer.AddResource(">>labelBye.ZOrder", "0");
                writer.AddResource("labelBye.Text", "Goodbye");
            }
            // its French file holds only the translated texts
            using (ResXResourceWriter writer = new ResXResourceWriter(Path.Combine(_folder, "Greeter.fr-FR.resx")))
            {
                writer.AddResource("$this.Text", "Accueil");
                writer.AddResource("labelHello.Text", "Bonjour tout le monde");
            }
            // a string table, no form
            using (ResXResourceWriter writer = new ResXResourceWriter(Path.Combine(_folder, "Strings.resx")))
            {
                writer.AddResource("Welcome", "Bonjour et bienvenue");
            }
        }

        public void Dispose()
        {
            Directory.Delete(_folder, true);
        }

        private static ListView Results(Form dialog)
        {
            return dialog.Controls.OfType<ListView>().Single();
        }

        private static void PickAndPressOk(Form dialog, string file)
        {
            ListViewItem picked = Results(dialog).Items.Cast<ListViewItem>().Single(item => Path.GetFileName(item.Text) == file);
            picked.Selected = true;
            dialog.Controls.OfType<Button>().Single(button => button.DialogResult == DialogResult.OK).PerformClick();
        }

        [Fact]
        public void APickedResultComesBackAsTheFormOfItsResource()
        {
            using (SearchDlg dialog = new SearchDlg())
            {
                dialog.Tag = new SearchParam(CultureInfo.GetCultureInfo("fr-FR"), _folder, false);
                dialog.Show();
                dialog.SearchText = "bonjour";
                Assert.Equal(2, dialog.Search());

                PickAndPressOk(dialog, "Greeter.fr-FR.resx");

                Assert.Equal(DialogResult.OK, dialog.DialogResult);
                using (Form found = Assert.IsAssignableFrom<Form>(dialog.Tag))
                {
                    // the neutral form in the picked culture's texts, its controls where the resource puts them
                    Assert.True(found.Visible);
                    Assert.Equal("Accueil", found.Text);
                    Assert.Equal(new[] { "Goodbye", "Bonjour tout le monde" }, found.Controls.Cast<Control>().Select(control => control.Text).ToArray());
                    Label hello = (Label)found.Controls[1];
                    Assert.Equal("labelHello", hello.Name);
                    Assert.Equal(new Point(12, 9), hello.Location);
                }
            }
        }

        [Fact]
        public void APickedStringTableOpensNoForm()
        {
            using (SearchDlg dialog = new SearchDlg())
            {
                SearchParam search = new SearchParam(CultureInfo.GetCultureInfo("fr-FR"), _folder, false);
                dialog.Tag = search;
                dialog.Show();
                dialog.SearchText = "bienvenue";
                Assert.Equal(1, dialog.Search());

                PickAndPressOk(dialog, "Strings.resx");

                Assert.Same(search, dialog.Tag);
            }
        }
    }
}
