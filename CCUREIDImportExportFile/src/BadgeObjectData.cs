/*
 * Converts one badge control between two INI-style layouts and keeps its settings in a flat set of
 * private fields exposed through plain properties. LoadSWBObject reads the keys of an SWB section
 * almost one to one, taking colors as OLE integers and styles as enum names. LoadBDGObject
 * translates a BDG section into the same fields and uses fixed fallbacks when most keys are empty,
 * "NA" or unparsable. A BDG section stores sizes and positions as percentages, colors as "R,G,B"
 * text, font sizes as negative numbers and flags as "0"/"1" strings. SaveSWBObject appends the
 * fields as one SWB section, so an object loaded from either format can be written out in SWB
 * form.
 */
using CCUREIDBadgeData;
using System;
using System.Drawing;
using System.IO;
using System.Text;

namespace CCUREIDImportExportFile
{
    /// <summary>
    /// This class represents a single badge object or control. For example, it can be either a
    /// text box or a picture box.
    /// </summary>
    public class BadgeObjectData
    {
        /// <summary>
        /// Section name used as the header by SaveSWBObject; neither loader assigns it, so Name
        /// must be set before saving or the header is written as "[]".
        /// </summary>
        string _name;
        /// <summary>
        /// ControlType strings of the SWB format; LoadSWBObject maps five of them (Text, Barcode,
        /// Image, Portrait, Signature) to CCureIDControlTypes and SaveSWBObject writes the same
        /// five back.
        /// </summary>
        public const string CTRL_TYPE_TEXT = "Text";
        public const string CTRL_TYPE_STATIC_TEXT = "Static Text";
        public const string CTRL_TYPE_BARCODE = "Barcode";
        public const string CTRL_TYPE_IMAGE = "Image";
        public const string CTRL_TYPE_STATIC_IMAGE = "Static Image";
        public const string CTRL_TYPE_PORTRAIT = "Portrait";
        public const string CTRL_TYPE_SIGNATURE = "Signature";
        /// <summary>
        /// No initializer, so it holds the enum's zero value until a loader sets it; LoadSWBObject
        /// and LoadBDGObject both keep that value when the type string matches none of their cases.
        /// </summary>
        CCureIDControlTypes _controlType;

        /// <summary>
        /// Barcode settings: LoadSWBObject reads them only for Barcode controls and LoadBDGObject
        /// fills them in its barcode block, so for other controls these initial values are what
        /// SaveSWBObject writes.
        /// </summary>
        string _bcCaptionText = "";
        string _bcCaptionDynamicTag = "";
        string _bcCaptionExpression = "";
        Color _bcCaptionTextColor = Color.Black;
        int _bcCaptionAlignment = 2; // 2=Bottom, 0=Top
        string _bcCaptionFontName = "Arial";
        int _bcCaptionFontSize = 12;
        BCBackgroundModeEnum _bcBGMode = BCBackgroundModeEnum.Opaque;
        BCCaptionSourceEnum _bcCaptionSource = BCCaptionSourceEnum.None;
        bool _bcCaptionFontBold = false;
        bool _bcCaptionFontItalic = false;
        bool _bcCaptionFontUnderline = false;
        /// <summary>
        /// For BDG input this is the raw DataValue text, which LoadBDGObject also copies into
        /// _bcCaptionText.
        /// </summary>
        string _bcData = "";
        string _bcDataField = "";
        Color _bcColorBG = Color.White;
        Color _bcColorFG = Color.Black;
        string _bcExpression = "";
        bool _bcHasCaption = false;
        int _bcHeight = 30;
        bool _bcMaskResinBlack = false;
        string _bcMagPct = "100";
        /// <summary>
        /// 999 marks "no symbology chosen": LoadBDGObject's encoding search leaves it untouched on
        /// no match and then replaces it with 0; otherwise it is the position in that method's
        /// encodingStrings table, e.g. 2 for "Wasp Code128A".
        /// </summary>
        int _bcSymbology = 999;
        int _bcWidth = 1;

        //Background Color Subsitution Settings
        bool _backgroundDetect = false;
        /// <summary>
        /// LoadBDGObject overwrites this whole group, and LoadSWBObject overwrites it except where
        /// a substitution type or color source string matches no case, so these initial values
        /// mostly matter for objects created directly or returned for an empty section name.
        /// </summary>
        int _bgDetectToleranceLevel = 0;
        Color _bgDetectColorNew = Color.White;
        /// <summary>
        /// Color.Empty here, unlike the white used for the replacement color, means no old color
        /// has been picked.
        /// </summary>
        Color _bgDetectColorOld = Color.Empty;
		BGColorSubstitutionType _bgDetectSubstitutionType = BGColorSubstitutionType.Opaque;
        string _bgDetectColorSelected = "";
        BGDetectColorSourceEnum _bgDetectColorSource = BGDetectColorSourceEnum.None;

        /// <summary>
        /// LoadBDGObject clears these four before its AspectMethod and GhostTransparency steps, so
        /// those steps alone decide ghosting and transparency for BDG input.
        /// </summary>
        bool _ghosted = false;
        int _ghostingValue = 0;
        bool _transparent = false;
        float _transparencyValue = 0;
        bool _grayscale = false;
        int _grayscaleValue = 0;
        float _brightness = 0;
        /// <summary>
        /// Starts at 25, the same value LoadBDGObject uses when Contrast is missing, "NA", "0" or
        /// unparsable; LoadSWBObject instead uses 0 for a missing key.
        /// </summary>
        float _contrast = 25;
        float _redValue = 0;
        float _greenValue = 0;
        float _blueValue = 0;
        float _hueValue = 0;
        /// <summary>
        /// Starts at 20, but LoadSWBObject replaces it with 1 when the key is absent, and
        /// LoadBDGObject never reads it, so BDG objects keep 20.
        /// </summary>
        float _saturationValue = 20;
        float _sharpenRadius = 0;
        float _sharpenDepth = 0;
        int _borderHeight = 0;
        BorderTypesEnum _borderType = BorderTypesEnum.None;
        int _borderWidth = 0;
        bool _borderDrawAround = false;
        Color _borderColorBottom = Color.White;
        Color _borderColorLeft = Color.White;
        Color _borderColorRight = Color.White;
        Color _borderColorTop = Color.White;
        Color _backColor = Color.White;
        /// <summary>
        /// Kept as text and passed straight through both loaders and the writer; no method here
        /// interprets it, so whatever the file holds is carried over unchanged.
        /// </summary>
        string _side = "0";
        bool _enabled = false;
        int _left = 8;
        int _top = 8;
        int _width = 75;
        int _height = 75;
        AspectType _aspect = AspectType.FitToWindow;
        AspectHorizontal _aspectH = AspectHorizontal.Left;
        AspectVertical _aspectV = AspectVertical.Top;
        string _bgImagePath = "";
        string _filenameDynamic = "";
        string _filenameDynamicTag = "";
        string _filenameStatic = "";
        int _imageDisplayAngle = 0;
        bool _visible = false;
        string _databaseField = "";
        Color _foreColor = Color.White;
        bool _fontBold = false;
        Color _fontColor = Color.Black;
        bool _fontItalic = false;
        bool _fontUnderlined = false;
        string _fontName = "Arial";
        float _fontSize = 12;
        TextAlignHStyles _textAlignH = TextAlignHStyles.Left;
        TextAlignVStyles _textAlignV = TextAlignVStyles.Top;
        int _textAngle = 0;
        TextAutoFitStyles _textAutoFitStyle = TextAutoFitStyles.None;
        TextBackgroundStyles _textBGStyle = TextBackgroundStyles.Opaque;
        /// <summary>
        /// No initializer, so until a loader sets it the source is the enum's zero value, which
        /// SaveSWBObject writes out as that integer.
        /// </summary>
        TextSourceEnum _textSource;
        string _textExpression = "";
        TextWrapStyles _textWrapStyle = TextWrapStyles.None;
        bool _textAsGraphic = false;
        /// <summary>
        /// Read only from SWB files; LoadBDGObject leaves it at 0.
        /// </summary>
        int _backgroundTransparentValue = 0;
        string _text = "";
        string _textDynamicTag = "";
        Color _gradientBlendColor = Color.White;
        GradientTypesEnum _gradientType = GradientTypesEnum.None;
        int _gradientBlendValue = 0;
        /// <summary>
        /// -1 marks the value as not set; LoadSWBObject uses the same -1 for a missing key and
        /// LoadBDGObject never changes it.
        /// </summary>
        int _edgeDetectValue = -1;

