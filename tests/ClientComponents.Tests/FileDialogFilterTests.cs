using System.Windows.Forms;
using LanneDex.CrossFire.Client.ClientComponentsFramework.Properties;
using Xunit;

namespace ClientComponents.Tests
{
    /// <summary>
    /// The file filters of 068's dialogs: the state image picker (MapsDisplayPropertyGrid), the export save dialog
    /// (ExportSelectionExecutor: filter 1 XML, 2 CSV, 3 any file) and copy/paste to file. A FileDialog refuses a
    /// filter that is not "text|patterns" pairs with ArgumentException, before the dialog is shown.
    /// </summary>
    public class FileDialogFilterTests
    {
        [Fact]
        public void DialogFilters_AreAcceptedAndOfferTheFilesTheDialogsRead()
        {
            using (var stateImage = new OpenFileDialog())
            using (var export = new SaveFileDialog())
            using (var paste = new OpenFileDialog())
            {
                stateImage.Filter = Resources.JPEG_FILE_LOOKUP;
                export.Filter = Resources.ExportFileFilter;
                paste.Filter = Resources.PasteFromFileFilter;

                string[] image = stateImage.Filter.Split('|');
                Assert.Contains("*.jpg", image[1].Split(';'));
                // the export writer picks CSV for the second filter and for a .csv name under the third
                string[] exportFilters = export.Filter.Split('|');
                Assert.Equal(new[] { "*.xml", "*.csv", "*.*" }, new[] { exportFilters[1], exportFilters[3], exportFilters[5] });
                Assert.Equal("*.xml", paste.Filter.Split('|')[1]);
            }
        }
    }
}
