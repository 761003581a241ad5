using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using CCUREIDBadgeData;
using GraphicsLib;
using IniFileLib;
using BitmapData = IniFileLib.BitmapData;

namespace CCUREIDBadge
{
    /// <summary>
    /// Picture element of a badge layout. Render builds a working bitmap, runs colour effects on
    /// it, rotates it, then draws it into the control area according to Aspect, with the border
    /// drawn last.
    /// </summary>
    public class ImageObject: BadgeObject
    {
        private ColorAttributes _colorAttributes;
        private ImageAttributes _imageAttributes;

        #region Constructor/Destructor
        public ImageObject()
        {
            _colorAttributes = new ColorAttributes();
            _imageAttributes = new ImageAttributes();
        }
        public ImageObject(BadgeHeader badge)
        {
            this.BadgeHeader = badge;
            this.Type = CCureIDControlTypes.Image;
            _colorAttributes = new ColorAttributes();
            _imageAttributes = new ImageAttributes();
        }
        #endregion

        #region Public Methods

        #region Rendering Routines
        // This routine is used to paint the entire object.  Each dedicated control 
        // handles this method in its own unique way
        public override void Render(Graphics grMain, Rectangle rcCtrl, 
                                    float xRex, float yRex)
        {
            // The non-short-circuit & evaluates both sides. Nothing is drawn only when there is no
            // picture path and no border; a border alone still gets an empty bitmap to frame.
            if (BGImagePath == "" & BorderType == BorderTypesEnum.None)
                return;
                        
            // Load up the image based on its file format
            Bitmap bMap;
            float hue;
            bool applyAttr = false;

            // Adjust the size of the image
            Rectangle rc = new Rectangle(rcCtrl.X, rcCtrl.Y, rcCtrl.Width, 
                rcCtrl.Height);
            // Insets the drawing area so the picture sits inside the border. For example, a 100x60
            // control with BorderWidth 5 and BorderHeight 3 gives a 90x54 area at offset (5,3).
            if (BorderType != BorderTypesEnum.None & 
                (BorderHeight != 0 | BorderWidth != 0) &&
                BorderDrawAround == true)
            {
                // DoublePixel borders use BorderWidth on all four sides, so BorderHeight is
                // ignored for them.
                if (BorderType == BorderTypesEnum.DoublePixel)
                {
                    rc.X = rc.X + BorderWidth;
                    rc.Y = rc.Y + BorderWidth;
                    rc.Height = rc.Height - BorderWidth * 2;
                    rc.Width = rc.Width - BorderWidth * 2;
                }
                else
                {
                    rc.X = rc.X + BorderWidth;
                    rc.Y = rc.Y + BorderHeight;
                    rc.Height = rc.Height - BorderHeight * 2;
                    rc.Width = rc.Width - BorderWidth * 2;
                }
                // Keeps both sides at least 1, because a Bitmap cannot be created with a zero or
                // negative size when a border is wider than the control.
                rc.Height = (rc.Height < 1 ? 1: rc.Height);
                rc.Width = (rc.Width < 1 ? 1: rc.Width);
            }
            // With no picture path, a blank bitmap the size of the inset area carries the
            // background and border.
            if (BGImagePath == "")
            {
                // If no image exists then create a bitmap of the appropriate
                // size so that you can draw the alternate components onto the 
                // bitmap.  Use the rectangle that has been determined by 
                // calculating any border width that would have been used to 
                // show the image object  itself.
                bMap = new Bitmap(rc.Width, rc.Height);
            }
            else
            {
                // Create an initial bitmap so that the graphics lib can draw 
                // into the memory map
                bMap = new Bitmap(100, 100);
                // Create a graphics object to render the bitmap into
                Graphics grBitmap = Graphics.FromImage(bMap);
 
                // Determine if we have a virtual bitmap or a permanent one
                if (BGImagePath == Application.StartupPath + "\\Dynamic.bmp")
                {
                    // This object was just created, and has no defined path 
                    // for the background image.
                    Brush brWhite = new SolidBrush(Color.White);
                    grBitmap.FillRectangle(brWhite, 0, 0, 100, 100);
                    Font fntDynamic = new Font("Arial",10.0f, FontStyle.Bold);
                    Brush brBlue = new SolidBrush(Color.Blue);
                    grBitmap.DrawString(this.BadgeHeader.Resources.
                        GetString("DefaultDynamic.Text"), fntDynamic, 
                        brBlue, 0,0);
                    grBitmap.Dispose();
                }
                else if (BGImagePath == Application.StartupPath + 
                    "\\MissingObject.bmp")
                {
                    // This object was just created, and has no defined path 
                    // for the background image.
                    Brush brRed = new SolidBrush(Color.Red);
                    grBitmap.FillRectangle(brRed, 0, 0, 100, 100);
                    Font fntMissing = new Font("Arial",10.0f, FontStyle.Bold);
                    Brush brBlack = new SolidBrush(Color.Black);
                    grBitmap.DrawString(BadgeHeader.Resources.GetString
                        ("MissingImage.Text"), fntMissing, brBlack, 0,0);
                    grBitmap.Dispose();
                }
                else if (BGImagePath == Application.StartupPath + 
                    "\\Signature.bmp")
                {
                    // This object was just created, and has no defined path 
                    // for the background image.
                    Brush brWhite = new SolidBrush(Color.White);
                    grBitmap.FillRectangle(brWhite, 0, 0, 100, 100);
                    Font fntSignature = new Font("Arial",10.0f, 
                        FontStyle.Bold);
                    Brush brBlue = new SolidBrush(Color.Blue);
                    grBitmap.DrawString(this.BadgeHeader.Resources.
                        GetString("DefaultSignature.Text"), fntSignature, 
                        brBlue, 0, 0);
                    grBitmap.Dispose();
                }
                else if (BGImagePath == Application.StartupPath + 
                    "\\Portrait.bmp")
                {
                    // This object was just created, and has no defined path 
                    // for the background image.
                    Brush brWhite = new SolidBrush(Color.White);
                    grBitmap.FillRectangle(brWhite, 0, 0, 100, 100);
                    Font fntPortrait = new Font("Arial",10.0f, FontStyle.Bold);
                    Brush brBlue = new SolidBrush(Color.Blue);
                    grBitmap.DrawString(BadgeHeader.Resources.GetString
                        ("DefaultPortrait.Text"), fntPortrait, brBlue, 0, 0);
                    grBitmap.Dispose();
                }
                else
                {
                    grBitmap.Dispose();
                    bMap.Dispose();
                    // A real file replaces the 100x100 placeholder. Load may return null, and that
                    // case is handled by the fallback below.
                    bMap = new BitmapData(BGImagePath).Load();
                }
            }

            // Fallback when the file could not be loaded: the same white placeholder with the
            // default caption, so the steps below always get a bitmap.
            if (bMap == null)
            {
                bMap = new Bitmap(100, 100);
                Graphics grBitmap = Graphics.FromImage(bMap);
                Brush brWhite = new SolidBrush(Color.White);
                grBitmap.FillRectangle(brWhite, 0, 0, 100, 100);
                Font fntDynamic = new Font("Arial", 10.0f, 
                    FontStyle.Bold);
                Brush brBlue = new SolidBrush(Color.Blue);
                grBitmap.DrawString(BadgeHeader.Resources.
                    GetString("DefaultDynamic.Text"), fntDynamic, 
                    brBlue, 0, 0);
                grBitmap.Dispose();
            }
            // Only 24bpp RGB and 32bpp ARGB pass through unchanged. Indexed, 16-bit and other
            // formats are redrawn into 24bpp, so any alpha they held is lost.
            if (bMap.PixelFormat != PixelFormat.Format24bppRgb &&
                bMap.PixelFormat != PixelFormat.Format32bppArgb)
            {
                // Convert to a version of the image that can be rendered 
                // correctly.  If this is not done then the Edge processing
                // will fail since RGB are not easily delineated otherwise.
                Bitmap bMapConvert = new Bitmap(bMap.Width, bMap.Height, 
                    PixelFormat.Format24bppRgb);
                Graphics grConvert = Graphics.FromImage(bMapConvert);
                grConvert.DrawImage(bMap, 0, 0, bMap.Width, bMap.Height);
                grConvert.Dispose();
                bMap.Dispose();
                bMap = (Bitmap)bMapConvert.Clone();
                bMapConvert.Dispose();
            }

            #region Process image effects on the base image
            // This section allows for all image processing effects to be 
            // completed prior to anything being drawn.  The effects will all 
            // be completed on itsel without and interaction with other 
            // components of the object.

            hue = 0.0f;

            // Initialize color attributes
            _colorAttributes.Init();

            // Sharpening
            if (this.SharpenDepth != 0.0f & this.SharpenRadius != 0.0f)
            {
                GaussFilter blur = new GaussFilter();
                Bitmap bMapTemp = (Bitmap)bMap.Clone();
                // Sharpening works on the YUV form of a copy, and the result is converted back to
                // RGB before any later effect reads it.
                _colorAttributes.RgbToYuv(ref bMapTemp);
                bMap = blur.Sharpness(bMapTemp, this.SharpenRadius, 
                    this.SharpenDepth);
                _colorAttributes.YuvToRgb(ref bMap);
            }
            // Ghosting
            if (GhostingValue > 0)
                ProcessGhosting(ref bMap);
            // Background color replacement
            if (BackgroundDetect)
                ProcessBackgroundDetection(ref bMap);

            // Grayscale
            float m_cut;
            if (this.Grayscale)
            {
                // This reduces to GrayscaleValue / 255. For example, 127 gives about 0.498.
                m_cut = (127.0F + (this.GrayscaleValue - 127.0F));
                m_cut = m_cut / 255.0f;
                _colorAttributes.GrayScale(m_cut);
                applyAttr = true;
            }

            // Transparency
            if (this.TransparencyValue > 0)
            {
                // This reduces to 1 - TransparencyValue / 100, so TransparencyValue is a
                // percentage. For example, 40 gives 0.6 opacity.
                m_cut = 1.0f - ((2.55f * this.TransparencyValue) / 255);  
                _colorAttributes.Transparency(m_cut);
                applyAttr = true;
            }

            // Brightness
            if (this.Brightness != 0.0f)
            {
                // Brightness is a percentage. For example, 25 gives 0.25.
                m_cut = this.Brightness * 0.01f;
                _colorAttributes.Brightness(m_cut);
                applyAttr = true;
            }
            // Contrast
            if (Contrast != 25)
            {
                // Contrast 25 is the neutral value: 25 * 0.8 * 0.05 = 1.0. For example, 50 gives
                // 2.0. The neutral value skips the step entirely.
                m_cut = (Contrast * 0.8f);
                m_cut = (m_cut * 0.05f);
                _colorAttributes.Contrast(m_cut);
                applyAttr = true;
            }
            // Hue
            if (HueValue != 0.0f)
            {
                // Hue is scaled by 4 and applied only when some other attribute or the hue itself
                // set applyAttr.
                hue = HueValue;  
                hue *= 4.0f;
                applyAttr = true;
            }
            // Saturation
            if (SaturationValue != 20.0f)
            {
                // Saturation 20 is neutral: 20 * 0.05 = 1.0. For example, 40 gives 2.0.
                m_cut = SaturationValue;
                m_cut *= 0.05f;
                _colorAttributes.Saturation(m_cut);
                applyAttr = true;
            }
            // Individual RGB
            if (RedValue != 0 || GreenValue != 0 || BlueValue != 0)
            {
                // Per-channel shifts are given as 0-255 values and passed as fractions. For
                // example, RedValue 51 gives 0.2.
                _colorAttributes.RGB((this.RedValue) / 255.0f,
                    (this.GreenValue) / 255.0f, (this.BlueValue) / 255.0f);
                applyAttr = true;
            }
            // All matrix effects are combined in _colorAttributes and applied in one draw, so each
            // pixel passes through the matrix once.
            if (applyAttr == true)
            {
                // Apply settings to the overal image
                _colorAttributes.Hue(hue);
                ColorMatrix cmColor = 
                    new ColorMatrix(_colorAttributes.m_matrix);
                _imageAttributes.SetColorMatrix(cmColor);

                // The matrix is applied by drawing the current bitmap through _imageAttributes
                // into a new bitmap of the same size.
                Bitmap bTemp = new Bitmap(bMap.Width, bMap.Height);
                Graphics grTemp = Graphics.FromImage(bTemp);
                Rectangle rcTemp = new Rectangle(0, 0, bMap.Width, 
                    bMap.Height);
                grTemp.DrawImage(bMap, rcTemp, 0, 0, bMap.Width, bMap.Height, 
                    GraphicsUnit.Pixel, _imageAttributes);
                bMap = (Bitmap)bTemp.Clone();
                grTemp.Dispose();
                bTemp.Dispose();
            }

            #endregion

            #region Run object specific effects on the base image
            // Certain effects can be defined at the individual object level 
            // as opposed to the system level.  Process these effects following
            // the general effects to ensure that certain characteristics of 
            // the image are maintained correctly.
            
            // Angles - Rotate/Flip image
            switch(ImageDisplayAngle)
            {
                case 90:
                    bMap.RotateFlip(RotateFlipType.Rotate90FlipNone);
                    break;

                case 180:
                    bMap.RotateFlip(RotateFlipType.Rotate180FlipNone);
                    break;

                case 270:
                    bMap.RotateFlip(RotateFlipType.Rotate270FlipNone);
                    break;
            }
            #endregion

            #region Aspect
            // Redraw the image based on the aspect settings.  Once this 
            // processing is complete then the image can just be blown into 
            // the given rectangle based on its width and height.
            switch (Aspect)
            {
                case AspectType.FitToWindow:
                    FitToWindow(grMain, bMap, rc);
                    break;
                case AspectType.ProportionalStretch:
                    ProportionalStretch(grMain, bMap, rc);
                    break;
                case AspectType.Zoom:
                    MaintainRatio(grMain, bMap, rc, rcCtrl);
                    break;
            }
            #endregion

            // Draw a border around the image if the option is set
            if (this.BorderType != BorderTypesEnum.None)
            {
                // The border uses the full control rectangle rcCtrl, not the inset rc, so it
                // surrounds the picture area.
                DrawBorder(grMain, rcCtrl, BorderType, BorderHeight, 
                    BorderWidth, BorderColorBottom, BorderColorLeft, 
                    BorderColorRight, BorderColorTop);
            }

            // Only the final working bitmap is disposed here.
            bMap.Dispose();
        }
        private void ProcessGhosting(ref Bitmap bMap)
        {
            Rectangle rcDisplay = new Rectangle(0, 0, bMap.Width, 
                bMap.Height);

            if (GhostingValue > 0)
            {
                Bitmap bGhost = new Bitmap(bMap.Width, bMap.Height);
                Graphics gGhost = Graphics.FromImage(bGhost);
                // Blend the background with the passed background color.
                gGhost.Clear(Color.White);
                // GhostingValue is a percentage of fade. For example, 30 scales alpha to 0.7, so
                // the picture shows 70% over the white fill.
                float gcValue = (1.0f - (this.GhostingValue / 100.0f));
                ColorMatrix TransMatrix = new ColorMatrix(new float[][]
                        {
                            new float[] {1.0f, 0.0f, 0.0f, 0.0f, 0.0f},
                            new float[] {0.0f, 1.0f, 0.0f, 0.0f, 0.0f},
                            new float[] {0.0f, 0.0f, 1.0f, 0.0f, 0.0f},
                            new float[] {0.0f, 0.0f, 0.0f, gcValue, 0.0f},
                            new float[] {0.0f, 0.0f, 0.0f, 0.0f, 1.0f}
                        });
                ImageAttributes imgAttr = new ImageAttributes();
                imgAttr.SetColorMatrix(TransMatrix, 
                    ColorMatrixFlag.Default, ColorAdjustType.Bitmap);
                gGhost.DrawImage(bMap, rcDisplay, 0, 0, bMap.Width, 
                    bMap.Height, GraphicsUnit.Pixel, imgAttr);
                bMap = (Bitmap)bGhost.Clone();
                imgAttr.Dispose();
                gGhost.Dispose();
                bGhost.Dispose();
            }
        }
        private void ProcessBackgroundDetection(ref Bitmap bMap)
        {
            // "Automatic" replaces the colour to remove with an estimate from the picture's top
            // corners.
            if (BGDetectColorSelected == "Automatic")
                BGDetectColorOld = DetermineInsertionColor();
            // Check for valid input values.
            if (BGDetectSubstitutionType == BGColorSubstitutionType.Color && 
                (BGDetectColorNew.IsEmpty || BGDetectColorOld.IsEmpty))
                return;
            else if(BGDetectSubstitutionType == BGColorSubstitutionType.Transparent
                && BGDetectColorOld.IsEmpty)
                return;

            // Check for simple background detection
            if (this.BGDetectToleranceLevel >= 0)
            {
                switch (this.BGDetectSubstitutionType)
                {
                    // Background detection through color insertion
                    case BGColorSubstitutionType.Color:
                        // Check for edge detection in addition to transparency
                        if (this.EdgeDetectValue < 0)
                        {
                            ProcessTransColorBackground(ref bMap, 
                                this.BGDetectColorNew, 
                                this.BGDetectColorOld, 
                                this.BGDetectToleranceLevel
                                );
                        }
                        else
                        {
                            EdgeDetector detector = new EdgeDetector(
                                this.BGDetectToleranceLevel,
                                this.BGDetectColorOld
                                );
                            detector.ReplaceBackground(ref bMap, 
                                this.BGDetectColorNew,
                                false
                                );
                        }
                        break;
                    // Background detection through transparency setting
                    case BGColorSubstitutionType.Transparent:
                        // Check for edge detection in addition to transparency
                        if (this.EdgeDetectValue < 0)
                        {
                            ProcessTransColorBackground(ref bMap, 
                                Color.Transparent, 
                                this.BGDetectColorOld, 
                                this.BGDetectToleranceLevel
                                );
                        }
                        else
                        {
                            EdgeDetector detector = new EdgeDetector(
                                this.BGDetectToleranceLevel,
                                this.BGDetectColorOld
                                );
                            // In transparency mode, EdgeDetectValue is an OLE colour. The edge
                            // detector paints the background with it, and the exact-match colour
                            // key below (tolerance 0) then makes that colour transparent.
                            Color newC = ColorTranslator.FromOle(this.EdgeDetectValue);
                            detector.ReplaceBackground(ref bMap,
                                newC, 
                                true
                                );
                            
                            // Insert background transparency into the image itsel.
                            this.ProcessTransColorBackground(ref bMap, 
                                Color.Transparent, 
                                newC, 
                                0
                                );
                        }
                        break;
                }
            }
        }
        private void ProcessTransColorBackground(ref Bitmap bMap, 
            Color newColor, Color oldColor, int tolerance)
        {
            // Check for the valid background height and width
            Rectangle rcDisplay = new Rectangle(0, 0, bMap.Width, 
                bMap.Height);

            // Get the minimum and maximum color values for color replacement 
            // tolerance
            int oldr = oldColor.R;
            int oldg = oldColor.G;
            int oldb = oldColor.B;

            float tol = tolerance;

            // The key range is the old colour plus or minus the tolerance on each channel, clamped
            // to 0-255. For example, (200,200,200) with tolerance 20 keys 180..220 on each
            // channel.
            Color maxColor = Color.FromArgb(
                (int)Math.Min(255, oldr + tol), 
                (int)Math.Min(255, oldg + tol),
                (int)Math.Min(255, oldb + tol)
                );
            Color minColor = Color.FromArgb(
                (int)Math.Max(0, oldr - tol),
                (int)Math.Max(0, oldg - tol),
                (int)Math.Max(0, oldb - tol)
                );

            // Create an attribute to handle the transparency colors
            ColorMap[] cm = new ColorMap[1];
            // The remap table changes only pixels exactly equal to oldColor. The colour key covers
            // the tolerance range.
            cm[0] = new ColorMap();
            cm[0].OldColor = oldColor;
            cm[0].NewColor = newColor;
            ImageAttributes imgAttr = new ImageAttributes();
            imgAttr.SetRemapTable(cm);
            // Pixels inside the key range are not drawn, so the fill beneath shows through.
            imgAttr.SetColorKey(minColor, maxColor, ColorAdjustType.Bitmap);

            Bitmap bTemp = new Bitmap(bMap.Width, bMap.Height);
            Graphics grTemp = Graphics.FromImage(bTemp);
            // The fill with newColor must come before drawing the picture, because keyed-out
            // pixels reveal this fill. With Color.Transparent they become transparent.
            grTemp.Clear(newColor);
            grTemp.DrawImage(bMap, rcDisplay, 0, 0, bMap.Width, bMap.Height,
                GraphicsUnit.Pixel, imgAttr);

            bMap = (Bitmap)bTemp.Clone();
            bTemp.Dispose();
            grTemp.Dispose();
            imgAttr.Dispose();
        }
        /// <summary>
        /// Estimates the background by averaging 12 pixels: (i,i) and (Width-1-i,i) for i from 0 to
        /// 5, running down from both top corners. The picture must be at least 6x6. When the file
        /// does not exist, the result is Gray.
        /// </summary>
        private Color DetermineInsertionColor()
        {
            Color estBgd = Color.Gray;

            // Load up the image:
            if (BitmapData.Exists(this.BGImagePath))
            {
                Bitmap bm = new BitmapData(this.BGImagePath).Load();
                if (bm == null)
                    return estBgd;

                // Use color averaging to find an average background
                int rTotal = 0, gTotal = 0, bTotal = 0;
                int colTotal = 6;
                for (int i = 0; i < colTotal; i++)
                {
                    estBgd = bm.GetPixel(i, i);
                    rTotal += estBgd.R;
                    gTotal += estBgd.G;
                    bTotal += estBgd.B;

                    estBgd = bm.GetPixel(bm.Width - i - 1, i);
                    rTotal += estBgd.R;
                    gTotal += estBgd.G;
                    bTotal += estBgd.B;
                }
                // Integer averaging over the 12 samples truncates. For example, a red total of
                // 1210 gives 100.
                rTotal /= (colTotal * 2);
                gTotal /= (colTotal * 2);
                bTotal /= (colTotal * 2);

                // Assign the old color used as an indicator of the background 
                // to be replaced
                estBgd = Color.FromArgb(estBgd.A, rTotal, gTotal, bTotal);

                // Release the memory used to determine the new color.
                bm.Dispose();
            }
            return estBgd;
        }
        private void FitToWindow(Graphics grMain, Bitmap bMap, 
            Rectangle rcCtrl)
        {
            // Draw the image within a memory context and then blast it into 
            // the requested window.
            Bitmap bMem = new Bitmap(bMap.Width, bMap.Height);
            Graphics grMem = Graphics.FromImage(bMem);
            // If transparency is set then leave the graphic deep memory as is
            if (this.Transparent == false)
            {
                // A Transparent back colour is drawn as white when the element itself is not
                // transparent.
                if (this.BackColor.ToKnownColor() == KnownColor.Transparent)
                    grMem.Clear(Color.White);
                else
                    grMem.Clear(this.BackColor);
            }
            else
                grMem.Clear(Color.Transparent);
            // FitToWindow draws the picture at its own size on the background, then stretches the
            // result to the area, ignoring aspect ratio.
            grMem.DrawImage(bMap, 0, 0, bMap.Width, bMap.Height);
            grMain.DrawImage(bMem, rcCtrl);
            bMem.Dispose();
            grMem.Dispose();
        }

