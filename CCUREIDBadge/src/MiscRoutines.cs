/*
 * Holds drawing and localization helpers for badges. GetLanguageResource switches the current
 * thread's UI culture to its formatting culture and loads a named resource set from this assembly.
 * ProcessBorders paints borders one pixel-wide line at a time, and each line is inset by the loop
 * index. ProcessGradient paints a gradient or a solid colour into an offscreen bitmap the size of
 * the target rectangle. It can then fade that bitmap with a colour-matrix alpha, and finally
 * stretches it onto the caller's Graphics. The static drawing methods use only their arguments and
 * share no state. The shorter ProcessGradient overload forwards with canPrintWhiteBackground set
 * to false.
 */
using System;
using System.Globalization;
using System.Threading;
using System.Resources;
using System.Reflection;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;

using CCUREIDBadgeData;

namespace CCUREIDBadge
{
    public class MiscRoutines
    {
        public const string HELP_FILE = "CCUREID.chm";

        /// <summary>
        /// Returns null when the culture cannot be built, after showing its message box. A failure
        /// in the ResourceManager constructor is swallowed and also yields null, so callers must
        /// check the result. The UI culture set here stays on the thread after the method returns.
        /// </summary>
        public ResourceManager GetLanguageResource(string name)
        {
            String sLang = Thread.CurrentThread.CurrentCulture.Name;
            ResourceManager rm = null;

            try
            {
                // Passing false for useUserOverride builds the culture from its default settings
                // and ignores the user's regional overrides.
                CultureInfo cc = new CultureInfo(sLang, false);
                Thread.CurrentThread.CurrentUICulture = cc;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);

                return (null);
            }

            try
            {
                rm = new ResourceManager(name, Assembly.GetExecutingAssembly());
            }
            catch (Exception ex)
            {
                String message = ex.Message;
            }

            return (rm);
        }

