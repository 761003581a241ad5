using System.Drawing;
using System.Reflection;
using CCUREIDBadge;
using CCUREIDBadgeData;
using Xunit;

namespace BadgePrinting.Tests
{
    /// <summary>
    /// Badge objects (014) as a layout hands them their stored data through LoadSWBObject and then
    /// renders them: a barcode's data is checked against its symbology and the barcode placed in
    /// its box, and a text object that grows to its text takes the text's size. No badge header
    /// is given: building one reads the badging settings from the database through a path made
    /// from the Windows system folder, and none of these paths reads it. Drawing a barcode's bars
    /// needs the native barcode library, so only the blank PDF417 that empty data gives is placed.
    /// </summary>
    public class BadgeObjectTests
    {
        private static BadgeObjectData Barcode(int symbology, string data)
        {
            return new BadgeObjectData
            {
                ControlType = CCureIDControlTypes.Barcode,
                BCSymbology = symbology,
                BCData = data,
                BCDataField = "",
                BCCaptionSource = BCCaptionSourceEnum.None,
                BCMagPct = "100",
            };
        }

        private static int Rule(string method, int symbology, string data)
        {
            MethodInfo rule = typeof(BadgeObject).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic);
            return (int)rule.Invoke(new BarcodeObject(null), new object[] { symbology, data });
        }

        [Fact]
        public void LoadedBarcodeDataIsUpperCasedForCode39AndKeptWhenValid()
        {
            var code39 = new BarcodeObject(null);
            code39.LoadSWBObject(Barcode(0, "ab-12"), StartupMode.BADGEPREVIEW, "");
            Assert.Equal("AB-12", code39.BCData);

            // the designer shows sample data for a barcode with none
            var empty = new BarcodeObject(null);
            empty.LoadSWBObject(Barcode(0, " "), StartupMode.Design, "");
            Assert.Equal("1234", empty.BCData);
        }

        [Fact]
        public void BarcodeDataRulesFollowTheSymbology()
        {
            const string length = "ValidateBarcodeDataLength", usage = "ValidateBarcodeSymbologyUsage";

            Assert.Equal(BadgeObject.BC_DATA_LENGTH_OK, Rule(length, 1, new string('A', 43)));
            Assert.Equal(BadgeObject.BC_DATA_LENGTH_43, Rule(length, 1, new string('A', 44)));
            Assert.Equal(BadgeObject.BC_DATA_LENGTH_OK, Rule(length, 8, new string('A', 47)));
            Assert.Equal(BadgeObject.BC_DATA_LENGTH_47, Rule(length, 8, new string('A', 48)));
            Assert.Equal(BadgeObject.BC_DATA_LENGTH_EVEN, Rule(length, 10, "12345"));
            Assert.Equal(BadgeObject.BC_DATA_LENGTH_43, Rule(length, 20, "1"));

            // Code 39: capitals, digits and its seven signs only
            Assert.Equal(BadgeObject.BC_SYM_ERR_NO_ERROR, Rule(usage, 0, "AB-12 $/+%."));
            Assert.Equal(BadgeObject.BC_SYM_ERR_CHAR_NOT_ALLOWED, Rule(usage, 0, "Ab"));
            // numeric symbologies take digits in pairs
            Assert.Equal(BadgeObject.BC_SYM_ERR_NO_ERROR, Rule(usage, 6, "1234"));
            Assert.Equal(BadgeObject.BC_SYM_ERR_128C_NOT_PAIR, Rule(usage, 7, "123"));
            Assert.Equal(BadgeObject.BC_SYM_ERR_NOT_NUMERIC, Rule(usage, 9, "12A4"));
            // Codabar: digits and signs, A to D only as the first or last character
            Assert.Equal(BadgeObject.BC_SYM_ERR_NO_ERROR, Rule(usage, 11, "A12-3:4B"));
            Assert.Equal(BadgeObject.BC_SYM_ERR_CHAR_NOT_ALLOWED, Rule(usage, 11, "A12X"));
            Assert.Equal(BadgeObject.BC_SYM_ERR_CHAR_NOT_ALLOWED, Rule(usage, 12, "1B2"));
            // Code 128 takes any ASCII text but nothing beyond it
            Assert.Equal(BadgeObject.BC_SYM_ERR_NO_ERROR, Rule(usage, 4, "ab~{}"));
            Assert.Equal(BadgeObject.BC_SYM_ERR_CHAR_NOT_ALLOWED, Rule(usage, 4, "caf\u00e9"));
        }

