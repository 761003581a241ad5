/*
 * Defines the enums that name badge settings and the property contract for one object placed on a
 * badge. The enums fix the integer behind each choice, so a stored or cast int maps to a member
 * only when it equals one of the listed values; gaps and unnamed zeros stay unnamed.
 * IBadgeObjectData gathers position, size, colors, font and text options, image adjustments,
 * background detection, border, gradient and BC-prefixed settings into one settable record. Its
 * ControlType property takes a CCureIDControlTypes value.
 */
using System.Drawing;

namespace CCUREIDBadgeData
{
    /// <summary>
    /// Starts at 1 with no zero member, so default(AspectType) is 0 and matches no name; 4 and 5
    /// are unnamed as well.
    /// </summary>
    public enum AspectType
    {
        FitToWindow = 1,
        ProportionalStretch = 2,
        MaintainRatio = 3,
        // Names the badge designer (014), image control (019), client (107), stored object (015)
        // and badge file reader (018) use, here and in the enums below. A name that stands for a
        // member above takes its value; the others have their own. The enums whose names 018
        // writes to badge files (aspect, alignment, border, gradient, barcode background) give
        // each name its own value, so that a written name is the one read back.
        Zoom = 6,
        SCALEWITHLIMITS = 7,
        VariableHostResize = 8,
        cintFree = 9,
    }

    /// <summary>
    /// Values run from 0 to 4 without gaps, and SCALE_NONE is the default.
    /// </summary>
    public enum ScaleMode
    {
        SCALE_NONE = 0,
        SCALE_INCHES = 1,
        SCALE_MILLS = 2,
        SCALE_PIXELS = 3,
        Printer = 4
    }

    public enum BadgeOrientation
    {
        BADGE_ORIENTATION_LANDSCAPE = 1,
        BADGE_ORIENTATION_PORTRAIT = 2,
    }

    /// <summary>
    /// None is 0 and therefore the default; the members run from 0 to 16 with no gaps.
    /// </summary>
    public enum CCureIDControlTypes
    {
        None = 0,
        Text = 1,
        Barcode = 2,
        Image = 3,
        Portrait = 4,
        Signature = 5,
        StaticText = 6,
        StaticImage = 7,
        Background = 8,
        DynamicText = 9,
        List = 10,
        IdentityCredentialPicture = 11,
        Picture = 12,
        Random = 13,
        Video = 14,
        cintEllipseControl = 15,
        cintRectangleControl = 16,
    }

    /// <summary>
    /// Has the same names and values as BCCaptionSourceEnum but is a distinct type, so moving a
    /// value between the two needs an explicit cast; the cast keeps the number, so Expression stays
    /// 3.
    /// </summary>
    public enum TextSourceEnum
    {
        None = 0,
        StaticText = 1,
        DynamicText = 2,
        Expression = 3,
    }

    /// <summary>
    /// No explicit values, so Left, Center and Right are 0, 1 and 2; the vertical styles below
    /// follow the same pattern with Top 0, Middle 1 and Bottom 2.
    /// </summary>
    public enum TextAlignHStyles
    {
        Left,
        Center,
        Right,
    }

    public enum TextAlignVStyles
    {
        Top,
        Middle,
        Bottom,
    }

    public enum TextAutoFitStyles
    {
        None = 0,
        FitTextToControl = 1,
        FitControlToText = 2,
        MaxFontSize = 3,
        ccAutoFitActualSizeToFitInControl = 4,
        FitWidthHeight = 5,
        cintAutoShrink = 6
    }

    public enum TextBackgroundStyles
    {
        Opaque,
        Transparent,
    }

    public enum TextWrapStyles
    {
        None,
        WrapText,
    }

    /// <summary>
    /// FixedSize is 7 here but 8 in AspectVertical, so the two axes do not match by number: casting
    /// AspectHorizontal.FixedSize to AspectVertical gives 7, which has no name there.
    /// </summary>
    public enum AspectHorizontal
    {
        None = 0,
        Left = 1,
        Center = 2,
        Right = 3,
        FixedSize = 7
    }