        /// <summary>
        /// Parses a SWB Badge Editor file
        /// </summary>
        /// <param name="badgeFile">the SWB file</param>
        /// <param name="section">the section name in the .swb file corresponding to the object</param>
        /// <returns>the BadgeObjectData which corresponds to the object</returns>
        public static BadgeObjectData LoadSWBObject(IniFile badgeFile, string section)
        {
            // A new object is returned even for an empty section name, carrying only the field
            // initializers, so callers get a non-null result without any file access.
            BadgeObjectData ctrl = new BadgeObjectData();

            if ("" == section)
                return ctrl;

            string status = "";

            // A missing ControlType key defaults to "Image". Only five names are listed; any other
            // string, including "Static Text" and "Static Image", leaves _controlType at the
            // enum's zero value, and the type-specific blocks below are chosen from that.
            status = badgeFile.ReadString(section, "ControlType", CTRL_TYPE_IMAGE);
            switch (status)
            {
                case CTRL_TYPE_BARCODE:
                    ctrl._controlType = CCureIDControlTypes.Barcode;
                    break;
                case CTRL_TYPE_IMAGE:
                    ctrl._controlType = CCureIDControlTypes.Image;
                    break;
                case CTRL_TYPE_PORTRAIT:
                    ctrl._controlType = CCureIDControlTypes.Portrait;
                    break;
                case CTRL_TYPE_SIGNATURE:
                    ctrl._controlType = CCureIDControlTypes.Signature;
                    break;
                case CTRL_TYPE_TEXT:
                    ctrl._controlType = CCureIDControlTypes.Text;
                    break;
            }

            // Side is copied as text with "0" as the default; nothing here checks its range.
            ctrl._side = badgeFile.ReadString(section, "Side", "0");

            // Geometry is read as plain pixel integers with 5,5 and 20 by 20 for missing keys;
            // unlike the BDG path there is no percentage scaling against a reference size.
            ctrl._left = badgeFile.ReadInt(section, "Left", 5);
            ctrl._top = badgeFile.ReadInt(section, "Top", 5);
            ctrl._height = badgeFile.ReadInt(section, "Height", 20);
            ctrl._width = badgeFile.ReadInt(section, "Width", 20);

            // File names are read only for image-like controls: Portrait and Signature keep just
            // the static file, and Image also gets the dynamic file and its tag. BGImagePath is
            // cleared rather than read, though SaveSWBObject writes it.
            switch (ctrl._controlType)
            {
                case CCureIDControlTypes.Portrait:
                    ctrl._filenameStatic = badgeFile.ReadString(section, "FilenameStatic", "");                    
                    ctrl._bgImagePath = "";                    
                    break;
                case CCureIDControlTypes.Image:
                    ctrl._filenameDynamic = badgeFile.ReadString(section, "FilenameDynamic", "");
                    ctrl._filenameStatic = badgeFile.ReadString(section, "FilenameStatic", "");
                    ctrl._filenameDynamicTag = badgeFile.ReadString(section, "FilenameDynamicTag", "");
                    ctrl._bgImagePath = "";
                    break;
                case CCureIDControlTypes.Signature:
                    ctrl._filenameStatic = badgeFile.ReadString(section, "FilenameStatic", "");
                    ctrl._bgImagePath = "";
                    break;
                default:
                    break;
            }

            ctrl._borderHeight = badgeFile.ReadInt(section, "BorderHeight", 0);

            // A missing key reads as "NA", grouped with "None"; an unlisted name keeps the initial
            // None, so the border type is never left undefined.
            status = badgeFile.ReadString(section, "BorderType", "NA");
            switch (status)
            {
                case "NA":
                case "None":
                    ctrl._borderType = BorderTypesEnum.None;
                    break;
                case "Solid":
                    ctrl._borderType = BorderTypesEnum.Solid;
                    break;
                case "Diagonal":
                    ctrl._borderType = BorderTypesEnum.Diagonal;
                    break;
                case "Square":
                    ctrl._borderType = BorderTypesEnum.Square;
                    break;
            }

            ctrl._borderWidth = badgeFile.ReadInt(section, "BorderWidth", 0);
            // Colors are OLE integers laid out as 0x00BBGGRR, so the default 0xFFFFFF gives white,
            // 0 gives black and 0x0000FF gives red; SaveSWBObject writes them back with
            // ColorTranslator.ToOle.
            int swbColor = badgeFile.ReadInt(section, "BorderColorBottom", 0xFFFFFF);
            ctrl._borderColorBottom = ColorTranslator.FromOle(swbColor);

            swbColor = badgeFile.ReadInt(section, "BorderColorLeft", 0xFFFFFF);
            ctrl._borderColorLeft = ColorTranslator.FromOle(swbColor);

            swbColor = badgeFile.ReadInt(section, "BorderColorRight", 0xFFFFFF);
            ctrl._borderColorRight = ColorTranslator.FromOle(swbColor);

            swbColor = badgeFile.ReadInt(section, "BorderColorTop", 0xFFFFFF);
            ctrl._borderColorTop = ColorTranslator.FromOle(swbColor);


            //new 3.00
            ctrl._borderDrawAround = badgeFile.ReadBool(section, "BorderDrawAround", false);

            // Aspect names are the enum names SaveSWBObject writes; an unknown name keeps the
            // FitToWindow initial value.
            status = badgeFile.ReadString(section, "Aspect", "FitToWindow");
            switch (status)
            {
                case "FitToWindow":
                    ctrl._aspect = AspectType.FitToWindow;
                    break;
                case "ProportionalStretch":
                    ctrl._aspect = AspectType.ProportionalStretch;
                    break;
                case "MaintainRatio":
                    ctrl._aspect = AspectType.MaintainRatio;
                    break;
            }

            // AspectH and AspectV default to "None" when the key is missing, while an unknown name
            // keeps the initial Left or Top.
            status = badgeFile.ReadString(section, "AspectH", "None");
            switch (status)
            {
                case "None":
                    ctrl._aspectH = AspectHorizontal.None;
                    break;
                case "Left":
                    ctrl._aspectH = AspectHorizontal.Left;
                    break;
                case "Center":
                    ctrl._aspectH = AspectHorizontal.Center;
                    break;
                case "Right":
                    ctrl._aspectH = AspectHorizontal.Right;
                    break;
            }
                        
            status = badgeFile.ReadString(section, "AspectV", "None");
            switch (status)
            {
                case "None":
                    ctrl._aspectV = AspectVertical.None;
                    break;
                case "Top":
                    ctrl._aspectV = AspectVertical.Top;
                    break;
                case "Middle":
                    ctrl._aspectV = AspectVertical.Middle;
                    break;
                case "Bottom":
                    ctrl._aspectV = AspectVertical.Bottom;
                    break;
            }

            // BackColor and ForeColor default to 0, which FromOle turns into black rather than the
            // white of the field initializers.
            swbColor = badgeFile.ReadInt(section, "BackColor", 0);
            ctrl._backColor = ColorTranslator.FromOle(swbColor);
            swbColor = badgeFile.ReadInt(section, "ForeColor", 0);
            ctrl._foreColor = ColorTranslator.FromOle(swbColor);

            // "BackgroundTransparentValue"  XP+
            ctrl._backgroundTransparentValue = badgeFile.ReadInt(section, "BackgroundTransparentValue", 0);

            // TEXT Reader - not Text source because this is a .swb file
            if (CCureIDControlTypes.Text == ctrl._controlType)
            {
                // TextSource is stored as the enum's integer, matching Convert.ToInt32 in
                // SaveSWBObject, and only the key that fits the source is read: static text loads
                // Text, dynamic text loads TextDynamicTag, an expression loads TextExpression. An
                // integer matching none of the three leaves the source and the text fields unset.
                switch (badgeFile.ReadInt(section, "TextSource", ((int)TextSourceEnum.StaticText)))
                {
                    case ((int)TextSourceEnum.StaticText):
                        {
                            ctrl._textSource = TextSourceEnum.StaticText;
                            ctrl._text = badgeFile.ReadString(section, "Text", "");
                        }
                        break;
                    case ((int)TextSourceEnum.DynamicText):
                        {
                            ctrl._textSource = TextSourceEnum.DynamicText;
                            ctrl._textDynamicTag = badgeFile.ReadString(section, "TextDynamicTag", "");
                        }
                        break;
                    case ((int)TextSourceEnum.Expression):
                        {
                            ctrl._textSource = TextSourceEnum.Expression;
                            ctrl._textExpression = badgeFile.ReadString(section, "TextExpression", "");
                            // The "=" tag marks an expression, the same marker LoadBDGObject sets
                            // when DBField starts with "=".
                            ctrl._textDynamicTag = "=";
                        }
                        break;
                }
                              
                // Alignment, wrap, autofit and background names are the enum names SaveSWBObject
                // writes; an unlisted name keeps the field's initial value (Left, Top, None, None,
                // Opaque).
                status = badgeFile.ReadString(section, "TextAlignH", "Left");
                switch (status)
                {
                    case "Left":
                        ctrl._textAlignH = TextAlignHStyles.Left;
                        break;
                    case "Center":
                        ctrl._textAlignH = TextAlignHStyles.Center;
                        break;
                    case "Right":
                        ctrl._textAlignH = TextAlignHStyles.Right;
                        break;
                }


                status = badgeFile.ReadString(section, "TextAlignV", "Top");
                switch (status)
                {
                    case "Top":
                        ctrl._textAlignV = TextAlignVStyles.Top;
                        break;
                    case "Middle":
                        ctrl._textAlignV = TextAlignVStyles.Middle;
                        break;
                    case "Bottom":
                        ctrl._textAlignV = TextAlignVStyles.Bottom;
                        break;
                }

                status = badgeFile.ReadString(section, "TextWrapStyle", "None");
                switch (status)
                 {
                    case "None":
                        ctrl._textWrapStyle = TextWrapStyles.None;
                        break;
                    case "WrapText":
                        ctrl._textWrapStyle = TextWrapStyles.WrapText;
                        break;
                 }

                 
                status = badgeFile.ReadString(section, "TextAutoFitStyle", "None");
                switch (status)
                {
                    case "None":
                        ctrl._textAutoFitStyle = TextAutoFitStyles.None;
                        break;
                    case "FitControlToText":
                        ctrl._textAutoFitStyle = TextAutoFitStyles.FitControlToText;
                        break;
                    case "FitTextToControl":
                        ctrl._textAutoFitStyle = TextAutoFitStyles.FitTextToControl;
                        break;
                    case "MaxFontSize":
                        ctrl._textAutoFitStyle = TextAutoFitStyles.MaxFontSize;
                        break;

                }

                
                // A transparent text background also sets the back color to Color.Transparent,
                // discarding the BackColor read above; the _transparent flag set here is replaced
                // later by the Transparent key read for every control.
                status = badgeFile.ReadString(section, "TextBGStyle", "Opaque");
                switch (status)
                {
                    case "Opaque":
                        ctrl._textBGStyle = TextBackgroundStyles.Opaque;
                        break;
                    case "Transparent":
                        ctrl._textBGStyle = TextBackgroundStyles.Transparent;
                        ctrl._transparent = true;
                        ctrl._backColor = Color.Transparent;
                        break;
                }

                ctrl._textAngle = badgeFile.ReadInt(section, "TextAngle", 0);
                // FontName defaults to an empty string here, whereas the BDG path falls back to
                // Arial.
                ctrl._fontName = badgeFile.ReadString(section, "FontName", "");
                swbColor = badgeFile.ReadInt(section, "FontColor", 0);
                ctrl._fontColor = ColorTranslator.FromOle(swbColor);
                ctrl._fontBold = badgeFile.ReadBool(section, "FontBold", false);
                ctrl._fontItalic = badgeFile.ReadBool(section, "FontItalic", false);
                ctrl._fontUnderlined = badgeFile.ReadBool(section, "FontUnderlined", false);
                ctrl._fontSize = badgeFile.ReadFloat(section, "FontSize", 7.8f); // 7.8 pt = 12 px font
                // Compared against exact "True" and "False", the spelling bool.ToString produces
                // in SaveSWBObject; any other spelling keeps the false set at construction.
                status = badgeFile.ReadString(section, "TextAsGraphic", "False");
                switch (status)
                {
                    case "True":
                        ctrl._textAsGraphic = true;
                        break;
                    case "False":
                        ctrl._textAsGraphic = false;
                        break;
                }
            }


            // BARCODE
            if (ctrl._controlType == CCureIDControlTypes.Barcode)
            {
                // A missing BCSymbology becomes 0 here, not the 999 initial value.
                ctrl._bcSymbology = badgeFile.ReadInt(section, "BCSymbology", 0);
                ctrl._bcData = badgeFile.ReadString(section, "BCData", "");
                ctrl._bcDataField = badgeFile.ReadString(section, "BCDataField", ""); // Found in all CCURE SWB files blank
                ctrl._bcExpression = badgeFile.ReadString(section, "BCExpression", "");

   
                status = badgeFile.ReadString(section, "BCBGMode", "Opaque");
                switch (status)
                {
                    case "Opaque":
                        ctrl._bcBGMode = BCBackgroundModeEnum.Opaque;
                        break;
                    case "Transparent":
                        ctrl._bcBGMode = BCBackgroundModeEnum.Transparent;
                        break;
                }
                status = badgeFile.ReadString(section, "BCCaptionSource", "None");
                switch (status)
                {
                    case "None":
                        ctrl._bcCaptionSource = BCCaptionSourceEnum.None;
                        break;
                    case "StaticText":
                        ctrl._bcCaptionSource = BCCaptionSourceEnum.StaticText;
                        break;
                    case "DynamicText":
                        ctrl._bcCaptionSource = BCCaptionSourceEnum.DynamicText;
                        break;
                    case "Expression":
                        ctrl._bcCaptionSource = BCCaptionSourceEnum.Expression;
                        break;
                }

                ctrl._bcCaptionText = badgeFile.ReadString(section, "BCCaptionText", "");
                ctrl._bcCaptionDynamicTag = badgeFile.ReadString(section,"BCCaptionDynamicTag","");
                ctrl._bcCaptionExpression = badgeFile.ReadString(section, "BCCaptionExpression", "");
                // A missing caption alignment becomes 0 here, not the field's initial 2.
                ctrl._bcCaptionAlignment = badgeFile.ReadInt(section, "BCCaptionAlignment", 0);
                ctrl._bcCaptionFontName = badgeFile.ReadString(section, "BCCaptionFontName", "Arial");
                ctrl._bcCaptionFontSize = badgeFile.ReadInt(section, "BCCaptionFontSize", 8);
                ctrl._bcCaptionFontBold = badgeFile.ReadBool(section, "BCCaptionFontBold", false);
                ctrl._bcCaptionFontItalic = badgeFile.ReadBool(section, "BCCaptionFontItalic", false);
                ctrl._bcCaptionFontUnderline = badgeFile.ReadBool(section, "BCCaptionFontUnderline", false);
                ctrl._bcExpression = badgeFile.ReadString(section, "BCExpression", "");
                ctrl._bcHasCaption = badgeFile.ReadBool(section, "BCHasCaption", false);
                ctrl._bcHeight = badgeFile.ReadInt(section, "BCHeight", 10);
                // BCMagPct is kept as text and becomes empty when missing, though the field starts
                // as "100".
                ctrl._bcMagPct = badgeFile.ReadString(section, "BCMagPct","");
                ctrl._bcMaskResinBlack = badgeFile.ReadBool(section, "BCMaskResinBlack", false);
                ctrl._bcWidth = badgeFile.ReadInt(section, "BCWidth", 20);

                // All three barcode colors default to 0, so a missing key gives black, including
                // for the background, which starts white.
                swbColor = badgeFile.ReadInt(section, "BCCaptionTextColor", 0);
                ctrl._bcCaptionTextColor = ColorTranslator.FromOle(swbColor);

                swbColor = badgeFile.ReadInt(section, "BCColorBG", 0);
                ctrl._bcColorBG = ColorTranslator.FromOle(swbColor);

                swbColor = badgeFile.ReadInt(section, "BCColorFG", 0);
                ctrl._bcColorFG = ColorTranslator.FromOle(swbColor);

            }

            // BACKGROUND COLOR SUBSTITUTION
            ctrl._backgroundDetect = badgeFile.ReadBool(section, "BackgroundDetect", false);
            // From here on the keys are read for every control type, not just barcodes or text.
            ctrl._bgDetectToleranceLevel = badgeFile.ReadInt(section, "BGDetectToleranceLevel", 0);

            // "Opaque" and "Color" both mean opaque substitution, while a missing key ("NA") or
            // "None" means none; an unknown name keeps the Opaque initial value.
            status = badgeFile.ReadString(section, "BGDetectSubstitutionType", "NA");
            switch (status)
            {
                case "NA":
                case "None":
                    ctrl._bgDetectSubstitutionType = BGColorSubstitutionType.None;
                    break;
                case "Opaque":
                case "Color":
                    ctrl._bgDetectSubstitutionType = BGColorSubstitutionType.Opaque;
                    break;
                case "Transparent":
                    ctrl._bgDetectSubstitutionType = BGColorSubstitutionType.Transparent;
                    break;
            }

            ctrl._bgDetectColorSelected = badgeFile.ReadString(section, "BGDetectColorSelected", "");

            // Both detection colors default to 0, so missing keys give black rather than the white
            // and Empty initial values.
            swbColor = badgeFile.ReadInt(section, "BGDetectColorNew", 0);
            ctrl._bgDetectColorNew = ColorTranslator.FromOle(swbColor);
            swbColor = badgeFile.ReadInt(section, "BGDetectColorOld", 0);
            ctrl._bgDetectColorOld = ColorTranslator.FromOle(swbColor);

            status = badgeFile.ReadString(section, "BGDetectColorSource", "None");
            switch (status)
            {
                case "None":
                    ctrl._bgDetectColorSource = BGDetectColorSourceEnum.None;
                    break;
                case "Combobox":
                    ctrl._bgDetectColorSource = BGDetectColorSourceEnum.Combobox;
                    break;
                case "Dropper":
                    ctrl._bgDetectColorSource = BGDetectColorSourceEnum.Dropper;
                    break;
            }

            // These keys apply to all types; Transparent replaces any value set by the TextBGStyle
            // step above, so the stored key decides the final flag.
            ctrl._ghosted = badgeFile.ReadBool(section, "Ghosted", false);
            ctrl._ghostingValue = badgeFile.ReadInt(section, "GhostingValue", 0);
            ctrl._transparent = badgeFile.ReadBool(section, "Transparent", false);
            ctrl._transparencyValue = badgeFile.ReadFloat(section, "TransparencyValue", 0);
            ctrl._brightness = badgeFile.ReadFloat(section, "Brightness", 0);
            // Contrast defaults to 0 here, whereas LoadBDGObject and the field initializer use 25.
            ctrl._contrast = badgeFile.ReadFloat(section, "Contrast", 0);
            ctrl._databaseField = badgeFile.ReadString(section, "DatabaseField", "");
            ctrl._enabled = badgeFile.ReadBool(section, "Enabled", false);
            ctrl._grayscale = badgeFile.ReadBool(section, "Grayscale", false);
            ctrl._grayscaleValue = badgeFile.ReadInt(section, "GrayscaleValue", 0);
            ctrl._imageDisplayAngle = badgeFile.ReadInt(section, "ImageDisplayAngle", 0);
            ctrl._visible = badgeFile.ReadBool(section, "Visible", false);
            ctrl._redValue = badgeFile.ReadFloat(section, "RedValue", 0);
            ctrl._greenValue = badgeFile.ReadFloat(section, "GreenValue", 0);
            ctrl._blueValue = badgeFile.ReadFloat(section, "BlueValue", 0);
            ctrl._saturationValue = badgeFile.ReadFloat(section, "SaturationValue", 1); // for color correction: not supported in CCURE SWB application
            ctrl._hueValue = badgeFile.ReadFloat(section, "HueValue", 1);
            ctrl._sharpenRadius = badgeFile.ReadFloat(section, "SharpenRadius", 0);
            ctrl._sharpenDepth = badgeFile.ReadFloat(section, "SharpenDepth", 0);
            // The blend color defaults to 0xFFFFFF, white, like the border colors.
            ctrl._gradientBlendValue = badgeFile.ReadInt(section, "GradientBlendValue", 0);
            swbColor = badgeFile.ReadInt(section, "GradientBlendColor", 0xFFFFFF);
            ctrl._gradientBlendColor = ColorTranslator.FromOle(swbColor);

            // Gradient names are the GradientTypesEnum names SaveSWBObject writes; "NA" and "None"
            // both give None, and an unknown name keeps the initial None.
            status = badgeFile.ReadString(section, "GradientType", "NA");
            switch (status)
            {
                case "NA":
                case "None":
                    ctrl._gradientType = GradientTypesEnum.None;
                    break;
                case "Horizontal":
                    ctrl._gradientType = GradientTypesEnum.Horizontal;
                    break;
                case "Vertical":
                    ctrl._gradientType = GradientTypesEnum.Vertical;
                    break;
                case "ForwardDiagonal":
                    ctrl._gradientType = GradientTypesEnum.ForwardDiagonal;
                    break;
                case "BackwardDiagonal":
                    ctrl._gradientType = GradientTypesEnum.BackwardDiagonal;
                    break;
                case "CenterDiamond":
                    ctrl._gradientType = GradientTypesEnum.CenterDiamond;
                    break;
                case "CenterSquare":
                    ctrl._gradientType = GradientTypesEnum.CenterSquare;
                    break;
                case "CenterHorizNarrow":
                    ctrl._gradientType = GradientTypesEnum.CenterHorizNarrow;
                    break;
                case "CenterVertNarrow":
                    ctrl._gradientType = GradientTypesEnum.CenterVertNarrow;
                    break;
                case "CenterHorizBell":
                    ctrl._gradientType = GradientTypesEnum.CenterHorizBell;
                    break;
                case "CenterVertBell":
                    ctrl._gradientType = GradientTypesEnum.CenterVertBell;
                    break;
            }
            ctrl._edgeDetectValue = badgeFile.ReadInt(section, "EdgeDetectValue", -1); //indicates that it is not set
                      
            return ctrl;
        }