        /// <summary>
        /// Every pen is 1 pixel wide, so a border N pixels thick is drawn as N adjacent lines. Any
        /// BorderTypesEnum value other than the three handled cases draws nothing.
        /// </summary>
        public static void ProcessBorders(Graphics grMain, Rectangle rcCtrl, BorderTypesEnum borderType, int borderHeight, 
            int borderWidth, Color bottomColor, Color leftColor, Color rightColor, Color topColor)
        {
            Pen penBottom = new Pen(bottomColor, 1);
            Pen penLeft = new Pen(leftColor, 1);
            Pen penRight = new Pen(rightColor, 1);
            Pen penTop = new Pen(topColor, 1);

            switch (borderType)
            {
                case BorderTypesEnum.Soft:
                    // The rows shrink by l at each end, and the columns below shrink the same way,
                    // which gives bevelled corners. For example, with X=0 and Width=10, the pass
                    // for l=2 draws the top row at y=2 from x=2 to x=7.
                    for(int l= 0; l< borderHeight; l++)
                    {
                        grMain.DrawLine(penTop, rcCtrl.X + l, rcCtrl.Y + l, 
                            rcCtrl.X + rcCtrl.Width - l - 1, rcCtrl.Y + l);

                        grMain.DrawLine(penBottom, rcCtrl.X + l, 
                            rcCtrl.Y + rcCtrl.Height - l - 1,
                            rcCtrl.X + rcCtrl.Width - l - 1, 
                            rcCtrl.Y + rcCtrl.Height - l - 1);
                    }

                    for(int l= 0; l< borderWidth; l++)
                    {
                        grMain.DrawLine(penLeft, rcCtrl.X + l, rcCtrl.Y + l, 
                            rcCtrl.X + l, rcCtrl.Y + rcCtrl.Height - l - 1);

                        grMain.DrawLine(penRight, 
                            rcCtrl.X + rcCtrl.Width - l - 1, rcCtrl.Y + l, 
                            rcCtrl.X + rcCtrl.Width - l - 1, rcCtrl.Y + rcCtrl.Height - l - 1);
                    }
                    break;

                case BorderTypesEnum.SquareWithNorth:
                    // borderHeight is overwritten so that all four sides share the width
                    // thickness, and every side uses penTop's colour. For example, with Height=20
                    // and borderWidth=3, the top rows are y=0..2, the bottom rows are y=17..19,
                    // and the side columns run from y=2 to y=17, overlapping each band by one row.
                    borderHeight = borderWidth;
                    for (int l = 0; l < borderWidth; l++)
                    {
                        grMain.DrawLine(penTop, rcCtrl.X, rcCtrl.Y + l, 
                            rcCtrl.X + rcCtrl.Width - 1, rcCtrl.Y + l);

                        grMain.DrawLine(penTop, rcCtrl.X + l, rcCtrl.Y + borderHeight - 1, rcCtrl.X + l, rcCtrl.Y + (rcCtrl.Height - 2) - (borderHeight - 2));
                        grMain.DrawLine(penTop, rcCtrl.X + rcCtrl.Width - l - 1, rcCtrl.Y + borderHeight - 1, rcCtrl.X + rcCtrl.Width - l - 1, rcCtrl.Y + (rcCtrl.Height - 2) - (borderHeight - 2));

                        grMain.DrawLine(penTop, rcCtrl.X, 
                            rcCtrl.Y + rcCtrl.Height - l - 1,
                            rcCtrl.X + rcCtrl.Width - 1, 
                            rcCtrl.Y + rcCtrl.Height - l - 1);

                    }

                    break;

                // The top and bottom bands span the full width. The side columns run from
                // Y+borderHeight to Y+Height-borderHeight, which is the innermost bottom row. For
                // example, with Height=20 and borderHeight=2, the bottom rows are y=18..19 and the
                // sides end at y=18.
                case BorderTypesEnum.SquareWithEastWest:

                    for (int l = 0; l < borderWidth; l++)
                    {
                        grMain.DrawLine(penLeft, rcCtrl.X + l, rcCtrl.Y + borderHeight, 
                            rcCtrl.X + l, rcCtrl.Y + (rcCtrl.Height - 2) - (borderHeight - 2));

                        grMain.DrawLine(penRight, rcCtrl.X + rcCtrl.Width - l - 1, 
                            rcCtrl.Y + borderHeight, rcCtrl.X + rcCtrl.Width - l - 1, 
                            rcCtrl.Y + (rcCtrl.Height - 2) - (borderHeight - 2));

                    }

                    for (int l = 0; l < borderHeight; l++)
                    {
                        grMain.DrawLine(penTop, rcCtrl.X, rcCtrl.Y + l, 
                            rcCtrl.X + rcCtrl.Width - 1, rcCtrl.Y + l);

                        grMain.DrawLine(penBottom, rcCtrl.X, rcCtrl.Y + rcCtrl.Height - l - 1,
                            rcCtrl.X + rcCtrl.Width - 1, rcCtrl.Y + rcCtrl.Height - l - 1);
                    }
                    break;

                default:
                    break;
            }

            // The pens are disposed in every case, including the default case, which draws
            // nothing.
            penBottom.Dispose();
            penLeft.Dispose();
            penRight.Dispose();
            penTop.Dispose();
        }

        /// <summary>
        /// Treats opaque pure white as a colour to be swapped for near-white when no gradient is
        /// drawn.
        /// </summary>
        public static void ProcessGradient(Graphics grMain, RectangleF rcCtrl, Color startColor, Color endColor, 
            int blendValue, float transparentValue, GradientTypesEnum gradientType)
        {
            ProcessGradient(grMain, rcCtrl, startColor, endColor, 
                blendValue, transparentValue, gradientType, false);
        }