        private void ProportionalStretch(Graphics grMain, Bitmap bMap, 
            Rectangle rcCtrl)
        {
            // Variables for determining proportions.  The image is too large 
            // focr any single given rectangle.  Calculate an image width/height
            // to fit proportionately within the boundaries of the rectangle.
            int OldHeight = bMap.Height;
            int OldWidth = bMap.Width;
            int maxHeight = 32000;
            int maxWidth = 32000;
            // ctrlHeight holds the area width and ctrlWidth holds the area height. The comparisons
            // below follow that pairing.
            int ctrlHeight = rcCtrl.Width;
            int ctrlWidth = rcCtrl.Height;
            // With a border drawn around the picture, the inset is added back, so the sizes are
            // those of the whole control.
            if (BorderType != BorderTypesEnum.None & BorderDrawAround == true)
            {
                ctrlHeight += (BorderWidth * 2);
                if (BorderType == BorderTypesEnum.DoublePixel)
                    ctrlWidth += (BorderWidth * 2);
                else
                    ctrlWidth += (BorderHeight * 2);
                    
            }

            // Both ratios are truncated to two decimals before comparing. For example, 480/640
            // gives 0.75.
            float ratioOld = (float)(bMap.Height/(float)bMap.Width);
            ratioOld = ratioOld * 100.0F;
            ratioOld = (int)ratioOld / 100.0F;

            float ratioCtrl = (float)(ctrlWidth / (float)ctrlHeight);
            ratioCtrl = ratioCtrl * 100.0F;
            ratioCtrl = (int)ratioCtrl / 100.0F;

            if (ratioOld != ratioCtrl)
            {
                float aspectRatio = ratioOld;
                // Adjust the width/height based on ratio difference
                while (OldHeight > ctrlWidth & OldWidth > ctrlHeight) 
                {
                    OldHeight--; 
                    OldWidth--;
                }
                if (OldHeight == ctrlWidth)  // The two are equal
                {
                    maxWidth = ctrlHeight;  // Use background ctrl height
                    maxHeight = (int)(maxWidth * aspectRatio);
                    while (maxHeight > ctrlWidth | maxWidth > ctrlHeight) 
                    {
                        maxHeight--; 
                        maxWidth--;
                    }
                }
                else if (OldWidth == ctrlHeight)  // The two are equal
                {
                    maxHeight = ctrlWidth;  // Use background ctrl height
                    maxWidth = (int)(maxHeight / aspectRatio);
                }
                while (maxHeight > ctrlWidth | maxWidth > ctrlHeight) 
                {
                    maxHeight--; 
                    maxWidth--;
                }

                // This stores a fitted size in the element's Width and Height, at least 1 each.
                // The draw below still stretches the picture to the full area.
                this.Width = (maxWidth > 0 ? maxWidth: 1);
                this.Height = (maxHeight > 0 ? maxHeight: 1);
            }

            grMain.DrawImage(bMap, rcCtrl.X, rcCtrl.Y, rcCtrl.Width, 
                rcCtrl.Height);
        }