        /// <summary>
        /// Reads a BDG Designer file
        /// </summary>
        /// <param name="badgeFile">the BDG file</param>
        /// <param name="section">the section name in the .bdg file corresponding to the object</param>
        /// <returns>the BadgeObjectData which corresponds to the object</returns>
        public static BadgeObjectData LoadBDGObject(IniFile badgeFile, string section)
        {
            // The reference size for BDG percentages: positions are always scaled against it, and
            // sizes are scaled only when they contain a dot, so 50 percent gives 48 pixels
            // whatever the real badge size is.
            const int TYPICAL_BADGE_WIDTH = 96;
            const int TYPICAL_BADGE_HEIGHT = 96;

            // An empty section name returns the field defaults without reading the file.
            BadgeObjectData ctrl = new BadgeObjectData();

            if ("" == section)
                return ctrl;

            // mode is fixed at Runtime and never reassigned, so every Runtime test below is true
            // and those branches always run.
            StartupMode mode = StartupMode.Runtime;

            string status = "";
            // A missing Type defaults to "Static Image"; "Bar Code" and "Barcode" both mean
            // Barcode, and "Box" is read as an Image.
            status = badgeFile.ReadString(section, "Type", "Static Image");
            switch (status)
            {
                case "Bar Code":
                case "Barcode":
                    ctrl._controlType = CCureIDControlTypes.Barcode;
                    break;
                case "Box":
                case "Image":
                    ctrl._controlType = CCureIDControlTypes.Image;
                    break;
                case "Static Image":
                    ctrl._controlType = CCureIDControlTypes.StaticImage;
                    break;
                case "Portrait":
                    ctrl._controlType = CCureIDControlTypes.Portrait;
                    break;
                case "Signature":
                    ctrl._controlType = CCureIDControlTypes.Signature;
                    break;
                case "Text":
                    ctrl._controlType = CCureIDControlTypes.Text;
                    break;
                case "Static Text":
                    ctrl._controlType = CCureIDControlTypes.StaticText;
                    break;
            }

            ctrl._side = badgeFile.ReadString(section, "Side", "0");

            // Size of control
            status = badgeFile.ReadString(section, "Height", "");
            // A missing or "NA" height becomes 100 pixels.
            if (("NA" == status) | ("" == status))
            {
              ctrl._height = 100;
            }
            else
            {
                try
                {
                    // A dot found from index 1 onward marks a percentage: "50.0" gives 50/100*96 =
                    // 48 pixels and "100.0" gives 96, while dot-free text such as "120" is taken
                    // as pixels. A dot at index 0, as in ".5", is not detected, so Convert.ToInt32
                    // throws and the catch uses 100.
                    if (status.IndexOf('.', 1) > 0)
                    {
                        //its not an integer then. we need to dynamically evaluate later.
                        //we need to adjust the control size in Admin to scale when its loaded as a % using TYPICAL_BADGE_HEIGHT
                        ctrl._height = Convert.ToInt32((Convert.ToSingle(status) / 100) * TYPICAL_BADGE_HEIGHT);
                    }
                    else
                    {
                        ctrl._height = Convert.ToInt32(status);
                    }
                }
                catch(Exception ex)
                {
                    // Parse errors are swallowed and the 100-pixel fallback is used; the message
                    // is kept only in a local.
                    string errorMessage = ex.Message;
                    ctrl._height = 100;
                }
            }

            // Width follows the same rule against TYPICAL_BADGE_WIDTH, with 100 pixels for
            // missing, "NA" or unparsable values.
            status = badgeFile.ReadString(section, "Width", "");
            if (status == "NA" | (status == ""))
            {
                ctrl._width = 100;
            }
            else
            {
                try
                {
                    if (status.IndexOf('.', 1) > 0) //this is for size and position
                    {  //its not an integer then. we need to dynamically evaluate later.
                        //we need to adjust the control size in Admin to scale when its loaded as a % using TYPICAL_BADGE_WIDTH
                        ctrl._width = Convert.ToInt32((Convert.ToSingle(status) / 100) * TYPICAL_BADGE_WIDTH);
                    }
                    else
                    {
                        ctrl._width = Convert.ToInt32(status);
                    }
                }
                catch (Exception ex)
                {
                    string errorMessage = ex.Message;
                    ctrl._width = 100;
                }
            }

            // LocX is always a percentage, with or without a dot: "25" gives 0.25*96 = 24 and
            // "12.5" gives 12. Missing, "NA" or unparsable values place the control at 0.
            status = badgeFile.ReadString(section, "LocX", "");
            if (status == "NA" | (status == ""))
            {
                ctrl._left = 0;
            }
            else
            {
                try
                {
                    ctrl._left = Convert.ToInt32((Convert.ToSingle(status) / 100) * TYPICAL_BADGE_WIDTH);
                }
                catch (Exception ex)
                {
                    string errorMessage = ex.Message;
                    ctrl._left = 0;
                }
            }

            // LocY uses the same percentage rule against TYPICAL_BADGE_HEIGHT, with 0 as the
            // fallback.
            status = badgeFile.ReadString(section, "LocY", "");
            if (status == "NA" | (status == ""))
            {
                ctrl._top = 0;
            }
            else
            {
                try
                {
                    ctrl._top = Convert.ToInt32((Convert.ToSingle(status) / 100) * TYPICAL_BADGE_HEIGHT);
                }
                catch (Exception ex)
                {
                    string errorMessage = ex.Message;
                    ctrl._top = 0;
                }
            }

            // BackgroundColor is "R,G,B" text, so "255,0,0" gives red. Missing or "NA" gives
            // Color.Empty, while fewer than three parts, a non-numeric part or a part outside 0 to
            // 255 throws and falls back to white.
            status = badgeFile.ReadString(section, "BackgroundColor", "");
            string[] color;
            if (status == "NA" | status == "")
                ctrl._backColor = Color.Empty;
            else
            {
                color = status.Split(',');
                try
                {
                    ctrl._backColor = Color.FromArgb(Convert.ToInt32(color[0]), Convert.ToInt32(color[1]), Convert.ToInt32(color[2]));
                }
                catch (Exception ex)
                {
                    string errorMessage = ex.Message;
                    ctrl._backColor = Color.White;
                }
            }

            // The foreground color parsed here is reused later as the opaque substitution color
            // and as the text font color, so this read must stay ahead of those steps.
            status = badgeFile.ReadString(section, "ForeGroundColor", "");
            if (status == "NA" | status == "")
                ctrl._foreColor = Color.Empty;
            else
            {
                color = status.Split(',');
                try
                {
                    ctrl._foreColor = Color.FromArgb(Convert.ToInt32(color[0]), Convert.ToInt32(color[1]), Convert.ToInt32(color[2]));
                }
                catch (Exception ex)
                {
                    string errorMessage = ex.Message;
                    ctrl._foreColor = Color.White;
                }
            }

            // Cleared first so that only the AspectMethod and GhostTransparency steps below can
            // turn transparency or ghosting on.
            ctrl._ghosted = false;
            ctrl._ghostingValue = 0;
            ctrl._transparent = false;
            ctrl._transparencyValue = 0;

            // AspectMethod packs both placements into one number: below 100 means Top, 100 to 199
            // means Middle, above 200 means Bottom, and the remainder 1, 11 or 21 picks Left,
            // Center or Right. For example 111 gives Middle and Center, and 221 gives Bottom and
            // Right; "0" keeps FitToWindow with no alignment.
            status = badgeFile.ReadString(section, "AspectMethod", "0");
            int aspectVal;
            try
            {
                // Unparsable text becomes 0 here, but the test below compares the original string
                // with "0", so such text takes the below-100 branch.
                aspectVal = Convert.ToInt32(status);
            }
            catch (Exception ex)
            {
                string errorMessage = ex.Message;
                aspectVal = 0;
            }
            if ("0" == status)
            {
                ctrl._aspect = AspectType.FitToWindow;
                ctrl._aspectH = AspectHorizontal.None;
                ctrl._aspectV = AspectVertical.None;
            } 
            else if(aspectVal < 100)
            {
                // Values below 100 other than "0" give Top alignment; the horizontal alignment is
                // set only for exactly 1, 11 or 21, so a value such as 5 keeps the initial Left.
                ctrl._aspect = AspectType.MaintainRatio;
                ctrl._aspectV = AspectVertical.Top;
                // Each MaintainRatio branch reads IsTransparent with a default of 1; a stored
                // value below 1 sets _transparent with a transparency value of 0.
                if(badgeFile.ReadInt(section, "IsTransparent", 1) < 1) //if its not transparent
                {
                     ctrl._transparent = true;
                     ctrl._transparencyValue=0;
                }

                if(1 == aspectVal)
                {
                    ctrl._aspectH = AspectHorizontal.Left;
                }
                else if(11 == aspectVal)
                {
                    ctrl._aspectH = AspectHorizontal.Center;
                }
                else if(21 == aspectVal)
                {
                    ctrl._aspectH = AspectHorizontal.Right;
                }                
            }
            else if(aspectVal >= 100 && aspectVal < 200)
            {
                ctrl._aspect = AspectType.MaintainRatio;
                ctrl._aspectV = AspectVertical.Middle;

                int tmp = badgeFile.ReadInt(section, "IsTransparent", 1);
                if(tmp < 1) //if its not transparent
                {
                     ctrl._transparent = true;
                     ctrl._transparencyValue=0;
                }
                
                // The remainder drops the vertical hundreds, e.g. 111 % 100 = 11 selects Center
                // and 150 gives 50, which keeps Left.
                tmp = aspectVal % 100;

                if(1 == tmp)
                {
                    ctrl._aspectH = AspectHorizontal.Left;
                }
                else if(11 == tmp)
                {
                    ctrl._aspectH = AspectHorizontal.Center;
                }
                else if(21 == tmp)
                {
                    ctrl._aspectH = AspectHorizontal.Right;
                }   
            }
            else if(aspectVal > 200)
            {
                ctrl._aspect = AspectType.MaintainRatio;
                ctrl._aspectV = AspectVertical.Bottom;

                if(badgeFile.ReadInt(section, "IsTransparent", 1) < 1)// if its not transparent
                {
                     ctrl._transparent = true;
                     ctrl._transparencyValue=0;
                }
                
                // Every value above 200 counts as Bottom, so 221 gives 21 and Right, and 301 gives
                // 1 and Left.
                int tmp = aspectVal % 100;

                if(1 == tmp)
                {
                    ctrl._aspectH = AspectHorizontal.Left;
                }
                else if(11 == tmp)
                {
                    ctrl._aspectH = AspectHorizontal.Center;
                }
                else if(21 == tmp)
                {
                    ctrl._aspectH = AspectHorizontal.Right;
                }   
            }
              
            status = "";

            // Static images take their file from FileName, and portraits and signatures take
            // SampleValue as the file name because mode is always Runtime; Image controls get
            // their file only through DBField below.
            switch (ctrl._controlType)
            {
              
                case CCureIDControlTypes.StaticImage:
                     ctrl._filenameStatic = badgeFile.ReadString(section, "FileName", "");
                    break;
                case CCureIDControlTypes.Portrait:
                case CCureIDControlTypes.Signature:
                    
                    //CCURE sample value will be the filename
                    if (StartupMode.Runtime == mode) //Field Designer and Admin
                    {
                        ctrl._filenameStatic = badgeFile.ReadString(section, "SampleValue", "");
                    }
                    break;
            }

            ctrl._databaseField = badgeFile.ReadString(section, "DBField", "");
            // A DBField other than empty or "NA" makes any control except static text dynamic. The
            // field name in brackets becomes the text, e.g. "Last Name" gives "[Last Name]", and
            // the bare name becomes the dynamic file name and tag. Text controls read DBField
            // again later and may replace this.
            if ("" != ctrl._databaseField & "NA" != ctrl._databaseField & !(CCureIDControlTypes.StaticText == ctrl._controlType))
            {
                //database field
                ctrl._textSource = TextSourceEnum.DynamicText;

                if (StartupMode.Runtime == mode)
                { 
                    ctrl._text = "[" + ctrl._databaseField + "]";
                    ctrl._filenameDynamic = ctrl._databaseField;
                    ctrl._filenameDynamicTag = ctrl._databaseField;
                }
            }
            else
            {
                    ctrl._textSource = TextSourceEnum.StaticText;
            }


            status = badgeFile.ReadString(section, "Diagonal", ""); //Note: diagnonal IS used for older versions, Square is used for latest V2.2 CCURE Admin
            // Any Diagonal value switches to FitToWindow and loads the border; "0", "1" and "2"
            // pick Solid, Diagonal and Square, and any other value leaves the initial None while
            // the distances and colors are still read.
            if ("NA" != status & "" != status)
            {
                ctrl._aspect = AspectType.FitToWindow;
                  
                if("0" == status)
                {
                    ctrl._borderType = BorderTypesEnum.Solid;
                }
                else if("1" == status)
                {
                    ctrl._borderType = BorderTypesEnum.Diagonal;
                }
                else if("2" == status)
                {
                    ctrl._borderType = BorderTypesEnum.Square;
                }

                // LeftDistance and TopDistance are divided by 10 and by 25.4, then multiplied by
                // 100, so "254" gives 100 and "127" gives 50; they fill BorderWidth and
                // BorderHeight, with 0 for missing or unparsable text.
                status = badgeFile.ReadString(section, "LeftDistance", "");
                if ("" == status | ("NA" == status))
                    ctrl._borderWidth = 0;
                else
                {
                    try
                    {
                        ctrl._borderWidth = Convert.ToInt32((Convert.ToSingle(status) / 10 / 25.4) * 100);
                    }
                    catch (Exception ex)
                    {
                        string errorMessage = ex.Message;
                        ctrl._borderWidth = 0;
                    }
                }

                status = badgeFile.ReadString(section, "TopDistance", "");
                if ("" == status | ("NA" == status))
                    ctrl._borderHeight = 0;
                else
                {
                    try
                    {
                        ctrl._borderHeight = Convert.ToInt32((Convert.ToSingle(status) / 10 / 25.4) * 100);
                    }
                    catch (Exception ex)
                    {
                        string errorMessage = ex.Message;
                        ctrl._borderHeight = 0;
                    }
                }

                // Border edge colors use the same "R,G,B" text as BackgroundColor: Empty when
                // missing or "NA", white when parsing fails.
                status = badgeFile.ReadString(section, "LeftColor", "");
                if ("" == status | ("NA" == status))
                    ctrl._borderColorLeft = Color.Empty;
                else
                {
                    color = status.Split(',');
                    try
                    {
                        ctrl._borderColorLeft = Color.FromArgb(Convert.ToInt32(color[0]), Convert.ToInt32(color[1]), Convert.ToInt32(color[2]));
                    }
                    catch (Exception ex)
                    {
                        string errorMessage = ex.Message;
                        ctrl._borderColorLeft = Color.White;
                    }
                }

                status = badgeFile.ReadString(section, "RightColor", "");
                if ("" == status | ("NA" == status))
                {
                    ctrl._borderColorRight = Color.Empty;
                }
                else
                {
                    color = status.Split(',');
                    try
                    {
                        ctrl._borderColorRight = Color.FromArgb(Convert.ToInt32(color[0]), Convert.ToInt32(color[1]), Convert.ToInt32(color[2]));
                    }
                    catch (Exception ex)
                    {
                        string errorMessage = ex.Message;
                        ctrl._borderColorRight = Color.White;
                    }
                }

                status = badgeFile.ReadString(section, "TopColor", "");
                if ("" == status | ("NA" == status))
                    ctrl._borderColorTop = Color.Empty;
                else
                {
                    color = status.Split(',');
                    try
                    {
                        ctrl._borderColorTop = Color.FromArgb(Convert.ToInt32(color[0]), Convert.ToInt32(color[1]), Convert.ToInt32(color[2]));
                    }
                    catch (Exception ex)
                    {
                        string errorMessage = ex.Message;
                        ctrl._borderColorTop = Color.White;
                    }
                }

                status = badgeFile.ReadString(section, "BotColor", "");
                if ("" == status | ("NA" == status))
                {
                    ctrl._borderColorBottom = Color.Empty;
                }
                else
                {
                    color = status.Split(',');
                    try
                    {
                        ctrl._borderColorBottom = Color.FromArgb(Convert.ToInt32(color[0]), Convert.ToInt32(color[1]), Convert.ToInt32(color[2]));
                    }
                    catch (Exception ex)
                    {
                        string errorMessage = ex.Message;
                        ctrl._borderColorBottom = Color.White;
                    }
                }
            }
            else
            {
                // Without a Diagonal key there is no border, and the distances and edge colors
                // keep their initial values.
                ctrl._borderType = BorderTypesEnum.None;
            }


            // Ghosting and Transparency
            
            status = badgeFile.ReadString(section, "GhostTransparency", "");
            // The amount applies only when above 0: SeeThruGhost "1" turns it into transparency
            // and any other non-empty value into ghosting. For example 40 with SeeThruGhost=1
            // gives Transparent with value 40, and 40 with SeeThruGhost=0 gives Ghosted with value
            // 40; a positive amount without SeeThruGhost changes neither.
            if ("NA" != status & "" != status)
            {
                double d;
                try
                {
                    // Unparsable text counts as 0, so nothing is applied.
                    d = System.Convert.ToDouble(status);
                }
                catch (Exception ex)
                {
                    string errorMessage = ex.Message;
                    d = 0;
                }
                if (d > 0)
                {
                    status = badgeFile.ReadString(section, "SeeThruGhost", "");
                    if ("NA" != status & "" != status)
                    {
                        if ("1" == status)
                        {
                            ctrl._transparent = true;
                            try
                            {
                                // Convert.ToInt32 rounds to the nearest whole number with halves
                                // going to even, so 40.5 is stored as 40 even though the field is
                                // a float.
                                ctrl._transparencyValue = Convert.ToInt32(d);
                            }
                            catch (Exception ex)
                            {
                                string errorMessage = ex.Message;
                                ctrl._transparencyValue = 0;
                            }
                        }
                        else
                        {
                            ctrl._ghosted = true;
                            try
                            {
                                ctrl._ghostingValue = Convert.ToInt32(d);
                            }
                            catch (Exception ex)
                            {
                                string errorMessage = ex.Message;
                                ctrl._ghostingValue = 0;
                            }
                        }
                    }
                }
            }

            // Background Color Detect

            ctrl._backgroundDetect = false;
            // Fixed defaults are set first, so a section without BackgroundDetect=1 always ends
            // with detection off, tolerance 25, no colors, the "Automatic" name and transparent
            // substitution.
            ctrl._bgDetectToleranceLevel = 25;
            ctrl._bgDetectColorOld = Color.Empty;
            ctrl._bgDetectColorNew = Color.Empty;
            ctrl._bgDetectColorSelected = "Automatic";
            ctrl._bgDetectSubstitutionType = BGColorSubstitutionType.Transparent;

            status = badgeFile.ReadString(section, "BackgroundDetect", "");
            if ("1" == status)
            {
                ctrl._backgroundDetect = true;

                // IsTransparent "0" switches to opaque substitution, using the foreground color
                // read earlier as the new color; any other value, a missing key included, marks
                // the whole control transparent and keeps transparent substitution.
                status = badgeFile.ReadString(section, "IsTransparent", "");
                if ("0" == status)
                {
                    ctrl._bgDetectSubstitutionType = BGColorSubstitutionType.Opaque;
                    ctrl._bgDetectColorNew = ctrl._foreColor;
                }
                else
                {
                    ctrl._transparent = true;
                }
               
                // KeyRange replaces the tolerance of 25 when present, and unparsable text gives 0
                // instead.
                status = badgeFile.ReadString(section, "KeyRange", "");
                if ("NA" != status & "" != status)
                {
                    try
                    {
                        ctrl._bgDetectToleranceLevel = Convert.ToInt32(status);
                    }
                    catch (Exception ex)
                    {
                        string errorMessage = ex.Message;
                        ctrl._bgDetectToleranceLevel = 0;
                    }
                }
                
                // Only these exact strings are recognized, each storing the color and its display
                // name; unmatched text, such as "255, 255, 255" with spaces, leaves the old color
                // Empty and the name "Automatic".
                status = badgeFile.ReadString(section, "KeyColor", "");
                if ("NA" != status & "" != status)
                {
                    switch (status)
                    {
                        case "Auto":
                        case "auto":
                            ctrl._bgDetectColorOld = Color.White; // Not used if BGColorSubstitutionType.Transparent
                            ctrl._bgDetectColorSelected = "Automatic";
                            break;
                        case "255,255,255":
                            ctrl._bgDetectColorOld = Color.FromArgb(255, 255, 255);
                            ctrl._bgDetectColorSelected = "White";
                            break;
                        case "255,255,0":
                            ctrl._bgDetectColorOld = Color.FromArgb(255, 255, 0);
                            ctrl._bgDetectColorSelected = "Yellow";
                            break;
                        case "255,0,255":
                            ctrl._bgDetectColorOld = Color.FromArgb(255, 0, 255);
                            ctrl._bgDetectColorSelected = "Violet";
                            break;
                        case "255,0,0":
                            ctrl._bgDetectColorOld = Color.FromArgb(255, 0, 0);
                            ctrl._bgDetectColorSelected = "Red";
                            break;
                        case "0,255,255":
                            ctrl._bgDetectColorOld = Color.FromArgb(0, 255, 255);
                            ctrl._bgDetectColorSelected = "Light Blue";
                            break;
                        case "0,255,0":
                            ctrl._bgDetectColorOld = Color.FromArgb(0, 255, 0);
                            ctrl._bgDetectColorSelected = "Green";
                            break;
                        case "0,0,255":
                            ctrl._bgDetectColorOld = Color.FromArgb(0, 0, 255);
                            ctrl._bgDetectColorSelected = "Blue";
                            break;
                        case "0,0,0":
                            ctrl._bgDetectColorOld = Color.FromArgb(0, 0, 0);
                            ctrl._bgDetectColorSelected = "Black";
                            break;
                    }
                }
            }

            // The color source is Combobox for every object loaded from a non-empty section,
            // whether or not detection is on.
            ctrl._bgDetectColorSource = BGDetectColorSourceEnum.Combobox;

            // Text and Barcodes Only
            if ((CCureIDControlTypes.Text == ctrl._controlType)
              | (CCureIDControlTypes.StaticText == ctrl._controlType))
            {
                // This block runs for Text and StaticText and replaces text settings made earlier,
                // including the source chosen from DBField above.
                ctrl._textAsGraphic = false;
                // DataValue supplies the text, with SampleValue as the fallback when it is missing
                // or "NA"; a DBField read just below replaces either.
                status = badgeFile.ReadString(section, "DataValue", "");
                if ("NA" != status & "" != status )
                {
                    ctrl._text = status;
                }
                else  if(("" == status | "NA" == status ) & (StartupMode.Runtime == mode))
                {
                    status = badgeFile.ReadString(section, "SampleValue", "");
                    if("NA" != status & "" != status)
                    {
                         ctrl._text = status;
                    }
                }

                /*
                 * Database field is not a 'Tag' - its the field within the data table. The Tag needs to be a string in the format [tag].
                 * THE TAG {T:User} translates to [User]. I do not know if this is TT_USER (built in tags)
                 * With statictext, this is simply the text
                 * 
                 * DBField
                 * DBField = [User]
                 * 
                 * For some instances, the DBField is not set (static text for instance) so its blank. Its different in 3.0 and 2.5
                 * 
                 * If DBField = blank or Database Field = NA (with statictext)
                 * Then the value in the statictext box is what is printed. This is what we should parse when feeding into the NIMS
                 * 
                 */
                status = badgeFile.ReadString(section, "DBField", "");
                // A DBField makes the text dynamic and stores the raw field as both tag and text,
                // so "Last Name" gives "Last Name" without brackets. A leading "=" makes it an
                // expression instead: "=Abc" gives the expression "Abc" with the "=" marker tag.
                // Without DBField even a Text control becomes static.
                if ("NA" != status & "" != status)
                {
                    //REQUIREMENT: field name
                    //REQUIREMENT: type dynamic or expression

                    ctrl._textDynamicTag = status;

                    ctrl._textSource = TextSourceEnum.DynamicText;

                    //check for expression
                    ctrl._text = status;
                    if("=" == status.Substring(0,1))
                    {
                        ctrl._textExpression = status.Remove(0,1);                        
                        ctrl._textDynamicTag = "=";
                        ctrl._textSource = TextSourceEnum.Expression;
                    }
                }
                else
                {
                    ctrl._textSource = TextSourceEnum.StaticText;
                }


                // HorizAlign codes "0", "1" and "2" mean Left, Center and Right; missing or "NA"
                // gives Left, and other codes keep the initial Left.
                status = badgeFile.ReadString(section, "HorizAlign", "");
                if ("" == status | "NA" == status)
                {
                    ctrl._textAlignH = TextAlignHStyles.Left;
                }
                else
                {
                    switch (status)
                    {
                        case "0":
                            ctrl._textAlignH = TextAlignHStyles.Left;
                            break;
                        case "1":
                            ctrl._textAlignH = TextAlignHStyles.Center;
                            break;
                        case "2":
                            ctrl._textAlignH = TextAlignHStyles.Right;
                            break;
                    }
                }

                // VertAlign codes "0", "1" and "2" mean Top, Middle and Bottom; missing or "NA"
                // gives Top, and other codes keep the initial Top.
                status = badgeFile.ReadString(section, "VertAlign", "");
                if ("" == status | "NA" == status)
                {
                    ctrl._textAlignV = TextAlignVStyles.Top;
                }
                else
                {
                    switch (status)
                    {
                        case "0":
                            ctrl._textAlignV = TextAlignVStyles.Top;
                            break;
                        case "1":
                            ctrl._textAlignV = TextAlignVStyles.Middle;
                            break;
                        case "2":
                            ctrl._textAlignV = TextAlignVStyles.Bottom;
                            break;
                    }
                }

                //check for word wrap
                status = badgeFile.ReadString(section, "WordWrap", "");
                // Wrapping is on if WordWrap, or failing that WrapText, holds anything other than
                // empty, "NA" or "0"; for example WordWrap=0 with WrapText=1 still wraps.
                if ("" == status | "NA" == status | "0" == status)
                {
                    //second check
                    status = badgeFile.ReadString(section, "WrapText", "");
                    if ("" == status | "NA" == status | "0" == status)
                    {
                        ctrl._textWrapStyle = TextWrapStyles.None;
                    }
                    else
                    {
                        ctrl._textWrapStyle = TextWrapStyles.WrapText;
                    }
                }
                else
                {
                    ctrl._textWrapStyle = TextWrapStyles.WrapText;
                }

                //check for size to fit
                status = badgeFile.ReadString(section, "SizeToFit", "");
                 // Any SizeToFit value other than empty, "NA" or "0" gives MaxFontSize; the other
                 // autofit styles are never chosen here.
                 if ("" == status | "NA" == status | "0" == status)
                {
                    ctrl._textAutoFitStyle = TextAutoFitStyles.None;
                }
                else
                {
                    ctrl._textAutoFitStyle = TextAutoFitStyles.MaxFontSize;
                }

                // Background VS Transparent
                status = badgeFile.ReadString(section, "IsTransparent", "");
                // An IsTransparent value other than empty, "NA" or "0" gives a transparent text
                // background and replaces the back color parsed earlier with Color.Transparent.
                if ("" == status | "NA" == status | "0" == status)
                {
                    ctrl._textBGStyle = TextBackgroundStyles.Opaque;
                }
                else
                {
                    ctrl._textBGStyle = TextBackgroundStyles.Transparent;
                    ctrl._backColor = Color.Transparent;
                }

                //TextAngle
                status = badgeFile.ReadString(section, "Rotation", "");
                // Rotation sets the text angle here and is read again below into the image angle
                // for every control type.
                if ("" == status | "NA" == status | "0" == status)
                {
                    ctrl._textAngle = 0;
                }
                else
                {
                    try
                    {
                        ctrl._textAngle = Convert.ToInt32(status);
                    }
                    catch (Exception ex)
                    {
                        string errorMessage = ex.Message;
                        ctrl._textAngle = 0;
                    }
                }

                // Font Face
                ctrl._fontName = badgeFile.ReadString(section, "TextFont", "");
                if ("" == ctrl._fontName | "NA" == ctrl._fontName)
                    ctrl._fontName = "Arial"; //sane default if the value is bad

                // Font Size/TextSize - need font size in pixels
                // Size is in pixels not points. Assume 96 DPI
                // 1 pixel = 96 DPI / 72
                // 7.8 pt = 12 px font

                status = badgeFile.ReadString(section, "TextSize", "");
                if ("" == status | "NA" == status)
                {
                    ctrl._fontSize = 20;
                }
                else
                {
                    try
                    {
                        // Multiplying by 15 and dividing by -20 scales by -0.75, so "-16" gives 12
                        // and "-10.4" gives 7.8, while a positive value comes out negative;
                        // missing, "NA" or unparsable text gives 20.
                        ctrl._fontSize = Convert.ToSingle(Convert.ToSingle(status) * 15 / -20);
                    }
                    catch (Exception ex)
                    {
                        string errorMessage = ex.Message;
                        ctrl._fontSize = 20; //sane default
                    }
                }

                // Font Bold
                status = badgeFile.ReadString(section, "TextWeight", "");
                // Only the exact weight "700" counts as bold; any other weight, "600" included, is
                // not bold.
                if ("700" == status)
                {
                    ctrl._fontBold = true;
                }
                else
                {
                    ctrl._fontBold = false;
                }

                // Font Italic  and Font Underlined = "TextStyle"
                status = badgeFile.ReadString(section, "TextStyle", "");
                // TextStyle is matched as whole codes: "0" clears both flags, "255" sets italic
                // only and "259" sets italic and underline; other codes, a missing key included,
                // keep the initial false values.
                if ("0" == status)
                {
                    ctrl._fontItalic = false;
                    ctrl._fontUnderlined = false;
                }
                else if ("255" == status)
                {
                    ctrl._fontItalic = true;
                    ctrl._fontUnderlined = false;
                }
                else if ("259" == status)
                {
                    ctrl._fontItalic = true;
                    ctrl._fontUnderlined = true;
                }
                // The font color is the foreground color parsed earlier, so a missing
                // ForeGroundColor gives an Empty font color and a malformed one gives white.
                ctrl._fontColor = ctrl._foreColor;
            }

            // AdHoc Image, Edge Detect, Portrait, and Signature
            //------------------

            // Enhance Image - Brightness
            status = badgeFile.ReadString(section, "Brightness", "");
            // Brightness is read for every control type as a plain number, with 0 for missing,
            // "NA" or unparsable text.
            if ("" == status | "NA" == status)
                ctrl._brightness = 0;
            else
            {
                try
                {
                    ctrl._brightness = Convert.ToSingle(status);
                }
                catch (Exception ex)
                {
                    string errorMessage = ex.Message;
                    ctrl._brightness = 0;
                }
            }

            // Enhance Image - Contrast

            status = badgeFile.ReadString(section, "Contrast", "");
            // A Contrast of "0" is treated like a missing value and becomes 25, as does unparsable
            // text.
            if ("" == status | "NA" == status | "0" == status)
                ctrl._contrast = 25;
            else
            {
                try
                {
                    ctrl._contrast = Convert.ToSingle(status);
                }
                catch (Exception ex)
                {
                    string errorMessage = ex.Message;
                    ctrl._contrast = 25;
                }
            }

            // Image Rotation

            status = badgeFile.ReadString(section, "Rotation", "");
            // The barcode "none" and "asterisks" cases below copy this image angle into the text
            // angle, so this step must stay ahead of the barcode block.
            if ("" == status | "NA" == status)
                ctrl._imageDisplayAngle = 0;
            else
            {
                try
                {
                    ctrl._imageDisplayAngle = Convert.ToInt32(status);
                }
                catch (Exception ex)
                {
                    string errorMessage = ex.Message;
                    ctrl._imageDisplayAngle = 0;
                }
            }

            // BARCODE
            if (ctrl._controlType == CCureIDControlTypes.Barcode)
            {

                ctrl._bcData = badgeFile.ReadString(section, "DataValue", ""); // {BD:Last Name}{TT:Last Name} THESE ARE NOT to be translated into [Data] when parsing

                // DBField is kept raw in _bcDataField. A leading "=" makes the caption an
                // expression, with the rest as _bcExpression and SampleValue as the caption
                // expression; any other value makes a dynamic caption whose tag is the raw field.
                // Empty, "NA" or a single space leave the caption source at None.
                status = badgeFile.ReadString(section, "DBField", "");
                ctrl._bcDataField = status; // {BD:Last Name}
                /*
                 * For a dynamic - BD:Last Name is the DB field. The parsed version will be [Last Name]
                 * For an expression = Expression, BD is the DB field.
                 * For a static - BD: is the DB field.
                 * 
                 * BD:ControllingAuthority
                 */
                if ("" != status & "NA" != status & " " != status)
                {
                    if ("=" == status.Substring(0, 1))
                    {
                        ctrl._bcCaptionSource = BCCaptionSourceEnum.Expression;
                        ctrl._bcExpression = status.Remove(0, 1); //parse the rest

                        status = badgeFile.ReadString(section, "SampleValue", "");
                        ctrl._bcCaptionExpression = status;
                    }
                    else
                    {
                        ctrl._bcCaptionSource = BCCaptionSourceEnum.DynamicText;
                        ctrl._bcCaptionDynamicTag = ctrl._bcDataField;
                    }
                }

                // "EncodingFormat" is our BCSymbology
                status = badgeFile.ReadString(section, "EncodingFormat", "");
                // Lowercasing makes the matches below case-insensitive; the two code128 spellings
                // are rewritten to their A variants, which the table search still finds because it
                // upper-cases both sides.
                status = status.ToLower();

                // SWB value is "Code128" and we need it to be "Wasp Code128A"
                if ("wasp code128" == status)
                {
                    // According to CCURE Admin:
                    // The Code 128 bar code type has been changed to Code128A due to encoding changes.
                    // When upgrading a badge that has a Code128 bar code, it will lose the User-Defined Data.
                    status = "Wasp Code128A";
                }
                // or "Wasp Code 128A/Check;

                else if ("wasp code128/check" == status)
                {
                    // not a standard format, but was stored in a bdg file as such
                    //3.0 path
                    status = "Wasp Code128A/Check";
                }

                // The "none" and "asterisks" encodings turn the control into centered,
                // fit-to-control text, and every other encoding stays a barcode whose name is
                // looked up in the table.
                switch (status)
                {
                    // "None" is not a supported barcode type. It serves as a placeholder to have a printable text without a barcode
                    // by setting the control's type as text. we need to set the type to text and then handle with text properties
                    case "none":
                        ctrl._controlType = CCureIDControlTypes.Text;
                        ctrl._textSource = TextSourceEnum.StaticText;
                        ctrl._textAlignH = TextAlignHStyles.Center;
                        ctrl._textAlignV = TextAlignVStyles.Middle;
                        ctrl._textAutoFitStyle = TextAutoFitStyles.FitTextToControl;
                        ctrl._textAngle = ctrl._imageDisplayAngle; // for backwards compatibility
                        ctrl._text = badgeFile.ReadString(section, "DataValue", "");
                        ctrl._fontName = badgeFile.ReadString(section, "TextFont", "Arial");
                        // TextSize is only negated here, without the 0.75 factor of the text
                        // block, so "-16" gives 16 while the 7.8 default for a missing key becomes
                        // -7.8.
                        ctrl._fontSize = 0 - badgeFile.ReadFloat(section, "TextSize", 7.8f);
                        break;
                   case "asterisks":
                        ctrl._textAngle = ctrl._imageDisplayAngle; // for backwards compatibility
                        ctrl._controlType = CCureIDControlTypes.Text;
                        ctrl._text = badgeFile.ReadString(section, "DataValue", "");
                        // With a dynamic or expression caption the text becomes an expression
                        // wrapped in asterisks, e.g. tag "Last Name" gives "*[Last Name]*".
                        // Otherwise DataValue is used as static text with asterisks added only
                        // where missing, so "1234" and "*1234" both give "*1234*", and an empty
                        // value gives "*".
                        if (BCCaptionSourceEnum.Expression == ctrl._bcCaptionSource | BCCaptionSourceEnum.DynamicText == ctrl._bcCaptionSource)
                        {
                            if (BCCaptionSourceEnum.DynamicText == ctrl._bcCaptionSource)
                            {
                                ctrl._textExpression ="*" + "[" + ctrl._bcCaptionDynamicTag + "]" + "*";
                            }
                            else
                                ctrl._textExpression = "*" + ctrl._bcExpression + "*"; // cannot add [ ] because ctrl._bcExpression can be anything
                            ctrl._textSource = TextSourceEnum.Expression;
                        }
                        else
                        {
                            ctrl._textSource = TextSourceEnum.StaticText; //this is the original text was supplied to databasefield
                            if (ctrl._text.Length == 0 || "*" != ctrl._text.Substring(0, 1))
                            {
                                ctrl._text = "*" + ctrl._text;
                            }

                            if ("*" != ctrl._text.Substring(ctrl._text.Length - 1, 1))
                            {
                                ctrl._text = ctrl._text + "*";
                            }
                        }

                        ctrl._textAlignH = TextAlignHStyles.Center;
                        ctrl._textAlignV = TextAlignVStyles.Middle;
                        ctrl._textAutoFitStyle = TextAutoFitStyles.FitTextToControl;

                        ctrl._fontName = badgeFile.ReadString(section, "TextFont", "Arial");
                        ctrl._fontSize = 0 - badgeFile.ReadFloat(section, "TextSize", 7.8f);
                        break;

                  default:
                        // The position in this table becomes _bcSymbology, e.g. "wasp code93"
                        // matches index 8, and the loop stops at the first match.
                        string[] encodingStrings =
                        {
                            "Wasp 3 of 9", //ControlEncodeFormat
                            "Wasp 3 of 9/Check", //ControlEncodeFormatCheck
                            "Wasp Code128A", //ControlEncodeFormatCode128A
                            "Wasp Code128A/Check", //ControlEncodeFormatCode128A_Check
                            "Wasp Code128B", // ControlEncodeFormatCode128B
                            "Wasp Code128B/Check",//ControlEncodeFormatCode128B_Check
                            "Wasp Code128C",
                            "Wasp Code128C/Check",
                            "Wasp Code93",
                            "Wasp I2of5",
                            "Wasp I2of5/Check",
                            "Wasp Codabar",
                            "Wasp Codabar/Check"
                        };

                        for (int k = 0; k < encodingStrings.Length; k++)
                        {
                            if (encodingStrings[k].ToUpper() == status.ToUpper())
                            {
                                ctrl._bcSymbology = k;
                                break;
                            }
                        }

                        // No match leaves the 999 initial value, which is replaced by 0, the first
                        // table entry.
                        if (999 == ctrl._bcSymbology)
                        {
                            ctrl._bcSymbology = 0;
                        }
                        break;
                }

                // Barcode caption

                status = badgeFile.ReadString(section, "Alignment", "0");
                // The rest of this block still runs for the "none" and "asterisks" cases that
                // became text, since the type test was made before the switch. Any Alignment other
                // than "0" turns the caption on, and the caption text is the same DataValue text
                // kept in _bcData.
                if ("0" != status)
                    ctrl._bcHasCaption = true;
                else
                    ctrl._bcHasCaption = false;
                ctrl._bcCaptionText = ctrl._bcData;


                // Barcode placement always uses MaintainRatio; HorizAlign and VertAlign "1" or "2"
                // move it to center/middle or right/bottom, other values keep Left and Top, and
                // here these keys set the aspect rather than the text alignment.
                ctrl._aspect = AspectType.MaintainRatio;
                ctrl._aspectH = AspectHorizontal.Left;
                ctrl._aspectV = AspectVertical.Top;

                status = badgeFile.ReadString(section, "HorizAlign", "0");
                switch (status)
                {
                    case "1":
                        ctrl._aspectH = AspectHorizontal.Center;
                        break;
                    case "2":
                        ctrl._aspectH = AspectHorizontal.Right;
                        break;
                }

                status = badgeFile.ReadString(section, "VertAlign", "0");
                switch (status)
                {
                    case "1":
                        ctrl._aspectV = AspectVertical.Middle;
                        break;
                    case "2":
                        ctrl._aspectV = AspectVertical.Bottom;
                        break;
                }


                ctrl._bcCaptionFontName = badgeFile.ReadString(section, "TextFont", "Arial");
                if (ctrl._bcCaptionFontName.ToUpper().StartsWith("CODE128"))
                {
                    // Use default Arial font if the font is set to the barcode font, which almost certainly will not exist on the system.
                    ctrl._bcCaptionFontName = "Arial";
                }

                // A negative TextSize is scaled by 15/-20 in integer arithmetic before 0.5 is
                // added: -16 gives 12, then 12.5, rounded to the even 12; -10 gives 7 after
                // truncation, then 7.5, rounded to 8. A positive size is kept as it is.
                ctrl._bcCaptionFontSize = badgeFile.ReadInt(section, "TextSize", 8);
                if (ctrl._bcCaptionFontSize < 0)
                {
                    ctrl._bcCaptionFontSize = Convert.ToInt32(Convert.ToSingle(ctrl._bcCaptionFontSize * 15 / -20) + 0.5f);
                }

                // The caption reuses the text style codes: TextWeight "700" is bold, and TextStyle
                // "0", "255" and "259" clear or add italic and underline as in the text block.
                status = badgeFile.ReadString(section, "TextWeight", "0");
                if ("700" == status)
                {
                    ctrl._bcCaptionFontBold = true;
                }
                else
                {
                    ctrl._bcCaptionFontBold = false;
                }

                status = badgeFile.ReadString(section, "TextStyle", "0");
                if ("0" == status)
                {
                    ctrl._bcCaptionFontItalic = false;
                    ctrl._bcCaptionFontUnderline = false;
                }
                else if ("255" == status)
                {
                    ctrl._bcCaptionFontItalic = true;
                    ctrl._bcCaptionFontUnderline = false;
                }
                else if ("259" == status)
                {
                    ctrl._bcCaptionFontItalic = true;
                    ctrl._bcCaptionFontUnderline = true;
                }

                // Unlike the earlier color reads, an empty value is not special-cased here:
                // splitting it yields one empty part, parsing throws, and the bar background
                // becomes white while the foreground falls back to black.
                status = badgeFile.ReadString(section, "BackgroundColor", "");
                color = status.Split(',');
                try
                {
                    ctrl._bcColorBG = Color.FromArgb(Convert.ToInt32(color[0]), Convert.ToInt32(color[1]), Convert.ToInt32(color[2]));
                }
                catch (Exception ex)
                {
                    string errorMessage = ex.Message;
                    ctrl._bcColorBG = Color.White;
                }

                status = badgeFile.ReadString(section, "ForeGroundColor", "");
                color = status.Split(',');
                try
                {
                    ctrl._bcColorFG = Color.FromArgb(Convert.ToInt32(color[0]), Convert.ToInt32(color[1]), Convert.ToInt32(color[2]));
                }
                catch (Exception ex)
                {
                    string errorMessage = ex.Message;
                    ctrl._bcColorFG = Color.Black;
                }

                // IsTransparent "0" or "1" picks an opaque or transparent bar background; any
                // other value keeps the mode already set, Opaque from the initializer.
                status = badgeFile.ReadString(section, "IsTransparent", "0"); //Should equal 1 if transparent
                if ("0" == status)
                {
                    ctrl._bcBGMode = BCBackgroundModeEnum.Opaque;
                }
                else if ("1" == status)
                {
                    ctrl._bcBGMode = BCBackgroundModeEnum.Transparent;
                }

                // TextSize is the vertical height of the bars
                float textSize = badgeFile.ReadFloat(section, "TextSize", 8);
                if (textSize < 0)
                {
                    textSize = -textSize;
                }
                ctrl._bcHeight = Convert.ToInt32(textSize + .5);

                if (13 == ctrl._bcSymbology)
                {
                    ctrl._bcHeight = ctrl._bcHeight/2;
                }

                // Magnification and bar width are fixed at "100" and 1 for every BDG barcode,
                // whatever the file holds.
                ctrl._bcMagPct = "100";
                ctrl._bcWidth = 1;
            }

            // Resin black masking is cleared for every object loaded from a non-empty section,
            // barcode or not.
            ctrl._bcMaskResinBlack = false;

            return ctrl;
        }


