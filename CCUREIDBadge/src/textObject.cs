/*
 * Draws one badge text element onto a Graphics surface, either directly or through an off-screen
 * bitmap that is then scaled into place. Render picks the target surface and hands it to
 * ProcessText. ProcessText gets the font and string format from GetFont, may resize the control,
 * insets the text box for borders, paints the background gradient and rotates the drawing origin.
 * It then draws the text according to the auto-fit mode, restores the transform and clip, and
 * draws the border last. In FitControlToText mode the control's Width and Height are rewritten to
 * match the measured text, while the FitTextToControl modes shrink the font until the text fits
 * instead.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Drawing.Design;
using System.Globalization;

using CCUREIDBadgeData;
using CCUREIDCommons;

namespace CCUREIDBadge
{
    public class TextObject : BadgeObject
    {
        /// <summary>
        /// Set once in the constructor from the UI culture; when true, every DrawString call in
        /// this class uses right-to-left direction.
        /// </summary>
        bool _rightToLeft = false;

        /// <summary>3.0.0.0</summary>
        public TextObject(BadgeHeader badge)
            : base()
        {
            BadgeHeader = badge;

            Type = CCureIDControlTypes.Text;
            // Direction is read from the culture current at construction, so a later culture
            // change does not affect an existing object.
            if (CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft)
                _rightToLeft = true;
        }

        /// <summary>3.0.0.0</summary>
        public override void Render(Graphics grMain, ref RectangleF rcCtrl, float xRez, float yRez)
        {
            if (TextAsGraphic)
            {
                //This is the graphic we will draw in, The size should be inside the original object by an approx. 5gray boarder. 
                //This size will not effect the control order.
                Bitmap bm = new Bitmap(this.Width - 14, this.Height - 14);
                // The text is laid out in a rectangle of rcCtrl's size at the bitmap origin, and
                // DrawImage then scales the whole bitmap into rcCtrl on the main surface.
                Graphics grTextGraphic = Graphics.FromImage(bm);
                // Fully opaque white is cleared to near-white (254,254,254) instead, and any other
                // back colour is used as is.
                if (BackColor.R == 255 & BackColor.G == 255 & BackColor.B == 255 & BackColor.A == 255)
                {
                    grTextGraphic.Clear(Color.FromArgb(254, 254, 254));
                }
                else
                {
                    grTextGraphic.Clear(BackColor);
                }
                // A transparent style or flag overrides the colour cleared just above, leaving
                // only the text and gradient in the bitmap.
                if ((TextBGStyle == TextBackgroundStyles.Transparent) | Transparent)
                {
                    grTextGraphic.Clear(Color.Transparent);
                }

                RectangleF rcTextGraphic = new RectangleF(0, 0, rcCtrl.Width, rcCtrl.Height);
                ProcessText(grTextGraphic, ref rcTextGraphic);
                grMain.DrawImage(bm, rcCtrl);

                grTextGraphic.Dispose();
                bm.Dispose();

                return;
            }

            ProcessText(grMain, ref rcCtrl);
        }

        /// <summary>3.0.0.0</summary>
        private void ProcessText(Graphics grMain, ref RectangleF rec)
        {
            RectangleF rcControl = rec;

            FontFamily ff = null;
            FontStyle fs = FontStyle.Regular;
            Font fn = null;
            StringFormat sf = new StringFormat();

            int iTransparentValue;
            if (TransparencyValue > 0)
            {
                // TransparencyValue is read as a percentage and turned into an alpha value. For
                // example, 40 gives 255 - (int)102.0 = 153, and 100 gives 0 (invisible text). Zero
                // or negative values keep the text opaque.
                iTransparentValue = 255 - (int)(255d * (TransparencyValue / 100d));
            }
            else
            {
                iTransparentValue = 255;
            }

            SolidBrush br = new SolidBrush(Color.FromArgb(iTransparentValue, FontColor));

            // Fills all four outputs: the chosen family, the style flags, the Font and the wrap
            // and alignment settings on sf.
            GetFont(ref ff, ref fs, ref fn, ref sf);

            //Pre processing
            if (TextAutoFitStyle == TextAutoFitStyles.FitControlToText)  //AutoFit
            {
                // This call overwrites this.Width, this.Height and rec's size, so rcControl must
                // copy the new size before the border step below uses it.
                FitControlToText(grMain, fn, sf, ref rec, br);

                ///Re-Assign as it has changed
                rcControl.Height = rec.Height;
                rcControl.Width = rec.Width;
            }

            //Get rid of any borders around the text that overlap it.
            ///Only if the border actually encloses the text.
            if (BorderType != BorderTypesEnum.None & (BorderHeight != 0 | BorderWidth != 0))
            {
                if (BorderDrawAround)
                {
                    // The text box is moved inside the left and top border. Example for a
                    // one-colour border of width 3 without auto-fit: a 100x40 rec becomes 94x34,
                    // shifted by (3,3).
                    rec.X = rec.X + BorderWidth;
                    if (BorderType == BorderTypesEnum.ccBorderOneColor)
                    {
                        rec.Y = rec.Y + BorderWidth;
                        if (TextAutoFitStyle == TextAutoFitStyles.FitControlToText)  //AutoFit
                        {
                            // In auto-fit mode the text keeps its measured size and the control's
                            // outer rectangle grows by both borders instead.
                            rcControl.Height = rcControl.Height + (BorderWidth * 2);
                            rcControl.Width = rcControl.Width + (BorderWidth * 2);
                        }
                        else
                        {
                            rec.Height = rec.Height - (BorderWidth * 2);
                            rec.Width = rec.Width - (BorderWidth * 2);
                        }
                    }
                    else
                    {
                        // Borders other than one-colour use BorderHeight for the vertical inset
                        // and BorderWidth for the horizontal one.
                        rec.Y = rec.Y + BorderHeight;
                        if (TextAutoFitStyle == TextAutoFitStyles.FitControlToText)  //AutoFit
                        {
                            rcControl.Height = rcControl.Height + (BorderHeight * 2);
                            rcControl.Width = rcControl.Width + (BorderWidth * 2);
                        }
                        else
                        {
                            rec.Height = rec.Height - (BorderHeight * 2);
                            rec.Width = rec.Width - (BorderWidth * 2);
                        }
                    }
                }
            }

            //Draw a gradient in the control
            MiscRoutines.ProcessGradient(grMain, rec, BackColor, GradientBlendColor, GradientBlendValue, BackgroundTransparentValue, GradientType);

            //Draw the text
            if (TextAngle > 0)
            {
                // Diagonal angles force centred alignment so the text pivots about the box centre.
                // Right angles keep the alignment chosen in GetFont.
                if (TextAngle != 0 & TextAngle != 90 & TextAngle != 180 & TextAngle != 270 & TextAngle != 360) //Non Axis Rotation
                {
                    sf.Alignment = StringAlignment.Center;
                    sf.LineAlignment = StringAlignment.Center;
                }

                // Clipping uses the unrotated box, so rotated text cannot spill outside the
                // control's area.
                Region rgnV = new Region(rec);
                grMain.SetClip(rgnV, System.Drawing.Drawing2D.CombineMode.Replace);

                // The origin moves to the box centre before rotating, which is why rec is
                // re-expressed below relative to (0,0).
                Point pt = new Point((int)(rec.X + (rec.Width / 2)), (int)(rec.Y + (rec.Height / 2)));
                grMain.TranslateTransform(pt.X, pt.Y);
                grMain.RotateTransform(TextAngle);

                if (TextAngle != 90 & TextAngle != 270)
                {
                    if (TextAngle != 0 & TextAngle != 180 & TextAngle != 360 & TextAutoFitStyle != TextAutoFitStyles.FitControlToText)  //AutoFit
                    {
                        // For diagonal text the box is made square on its longer side so the
                        // rotated text has room. For example, 120x40 becomes 120x120, placed at
                        // (-60,-60).
                        if (rec.Height > rec.Width)
                        {
                            rec.Width = rec.Height;
                        }
                        else
                        {
                            rec.Height = rec.Width;
                        }
                    }

                    rec.X = 0 - (rec.Width / 2);
                    rec.Y = 0 - (rec.Height / 2);
                }
                else
                {
                    // At 90 or 270 degrees the width and height swap so the rotated box covers the
                    // same screen area. For example, 100x30 becomes Width 30 and Height 100 at
                    // (-15,-50).
                    int iTemp = (int)rec.Height;
                    rec.X = 0 - (iTemp / 2);
                    rec.Y = 0 - (rec.Width / 2);

                    rec.Height = rec.Width;
                    rec.Width = iTemp;
                }
            }

            if (this.Text != "")
            {
                switch (TextAutoFitStyle)
                {
                    case TextAutoFitStyles.None:
                        // Assigning FormatFlags replaces the wrap flag set in GetFont rather than
                        // adding to it.
                        if (_rightToLeft)
                            sf.FormatFlags = StringFormatFlags.DirectionRightToLeft;
                        grMain.DrawString(this.Text, fn, br,
                        rec, sf);
                        break;
                    case TextAutoFitStyles.FitTextToControl:
                        // Shrinking starts from 72 points, whatever FontSize is.
                        FitTextToControl(grMain, fn, sf, rec, br, 72, fs);
                        break;
                    case TextAutoFitStyles.FitControlToText:
                        if (_rightToLeft)
                            sf.FormatFlags = StringFormatFlags.DirectionRightToLeft;
                        grMain.DrawString(this.Text, fn, br,
                        rec, sf);

                        // rec is passed by ref, so the caller's rectangle receives the control
                        // size including any border growth.
                        rec = rcControl;

                        this.Width = (int)rcControl.Width;
                        this.Height = (int)rcControl.Height;
                        break;
                    case TextAutoFitStyles.ccAutoFitActualSizeToFitInControl:
                        // Same shrinking search, but it starts at the configured FontSize, so the
                        // text is never drawn larger than that size.
                        FitTextToControl(grMain, fn, sf, rec, br, (int)FontSize, fs);
                        break;
                }

            }

            //Put the transform back
            grMain.ResetTransform();

            //Reset the clip region
            Region rgn = new Region(rcControl);
            // The transform is reset first, so this clip and the border below use the unrotated
            // control rectangle, which includes any auto-fit border growth.
            grMain.SetClip(rgn, System.Drawing.Drawing2D.CombineMode.Replace);

            //Draw the border
            if (BorderType != BorderTypesEnum.None)
            {
                // The border is drawn after the text so it sits on top of any overlapping glyphs.
                DrawBorder(grMain,
                    rcControl,
                    BorderType,
                    BorderHeight,
                    BorderWidth,
                    BorderColorBottom,
                    BorderColorLeft,
                    BorderColorRight,
                    BorderColorTop);
            }

            //Release the clip rect
            grMain.ResetClip();
        }

        /// <summary>3.0.0.0</summary>
        private void GetFont(ref FontFamily ff, ref FontStyle fs, ref Font fn, ref StringFormat sf)
        {
            // The base style is the first one the family supports, checked in order from Regular
            // through Strikeout.
            ff = new FontFamily(FontName);
            if (ff.IsStyleAvailable(FontStyle.Regular)) fs = FontStyle.Regular;
            else if (ff.IsStyleAvailable(FontStyle.Bold)) fs = FontStyle.Bold;
            else if (ff.IsStyleAvailable(FontStyle.Italic)) fs = FontStyle.Italic;
            else if (ff.IsStyleAvailable(FontStyle.Underline)) fs = FontStyle.Underline;
            else if (ff.IsStyleAvailable(FontStyle.Strikeout)) fs = FontStyle.Strikeout;

            //Adjust the font according the properties set in the control and the properties inherant with the font
            if (FontBold & ff.IsStyleAvailable(FontStyle.Bold))
                fs = FontStyle.Bold;
            // Bold replaces the base style, while italic and underline are OR-ed onto whatever
            // style is current. Each flag is applied only if the family supports it.
            if (FontItalic & ff.IsStyleAvailable(FontStyle.Italic))
                fs = fs | FontStyle.Italic;
            if (FontUnderlined & ff.IsStyleAvailable(FontStyle.Underline))
                fs = fs | FontStyle.Underline;

            // The Font is built from FontName again rather than from ff, using the combined style
            // in points.
            fn = new Font(FontName, FontSize, fs, GraphicsUnit.Point);

            switch (TextWrapStyle)
            {
                case TextWrapStyles.None:
                    // Wrap styles other than these two leave the format flags at their default.
                    sf.FormatFlags = StringFormatFlags.NoWrap;
                    break;
                case TextWrapStyles.WrapText:
                    sf.FormatFlags = StringFormatFlags.FitBlackBox;
                    break;
            }

            switch (TextAlignH)
            {
                case TextAlignHStyles.Left:
                    sf.Alignment = System.Drawing.StringAlignment.Near;
                    break;
                case TextAlignHStyles.Center:
                    sf.Alignment = System.Drawing.StringAlignment.Center;
                    break;
                case TextAlignHStyles.Right:
                    sf.Alignment = System.Drawing.StringAlignment.Far;
                    break;
            }

            switch (TextAlignV)
            {
                case TextAlignVStyles.Top:
                    sf.LineAlignment = StringAlignment.Near;
                    break;
                case TextAlignVStyles.Middle:
                    sf.LineAlignment = StringAlignment.Center;
                    break;
                case TextAlignVStyles.Bottom:
                    sf.LineAlignment = StringAlignment.Far;
                    break;
            }
        }

        /// <summary>3.0.0.0 - Make the font fit the current box size</summary>
        private void FitTextToControl(Graphics grMain, Font fn, StringFormat sf, RectangleF rec, SolidBrush br, int sSize, FontStyle fs)
        {
            // The search tries whole point sizes from sSize down to 4 and draws at the first size
            // that fits. If no size fits, nothing is drawn. Reassigning fn leaves the caller's
            // font untouched.
            for (int ix = sSize; ix > 3; ix--)
            {
                fn = new Font(FontName, ix, fs, GraphicsUnit.Point);
                SizeF layoutArea = new SizeF(3000F, 3000F);
                int chars, lines;

                // Text is measured in a 3000x3000 area so that rec's size does not limit the
                // measurement, and chars reports how many characters fit.
                SizeF textSize = grMain.MeasureString(Text, fn, layoutArea, sf, out chars, out lines);
                // A size fits only when it is strictly smaller than rec in both width and height
                // and every character was laid out.
                if (rec.Width > textSize.Width & rec.Height > textSize.Height & chars >= Text.Length)
                {
                    if (_rightToLeft)
                        sf.FormatFlags = StringFormatFlags.DirectionRightToLeft;
                    grMain.DrawString(Text, fn, br, rec, sf);
                    return;
                }
                fn.Dispose();
                layoutArea.Height = 0;
                layoutArea.Width = 0;
            }
        }

        /// <summary>3.0.0.0 - The control expands as you add text</summary>
        private void FitControlToText(Graphics grMain, Font fn, StringFormat sf, ref RectangleF rec, SolidBrush br)
        {
            int chars, lines;
            SizeF layoutArea = new SizeF(3000F, 3000F);
            SizeF textSize;

            // Measurement is capped at 3000x3000 units, and the result becomes the new control
            // size.
            textSize = grMain.MeasureString(this.Text, fn, layoutArea, sf, out chars, out lines);

            // The size is truncated and padded by one unit. For example, a measured 87.6x18.2
            // gives Width 88 and Height 19.
            this.Width = ((int)textSize.Width) + 1;
            this.Height = ((int)textSize.Height) + 1;

            rec.Height = this.Height;
            rec.Width = this.Width;

            // For vertical text, a box that is wider than tall is swapped to stand upright,
            // matching the swap ProcessText makes at 90 and 270 degrees.
            if (rec.Width > rec.Height & (TextAngle == 90 | TextAngle == 270))
            {
                int iTemp = this.Width;
                this.Width = Height;
                this.Height = iTemp;
                rec.Width = this.Width;
                rec.Height = this.Height;
            }
        }
    }
}
