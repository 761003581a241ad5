/*
 * Renders a barcode badge control, either onto a caller's Graphics or into a returned Bitmap. Both
 * Render overloads go through DrawBarcode, which scales the control rectangle by the resolution
 * factors and picks a drawing surface. It then calls CreateBarcode, which has the modWasp routines
 * draw onto that surface's device context and report the drawn size. Unless the aspect is
 * SCALEWITHLIMITS, DrawBarcode then aligns the magnified barcode inside a control-sized bitmap by
 * rotation angle and alignment, and with a caller surface draws the barcode a second time straight
 * onto it. CreateBarcode turns the control's properties into the BARCODEINFO the native calls read
 * and, in some startup modes, copies the drawn pixels into a bitmap with BitBlt.
 */
namespace CCUREIDBadge
{
    using System;
    using System.Drawing;
    using System.Runtime.InteropServices;
    using System.Text;

    /// <summary>
    /// Reads its barcode settings from the BC-prefixed members and places the result using Aspect,
    /// AspectH, AspectV and ImageDisplayAngle.
    /// </summary>
    public class BarcodeObject : BadgeObject
    {
        /// <summary>
        /// Raster-operation code for a plain source copy, which the BitBlt call below passes.
        /// </summary>
        public const int SRCCOPY = 13369376;

        /// <summary>
        /// GDI block copy that CreateBarcode uses to move drawn barcode pixels between device
        /// contexts; the handles are passed as 32-bit ints.
        /// </summary>
        [DllImport("gdi32", EntryPoint="BitBlt", ExactSpelling=true, SetLastError=true, CharSet=CharSet.Ansi)]
        public static extern int BitBlt(int hDestDC, int x, int y, int nWidth, int nHeight, int hSrcDC, int xSrc, int ySrc, int dwRop);

        public BarcodeObject(BadgeHeader badge)
        {
            this.BadgeHeader = badge;
            this.Type = CCUREIDBadgeData.CCureIDControlTypes.Barcode;
        }

        /// <summary>
        /// Draws onto grMain; the drawn size is worked out but thrown away.
        /// </summary>
        public override void Render(Graphics grMain, Rectangle rcCtrl, float xRez, float yRez)
        {
            float drawnWidth = 0;
            float drawnHeight = 0;
            this.DrawBarcode(grMain, rcCtrl, ref drawnWidth, ref drawnHeight, xRez, yRez);
        }

        /// <summary>
        /// Renders with no caller surface and returns the result, with width and height receiving
        /// the drawn size.
        /// </summary>
        public override Bitmap Render(ref float width, ref float height, Rectangle rcCtrl, float xRez, float yRez)
        {
            return this.DrawBarcode(null, rcCtrl, ref width, ref height, xRez, yRez);
        }

