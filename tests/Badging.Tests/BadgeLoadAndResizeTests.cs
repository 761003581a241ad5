/*
 * Covers three readers of badge data. IniFile must find a key across a 2 KB read-block boundary
 * and only within its own section, LoadBDG must turn a barcode without data into a text object,
 * and the designer canvas must stop its shrink keys at one pixel. Each test instance writes into
 * its own temporary folder, which Dispose removes with its files.
 */
using System;
using System.IO;
using System.Windows.Forms;
using CCUREIDBadge;
using CCUREIDBadgeData;
using CCUREIDImportExportFile;
using Xunit;
using Canvas = global::CCureImage.CCureImage;

namespace Badging.Tests
{
    /// <summary>
    /// Keys read from a layout file's sections (018's ini reader), an old .bdg barcode read in,
    /// and a text object shrunk from the keyboard on the designer's canvas (019).
    /// </summary>
    public class BadgeLoadAndResizeTests : IDisposable
    {
        private readonly string _folder;

        public BadgeLoadAndResizeTests()
        {
            _folder = Path.Combine(Path.GetTempPath(), "badgeload" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(_folder);
        }

        public void Dispose()
        {
            Directory.Delete(_folder, true);
        }

        /// <summary>
        /// Writes the text into the test folder and returns its full path, so that the readers open
        /// a real file.
        /// </summary>
        private string Write(string name, string text)
        {
            string path = Path.Combine(_folder, name);
            File.WriteAllText(path, text);
            return path;
        }

        [Fact]
        public void AKeyIsReadOnlyFromItsOwnSectionAndAfterALineEndingAtABlockEnd()
        {
            // The padding line's CR is the last byte of the reader's first 2 KB block.
            string padded = "[Layout]\r\nPad=" + new string('x', 2033) + "\r\nKey=Value\r\n";
            // Ahead of the CR come 10 bytes of header line, 4 of "Pad=" and 2033 of padding, 2047
            // in all. The CR is therefore byte 2048 and its LF falls in the next block.
            Assert.Equal("Value", new IniFile(Write("padded.bdg", padded)).ReadString("Layout", "Key", "none"));

            var sections = new IniFile(Write("two.bdg", "[First]\r\nA=1\r\n[Second]\r\nB=2\r\n"));
            // B exists only under [Second], so a lookup in [First] falls back to the default.
            Assert.Equal("none", sections.ReadString("First", "B", "none"));
            Assert.Equal("2", sections.ReadString("Second", "B", "none"));
        }

        [Fact]
        public void BdgAsterisksBarcodeWithNoDataValueLoadsAsText()
        {
            string path = Write("builder.bdg", string.Join("\r\n",
                "[Layout]", "BadgeHeight=338", "BadgeWidth=213", "NumSides=1",
                "[OBJECT1]", "Type=Barcode", "Side=0", "EncodingFormat=Asterisks") + "\r\n");

            var read = CCUREIDImportExportFile.BadgeLayout.LoadBDG(path);

            Assert.Equal(1, read.ObjectCount);
            Assert.Equal(CCureIDControlTypes.Text, read[0].ControlType);
        }

        /// <summary>
        /// Exposes the protected ProcessDialogKey so that keys reach the canvas directly, with no
        /// focus or message loop.
        /// </summary>
        private class KeyCanvas : Canvas
        {
            public KeyCanvas(Control host) : base(host) { }
            public void Press(Keys keys) { ProcessDialogKey(keys); }
        }

        [Fact]
        public void ShrinkKeysStopAtOnePixel()
        {
            var host = new Panel { Width = 300, Height = 200 };
            var canvas = new KeyCanvas(host);
            var badge = new BadgeObject
            {
                ObjectData = new CCUREIDBadgeData.BadgeObjectData { ControlType = CCureIDControlTypes.Text, FontName = "DejaVu Sans", Left = 50, Top = 40, Width = 2, Height = 2 },
            };
            canvas.BadgeObject = badge;
            host.Controls.Add(canvas);
            canvas.TurnGrabberOn(true);

            // Each axis gets two shrink presses from a size of 2: the first takes it to 1, and the
            // second must leave it at 1.
            for (int i = 0; i < 2; i++)
            {
                canvas.Press(Keys.Shift | Keys.Up);
                canvas.Press(Keys.Shift | Keys.Left);
            }

            Assert.Equal(new[] { 1, 1 }, new[] { badge.Width, badge.Height });
            // The control is 7 pixels larger than the object on each side: 1 + 7 + 7 = 15.
            Assert.Equal(15, canvas.Width);
        }
    }
}
