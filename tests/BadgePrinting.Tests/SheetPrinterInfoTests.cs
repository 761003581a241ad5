using System;
using System.Drawing.Printing;
using System.IO;
using System.Reflection;
using PrintLib;
using Xunit;

namespace BadgePrinting.Tests
{
    /// <summary>
    /// SheetPrinterInfo (061): where each badge of a sheet lands, front and back, and which queued
    /// print job comes next. Initialize fills the sheet layout, the printable area and the queue
    /// folder from the settings kept in the database (there is none here), so each test puts
    /// those values into the fields that Initialize fills.
    /// </summary>
    public class SheetPrinterInfoTests : IDisposable
    {
        private readonly string _queue;

        public SheetPrinterInfoTests()
        {
            _queue = Path.Combine(Path.GetTempPath(), "sheetqueue" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(_queue);
        }

        public void Dispose()
        {
            Directory.Delete(_queue, true);
        }

        private static void Set(SheetPrinterInfo info, string field, object value)
        {
            typeof(SheetPrinterInfo).GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(info, value);
        }

        // A sheet of 3 columns by 2 rows of 200 x 300 badges, the first at (10, 20), a badge
        // every 210 across and 320 down, on a printable area from 25 to 825.
        private static SheetPrinterInfo Sheet(bool colOrder)
        {
            var info = new SheetPrinterInfo();
            Set(info, "m_cols", 3);
            Set(info, "m_rows", 2);
            Set(info, "m_badgeWidth", 200);
            Set(info, "m_badgeHeight", 300);
            Set(info, "m_xOffset", 10);
            Set(info, "m_yOffset", 20);
            Set(info, "m_horizontalSpacing", 210);
            Set(info, "m_verticalSpacing", 320);
            Set(info, "m_colOrder", colOrder);
            Set(info, "m_margins", new Margins(25, 825, 0, 0));
            return info;
        }

        private static int[] Place(SheetPrinterInfo info, int position, bool front)
        {
            int x = 0, y = 0;
            info.GetBadgeCoordinates(position, front, ref x, ref y);
            return new[] { x, y };
        }

        [Fact]
        public void BadgesFillTheSheetInTheSetOrderAndTheBackMirrorsTheColumn()
        {
            SheetPrinterInfo byRows = Sheet(false);
            Assert.Equal(new[] { 10, 20 }, Place(byRows, 1, true));
            // position 5 of 3 columns: second row, second column
            Assert.Equal(new[] { 220, 340 }, Place(byRows, 5, true));
            Assert.Equal(new[] { 430, 340 }, Place(byRows, 6, true));
            // the back of the second column lies behind it: 825 - 220 - 200 - 25 + 1
            Assert.Equal(new[] { 381, 340 }, Place(byRows, 5, false));

            SheetPrinterInfo byColumns = Sheet(true);
            // position 5 of 2 rows: third column, first row
            Assert.Equal(new[] { 430, 20 }, Place(byColumns, 5, true));
            Assert.Equal(new[] { 10, 340 }, Place(byColumns, 2, true));

            // no place past the last badge, nor before the layout is read
            Assert.Equal(new[] { -1, -1 }, Place(byRows, 7, true));
            Assert.Equal(new[] { -1, -1 }, Place(new SheetPrinterInfo(), 1, true));
        }

        [Fact]
        public void QueueGivesTheNextJobAfterTheLastAndTheNewestJob()
        {
            foreach (string name in new[] { "00000003.ENQ", "00000001.enq", "00000002.ENQ", "00000004.TXT" })
            {
                File.WriteAllText(Path.Combine(_queue, name), "");
            }
            var info = new SheetPrinterInfo();
            Set(info, "m_queuePath", _queue);

            // lower-case extensions count and keep their case; other files are not jobs
            Assert.Equal("00000001.enq", info.GetNextQueueEntry(""));
            Assert.Equal("00000002.ENQ", info.GetNextQueueEntry("00000001.ENQ"));
            Assert.Equal("00000003.ENQ", info.GetNextQueueEntry("00000002.ENQ"));
            Assert.Equal("", info.GetNextQueueEntry("00000003.ENQ"));
            Assert.Equal("00000003.ENQ", info.GetLargestQueueEntry());
        }
    }
}