        /// <summary>
        /// Saves a .swb file
        /// </summary>
        /// <param name="bl">the BadgeLayout object containing the information that should be saved</param>
        /// <param name="badgePath">the path to the .swb file where the saving is to take place</param>
        public void SaveSWBObject(BadgeLayout bl, string badgePath)
        {
            // Append mode adds one section after whatever the file already holds, so several
            // objects can be written to one file by calling this for each in turn.
            StreamWriter file = new StreamWriter(badgePath, true, Encoding.UTF8);
            // FileData ends a line at CR only, so lines end in CR LF on every platform.
            file.NewLine = "\r\n";
            // The header is Name, so the same name must be passed as the section to LoadSWBObject
            // to read the object back.
            file.WriteLine("[" + Name + "]");
            // Enum-valued keys are written by name, which matches the case labels LoadSWBObject
            // switches on.
            file.WriteLine("BCBGMode=" + _bcBGMode.ToString());
            file.WriteLine("BCCaptionSource=" + _bcCaptionSource.ToString());
            file.WriteLine("BCCaptionText=" + _bcCaptionText);
            file.WriteLine("BCCaptionDynamicTag=" + _bcCaptionDynamicTag);
            file.WriteLine("BCCaptionExpression=" + _bcCaptionExpression);
            // Colors go out as OLE integers from ColorTranslator.ToOle, the form LoadSWBObject
            // turns back with FromOle.
            file.WriteLine("BCCaptionTextColor=" + ColorTranslator.ToOle(_bcCaptionTextColor).ToString());
            file.WriteLine("BCCaptionAlignment=" + _bcCaptionAlignment.ToString());
            file.WriteLine("BCCaptionFontName=" + _bcCaptionFontName.ToString());
            file.WriteLine("BCCaptionFontSize=" + _bcCaptionFontSize.ToString());
            file.WriteLine("BCCaptionFontBold=" + _bcCaptionFontBold.ToString());
            file.WriteLine("BCCaptionFontItalic=" + _bcCaptionFontItalic.ToString());
            file.WriteLine("BCCaptionFontUnderline=" + _bcCaptionFontUnderline.ToString());
            file.WriteLine("BCData=" + _bcData.ToString());
            file.WriteLine("BCDataField=" + _bcDataField.ToString());
            file.WriteLine("BCColorBG=" + ColorTranslator.ToOle(_bcColorBG).ToString());
            file.WriteLine("BCColorFG=" + ColorTranslator.ToOle(_bcColorFG).ToString());
            file.WriteLine("BCExpression=" + _bcExpression.ToString());
            file.WriteLine("BCHasCaption=" + _bcHasCaption.ToString());
            file.WriteLine("BCHeight=" + _bcHeight.ToString());
            file.WriteLine("BCMagPct=" + _bcMagPct.ToString());
            file.WriteLine("BCMaskResinBlack=" + _bcMaskResinBlack.ToString());
            file.WriteLine("BCSymbology=" + _bcSymbology.ToString());
            file.WriteLine("BCWidth=" + _bcWidth.ToString());
            file.WriteLine("BackgroundDetect=" + _backgroundDetect.ToString());
            file.WriteLine("BGDetectColorNew=" + ColorTranslator.ToOle(_bgDetectColorNew).ToString());
            file.WriteLine("BGDetectColorOld=" + ColorTranslator.ToOle(_bgDetectColorOld).ToString());
            file.WriteLine("BGDetectToleranceLevel=" + _bgDetectToleranceLevel.ToString());
            file.WriteLine("BGDetectSubstitutionType=" + _bgDetectSubstitutionType.ToString());
            file.WriteLine("BGDetectColorSelected=" + _bgDetectColorSelected);
            file.WriteLine("BGDetectColorSource=" + _bgDetectColorSource.ToString());
            file.WriteLine("BorderColorBottom=" + ColorTranslator.ToOle(_borderColorBottom).ToString());
            file.WriteLine("BorderColorLeft=" + ColorTranslator.ToOle(_borderColorLeft).ToString());
            file.WriteLine("BorderColorRight=" + ColorTranslator.ToOle(_borderColorRight).ToString());
            file.WriteLine("BorderColorTop=" + ColorTranslator.ToOle(_borderColorTop).ToString());
            file.WriteLine("BorderHeight=" + _borderHeight.ToString());
            file.WriteLine("BorderType=" + _borderType.ToString());
            file.WriteLine("BorderWidth=" + _borderWidth.ToString());
            file.WriteLine("BorderDrawAround=" + _borderDrawAround.ToString());

            // Only five control types get a ControlType line; StaticText and StaticImage objects,
            // which LoadBDGObject can produce, are written without one, so LoadSWBObject reads
            // them back with its "Image" default.
            switch (ControlType)
            {
                case CCureIDControlTypes.Barcode:
                    file.WriteLine("ControlType=" + CTRL_TYPE_BARCODE.ToString());
                    break;
                case CCureIDControlTypes.Image:
                    file.WriteLine("ControlType=" + CTRL_TYPE_IMAGE.ToString());
                    break;
                case CCureIDControlTypes.Portrait:
                    file.WriteLine("ControlType=" + CTRL_TYPE_PORTRAIT.ToString());
                    break;
                case CCureIDControlTypes.Signature:
                    file.WriteLine("ControlType=" + CTRL_TYPE_SIGNATURE.ToString());
                    break;
                case CCureIDControlTypes.Text:
                    file.WriteLine("ControlType=" + CTRL_TYPE_TEXT.ToString());
                    break;
            }

            file.WriteLine("BackColor=" + ColorTranslator.ToOle(_backColor).ToString());
            file.WriteLine("Side=" + _side);
            file.WriteLine("Enabled=" + _enabled.ToString());
            file.WriteLine("Visible=" + _visible.ToString());
            file.WriteLine("Left=" + _left.ToString());
            file.WriteLine("Top=" + _top.ToString());
            file.WriteLine("Width=" + _width.ToString());
            file.WriteLine("Height=" + _height.ToString());
            file.WriteLine("Aspect=" + _aspect.ToString());
            file.WriteLine("AspectH=" + _aspectH.ToString());
            file.WriteLine("AspectV=" + _aspectV.ToString());
            file.WriteLine("BGImagePath=" + _bgImagePath);
            file.WriteLine("Brightness=" + _brightness.ToString());
            file.WriteLine("Contrast=" + _contrast.ToString());
            file.WriteLine("FilenameDynamic=" + _filenameDynamic);
            file.WriteLine("FilenameDynamicTag=" + _filenameDynamicTag);
            file.WriteLine("FilenameStatic=" + _filenameStatic);
            file.WriteLine("Ghosted=" + _ghosted.ToString());
            file.WriteLine("GhostingValue=" + _ghostingValue.ToString());
            file.WriteLine("Grayscale=" + _grayscale.ToString());
            file.WriteLine("GrayscaleValue=" + _grayscaleValue.ToString());
            file.WriteLine("ImageDisplayAngle=" + _imageDisplayAngle.ToString());
            file.WriteLine("RedValue=" + _redValue.ToString());
            file.WriteLine("GreenValue=" + _greenValue.ToString());
            file.WriteLine("BlueValue=" + _blueValue.ToString());
            file.WriteLine("HueValue=" + _hueValue.ToString());
            file.WriteLine("SaturationValue=" + _saturationValue.ToString());
            file.WriteLine("SharpenRadius=" + _sharpenRadius.ToString());
            file.WriteLine("SharpenDepth=" + _sharpenDepth.ToString());

            // Source keys are written only for Text controls: static text writes an empty
            // DatabaseField, dynamic text writes the tag under both keys and an expression writes
            // the expression under both. LoadSWBObject restores the source from TextDynamicTag or
            // TextExpression and reads DatabaseField separately.
            if (CCureIDControlTypes.Text == ControlType)
            {
                if (TextSourceEnum.StaticText == _textSource)
                {
                    file.WriteLine("DatabaseField=");
                }
                else if (TextSourceEnum.DynamicText == _textSource)
                {
                    file.WriteLine("DatabaseField=" + _textDynamicTag);
                    file.WriteLine("TextDynamicTag=" + _textDynamicTag);
                }
                else if (TextSourceEnum.Expression == _textSource)
                {
                    file.WriteLine("DatabaseField=" + _textExpression);
                    file.WriteLine("TextExpression=" + _textExpression);
                }
            }

            file.WriteLine("ForeColor=" + ColorTranslator.ToOle(_foreColor).ToString());
            file.WriteLine("FontBold=" + _fontBold.ToString());
            file.WriteLine("FontColor=" + ColorTranslator.ToOle(_fontColor).ToString());
            file.WriteLine("FontItalic=" + _fontItalic.ToString());
            file.WriteLine("FontUnderlined=" + _fontUnderlined.ToString());
            file.WriteLine("FontName=" + _fontName);
            file.WriteLine("FontSize=" + _fontSize.ToString());
            // Text is written on one line, and LoadSWBObject reads it back only when the text
            // source is static.
            file.WriteLine("Text=" + _text);
            file.WriteLine("TextAlignH=" + _textAlignH.ToString());
            file.WriteLine("TextAlignV=" + _textAlignV.ToString());
            file.WriteLine("TextAngle=" + _textAngle.ToString());
            file.WriteLine("TextAutoFitStyle=" + _textAutoFitStyle.ToString());
            file.WriteLine("TextBGStyle=" + _textBGStyle.ToString());


            // This changes the object itself, not just the output: a transparent text background
            // with a nonzero transparency value sets _transparent and a transparent back color. It
            // runs after BackColor was written, so only the Transparent line below carries the
            // change.
            if(TextBackgroundStyles.Transparent == _textBGStyle)
            {
                if (0 != _transparencyValue)
                {
                    _transparent = true;
                    _backColor = System.Drawing.Color.Transparent;
                }
            }


            // Written as an integer because LoadSWBObject reads this key with ReadInt and switches
            // on the enum's integer values.
            file.WriteLine("TextSource=" + Convert.ToInt32(_textSource).ToString());
            file.WriteLine("TextWrapStyle=" + _textWrapStyle.ToString());
            file.WriteLine("Transparent=" + _transparent.ToString());
            file.WriteLine("TransparencyValue=" + _transparencyValue.ToString());
            file.WriteLine("TextAsGraphic=" + _textAsGraphic.ToString());
            file.WriteLine("BackgroundTransparentValue=" + _backgroundTransparentValue.ToString());
            file.WriteLine("GradientBlendColor=" + ColorTranslator.ToOle(_gradientBlendColor).ToString());
            file.WriteLine("GradientBlendValue=" + _gradientBlendValue.ToString());
            file.WriteLine("GradientType=" + _gradientType.ToString());
            // The -1 "not set" value is written as is, and LoadSWBObject uses the same -1 for a
            // missing key.
            file.WriteLine("EdgeDetectValue=" + _edgeDetectValue.ToString());
            // Close flushes the buffered lines and releases the file.
            file.Close();
        }