        // The blank 19 x 30 PDF417 placed in a 100 x 60 red box; gives the white block's corners.
        private static Rectangle Placed(int angle, AspectHorizontal h, AspectVertical v, string magPct)
        {
            BadgeObjectData data = Barcode(13, "");
            data.Width = 100;
            data.Height = 60;
            data.BCColorBG = Color.Red;
            data.Aspect = AspectType.FitToWindow;
            data.AspectH = h;
            data.AspectV = v;
            data.ImageDisplayAngle = angle;
            data.BCMagPct = magPct;
            var barcode = new BarcodeObject(null);
            barcode.LoadSWBObject(data, StartupMode.PRINTSTOCK, "");

            float width = 0, height = 0;
            Bitmap image = barcode.Render(ref width, ref height, new Rectangle(0, 0, 100, 60), 1f, 1f);
            int left = 100, top = 60, right = -1, bottom = -1;
            for (int x = 0; x < image.Width; x++)
            {
                for (int y = 0; y < image.Height; y++)
                {
                    if (image.GetPixel(x, y).ToArgb() == Color.White.ToArgb())
                    {
                        left = System.Math.Min(left, x);
                        top = System.Math.Min(top, y);
                        right = System.Math.Max(right, x);
                        bottom = System.Math.Max(bottom, y);
                    }
                }
            }
            return Rectangle.FromLTRB(left, top, right + 1, bottom + 1);
        }

        [Fact]
        public void BarcodeIsPlacedByItsAlignmentTurnedWithItsAngleAndMagnified()
        {
            Assert.Equal(new Rectangle(81, 30, 19, 30), Placed(0, AspectHorizontal.Right, AspectVertical.Bottom, "100"));
            Assert.Equal(new Rectangle(40, 15, 19, 30), Placed(0, AspectHorizontal.Center, AspectVertical.Middle, "100"));
            // at 90 degrees the horizontal setting moves it down and Top puts it at the right
            Assert.Equal(new Rectangle(81, 0, 19, 30), Placed(90, AspectHorizontal.Left, AspectVertical.Top, "100"));
            // at 180 both settings are reversed
            Assert.Equal(new Rectangle(81, 30, 19, 30), Placed(180, AspectHorizontal.Left, AspectVertical.Top, "100"));
            Assert.Equal(new Rectangle(0, 30, 19, 30), Placed(270, AspectHorizontal.Left, AspectVertical.Top, "100"));
            // doubled, its 38 x 60 extent is what is right-aligned
            Assert.Equal(new Rectangle(62, 0, 19, 30), Placed(0, AspectHorizontal.Right, AspectVertical.Bottom, "200"));
        }

        // A text object that grows to its text, rendered, with the box it hands back.
        private static TextObject Grown(int angle, int border, out RectangleF box)
        {
            var data = new BadgeObjectData
            {
                ControlType = CCureIDControlTypes.Text,
                TextSource = TextSourceEnum.StaticText,
                Text = "WWWWWWWWWW",
                FontName = "DejaVu Sans",
                FontSize = 12f,
                TextAutoFitStyle = TextAutoFitStyles.FitControlToText,
                TextAngle = angle,
                Width = 40,
                Height = 40,
                BorderType = border > 0 ? BorderTypesEnum.ccBorderOneColor : BorderTypesEnum.None,
                BorderWidth = border,
                BorderHeight = border,
                BorderDrawAround = border > 0,
            };
            var text = new TextObject(null);
            text.LoadSWBObject(data, StartupMode.BADGEPREVIEW, "");
            box = new RectangleF(0, 0, 40, 40);
            using (var canvas = new Bitmap(400, 400))
            using (Graphics g = Graphics.FromImage(canvas))
            {
                text.Render(g, ref box, 1f, 1f);
            }
            return text;
        }

        [Fact]
        public void TextThatSizesItsControlTurnsTheBoxWithTheTextAndAddsTheBorder()
        {
            RectangleF box;
            TextObject flat = Grown(0, 0, out box);
            Assert.True(flat.Width > 2 * flat.Height);
            Assert.Equal(new RectangleF(0, 0, flat.Width, flat.Height), box);

            TextObject upright = Grown(90, 0, out box);
            Assert.Equal(flat.Height, upright.Width);
            Assert.Equal(flat.Width, upright.Height);

            TextObject framed = Grown(0, 3, out box);
            Assert.Equal(flat.Width + 6, framed.Width);
            Assert.Equal(flat.Height + 6, framed.Height);
            Assert.Equal(new RectangleF(0, 0, flat.Width + 6, flat.Height + 6), box);
        }
    }
}
