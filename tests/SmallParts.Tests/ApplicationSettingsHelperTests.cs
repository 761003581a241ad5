/*
 * Round-trips a settings file through the helper: a file with one appSettings entry is written, a
 * new section with one setting is added and saved, and a second helper on the same path must find
 * both the old value and the new one.
 */
using System.IO;
using UtilityLibrary;
using Xunit;

namespace SmallParts.Tests
{
    // 119's settings file helper: sections read from and written back to an app.config style file.
    public class ApplicationSettingsHelperTests
    {
        [Fact]
        public void SavingANewSectionKeepsTheSectionsAlreadyInTheFile()
        {
            string path = Path.GetTempFileName();
            try
            {
                File.WriteAllText(path, "<configuration><appSettings><add key=\"Server\" value=\"alpha\" /></appSettings></configuration>");
                ApplicationSettingsHelper helper = new ApplicationSettingsHelper(path);

                helper.CreateSection("Cameras");
                helper.AddSetting("Cameras", "Port", "COM3");
                helper.Save();

                // A fresh helper on the same path shows the values come from the saved file, not
                // from the first helper's memory.
                ApplicationSettingsHelper reloaded = new ApplicationSettingsHelper(path);
                Assert.Equal("alpha", reloaded.GetSetting("Server"));
                Assert.Equal("COM3", reloaded.GetSetting("Cameras", "Port"));
            }
            finally
            {
                File.Delete(path);
            }
        }
    }
}