        /// <summary>
        /// The name of the Badge Object
        /// </summary>
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        /// <summary>
        /// The aspect ratio of the badge object
        /// </summary>
        public AspectType Aspect
        {
            get { return _aspect; }
            set { _aspect = value; }
        }

        /// <summary>
        /// The horizontal aspect ratio of the badge object
        /// </summary>
        public AspectHorizontal AspectH
        {
            get { return _aspectH; }
            set { _aspectH = value; }
        }

        /// <summary>
        /// The vertical aspect ratio of the badge object
        /// </summary>
        public AspectVertical AspectV
        {
            get { return _aspectV; }
            set { _aspectV = value; }
        }


        /// <summary>
        /// The background color of the badge object
        /// </summary>
        public Color BackColor
        {
            get { return _backColor; }
            set { _backColor = value; }
        }

        /// <summary>
        /// Indicates if background detection is used for the badge object
        /// </summary>
        public bool BackgroundDetect
        {
            get { return _backgroundDetect; }
            set { _backgroundDetect = value; }
        }

        /// <summary>
        /// The background mode of barcode behind the barcode itself
        /// </summary>
        public BCBackgroundModeEnum BCBGMode
        {
            get { return _bcBGMode; }
            set { _bcBGMode = value; }
        }

        /// <summary>
        /// The alignment of the barcode caption
        /// </summary>
        public int BCCaptionAlignment
        {
            get { return _bcCaptionAlignment; }
            set { _bcCaptionAlignment = value; }
        }

