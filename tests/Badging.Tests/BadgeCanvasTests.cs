using System.Reflection;
using System.Windows.Forms;
using CCUREIDBadge;
using CCUREIDBadgeData;
using Xunit;
using Canvas = global::CCureImage.CCureImage;

namespace Badging.Tests
{
    /// <summary>
    /// 019 CCureImage: the badge designer's canvas control around one badge object. The object's
    /// box sits 7 pixels inside the control, so the control stands at the object's place less 7.
    /// Mouse input reaches the control's handlers through the canvas and handle pictures it wires them to.
    /// </summary>
    public class BadgeCanvasTests
    {
        private class KeyCanvas : Canvas
        {
            public KeyCanvas(Control host) : base(host) { }
            public void Press(Keys keys) { ProcessDialogKey(keys); }
        }

        private static BadgeObject ImageObject()
        {
            return new BadgeObject
            {
                ObjectData = new BadgeObjectData { ControlType = CCureIDControlTypes.Image, Left = 50, Top = 40, Width = 60, Height = 30 },
            };
        }

        private static T Host<T>(T canvas, Panel host) where T : Canvas
        {
            canvas.BadgeObject = ImageObject();
            host.Controls.Add(canvas);
            canvas.TurnGrabberOn(true);
            return canvas;
        }

        private static void Mouse(Control control, string handler, int x, int y)
        {
            typeof(Control).GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(control, new object[] { new MouseEventArgs(MouseButtons.Left, 1, x, y, 0) });
        }

        [Fact]
        public void DraggingTheCanvasMovesTheObjectOnlyAlongAnAxisThatKeepsItOnTheHost()
        {
            var host = new Panel { Width = 300, Height = 200 };
            Canvas canvas = Host(new Canvas(host), host);
            short[] reported = null;
            canvas.CCureImagePosSizeChangeEvent += (top, left, width, height) => reported = new[] { top, left, width, height };

            Mouse(canvas.picCanvas, "OnMouseDown", 10, 10);
            Mouse(canvas.picCanvas, "OnMouseMove", 30, 15);
            Assert.Equal(new short[] { 45, 70, 60, 30 }, reported);
            Assert.Equal(63, canvas.Left);
            Assert.Equal(38, canvas.Top);

            // 240 to the right would take the left edge past the host's width less 19: only the
            // downward part of the drag is taken.
            Mouse(canvas.picCanvas, "OnMouseMove", 250, 12);
            Assert.Equal(70, canvas.BadgeObject.Left);
            Assert.Equal(47, canvas.BadgeObject.Top);
        }

        [Fact]
        public void ANorthWestHandleResizesAboutTheOppositeCornerAndKeepsTheSizePositive()
        {
            var host = new Panel { Width = 300, Height = 200 };
            Canvas canvas = Host(new Canvas(host), host);

            Mouse(canvas.GrabNW, "OnMouseDown", 5, 5);
            Mouse(canvas.GrabNW, "OnMouseMove", 0, 2);
            BadgeObject badge = canvas.BadgeObject;
            Assert.Equal(new[] { 45, 37, 65, 33 }, new[] { badge.Left, badge.Top, badge.Width, badge.Height });
            Assert.Equal(79, canvas.Width);
            Assert.Equal(47, canvas.Height);
            Assert.Equal(65 + 7, canvas.GrabSE.Left);

            // Measured from the press again: 70 to the right would leave no width, so only the
            // height follows the 2 upwards.
            Mouse(canvas.GrabNW, "OnMouseMove", 75, 3);
            Assert.Equal(new[] { 45, 35, 65, 35 }, new[] { badge.Left, badge.Top, badge.Width, badge.Height });
        }

        [Fact]
        public void ArrowKeysNudgeTheObjectWithinItsParentAndShiftArrowsResizeIt()
        {
            var host = new Panel { Width = 300, Height = 200 };
            KeyCanvas canvas = Host(new KeyCanvas(host), host);
            BadgeObject badge = canvas.BadgeObject;

            canvas.Press(Keys.Right);
            canvas.Press(Keys.Down);
            Assert.Equal(new[] { 51, 41 }, new[] { badge.Left, badge.Top });
            Assert.Equal(44, canvas.Left);

            badge.Left = -7;
            canvas.Press(Keys.Left);
            Assert.Equal(-7, badge.Left);
            badge.Left = 300 - 60 + 7;
            canvas.Press(Keys.Right);
            Assert.Equal(247, badge.Left);

            canvas.Press(Keys.Shift | Keys.Right);
            canvas.Press(Keys.Shift | Keys.Up);
            Assert.Equal(new[] { 61, 29 }, new[] { badge.Width, badge.Height });
            Assert.Equal(75, canvas.Width);
        }
    }
}
