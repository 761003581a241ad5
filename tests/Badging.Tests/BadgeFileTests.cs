/*
 * Saves and reads badge layouts through the static methods of CCUREIDImportExportFile.BadgeLayout
 * and checks which values survive. One test builds a two-sided layout with a text object and a
 * barcode object, saves it with SaveSWB, passes it through CheckSWBFile and reads it back with
 * LoadSWB. Another writes a .bdg file by hand and reads it with LoadBDG, and the third gives
 * CheckSWBFile a bare old .swb twice. Each test instance works in its own temporary folder, made
 * in the constructor and removed in Dispose.
 */
using System;
using System.Drawing;
using System.IO;
using CCUREIDBadgeData;
using CCUREIDImportExportFile;
using Xunit;

namespace Badging.Tests
{
    /// <summary>
    /// The legacy badge layout files (018): a layout saved to a .swb file and read back, an old
    /// .bdg layout read in, and an old .swb file given its file-name line before it is read.
    /// </summary>
    public class BadgeFileTests : IDisposable
    {
        private readonly string _folder;

        public BadgeFileTests()
        {
            // The "N" format gives the GUID as 32 hex digits without hyphens, so each instance
            // gets its own folder name.
            _folder = Path.Combine(Path.GetTempPath(), "badgefile" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(_folder);
        }

        public void Dispose()
        {
            // The delete is recursive because the folder still holds the layout files the test
            // wrote.
            Directory.Delete(_folder, true);
        }

        [Fact]
        public void SavedSwbLayoutReadsBackWithItsObjects()
        {
            string path = Path.Combine(_folder, "card.swb");
            var layout = new CCUREIDImportExportFile.BadgeLayout();
            layout.BadgeNbrSides = 2;
            layout.BadgeHeight = 2.5f;
            layout.BadgeWidth = 4f;
            layout.BadgeFrontBGColor = Color.FromArgb(255, 0, 0);
            layout.BadgeMag2Encode = true;
            layout.BadgeMag2Contents = "CardNumber";
            layout.BadgeRearBorderType = BorderTypesEnum.Diagonal;
            layout.BadgeFrontGradientType = GradientTypesEnum.CenterVertBell;
            layout.BadgeVersion = 3;
            var text = new CCUREIDImportExportFile.BadgeObjectData { Name = "OBJECT001", ControlType = CCureIDControlTypes.Text,
                TextSource = TextSourceEnum.DynamicText, TextDynamicTag = "LastName", Left = 12, Top = 34, Side = "1" };
            var barcode = new CCUREIDImportExportFile.BadgeObjectData { Name = "OBJECT002", ControlType = CCureIDControlTypes.Barcode,
                BCCaptionSource = BCCaptionSourceEnum.DynamicText, BCCaptionDynamicTag = "CardNumber" };
            // Objects are set by index, and the loaded layout is expected to report ObjectCount 2
            // and keep them in this order, text first.
            layout[0] = text;
            layout[1] = barcode;

            CCUREIDImportExportFile.BadgeLayout.SaveSWB(path, layout);
            // CheckSWBFile runs between the save and the load, and the saved layout must still
            // load with every value set above.
            CCUREIDImportExportFile.BadgeLayout.CheckSWBFile(path);
            var read = CCUREIDImportExportFile.BadgeLayout.LoadSWB(path);

            Assert.Equal(2, read.BadgeNbrSides);
            Assert.Equal(2.5f, read.BadgeHeight);
            Assert.Equal(4f, read.BadgeWidth);
            Assert.Equal(BadgeOrientation.BADGE_ORIENTATION_PORTRAIT, read.BadgeOrientation);
            // Colours are compared through ToArgb, since Color equality also weighs how a colour
            // was made, not only its components.
            Assert.Equal(Color.FromArgb(255, 0, 0).ToArgb(), read.BadgeFrontBGColor.ToArgb());
            Assert.True(read.BadgeMag2Encode);
            Assert.Equal("CardNumber", read.BadgeMag2Contents);
            Assert.Equal(BorderTypesEnum.Diagonal, read.BadgeRearBorderType);
            Assert.Equal(GradientTypesEnum.CenterVertBell, read.BadgeFrontGradientType);
            Assert.Equal(3, read.BadgeVersion);
            Assert.Equal(2, read.ObjectCount);
            Assert.Equal(CCureIDControlTypes.Text, read[0].ControlType);
            Assert.Equal(TextSourceEnum.DynamicText, read[0].TextSource);
            Assert.Equal("LastName", read[0].TextDynamicTag);
            Assert.Equal(12, read[0].Left);
            Assert.Equal(34, read[0].Top);
            Assert.Equal("1", read[0].Side);
            Assert.Equal(CCureIDControlTypes.Barcode, read[1].ControlType);
            Assert.Equal(BCCaptionSourceEnum.DynamicText, read[1].BCCaptionSource);
            Assert.Equal("CardNumber", read[1].BCCaptionDynamicTag);
        }

        [Fact]
        public void BdgLayoutReadsSizesInHundredthsColoursAndStripeFields()
        {
            string path = Path.Combine(_folder, "builder.bdg");
            // Sizes are in hundredths, so 338 reads as 3.38 and 213 as 2.13. The value of
            // Tk1Fieldname is "=FirstName", and the stripe contents are expected without that
            // leading sign.
            File.WriteAllText(path, string.Join("\r\n",
                "[Layout]", "BadgeHeight=338", "BadgeWidth=213", "NumSides=1", "BackgroundColor=0,128,255",
                "PrintBackground=1", "AspectRatio=2", "MagTrack1=1", "Tk1Fieldname==FirstName",
                "[OBJECT1]", "Type=Static Text", "Side=0", "Height=40", "Width=120") + "\r\n");

            var read = CCUREIDImportExportFile.BadgeLayout.LoadBDG(path);

            Assert.Equal(3.38f, read.BadgeHeight);
            Assert.Equal(2.13f, read.BadgeWidth);
            Assert.Equal(BadgeOrientation.BADGE_ORIENTATION_LANDSCAPE, read.BadgeOrientation);
            Assert.Equal(Color.FromArgb(0, 128, 255).ToArgb(), read.BadgeFrontBGColor.ToArgb());
            // PrintBackground=1 is expected to turn front image printing on, and AspectRatio=2 to
            // leave front image fit off.
            Assert.True(read.BadgeFrontImagePrint);
            Assert.False(read.BadgeFrontImageFit);
            Assert.True(read.BadgeMag1Encode);
            Assert.Equal("FirstName", read.BadgeMag1Contents);
            Assert.Equal(1, read.ObjectCount);
            Assert.Equal(CCureIDControlTypes.StaticText, read[0].ControlType);
            Assert.Equal(40, read[0].Height);
            Assert.Equal(120, read[0].Width);
        }

        [Fact]
        public void OldSwbFileGetsItsFileNameLineOnceAndKeepsItsSections()
        {
            string path = Path.Combine(_folder, "old.swb");
            // The old file starts directly at its section header, with no file-name line.
            File.WriteAllText(path, "[BADGE LAYOUT]\r\nBadgeNbrSides=2\r\n");

            CCUREIDImportExportFile.BadgeLayout.CheckSWBFile(path);
            // The second check must find the line already there and add nothing, leaving three
            // lines.
            CCUREIDImportExportFile.BadgeLayout.CheckSWBFile(path);

            string[] lines = File.ReadAllLines(path);
            Assert.Equal(3, lines.Length);
            Assert.EndsWith("old.swb", lines[0]);
            Assert.Equal("[BADGE LAYOUT]", lines[1]);
            Assert.Equal(2, CCUREIDImportExportFile.BadgeLayout.LoadSWB(path).BadgeNbrSides);
        }
    }
}