        /// <summary>
        /// Barcode Dynamic Tag Caption
        /// </summary>
        public string BCCaptionDynamicTag
        {
            get { return _bcCaptionDynamicTag; }
            set { _bcCaptionDynamicTag = value; ; }
        }

        /// <summary>
        /// Barcode Expression - An Expression is not a DynamicTag, which is comprised of the data [Data]
        /// </summary>
        public string BCCaptionExpression
        {
            get { return _bcCaptionExpression; }
            set { _bcCaptionExpression = value; }
        }

        /// <summary>
        /// Name of the font of the barcode caption
        /// </summary>
        public string BCCaptionFontName
        {
            get { return _bcCaptionFontName; }
            set { _bcCaptionFontName = value; }
        }

        /// <summary>
        /// Bold property of the barcode caption
        /// </summary>
        public bool BCCaptionFontBold
        {
            get { return _bcCaptionFontBold; }
            set { _bcCaptionFontBold = value; }
        }

        /// <summary>
        /// Italic property of the barcode caption
        /// </summary>
        public bool BCCaptionFontItalic
        {
            get { return _bcCaptionFontItalic; }
            set { _bcCaptionFontItalic = value; }
        }

        /// <summary>
        /// Size of the font of the barcode caption
        /// </summary>
        public int BCCaptionFontSize
        {
            get { return _bcCaptionFontSize; }
            set { _bcCaptionFontSize = value; }
        }

