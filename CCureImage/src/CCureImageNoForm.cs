/*
 * Draws one badge element (text, barcode, image, ellipse or rectangle) into an off-screen bitmap
 * without a form, keeping the result in a private field. Refresh picks a repaint path from the
 * badge object's control type. Each path sizes a bitmap from the badge object, has the badge
 * object draw through one of its Render overloads, and stores a clone of the result. Rendering
 * also copies the badge object's width and height into this class's public Width and Height
 * fields. BadgeObject must be set before Refresh, since Refresh reads it directly.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using CCUREIDBadge;
using CCUREIDBadgeData;
using Bitmap = System.Drawing.Bitmap;
using Point = System.Drawing.Point;
using Size = System.Drawing.Size;
namespace CCureImage
{
    public class CCureImageNoForm
    {
        public int Top;
        public int Left;
        public int Width;
        public int Height;
        public int X;
        public int Y;
        public Point Location;
        public int Tag;
        private BadgeObject m_badgeObject;
        /// <summary>
        /// Static, so one value is shared by every instance; it can only be set, through
        /// hasSecondaryObject.
        /// </summary>
        private static bool m_hasSecondaryObject;
        private System.Drawing.Font m_fntFont;
        private Cursor m_curPointer;
        private Bitmap bmCCUREImageMain;
        private const int SMALLEST_SIZE_FONT_TO_FIT = 4;
        /// <summary>
        /// Static re-entrancy guard shared by all instances: while one render is running, any other
        /// call to RenderImage returns without drawing.
        /// </summary>
        private static bool RenderImage_bAlreadyPainting;
        private void CCureImage_Load(object sender, EventArgs e)
        {
            
        }
        /// <summary>
        /// Control types not handled by the switch leave the stored bitmap as it was.
        /// </summary>
        public void Refresh()
        {
            switch (m_badgeObject.ControlType)
            {
                case CCureIDControlTypes.Text:
                    RepaintText();
                    
                    break;
                case CCureIDControlTypes.Barcode:
                    RepaintBarcode();
                    break;
                case CCureIDControlTypes.Image:
                    RepaintControl();
                    break;
                case CCureIDControlTypes.cintEllipseControl:
                    RepaintControl();
                    break;
                 case CCureIDControlTypes.cintRectangleControl:
                     RepaintControl();
                    break;
            }
        }
        /// <summary>
        /// The drawing lands on whatever grMain targets, so the return value is always null;
        /// callers use the bitmap behind grMain instead.
        /// </summary>
        private Bitmap RenderImage(Graphics grMain, Rectangle rcCtrl)
        {
            if (RenderImage_bAlreadyPainting) return null;
            RenderImage_bAlreadyPainting = true;
            try
            {
           
            m_badgeObject.Render(grMain, rcCtrl, 1.0f, 1.0f);
            this.Width = m_badgeObject.Width;
            this.Height = m_badgeObject.Height;

            
            }
            finally
            {
                // Runs even if Render throws, so the flag is always cleared.
                RenderImage_bAlreadyPainting = false;
            }
            return null;
        }

        /// <summary>
        /// The rectangle is passed by reference so Render can change it; RepaintText compares it
        /// afterwards to see whether the text fitted.
        /// </summary>
        private void RenderText(Graphics grMain, ref RectangleF rec, int xOffset, int yOffset)
        {


            
            m_badgeObject.Render(grMain, ref rec, 1.0f, 1.0f);
            Width = m_badgeObject.Width;
            Height = m_badgeObject.Height;

        }
        /// <summary>
        /// The bounds come from this class's Width and Height fields, not the badge object's; width
        /// and height receive the size the barcode was drawn at.
        /// </summary>
        private Bitmap RenderBarcode(ref float width, ref float height)
        {
            Rectangle rcCtrl = new Rectangle(0, 0, Width, Height);
            return m_badgeObject.Render(ref width, ref height, rcCtrl, 1.0f, 1.0f);
        }

        private void RepaintControl()
        {
            // A zero or negative size would make the Bitmap constructor throw, so the previous
            // image is kept.
            if (m_badgeObject.Width <= 0 || m_badgeObject.Height <= 0) return;
            // With no background image and no border there is nothing to draw, and the stored
            // bitmap is left unchanged.
            if (m_badgeObject.BGImagePath == "" && m_badgeObject.BorderType == BorderTypesEnum.None)
                return;
            Bitmap bmBackFaceBitmap;

            Graphics grBackFaceOffscreen;
            Rectangle rcCtrl;

            rcCtrl = new Rectangle();

            rcCtrl.X = 0;
            rcCtrl.Y = 0;

            rcCtrl.Width = m_badgeObject.Width;
            rcCtrl.Height = m_badgeObject.Height;

            bmBackFaceBitmap = new Bitmap(rcCtrl.Width, rcCtrl.Height);
            
            // Drawing goes into the clone, which becomes the stored image; the blank original is
            // disposed below.
            bmCCUREImageMain = (Bitmap)bmBackFaceBitmap.Clone(); 


            grBackFaceOffscreen = Graphics.FromImage(bmCCUREImageMain);

            // If another render is in progress this draws nothing, and the stored bitmap stays
            // blank.
            RenderImage(grBackFaceOffscreen, rcCtrl);

            if (bmBackFaceBitmap != null)
            bmBackFaceBitmap.Dispose();


          


        }
        private void RepaintText()
        {
            SolidBrush br = new SolidBrush(m_badgeObject.FontColor);
            FontFamily fntFam = new FontFamily(m_badgeObject.FontName);
            StringFormat textFormat = new StringFormat();
            var bmBackFaceBitmap = new Bitmap(m_badgeObject.Width, m_badgeObject.Height);

            Graphics grBackFaceOffscreen = Graphics.FromImage(bmBackFaceBitmap);
            RectangleF rec = new RectangleF();
            RectangleF rectBeforeRender = new RectangleF();
            rec.X = 0;
            rec.Y = 0;
            rec.Width = m_badgeObject.Width;
            rec.Height = m_badgeObject.Height;
           
            // RectangleF is a struct, so this is a snapshot of the original bounds.
            rectBeforeRender = rec;
  
            RenderText(grBackFaceOffscreen, ref rec,0,0);
            // A changed rectangle means Render adjusted the layout. Only AutoShrink redraws on a
            // fresh bitmap with the original bounds; other fit styles keep the first pass.
            if (rectBeforeRender != rec)
            {
                if (m_badgeObject.TextAutoFitStyle == TextAutoFitStyles.cintAutoShrink)
                {

                    // Sized again from the badge object, whose dimensions the first Render may
                    // have changed.
                    bmBackFaceBitmap = new Bitmap(m_badgeObject.Width,m_badgeObject.Height);

                    grBackFaceOffscreen = Graphics.FromImage(bmBackFaceBitmap);

                    
                    rectBeforeRender.X = 0;
                    rectBeforeRender.Y = 0;

                    rectBeforeRender.Width = m_badgeObject.Width;
                    rectBeforeRender.Height = m_badgeObject.Height;
                    RenderText(grBackFaceOffscreen, ref rectBeforeRender,0,0);

                }
            }
            bmCCUREImageMain = null;
            // Cloned so the stored image survives disposing the working bitmap.
            bmCCUREImageMain = (Bitmap)bmBackFaceBitmap.Clone();
            bmBackFaceBitmap.Dispose();
            grBackFaceOffscreen.Dispose();
            
          


        }
        private void RepaintBarcode()
        {
            try
            {
                // Empty barcode data leaves the stored bitmap unchanged.
                if (m_badgeObject.BCData == "") return;
                float height = 0;
                float width = 0;
                Bitmap bmBarcode = RenderBarcode(ref width, ref height);
                // Free aspect takes the rendered size. Convert.ToInt32 rounds half to even, so
                // 12.5 becomes 12 and 13.5 becomes 14.
                if (m_badgeObject.Aspect == AspectType.cintFree)
                {
                    m_badgeObject.Height = Convert.ToInt32(height);
                    m_badgeObject.Width = Convert.ToInt32(width);
                    var bmBackFaceBitmap = new Bitmap(m_badgeObject.Width,m_badgeObject.Height);
                }
                else
                {
                    var bmBackFaceBitmap = new Bitmap(m_badgeObject.Width,m_badgeObject.Height);
                    

                }
                
                // A null barcode makes Clone throw; the empty catch swallows that and any other
                // failure, and the previous image stays.
                bmCCUREImageMain = (Bitmap) bmBarcode.Clone();
                if (bmBarcode != null)
                    bmBarcode.Dispose();

            }
            catch
            {}
        }

        #region Properties

        public BadgeObject BadgeObject
        {
            get { return m_badgeObject; }
            set { m_badgeObject = value; }
        }

        public System.Drawing.Font Font
        {
            get { return m_fntFont; }
            set { m_fntFont = value; }
        }

        public Cursor MousePointer
        {
            get { return m_curPointer; }
            set { m_curPointer = value; }
        }

        /// <summary>
        /// Write-only; because the field is static, setting it on one instance changes it for all
        /// of them.
        /// </summary>
        public bool hasSecondaryObject
        {
            set { m_hasSecondaryObject = value; }
        }
        #endregion
    }
}