        /// <summary>
        /// A null grMain means render into a returned bitmap. For SCALEWITHLIMITS the bare barcode
        /// image is returned; otherwise the return is a control-sized bitmap with the barcode
        /// aligned on it.
        /// </summary>
        private Bitmap DrawBarcode(Graphics grMain, Rectangle rcCtrl, ref float width, ref float height, float xRez, float yRez)
        {
            // The control rectangle in device units, e.g. X 10 at xRez 2 becomes 20.
            RectangleF deviceRect = new RectangleF((float) (rcCtrl.X * xRez), (float) (rcCtrl.Y * yRez), (float) (rcCtrl.Width * xRez), (float) (rcCtrl.Height * yRez));
            Bitmap bitmap = null;
            Graphics g = null;
            Bitmap image = null;
            // A scratch surface is made unless the aspect is SCALEWITHLIMITS and a caller surface
            // was given; only that combination draws straight onto grMain.
            if ((grMain == null) | (this.Aspect != CCUREIDBadgeData.AspectType.SCALEWITHLIMITS))
            {
                if (grMain != null)
                {
                    // The scratch surface is four inches each way at the caller's DPI, e.g. 384 x
                    // 384 pixels at 96 DPI, and takes the same resolution so measurements on it
                    // match grMain.
                    bitmap = new Bitmap((int) (grMain.DpiX * 4f), (int) (grMain.DpiY * 4f));
                    bitmap.SetResolution(grMain.DpiX, grMain.DpiY);
                }
                else
                {
                    // Without a caller surface the scratch bitmap is the control size padded by
                    // 300 pixels in each dimension.
                    bitmap = new Bitmap(this.Width + 300, this.Height + 300);
                }
                g = Graphics.FromImage(bitmap);
            }
            else
            {
                g = grMain;
                // Position is divided by the magnification, e.g. BCMagPct 200 turns X 100 into 50.
                // CreateBarcode passes BCMagPct to the native call, and its BitBlt source offset
                // multiplies the position back by that percentage.
                float magnificationFactor = Convert.ToSingle(this.BCMagPct) / 100f;
                deviceRect.Y /= magnificationFactor;
                deviceRect.X /= magnificationFactor;
            }
            // The control height is kept aside because CreateBarcode reads deviceRect.Height as the
            // bar height. It is put back once the barcode has been created.
            float controlHeight = deviceRect.Height;
            deviceRect.Height = this.BCHeight * yRez;
            // width and height come back as the drawn size; image is null if the native call
            // reported an error.
            image = this.CreateBarcode(ref width, ref height, g, deviceRect, xRez);
            // On a surface that is not 96 DPI, the caption's measured height scaled by yRez is
            // added to the reported height. At 96 DPI the height stays as CreateBarcode reported
            // it.
            if (this.BCHasCaption & (g.DpiX != 96f))
            {
                Font font = new Font(this.BCCaptionFontName, this.BCCaptionFontSize, FontStyle.Bold, GraphicsUnit.Pixel);
                SizeF captionSize = new SizeF();
                captionSize = g.MeasureString(this.BCCaptionText, font);
                height += captionSize.Height * yRez;
            }
            deviceRect.Height = controlHeight;
            // Without a caller surface the scratch surface has served its purpose and is released
            // now. With a caller surface it is released at the end.
            if (grMain == null)
            {
                g.Dispose();
                bitmap.Dispose();
            }
            // SCALEWITHLIMITS returns the unpositioned barcode image; with a caller surface
            // CreateBarcode has already drawn onto grMain.
            if (this.Aspect == CCUREIDBadgeData.AspectType.SCALEWITHLIMITS)
            {
                return image;
            }
            Bitmap positionedBitmap = null;
            Graphics positionedGraphics = null;
            float x = 0f;
            float y = 0f;
            // Control-sized canvas in the barcode background colour, on which the aligned barcode
            // is placed.
            positionedBitmap = new Bitmap(this.Width, this.Height);
            positionedGraphics = Graphics.FromImage(positionedBitmap);
            positionedGraphics.Clear(this.BCColorBG);
            // The drawn size is scaled by the magnification before alignment, e.g. 120 x 40 at
            // BCMagPct 150 becomes 180 x 60.
            float magnification = Convert.ToSingle(this.BCMagPct) / 100f;
            width *= magnification;
            height *= magnification;
            // x and y are the barcode's offset inside the control. An angle other than 0, 90, 180
            // or 270, or an alignment value not listed, leaves that coordinate at 0.
            switch (this.ImageDisplayAngle)
            {
                case 0:
                    // Unrotated, Center uses half the spare width, e.g. control width 300 and
                    // barcode width 180 give x = 60. Bottom puts the barcode's lower edge on the
                    // control's lower edge, since deviceRect.Height is the control height again.
                    switch (this.AspectH)
                    {
                        case CCUREIDBadgeData.AspectHorizontal.Left:
                            x = 0f;
                            break;

                        case CCUREIDBadgeData.AspectHorizontal.Center:
                            x = (deviceRect.Width - width) / 2f;
                            break;

                        case CCUREIDBadgeData.AspectHorizontal.Right:
                            x = deviceRect.Width - width;
                            break;
                    }
                    switch (this.AspectV)
                    {
                        case CCUREIDBadgeData.AspectVertical.Top:
                            y = 0f;
                            break;

                        case CCUREIDBadgeData.AspectVertical.Middle:
                            y = (deviceRect.Height - height) / 2f;
                            break;

                        case CCUREIDBadgeData.AspectVertical.Bottom:
                            y = deviceRect.Height - height;
                            break;
                    }
                    break;

                // At 90 degrees the horizontal setting moves the barcode along y and the vertical
                // setting along x, with Top meaning the right-hand edge and Bottom the left.
                case 90:
                    switch (this.AspectH)
                    {
                        case CCUREIDBadgeData.AspectHorizontal.Left:
                            y = 0f;
                            break;

                        case CCUREIDBadgeData.AspectHorizontal.Center:
                            y = (deviceRect.Height - height) / 2f;
                            break;

                        case CCUREIDBadgeData.AspectHorizontal.Right:
                            y = deviceRect.Height - height;
                            break;
                    }
                    switch (this.AspectV)
                    {
                        case CCUREIDBadgeData.AspectVertical.Top:
                            x = deviceRect.Width - width;
                            break;

                        case CCUREIDBadgeData.AspectVertical.Middle:
                            x = (deviceRect.Width - width) / 2f;
                            break;

                        case CCUREIDBadgeData.AspectVertical.Bottom:
                            x = 0f;
                            break;
                    }
                    break;

                // At 180 degrees both settings are mirrored: Left places the barcode at the right
                // edge and Top at the bottom edge.
                case 180:
                    switch (this.AspectH)
                    {
                        case CCUREIDBadgeData.AspectHorizontal.Left:
                            x = deviceRect.Width - width;
                            break;

                        case CCUREIDBadgeData.AspectHorizontal.Center:
                            x = (deviceRect.Width - width) / 2f;
                            break;

                        case CCUREIDBadgeData.AspectHorizontal.Right:
                            x = 0f;
                            break;
                    }
                    switch (this.AspectV)
                    {
                        case CCUREIDBadgeData.AspectVertical.Top:
                            y = deviceRect.Height - height;
                            break;

                        case CCUREIDBadgeData.AspectVertical.Middle:
                            y = (deviceRect.Height - height) / 2f;
                            break;

                        case CCUREIDBadgeData.AspectVertical.Bottom:
                            y = 0f;
                            break;
                    }
                    break;

                // At 270 degrees the horizontal setting again drives y, with Left meaning the
                // bottom edge, and Top maps to x = 0.
                case 270:
                    switch (this.AspectH)
                    {
                        case CCUREIDBadgeData.AspectHorizontal.Left:
                            y = deviceRect.Height - height;
                            break;

                        case CCUREIDBadgeData.AspectHorizontal.Center:
                            y = (deviceRect.Height - height) / 2f;
                            break;

                        case CCUREIDBadgeData.AspectHorizontal.Right:
                            y = 0f;
                            break;
                    }
                    switch (this.AspectV)
                    {
                        case CCUREIDBadgeData.AspectVertical.Top:
                            x = 0f;
                            break;

                        case CCUREIDBadgeData.AspectVertical.Middle:
                            x = (deviceRect.Width - width) / 2f;
                            break;

                        case CCUREIDBadgeData.AspectVertical.Bottom:
                            x = deviceRect.Width - width;
                            break;
                    }
                    break;
            }
            // Without a caller surface the image is copied onto the canvas at the truncated
            // offsets. If CreateBarcode failed, the canvas stays plain background.
            if (grMain == null)
            {
                if (image != null)
                {
                    positionedGraphics.DrawImage(image, (int) x, (int) y);
                }
            }
            else
            {
                // With a caller surface the background canvas is drawn at the control's position,
                // then the barcode is drawn again directly onto grMain at the aligned offset.
                grMain.DrawImage(positionedBitmap, this.Left, this.Top, this.Width, this.Height);
                deviceRect.X += x;
                deviceRect.Y += y;
                // As in the SCALEWITHLIMITS branch, the position is divided by the magnification
                // because the native draw applies BCMagPct again.
                deviceRect.Y /= magnification;
                deviceRect.X /= magnification;
                controlHeight = deviceRect.Height;
                deviceRect.Height = this.BCHeight * yRez;
                // This second draw overwrites width and height, so the caller receives the values
                // it reports.
                this.CreateBarcode(ref width, ref height, grMain, deviceRect, xRez);
                deviceRect.Height = controlHeight;
            }
            // The canvas's Graphics and the intermediate image are released on both paths. The
            // scratch surface is released here only when grMain was given, since the other path
            // released it earlier. positionedBitmap is returned and belongs to the caller.
            positionedGraphics.Dispose();
            if (image != null)
            {
                image.Dispose();
            }
            if (grMain != null)
            {
                g.Dispose();
                bitmap.Dispose();
            }
            return positionedBitmap;
        }