        /// <summary>
        /// Underline property of the barcode caption
        /// </summary>
        public bool BCCaptionFontUnderline
        {
            get { return _bcCaptionFontUnderline; }
            set { _bcCaptionFontUnderline = value; }
        }

        /// <summary>
        /// Caption source for barcode caption
        /// </summary>
        public BCCaptionSourceEnum BCCaptionSource
        {
            get { return _bcCaptionSource; }
            set { _bcCaptionSource = value; }
        }

        /// <summary>
        /// The barcode caption text, which is the same thing 
        /// as the databasefield or databasevalue in 3.0/2.5.
        /// </summary>
        public string BCCaptionText
        {
            get { return _bcCaptionText; }
            set { _bcCaptionText = value; }
        }

        /// <summary>
        /// Text color of the barcode caption
        /// </summary>
        public Color BCCaptionTextColor
        {
            get { return _bcCaptionTextColor; }
            set { _bcCaptionTextColor = value; }
        }

        /// <summary>
        /// Barcode Background color
        /// </summary>
        public Color BCColorBG
        {
            get { return _bcColorBG; }
            set { _bcColorBG = value; }
        }

        /// <summary>
        /// Barcode Foreground color
        /// </summary>
        public Color BCColorFG
        {
            get { return _bcColorFG; }
            set { _bcColorFG = value; }
        }

        /// <summary>
        /// Barcode data ( 'asterisks' symbology for instance)
        /// can be parsed from {TT:User Name} or the expression
        /// </summary>
        public string BCData
        {
            get { return _bcData; }
            set { _bcData = value; }
        }

        /// <summary>
        /// BarCode Datafield - can be parsed from BD:Last Name or BD:4
        /// </summary>
        public string BCDataField
        {
            get { return _bcDataField; }
            set { _bcDataField = value; }
        }

        /// <summary>
        /// Barcode Expression - An Expression is not a DynamicTag, which is comprised of the data [Data]
        /// </summary>
        public string BCExpression
        {
            get { return _bcExpression; }
            set
            {
                _bcExpression = value;
            }
        }

        /// <summary>
        /// Indicates if the barcode has a caption
        /// </summary>
        public bool BCHasCaption
        {
            get { return _bcHasCaption; }
            set { _bcHasCaption = value; }
        }

        /// <summary>
        /// Height (Vertical Width) of the barcode
        /// </summary>
        public int BCHeight
        {
            get { return _bcHeight; }
            set { _bcHeight = value; }
        }

        /// <summary>
        /// Magnification percentage of the barcode
        /// </summary>
        public string BCMagPct
        {
            get { return _bcMagPct; }
            set { _bcMagPct = value; }
        }

        /// <summary>
        /// Indicates if resin black masking is applied to the bar code
        /// </summary>
        public bool BCMaskResinBlack
        {
            get { return _bcMaskResinBlack; }
            set { _bcMaskResinBlack = value; }
        }

        /// <summary>
        /// Barcode Symbology
        /// </summary>
        public int BCSymbology
        {
            // Holds the encoding table index set by LoadBDGObject, or 999 when no loader set it;
            // SaveSWBObject writes the integer unchanged.
            get { return _bcSymbology; }
            set { _bcSymbology = value; }
        }

        /// <summary>
        /// Barcode width in pixels
        /// </summary>
        public int BCWidth
        {
            get { return _bcWidth; }
            set { _bcWidth = value; }
        }

        /// <summary>
        /// The color that was changed to transparency or opaque
        /// The new color of the control or object
        /// </summary>
        public Color BGDetectColorNew
        {
            get { return _bgDetectColorNew; }
            set { _bgDetectColorNew = value; }
        }

        /// <summary>
        /// Color to be substituted out, like grey or white
        /// The badge was saved with this color as transparent
        /// The old color of the control or object
        /// </summary>
        public Color BGDetectColorOld
        {
            get { return _bgDetectColorOld; }
            set { _bgDetectColorOld = value; }
        }