    public enum AspectVertical
    {
        None = 0,
        Top = 1,
        Middle = 2,
        Bottom = 3,
        FixedSize = 8
    }

    /// <summary>
    /// None, Combobox and Dropper take 0, 1 and 2 implicitly, and Manual's explicit 3 continues
    /// that sequence.
    /// </summary>
    public enum BGDetectColorSourceEnum
    {
        None,
        Combobox,
        Dropper,
        Manual = 3
    }

    /// <summary>
    /// Implicit 0 to 2 followed by explicit 3 and 4, so the values run without a gap from None to
    /// Opaque.
    /// </summary>
    public enum BGColorSubstitutionType
    {
        None,
        Color,
        Transparent,
        Automatic = 3,
        Opaque = 4,
    }

    public enum BCCaptionSourceEnum
    {
        None = 0,
        StaticText = 1,
        DynamicText = 2,
        Expression = 3,
    }

    public enum BCBackgroundModeEnum
    {
        Opaque = 0,
        Transparent = 1,
        Backcolor = 2
    }

    /// <summary>
    /// No member has the value 11, so the named values are 0 to 10 and 12 to 21.
    /// </summary>
    public enum GradientTypesEnum
    {
        None = 0,
        Horizontal = 1,
        Vertical = 2,
        ForwardDiagonal = 3,
        BackwardDiagonal = 4,
        CenterDiamond = 5,
        CenterSquare = 6,
        CenterHorizNarrow = 7,
        CenterVertNarrow = 8,
        CenterHorizBell = 9,
        CenterVertBell = 10,
        GradientLeftRightSolid = 12,
        GradientUpDownSolid = 13,
        GradientDiagonalNESolid = 14,
        GradientDiagonalNWSolid = 15,
        GradientFromCenterSolid = 16,
        GradientBellShapedSolidLeftRight = 17,
        GradientBellShapedSolidUpDown = 18,
        GradientTriangularSolidLeftRight = 19,
        GradientTriangularSolidUpDown = 20,
        GradientFourColorBow = 21
    }

    /// <summary>
    /// 4 and 10 are unnamed; casting either from an int still compiles and yields a BorderTypesEnum
    /// with no name.
    /// </summary>
    public enum BorderTypesEnum
    {
        None = 0,
        Solid = 1,
        Diagonal = 2,
        Square = 3,
        Pixel = 5,
        DoublePixel = 6,
        Soft = 7,
        SquareWithNorth = 8,
        SquareWithEastWest = 9,
        ccBorderOneColor = 11,
    }