        /// <summary>
        /// Draws the barcode at rcCtrl through modWasp onto dc's device context, with rcCtrl.Height
        /// as the bar height and sbWidth as the bar width. On success it returns a bitmap of the
        /// drawn size and sets both ref values. On a native error it returns null and leaves them
        /// unchanged.
        /// </summary>
        public Bitmap CreateBarcode(ref float fDrawnWidth, ref float fDrawnHeight, Graphics dc, RectangleF rcCtrl, float sbWidth)
        {
            int errorCode;
            StringBuilder errorText;
            modWasp.BARCODEINFO ptrBarCode = new modWasp.BARCODEINFO();
            modWasp.PDF417INFO ptrPDF417 = new modWasp.PDF417INFO();
            // BCSymbology selects a native symbology code and checksum flag. Values 2 to 7 all use
            // code 11 with the checksum alternating off and on, and unlisted values fall back to
            // the settings for 0.
            switch (this.BCSymbology)
            {
                case 0:
                    ptrBarCode.nSymbology = 1;
                    ptrBarCode.nCheckSum = Convert.ToInt32(false);
                    break;

                case 1:
                    ptrBarCode.nSymbology = 1;
                    ptrBarCode.nCheckSum = Convert.ToInt32(true);
                    break;

                case 2:
                    ptrBarCode.nSymbology = 11;
                    ptrBarCode.nCheckSum = Convert.ToInt32(false);
                    break;

                case 3:
                    ptrBarCode.nSymbology = 11;
                    ptrBarCode.nCheckSum = Convert.ToInt32(true);
                    break;

                case 4:
                    ptrBarCode.nSymbology = 11;
                    ptrBarCode.nCheckSum = Convert.ToInt32(false);
                    break;

                case 5:
                    ptrBarCode.nSymbology = 11;
                    ptrBarCode.nCheckSum = Convert.ToInt32(true);
                    break;

                case 6:
                    ptrBarCode.nSymbology = 11;
                    ptrBarCode.nCheckSum = Convert.ToInt32(false);
                    break;

                case 7:
                    ptrBarCode.nSymbology = 11;
                    ptrBarCode.nCheckSum = Convert.ToInt32(true);
                    break;

                case 8:
                    ptrBarCode.nSymbology = 5;
                    ptrBarCode.nCheckSum = Convert.ToInt32(false);
                    break;

                case 9:
                    ptrBarCode.nSymbology = 2;
                    ptrBarCode.nCheckSum = Convert.ToInt32(false);
                    break;

                case 10:
                    ptrBarCode.nSymbology = 2;
                    ptrBarCode.nCheckSum = Convert.ToInt32(true);
                    break;

                case 11:
                    ptrBarCode.nSymbology = 3;
                    ptrBarCode.nCheckSum = Convert.ToInt32(false);
                    break;

                case 12:
                    ptrBarCode.nSymbology = 3;
                    ptrBarCode.nCheckSum = Convert.ToInt32(true);
                    break;

                // Value 13 is drawn through the PDF417 call, which receives the ptrPDF417 settings
                // made here.
                case 13:
                    ptrBarCode.nSymbology = 13;
                    ptrBarCode.nCheckSum = Convert.ToInt32(true);
                    ptrPDF417.nCols = 0;
                    ptrPDF417.nRows = 0;
                    ptrPDF417.nErrLevel = -1;
                    ptrPDF417.bTruncate = false;
                    ptrPDF417.nDataLen = 0;
                    break;

                default:
                    ptrBarCode.nSymbology = 1;
                    ptrBarCode.nCheckSum = Convert.ToInt32(false);
                    break;
            }
            ptrBarCode.sBcHrText = this.BCData;
            ptrBarCode.fBarWidth = sbWidth;
            ptrBarCode.fBarHeight = rcCtrl.Height;
            ptrBarCode.nRatio = 30;
            ptrBarCode.nMagPct = Convert.ToInt32(this.BCMagPct);
            ptrBarCode.nUnits = 1;
            ptrBarCode.fLeft = rcCtrl.X;
            ptrBarCode.fTop = rcCtrl.Y;
            // Automatic height is requested only for native codes 6, 7, 9 and 10 when the bar
            // height is 0; every other code gets a fixed height.
            switch (ptrBarCode.nSymbology)
            {
                case 6:
                case 7:
                case 9:
                case 10:
                    if (ptrBarCode.fBarHeight != 0f)
                    {
                        ptrBarCode.fAutoHeight = 0f;
                    }
                    else
                    {
                        ptrBarCode.fAutoHeight = 1f;
                    }
                    break;

                default:
                    ptrBarCode.fAutoHeight = 0f;
                    break;
            }
            // The quarter turns map in reverse order (90 to 3, 270 to 1). Other angles leave
            // nRotation as constructed.
            switch (this.ImageDisplayAngle)
            {
                case 0:
                    ptrBarCode.nRotation = 0;
                    break;

                case 90:
                    ptrBarCode.nRotation = 3;
                    break;

                case 180:
                    ptrBarCode.nRotation = 2;
                    break;

                case 270:
                    ptrBarCode.nRotation = 1;
                    break;
            }
            ptrBarCode.fDrawnWidth = 0f;
            ptrBarCode.fDrawnHeight = 0f;
            if (this.BCHasCaption)
            {
                ptrBarCode.caption.sText = this.BCCaptionText;
                ptrBarCode.caption.sFaceName = this.BCCaptionFontName;
                ptrBarCode.caption.nSize = this.BCCaptionFontSize;
                ptrBarCode.caption.nStyle = 0;
                // Style bits combine bold 1, italic 2 and underline 4, so bold plus underline
                // gives 5. Bold is assigned rather than OR'd, so it must stay the first step.
                if (this.BCCaptionFontBold)
                {
                    ptrBarCode.caption.nStyle = 1;
                }
                if (this.BCCaptionFontItalic)
                {
                    ptrBarCode.caption.nStyle = ptrBarCode.caption.nStyle | 2;
                }
                if (this.BCCaptionFontUnderline)
                {
                    ptrBarCode.caption.nStyle = ptrBarCode.caption.nStyle | 4;
                }
                ptrBarCode.caption.nAlignment = this.BCCaptionAlignment;
                ptrBarCode.caption.lColor = ColorTranslator.ToOle(this.BCCaptionTextColor);
            }
            ptrBarCode.crForeColor = ColorTranslator.ToOle(this.BCColorFG);
            ptrBarCode.crBackColor = ColorTranslator.ToOle(this.BCColorBG);
            // The device context must be released before dc is used again through GDI+. Every path
            // below releases it.
            IntPtr hdc = dc.GetHdc();
            if (ptrBarCode.nSymbology == 13)
            {
                // An empty PDF417 payload is not drawn. A blank white 19 x 30 bitmap is returned
                // instead, the ref values report that size, and the device context is released
                // first.
                if (ptrBarCode.sBcHrText == "")
                {
                    Bitmap bitmap = new Bitmap(0x13, 30);
                    Graphics graphics = Graphics.FromImage(bitmap);
                    graphics.Clear(Color.White);
                    graphics.Dispose();
                    dc.ReleaseHdc(hdc);
                    fDrawnWidth = 19f;
                    fDrawnHeight = 30f;
                    ptrBarCode = new modWasp.BARCODEINFO();
                    return (Bitmap) bitmap.Clone();
                }
                // The native calls take the device context as a 32-bit integer, so the handle goes
                // through ToInt32.
                errorCode = modWasp.BC_DrawPDF417(hdc.ToInt32(), ref ptrBarCode, ref ptrPDF417);
            }
            else
            {
                errorCode = modWasp.BC_DrawBarCode(hdc.ToInt32(), ref ptrBarCode);
            }
            if (errorCode != 0)
            {
                // On failure the message is fetched into a 1024-character buffer and the device
                // context is released. The method then falls through to return null.
                errorText = new StringBuilder(0x400);
                modWasp.BC_StrErr(errorCode, errorText, 0x400);
                dc.ReleaseHdc(hdc);
                ptrBarCode = new modWasp.BARCODEINFO();
            }
            else
            {
                // The drawn size is scaled in whole steps by nMagPct: 101–200 doubles it, 201–300
                // triples it, and so on up to 401–500, which multiplies it by 5. 100 or less, or
                // over 500, leaves it unchanged. E.g. BCMagPct 150 turns a width of 60 into 120.
                if ((ptrBarCode.nMagPct > 100) && (ptrBarCode.nMagPct <= 200))
                {
                    ptrBarCode.fDrawnWidth *= 2f;
                    ptrBarCode.fDrawnHeight *= 2f;
                }
                else if ((ptrBarCode.nMagPct > 200) && (ptrBarCode.nMagPct <= 300))
                {
                    ptrBarCode.fDrawnWidth *= 3f;
                    ptrBarCode.fDrawnHeight *= 3f;
                }
                else if ((ptrBarCode.nMagPct > 300) && (ptrBarCode.nMagPct <= 400))
                {
                    ptrBarCode.fDrawnWidth *= 4f;
                    ptrBarCode.fDrawnHeight *= 4f;
                }
                else if ((ptrBarCode.nMagPct > 400) && (ptrBarCode.nMagPct <= 500))
                {
                    ptrBarCode.fDrawnWidth *= 5f;
                    ptrBarCode.fDrawnHeight *= 5f;
                }
                fDrawnWidth = ptrBarCode.fDrawnWidth;
                fDrawnHeight = ptrBarCode.fDrawnHeight;
                // In the settings, preview and stock modes the reported size gets a correction
                // based on sbWidth. Only the ref values change; the bitmap below is still sized
                // from ptrBarCode.
                if ((CCUREIDBadgeData.StartupMode.BADGESETTINGS == this._mode) || ((CCUREIDBadgeData.StartupMode.BADGEPREVIEW == this._mode) || (CCUREIDBadgeData.StartupMode.BADGESTOCK == this._mode)))
                {
                    int widthOffsetFactor = 3;
                    int heightOffsetFactor = 3;
                    if ((this.ImageDisplayAngle == 90) || (this.ImageDisplayAngle == 270))
                    {
                        heightOffsetFactor = 1;
                    }
                    // With sbWidth 5, width gains 2 x 25 − 15 = 35 and height gains 25 − 15 = 10,
                    // or 25 − 5 = 20 at 90 or 270 degrees.
                    fDrawnWidth += ((2f * (((sbWidth / 5f) * sbWidth) * sbWidth)) - (widthOffsetFactor * sbWidth));
                    fDrawnHeight += ((1f * (((sbWidth / 5f) * sbWidth) * sbWidth)) - (heightOffsetFactor * sbWidth));
                }
                // Convert.ToInt32 rounds the drawn size, to even on halves, while the BitBlt below
                // truncates it.
                Bitmap drawnBitmap = new Bitmap(Convert.ToInt32(ptrBarCode.fDrawnWidth), Convert.ToInt32(ptrBarCode.fDrawnHeight));
                Graphics drawnGraphics = Graphics.FromImage(drawnBitmap);
                IntPtr drawnHdc = drawnGraphics.GetHdc();
                // Pixels are copied from dc only in the print-stock and execute modes; in other
                // modes the returned bitmap has the drawn size but nothing is copied into it. The
                // source point is rcCtrl's position times nMagPct percent.
                if ((CCUREIDBadgeData.StartupMode.PRINTSTOCK == this._mode) || (CCUREIDBadgeData.StartupMode.BADGEEXECUTE == this._mode))
                {
                    BitBlt(drawnHdc.ToInt32(), 0, 0, (int) ptrBarCode.fDrawnWidth, (int) ptrBarCode.fDrawnHeight, hdc.ToInt32(), (int) ((rcCtrl.X * ptrBarCode.nMagPct) / 100f), (int) ((rcCtrl.Y * ptrBarCode.nMagPct) / 100f), SRCCOPY);
                }
                // Both device contexts are released before their Graphics objects are used or
                // disposed. The bitmap then takes dc's DPI so it reports the resolution of the
                // surface it was copied from.
                drawnGraphics.ReleaseHdc(drawnHdc);
                dc.ReleaseHdc(hdc);
                drawnGraphics.Dispose();
                drawnBitmap.SetResolution(dc.DpiX, dc.DpiY);
                ptrBarCode = new modWasp.BARCODEINFO();
                return (Bitmap) drawnBitmap.Clone();
            }
            // Reached only after a native error.
            return null;
        }
    }
}