        /// <summary>
        /// The drawing goes to bmp first. Any fade is applied to the whole bitmap, and a single
        /// DrawImage then places the result, so the caller's Graphics is touched only once.
        /// </summary>
        public static void ProcessGradient(Graphics grMain, RectangleF rcCtrl, Color startColor, Color endColor, 
            int blendValue, float transparentValue, GradientTypesEnum gradientType, bool canPrintWhiteBackground)
        {
            // The clamped rectangle is also the one drawn into at the end, so a zero-height target
            // still receives a 1-pixel strip. The int casts below truncate: a width of 10.7 gives
            // a 10-pixel bitmap that is stretched back to 10.7.
            rcCtrl.Width = rcCtrl.Width < 1.0f ? 1.0f : rcCtrl.Width;
            rcCtrl.Height = rcCtrl.Height < 1.0f ? 1.0f : rcCtrl.Height;
            
            Bitmap bmp = new Bitmap((int)rcCtrl.Width, (int)(rcCtrl.Height));
            Graphics grBmp = Graphics.FromImage(bmp);

            Color localStartColor = startColor;
            Color localEndColor = endColor;

            if (gradientType != GradientTypesEnum.None)
            {
                Rectangle gradientRectangle = new Rectangle(0, 0, (int)rcCtrl.Width, (int)rcCtrl.Height);
                int gradientWidth = (int)rcCtrl.Width;
                int gradientHeight = (int)rcCtrl.Height;

                // Every case of the switch below assigns a new brush, so this solid brush is never
                // used for filling.
                Brush gradientBrush = new SolidBrush(localStartColor);

                switch (gradientType)
                {
                    case GradientTypesEnum.GradientLeftRightSolid:
                        gradientBrush = new LinearGradientBrush(gradientRectangle, localStartColor, localEndColor,
                            LinearGradientMode.Horizontal);
                        break;

                    case GradientTypesEnum.GradientUpDownSolid:
                        gradientBrush = new LinearGradientBrush(gradientRectangle, localStartColor, localEndColor,
                            LinearGradientMode.Vertical);
                        break;

                    case GradientTypesEnum.GradientDiagonalNESolid:
                        gradientBrush = new LinearGradientBrush(gradientRectangle, localStartColor, localEndColor,
                            LinearGradientMode.BackwardDiagonal);
                        break;

                    case GradientTypesEnum.GradientDiagonalNWSolid:
                        gradientBrush = new LinearGradientBrush(gradientRectangle, localStartColor, localEndColor,
                            LinearGradientMode.ForwardDiagonal);
                        break;

                    // The polygon is the bitmap's four corners, closed by repeating the first
                    // point. Because the rectangle starts at 0,0, Width and Height serve as its
                    // right and bottom edges. The centre colour is endColor at the middle, and it
                    // fades to startColor at the edges.
                    case GradientTypesEnum.GradientFromCenterSolid:
                        gradientBrush = new PathGradientBrush(new PointF[] { new PointF(gradientRectangle.Left, gradientRectangle.Top),
                                            new PointF(gradientRectangle.Left, gradientRectangle.Height),
                                            new PointF(gradientRectangle.Width, gradientRectangle.Height),
                                            new PointF(gradientRectangle.Width, gradientRectangle.Top),
                                            new PointF(gradientRectangle.Left, gradientRectangle.Top)});

                        ((PathGradientBrush)gradientBrush).CenterColor = localEndColor;
                        ((PathGradientBrush)gradientBrush).CenterPoint = new PointF((float)(rcCtrl.Width * 50) / 100.0f, (float)(rcCtrl.Height * 50) / 100.0f);
                        ((PathGradientBrush)gradientBrush).SurroundColors = new Color[] { localStartColor };
                        break;

                    // The height is rounded up to even before it is halved for the quadrants. The
                    // width is not, so a height of 7 becomes 8 while a width of 9 still halves to
                    // 4. Only this brush's Blend is set below; the fill uses four quadrant
                    // brushes.
                    case GradientTypesEnum.GradientFourColorBow:
                        if ((gradientHeight % 2) != 0)
                        {
                            gradientHeight++;
                        }

                        gradientBrush = new LinearGradientBrush(gradientRectangle, localStartColor, localEndColor,
                             45.0f);
                        break;
                    
                    case GradientTypesEnum.GradientTriangularSolidLeftRight:
                    case GradientTypesEnum.GradientBellShapedSolidLeftRight:
                        gradientBrush = new LinearGradientBrush(gradientRectangle, localStartColor, localEndColor,
                            LinearGradientMode.Horizontal);
                        break;

                    case GradientTypesEnum.GradientTriangularSolidUpDown:
                    case GradientTypesEnum.GradientBellShapedSolidUpDown:
                        gradientBrush = new LinearGradientBrush(gradientRectangle, localStartColor, localEndColor,
                            LinearGradientMode.Vertical);
                        break;

                    default:
                        gradientBrush = new LinearGradientBrush(gradientRectangle, localStartColor, localEndColor,
                            LinearGradientMode.Horizontal);
                        break;
                }

                if (gradientType == GradientTypesEnum.GradientFromCenterSolid)
                {
                    // A single blend entry is used, at position 0, with blendValue read in tenths:
                    // 5 gives a factor of 0.5. A blendValue of 0 leaves the brush's default blend.
                    if (blendValue != 0)
                    {
                        Blend vblend = new Blend(1);
                        vblend.Positions[0] = 0.0f;
                        vblend.Factors[0] = blendValue / 10.0f;

                        ((PathGradientBrush)gradientBrush).Blend = vblend;
                    }
                }
                else
                {
                    // The cast holds because every type except GradientFromCenterSolid is given a
                    // LinearGradientBrush above. This uses blendValue before the clamp to 10
                    // below, so 15 gives a factor of 1.5 here.
                    if (blendValue != 0)
                    {
                        Blend vblend = new Blend(1);
                        vblend.Positions[0] = 0.0f;
                        vblend.Factors[0] = blendValue / 10.0f;

                        ((LinearGradientBrush)gradientBrush).Blend = vblend;
                    }
                }

                // The brushes were configured above; this switch does the actual filling.
                switch (gradientType)
                {
                    case GradientTypesEnum.GradientLeftRightSolid:
                    case GradientTypesEnum.GradientUpDownSolid:
                    case GradientTypesEnum.GradientDiagonalNESolid:
                    case GradientTypesEnum.GradientDiagonalNWSolid:
                    case GradientTypesEnum.GradientFromCenterSolid:
                        grBmp.FillRectangle(gradientBrush, gradientRectangle);
                        break;

                    case GradientTypesEnum.GradientTriangularSolidLeftRight:
                    case GradientTypesEnum.GradientTriangularSolidUpDown:

                        // The clamp keeps the scale at most 1.0. The peak sits at the middle of
                        // the gradient (0.5), and blendValue 7 gives a peak strength of 0.7.
                        if (blendValue > 10)
                        {
                            blendValue = 10;
                        }

                        ((LinearGradientBrush)gradientBrush).SetBlendTriangularShape((float)0.5, blendValue / 10.0f);
                        grBmp.FillRectangle(gradientBrush, gradientRectangle);

                        break;

                    // Works like the triangular case but uses a sigma bell curve, centred at 0.5
                    // and scaled by blendValue/10 after the same clamp.
                    case GradientTypesEnum.GradientBellShapedSolidLeftRight:
                    case GradientTypesEnum.GradientBellShapedSolidUpDown:
                        if (blendValue > 10)
                        {
                            blendValue = 10;
                        }

                        ((LinearGradientBrush)gradientBrush).SetSigmaBellShape((float)0.5, blendValue / 10.0f);
                        grBmp.FillRectangle(gradientBrush, gradientRectangle);
                        break;

                    case GradientTypesEnum.GradientFourColorBow:
                        Brush rectangleBrush1, rectangleBrush2,
                            rectangleBrush3, rectangleBrush4;
                        // x is half the (even) height and y is half the width. Integer division
                        // happens before the conversion to float, so a width of 9 gives y=4.
                        float x = gradientHeight / 2;
                        float y = gradientWidth / 2;

                        // Left and Top are 0, so each quadrant is y wide and x tall. The four
                        // rectangles are the top-left, top-right, bottom-right and bottom-left
                        // quadrants, in that order. With Width=10 and Height=7, the quadrants are
                        // 5x4, and the bottom row of the lower ones falls outside the 7-pixel
                        // bitmap.
                        RectangleF localRectF1 = new RectangleF(gradientRectangle.Left, gradientRectangle.Top,
                            gradientRectangle.Left + y, gradientRectangle.Top + x);
                        RectangleF localRectF2 = new RectangleF(gradientRectangle.Left + y, gradientRectangle.Top,
                            gradientRectangle.Left + y, gradientRectangle.Top + x);
                        RectangleF localRectF3 = new RectangleF(gradientRectangle.Left + y, gradientRectangle.Top + x,
                            gradientRectangle.Left + y, gradientRectangle.Top + x);
                        RectangleF localRectF4 = new RectangleF(gradientRectangle.Left, gradientRectangle.Top + x,
                            gradientRectangle.Left + y, gradientRectangle.Top + x);

                        // The angle turns by 90 degrees from one quadrant to the next, so each
                        // gradient points in a different diagonal direction.
                        rectangleBrush1 = new LinearGradientBrush(localRectF1, localStartColor, localEndColor,
                             45.0f);
                        rectangleBrush2 = new LinearGradientBrush(localRectF2, localStartColor,
                            localEndColor, 135.0f);
                        rectangleBrush3 = new LinearGradientBrush(localRectF3, localStartColor,
                            localEndColor, 225.0f);
                        rectangleBrush4 = new LinearGradientBrush(localRectF4, localStartColor,
                            localEndColor, 315.0f);

                        // The same single-factor blend as above is applied to all four quadrant
                        // brushes.
                        if (blendValue != 0)
                        {
                            Blend vblend = new Blend(1);
                            vblend.Positions[0] = 0.0f;
                            vblend.Factors[0] = blendValue / 10.0f;

                            ((LinearGradientBrush)rectangleBrush1).Blend = vblend;
                            ((LinearGradientBrush)rectangleBrush2).Blend = vblend;
                            ((LinearGradientBrush)rectangleBrush3).Blend = vblend;
                            ((LinearGradientBrush)rectangleBrush4).Blend = vblend;
                        }
                        grBmp.FillRectangle(rectangleBrush1, localRectF1);
                        grBmp.FillRectangle(rectangleBrush2, localRectF2);
                        grBmp.FillRectangle(rectangleBrush3, localRectF3);
                        grBmp.FillRectangle(rectangleBrush4, localRectF4);

                        // This one-pixel rectangle sits exactly where the four quadrants meet and
                        // is filled with endColor.
                        RectangleF localRectF5 = new RectangleF(gradientRectangle.Left + y, gradientRectangle.Top + x,
                            1, 1);

                        Brush localBrush5 = new SolidBrush(endColor);

                        grBmp.FillRectangle(localBrush5, localRectF5);
                        break;

                    default:
                        break;
                }
            }
            else
            {
                // The swap happens only when all four channels are 255. Semi-transparent white, or
                // callers that pass canPrintWhiteBackground, keep the colour as given.
                if (startColor.R == 255 && startColor.G == 255 && startColor.B == 255 &&
                    startColor.A == 255 && !canPrintWhiteBackground)
                {
                    // Change to 254 to prevent background being cut off in Transparency
                    grBmp.Clear(Color.FromArgb(254, 254, 254));
                }
                else
                {
                    grBmp.Clear(startColor);
                }
            }

            // transparentValue works as a percentage, because alpha = 1 - 2.55*t/255 = 1 - t/100.
            // For example, 25 gives alpha 0.75 and 100 gives 0.
            if (transparentValue > 0)
            {
                Rectangle localImageAttributes = new Rectangle(0, 0, bmp.Width, bmp.Height);

                Bitmap localBitmap = new Bitmap(bmp.Width, bmp.Height);
                Graphics localGraphics = Graphics.FromImage(localBitmap);

                float localApha = 1.0f - 2.55f * transparentValue / 255.0f;

                // This is an identity matrix except for the alpha diagonal, so only opacity
                // changes and RGB is kept.
                ColorMatrix localColorMatrix = new ColorMatrix(new float[][]{  
                            new float[]{1, 0, 0, 0, 0},   
                            new float[]{0, 1, 0, 0, 0},   
                            new float[]{0, 0, 1, 0, 0},   
                            new float[]{0, 0, 0, localApha, 0},   
                            new float[]{0, 0, 0, 0, 1}});

                ImageAttributes localImageAttribute = new ImageAttributes();
                localImageAttribute.SetColorMatrix(localColorMatrix, ColorMatrixFlag.Default, ColorAdjustType.Bitmap);


                // The faded copy is drawn into a fresh bitmap of the same size through the
                // ImageAttributes.
                localGraphics.DrawImage(bmp, localImageAttributes, 0, 0, localBitmap.Width,
                    localBitmap.Height, GraphicsUnit.Pixel, localImageAttribute);

                // A clone is taken because localBitmap is disposed a few lines later, and bmp must
                // outlive it.
                bmp = (Bitmap)localBitmap.Clone();

                localImageAttribute.Dispose();
                localGraphics.Dispose();
                localBitmap.Dispose();
            }

            // The bitmap is stretched to the clamped float rectangle.
            grMain.DrawImage(bmp, rcCtrl);
            bmp.Dispose();
            grBmp.Dispose();
        }
    }
}