        private void MaintainRatio(Graphics grMain, Bitmap bMap, 
            Rectangle rcCtrl, Rectangle gradientRec)
        {
            // Variables for determining proportions.  The image is too large 
            // focr any single given rectangle.  Calculate an image width/height
            // to fit proportionately within the boundaries of the rectangle.
            int OldHeight = bMap.Height;
            int OldWidth = bMap.Width;
            int maxHeight = 32000;
            int maxWidth = 32000;
            int ctrlHeight = rcCtrl.Height;
            int ctrlWidth = rcCtrl.Width;

            // Ratio is height over width. For example, a 400x300 picture gives 0.75.
            float ratioOld = (float)(bMap.Height/(float)bMap.Width);

            // Adjust the width/height based on ratio difference
            while (OldHeight > ctrlHeight & OldWidth > ctrlWidth) 
            { 
                OldHeight--; 
                OldWidth--; 
            };
            // Fits by width first: 200 wide at ratio 0.75 gives 200x150. The loops below then trim
            // until both sides fit the area.
            if ((int)(ctrlWidth * ratioOld) <= ctrlHeight)
            {
                maxWidth = ctrlWidth;  // Use background display height
                maxHeight = (int)(maxWidth * ratioOld);
                while (maxHeight > ctrlHeight | maxWidth > ctrlWidth) 
                {
                    maxHeight--; 
                    maxWidth--;
                }
            } 
            else
            {
                maxHeight = ctrlHeight;  // Use background display width
                maxWidth = (int)(maxHeight / ratioOld);
                while (maxHeight > ctrlHeight | maxWidth > ctrlWidth) 
                {
                    maxHeight--; 
                    maxWidth--;
                }
            }
            while (maxHeight > ctrlHeight | maxWidth > ctrlWidth) 
            {
                maxHeight--; 
                maxWidth--;
            };
            
            // Offsets place the fitted picture inside the area. For example, vertical Center with
            // height 200 and 150 gives yOff 25.
            int xOff = 0, yOff = 0;

            // Modify the display image rectangle based on the horizontal 
            // orientation
            switch (AspectH)
            {
                case AspectHorizontal.Left:
                    xOff = 0;
                    break;
                case AspectHorizontal.Center:
                    xOff = (ctrlWidth - maxWidth)/2;
                    break;
                case AspectHorizontal.Right:
                    xOff = ctrlWidth - maxWidth;
                    break;
            }

            // Modify the display image rectangle based on the vertical 
            // orientation
            switch (AspectV)
            {
                case AspectVertical.Top:
                    yOff = 0;
                    break;
                case AspectVertical.Middle:
                    yOff = (ctrlHeight - maxHeight)/2;
                    break;
                case AspectVertical.Bottom:
                    yOff = ctrlHeight - maxHeight;
                    break;
            }
             
            Bitmap bTmp = new Bitmap(rcCtrl.Width, rcCtrl.Height);
            Graphics.FromImage(bTmp);
            
            // The gradient background fills the whole control rectangle, including the border
            // inset, before the picture is drawn over it.
            MiscRoutines.ProcessGradient(grMain, gradientRec,
                this.BackColor, this.GradientBlendColor,
                this.GradientBlendValue, this.BackgroundTransparentValue,
                this.GradientType);

            // bTmp is a new, blank bitmap the size of the area, drawn at the area's position
            // before the picture.
            grMain.DrawImage(bTmp, rcCtrl.X, rcCtrl.Y, rcCtrl.Width, 
                rcCtrl.Height);
            grMain.DrawImage(bMap, rcCtrl.X + xOff, rcCtrl.Y + yOff, 
                maxWidth, maxHeight);
        }
        #endregion

        #endregion

        #region Properties
        // Redefinition of the base statements used to identify and validate 
        // the current control
        public new BadgeHeader BadgeHeader   
        {  
            get { return base.BadgeHeader; }  
            set  
            {   
                base.BadgeHeader = value;  
            }  
        }
        #endregion
    }
}