        /// <summary>
        /// Name of the selected background detection color
        /// </summary>
        public string BGDetectColorSelected
        {
            get { return _bgDetectColorSelected; }
            set { _bgDetectColorSelected = value; }
        }

        /// <summary>
        /// Indicator of where the color comes from (i.e. selected from the colorDialog or from the color dropper)
        /// </summary>
        public BGDetectColorSourceEnum BGDetectColorSource
        {
            get { return _bgDetectColorSource; }
            set { _bgDetectColorSource = value; }
        }

        /// <summary>
        /// Substitution mode for background detection: LoadBDGObject uses Transparent unless
        /// IsTransparent is "0", in which case it uses Opaque with BGDetectColorNew as the new
        /// color.
        /// </summary>
        public BGColorSubstitutionType BGDetectSubstitutionType
        {
            get { return _bgDetectSubstitutionType; }
            set { _bgDetectSubstitutionType = value; }
        }


        /// <summary>
        /// Whole-number tolerance; LoadBDGObject uses 25 unless KeyRange is given, and
        /// LoadSWBObject defaults to 0.
        /// </summary>
        public int BGDetectToleranceLevel
        {
            get { return _bgDetectToleranceLevel; }
            set { _bgDetectToleranceLevel = value; }
        }

        /// <summary>
        /// Cleared by LoadSWBObject for image-like controls and never read from a file, though
        /// SaveSWBObject writes it.
        /// </summary>
        public string BGImagePath
        {
            get { return _bgImagePath; }
            set { _bgImagePath = value; }
        }

        /// <summary>
        /// Border coloration of the badge object
        /// </summary>
        public Color BorderColorBottom
        {
            get { return _borderColorBottom; }
            set { _borderColorBottom = value; }
        }

        /// <summary>
        /// Border coloration of the badge object
        /// </summary>
        public Color BorderColorLeft
        {
            get { return _borderColorLeft; }
            set { _borderColorLeft = value; }
        }

        /// <summary>
        /// Border coloration of the badge object
        /// </summary>
        public Color BorderColorRight
        {
            get { return _borderColorRight; }
            set { _borderColorRight = value; }
        }

        /// <summary>
        /// Border coloration of the badge object
        /// </summary>
        public Color BorderColorTop
        {
            get { return _borderColorTop; }
            set { _borderColorTop = value; }
        }

        /// <summary>
        /// Border height of the badge object
        /// </summary>
        public int BorderHeight
        {
            get { return _borderHeight; }
            set { _borderHeight = value; }
        }

        /// <summary>
        /// Border style of the badge object
        /// </summary>
        public BorderTypesEnum BorderType
        {
            get { return _borderType; }
            set { _borderType = value; }
        }

        /// <summary>
        /// Border width of the badge object
        /// </summary>
        public int BorderWidth
        {
            get { return _borderWidth; }
            set { _borderWidth = value; }
        }

        /// <summary>
        /// If BorderType = BorderTypesEnum.Square , this draws the border around the outside ( not the inside)
        /// </summary>
        public bool BorderDrawAround
        {
            get { return _borderDrawAround; }
            set { _borderDrawAround = value; }
        }

        /// <summary>
        /// Brightness value (-100% to 100%) of the badge object
        /// </summary>
        public float Brightness
        {
            // Stored as read from either file, with no scaling.
            get { return _brightness; }
            set { _brightness = value; }
        }

        /// <summary>
        /// Contrast value of the badge object
        /// </summary>
        public float Contrast
        {
            get { return _contrast; }
            set { _contrast = value; }
        }

        /// <summary>
        /// Type of control
        /// </summary>
        public CCureIDControlTypes ControlType
        {
            // May change from Barcode to Text inside LoadBDGObject when the encoding is "none" or
            // "asterisks".
            get { return _controlType; }
            set { _controlType = value; }
        }

        /// <summary>
        /// Database field (dynamic tag) of the badge object
        /// </summary>
        public string DatabaseField
        {
            get { return _databaseField; }
            set { _databaseField = value; }
        }

        /// <summary>
        /// Indicates if the badge object is enabled ( required to print )
        /// </summary>
        public bool Enabled
        {
            get { return _enabled; }
            set { _enabled = value; }
        }

        /// <summary>
        /// Dynamic filename of the badge object
        /// </summary>
        public string FilenameDynamic
        {
            get { return _filenameDynamic; }
            set { _filenameDynamic = value; }
        }

        /// <summary>
        /// Dynamic filename tag of the badge object
        /// </summary>
        public string FilenameDynamicTag
        {
            get { return _filenameDynamicTag; }
            set { _filenameDynamicTag = value; }
        }

        /// <summary>
        /// Static filename of the badge object
        /// </summary>
        public string FilenameStatic
        {
            get { return _filenameStatic; }
            set { _filenameStatic = value; }
        }

        /// <summary>
        /// Indicates if the text is bold
        /// </summary>
        public bool FontBold
        {
            get { return _fontBold; }
            set { _fontBold = value; }
        }

        /// <summary>
        /// Font coloration of the badge object
        /// </summary>
        public Color FontColor
        {
            get { return _fontColor; }
            set { _fontColor = value; }
        }

        /// <summary>
        /// Indicates if the text is italicized
        /// </summary>
        public bool FontItalic
        {
            get { return _fontItalic; }
            set { _fontItalic = value; }
        }

        /// <summary>
        /// Indicates if the text is underlined
        /// </summary>
        public bool FontUnderlined
        {
            get { return _fontUnderlined; }
            set { _fontUnderlined = value; }
        }

        /// <summary>
        /// Font name of the badge object
        /// </summary>
        public string FontName
        {
            get { return _fontName; }
            set { _fontName = value; }
        }

        /// <summary>
        /// Font size of the badge object
        /// </summary>
        public float FontSize
        {
            // Can be negative: LoadBDGObject's text scaling turns a positive TextSize into a
            // negative size, and its "none" and "asterisks" cases turn the missing-key default
            // into -7.8.
            get { return _fontSize; }
            set { _fontSize = value; }
        }

        /// <summary>
        /// Foreground coloration of the badge object
        /// </summary>
        public Color ForeColor
        {
            get { return _foreColor; }
            set { _foreColor = value; }
        }

        /// <summary>
        /// Indicates if ghosting is used for the badge object
        /// </summary>
        public bool Ghosted
        {
            get { return _ghosted; }
            set { _ghosted = value; }
        }

        /// <summary>
        /// Ghosting value of the badge object
        /// </summary>
        public int GhostingValue
        {
            get { return _ghostingValue; }
            set { _ghostingValue = value; }
        }
        /// <summary>
        /// Indicates if grayscale transformation is applied
        /// </summary>
        public bool Grayscale
        {
            get { return _grayscale; }
            set { _grayscale = value; }
        }

        /// <summary>
        /// Height of the badge object
        /// </summary>
        public int Height
        {
            // For BDG input this is either pixels or a percentage of 96 converted to pixels, with
            // 100 as the fallback.
            get { return _height; }
            set { _height = value; }
        }

        /// <summary>
        /// Image display angle of the badge object
        /// </summary>
        public int ImageDisplayAngle
        {
            get { return _imageDisplayAngle; }
            set { _imageDisplayAngle = value; }
        }

        /// <summary>
        /// Left location of the badge object as an integer in pixels
        /// </summary>
        public int Left
        {
            // For BDG input this is LocX taken as a percentage of 96 pixels; SWB input stores the
            // pixels directly.
            get { return _left; }
            set { _left = value; }
        }
        /// <summary>
        /// Grayscale value for if grayscale is used
        /// </summary>
        public int GrayscaleValue
        {
            get { return _grayscaleValue; }
            set { _grayscaleValue = value; }
        }

        /// <summary>
        /// The side of the badge that the badge object is on
        /// </summary>
        public string Side
        {
            // Passed through as text between files without interpretation.
            get { return _side; }
            set { _side = value; }
        }

        /// <summary>
        /// The text of the badge object
        /// </summary>
        public string Text
        {
            get { return _text; }
            set { _text = value; }
        }

        /// <summary>
        /// Formatting of the text with horizontal alignment
        /// </summary>
        public TextAlignHStyles TextAlignH
        {
            get { return _textAlignH; }
            set { _textAlignH = value; }
        }

        /// <summary>
        /// Formatting of the text with vertical alignment
        /// </summary>
        public TextAlignVStyles TextAlignV
        {
            get { return _textAlignV; }
            set { _textAlignV = value; }
        }

        /// <summary>
        /// Formatting of the text with the text angle
        /// </summary>
        public int TextAngle
        {
            get { return _textAngle; }
            set { _textAngle = value; }
        }

        /// <summary>
        /// Indicates if text autofit style is used
        /// </summary>
        public TextAutoFitStyles TextAutoFitStyle
        {
            get { return _textAutoFitStyle; }
            set { _textAutoFitStyle = value; }
        }

        /// <summary>
        /// Indicates if the text is custom rendered
        /// </summary>
        public bool TextAsGraphic
        {
            get { return _textAsGraphic; }
            set { _textAsGraphic = value; }
        }

        /// <summary>
        /// Formatting of the text with the text background style
        /// </summary>
        public TextBackgroundStyles TextBGStyle
        {
            get { return _textBGStyle; }
            set { _textBGStyle = value; }
        }

        /// <summary>
        /// Formatting of the text with the text dynamic text
        /// </summary>
        public string TextDynamicTag
        {
            get { return _textDynamicTag; }
            set { _textDynamicTag = value; }
        }

        /// <summary>
        /// Formatting of the text with the text expression
        /// </summary>
        public string TextExpression
        {
            get { return _textExpression; }
            set { _textExpression = value; }
        }

        /// <summary>
        /// Indicates where the text is sourced from
        /// </summary>
        public TextSourceEnum TextSource
        {
            // SaveSWBObject writes this as an integer, and LoadSWBObject turns that integer back
            // into the source.
            get { return _textSource; }
            set { _textSource = value; }
        }

        /// <summary>
        /// Formatting of the text with the text wrap style
        /// </summary>
        public TextWrapStyles TextWrapStyle
        {
            get { return _textWrapStyle; }
            set { _textWrapStyle = value; }
        }

        /// <summary>
        /// Transparency value (0% to 100%) of the badge object
        /// </summary>
        public int BackgroundTransparentValue
        {
            get { return _backgroundTransparentValue; }
            set { _backgroundTransparentValue = value; }
        }

        /// <summary>
        /// Top location of the badge object as an integer in pixels
        /// </summary>
        public int Top
        {
            get { return _top; }
            set { _top = value; }
        }

        /// <summary>
        /// Indicates if transparency is used for the badge object
        /// </summary>
        public bool Transparent
        {
            get { return _transparent; }
            set { _transparent = value; }
        }

        /// <summary>
        /// Transparency value of the badge object
        /// </summary>
        public float TransparencyValue
        {
            // A float, though LoadBDGObject stores only whole numbers rounded with halves to even.
            get { return _transparencyValue; }
            set { _transparencyValue = value; }
        }

        /// <summary>
        /// Indicates if the badge object is visible
        /// </summary>
        public bool Visible
        {
            get { return _visible; }
            set { _visible = value; }
        }

        /// <summary>
        /// Width of the badge object
        /// </summary>
        public int Width
        {
            get { return _width; }
            set { _width = value; }
        }

        /// <summary>
        /// Red value for color correction
        /// </summary>
        public float RedValue
        {
            get { return _redValue; }
            set { _redValue = value; }
        }

        /// <summary>
        /// Green value for color correction
        /// </summary>
        public float GreenValue
        {
            get { return _greenValue; }
            set { _greenValue = value; }
        }

        /// <summary>
        /// Blue value for color correction
        /// </summary>
        public float BlueValue
        {
            get { return _blueValue; }
            set { _blueValue = value; }
        }

        /// <summary>
        /// Hue value for color correction
        /// </summary>
        public float HueValue
        {
            get { return _hueValue; }
            set { _hueValue = value; }
        }

        /// <summary>
        /// Saturation value for color correction
        /// </summary>
        public float SaturationValue
        {
            get { return _saturationValue; }
            set { _saturationValue = value; }
        }

        /// <summary>
        /// Sharpen radius
        /// </summary>
        public float SharpenRadius
        {
            get { return _sharpenRadius; }
            set { _sharpenRadius = value; }
        }

        /// <summary>
        /// Sharpen depth
        /// </summary>
        public float SharpenDepth
        {
            get { return _sharpenDepth; }
            set { _sharpenDepth = value; }
        }

        /// <summary>
        /// Gradient coloration of the badge object
        /// </summary>
        public Color GradientBlendColor
        {
            get { return _gradientBlendColor; }
            set { _gradientBlendColor = value; }
        }

        /// <summary>
        /// Gradient type of the badge object
        /// </summary>
        public GradientTypesEnum GradientType
        {
            get { return _gradientType; }
            set { _gradientType = value; }
        }

        /// <summary>
        /// Gradient blend value of the badge object
        /// </summary>
        public int GradientBlendValue
        {
            get { return _gradientBlendValue; }
            set { _gradientBlendValue = value; }
        }

        /// <summary>
        /// Value used for edgedetect
        /// </summary>
        public int EdgeDetectValue
        {
            // -1 means not set; both loaders keep that value unless an SWB file stores another
            // one.
            get { return _edgeDetectValue; }
            set { _edgeDetectValue = value; }
        }

    }
}