    /// <summary>
    /// Holds every setting for one badge object whatever its ControlType; the interface does not
    /// say which property groups a given control type uses.
    /// </summary>
    public interface IBadgeObjectData
    {
        CCUREIDBadgeData.AspectType Aspect { get; set; }
        CCUREIDBadgeData.AspectHorizontal AspectH { get; set; }
        CCUREIDBadgeData.AspectVertical AspectV { get; set; }
        System.Drawing.Color BackColor { get; set; }
        bool BackgroundDetect { get; set; }
        BCBackgroundModeEnum BCBGMode { get; set; }
        /// <summary>
        /// An int rather than TextAlignHStyles, so no enum here bounds its range.
        /// </summary>
        int BCCaptionAlignment { get; set; }
        string BCCaptionDynamicTag { get; set; }
        string BCCaptionExpression { get; set; }
        bool BCCaptionFontBold { get; set; }
        bool BCCaptionFontItalic { get; set; }
        string BCCaptionFontName { get; set; }
        int BCCaptionFontSize { get; set; }
        bool BCCaptionFontUnderline { get; set; }
        BCCaptionSourceEnum BCCaptionSource { get; set; }
        string BCCaptionText { get; set; }
        System.Drawing.Color BCCaptionTextColor { get; set; }
        System.Drawing.Color BCColorBG { get; set; }
        System.Drawing.Color BCColorFG { get; set; }
        string BCData { get; set; }
        string BCDataField { get; set; }
        string BCExpression { get; set; }
        bool BCHasCaption { get; set; }
        int BCHeight { get; set; }
        /// <summary>
        /// Held as a string rather than a number, so any numeric reading of it happens outside this
        /// interface.
        /// </summary>
        string BCMagPct { get; set; }
        bool BCMaskResinBlack { get; set; }
        int BCSymbology { get; set; }
        int BCWidth { get; set; }
        System.Drawing.Color BGDetectColorNew { get; set; }
        System.Drawing.Color BGDetectColorOld { get; set; }
        string BGDetectColorSelected { get; set; }
        BGDetectColorSourceEnum BGDetectColorSource { get; set; }
        BGColorSubstitutionType BGDetectSubstitutionType { get; set; }
        int BGDetectToleranceLevel { get; set; }
        string BGImagePath { get; set; }
        /// <summary>
        /// RedValue, GreenValue, BlueValue, HueValue, SaturationValue, Brightness and Contrast are
        /// floats with no range stated here, so any float, negatives included, is accepted.
        /// </summary>
        float BlueValue { get; set; }
        System.Drawing.Color BorderColorBottom { get; set; }
        System.Drawing.Color BorderColorLeft { get; set; }
        System.Drawing.Color BorderColorRight { get; set; }
        System.Drawing.Color BorderColorTop { get; set; }
        int BorderHeight { get; set; }
        BorderTypesEnum BorderType { get; set; }
        int BorderWidth { get; set; }
        float Brightness { get; set; }
        float Contrast { get; set; }
        CCureIDControlTypes ControlType { get; set; }
        string DatabaseField { get; set; }
        bool Enabled { get; set; }
        string FilenameDynamic { get; set; }
        string FilenameDynamicTag { get; set; }
        string FilenameStatic { get; set; }
        bool FontBold { get; set; }
        System.Drawing.Color FontColor { get; set; }
        bool FontItalic { get; set; }
        string FontName { get; set; }
        float FontSize { get; set; }
        bool FontUnderlined { get; set; }
        System.Drawing.Color ForeColor { get; set; }
        bool Ghosted { get; set; }
        int GhostingValue { get; set; }
        bool Grayscale { get; set; }
        int GrayscaleValue { get; set; }
        float GreenValue { get; set; }
        /// <summary>
        /// Height, Left, Top and Width are ints, and this interface names no unit for them.
        /// </summary>
        int Height { get; set; }
        float HueValue { get; set; }
        int ImageDisplayAngle { get; set; }
        int Left { get; set; }
        float RedValue { get; set; }
        float SaturationValue { get; set; }
        /// <summary>
        /// A free string rather than an enum, unlike the separate front and rear properties of
        /// IBadgeLayout.
        /// </summary>
        string Side { get; set; }
        string Text { get; set; }
        CCUREIDBadgeData.TextAlignHStyles TextAlignH { get; set; }
        CCUREIDBadgeData.TextAlignVStyles TextAlignV { get; set; }
        int TextAngle { get; set; }
        bool TextAsGraphic { get; set; }
        CCUREIDBadgeData.TextAutoFitStyles TextAutoFitStyle { get; set; }
        CCUREIDBadgeData.TextBackgroundStyles TextBGStyle { get; set; }
        string TextDynamicTag { get; set; }
        string TextExpression { get; set; }
        CCUREIDBadgeData.TextSourceEnum TextSource { get; set; }
        CCUREIDBadgeData.TextWrapStyles TextWrapStyle { get; set; }
        int Top { get; set; }
        float TransparencyValue { get; set; }
        bool Transparent { get; set; }
        bool Visible { get; set; }
        int Width { get; set; }
        /// <summary>
        /// BorderDrawAround, the border colors, type and size, and the gradient members mirror the
        /// per-side border and gradient properties of IBadgeLayout, so one object can carry the
        /// same settings.
        /// </summary>
        bool BorderDrawAround { get; set; }
        int BackgroundTransparentValue { get; set; }
        float SharpenRadius { get; set; }
        float SharpenDepth { get; set; }
        System.Drawing.Color GradientBlendColor { get; set; }
        GradientTypesEnum GradientType { get; set; }
        int GradientBlendValue { get; set; }
        int EdgeDetectValue { get; set; }
    }
}
