/*
 * Resolves one badge object's stored settings into display values: image file paths, text and
 * barcode data. The values come from the record's static settings, from per-cardholder field
 * lookups through the header's FileData, or from bracketed expressions that are evaluated by
 * StringParserLib. There are two load paths, LoadBDGObject and LoadSWBObject. Each takes the
 * record, a StartupMode and an import target, and changes the record in place. The BadgeHeader
 * property must be set before either load, because both read FileData, Resources and
 * GetImageFilePath from it. Barcode data first gets a length check and then a character check. A
 * failure shows a message box and clears the data. Nearly every property forwards to the held
 * record.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CCUREIDBadgeData;
using IniFileLib;
using System.Globalization;

namespace CCUREIDBadge
{
    /// <summary>
    /// A single object placed on a badge
    /// </summary>
    /// 

    public class BadgeObject
    {
        #region Constants

        /// <summary>
        /// Result codes from ValidateBarcodeDataLength. ValidateBarcodeData turns each non-OK code
        /// into its own message box and a false result.
        /// </summary>
        public const int BC_DATA_LENGTH_OK = 0;
        public const int BC_DATA_LENGTH_43 = 1;
        public const int BC_DATA_LENGTH_47 = 2;
        public const int BC_DATA_LENGTH_EVEN = 3;

        /// <summary>
        /// Result codes from ValidateBarcodeSymbologyUsage. They are checked only after the length
        /// check has passed.
        /// </summary>
        public const int BC_SYM_ERR_NO_ERROR = 0;
        public const int BC_SYM_ERR_CHAR_NOT_ALLOWED = 1;
        public const int BC_SYM_ERR_NOT_NUMERIC = 2;
        public const int BC_SYM_ERR_128C_NOT_PAIR = 3;

        /// <summary>
        /// Passed as the options argument to every MessageBox.Show call in this class. It is a cast
        /// integer rather than a named enum member.
        /// </summary>
        public const MessageBoxOptions MB_ON_TOP = (MessageBoxOptions)4096;

        #endregion

        #region Constructors

        public BadgeObject()
        {
        }

        #endregion

        #region Member Variables

        /// <summary>
        /// Supplies FileData for field lookups, Resources for message text, and GetImageFilePath
        /// for resolving files. It stays null until the BadgeHeader property is assigned, and the
        /// load and validation methods dereference it without a check.
        /// </summary>
        BadgeHeader _badgeHeader = null;	//Indicate the Context
        /// <summary>
        /// The record that every forwarding property reads and writes. It is null until a load
        /// method, NewObject or the ObjectData setter assigns it, so property access before that
        /// throws.
        /// </summary>
        BadgeObjectData _objectData = null;
        /// <summary>
        /// Held apart from the record's ControlType. NewObject is the only code here that reads it,
        /// to seed a fresh record.
        /// </summary>
        CCureIDControlTypes _type;

        /// <summary>
        /// Written only by LoadSWBObject. LoadBDGObject receives a mode but does not store it here.
        /// </summary>
        public StartupMode _mode = StartupMode.SM_NONE;

        #endregion

        #region Methods

        /// <summary>
        /// Resolves the record in fixed stages. First come static image paths by control type, then
        /// a database field lookup, then text resolution with a font check, then barcode data, and
        /// finally control type normalisation. The stages share _objectData, so order matters: text
        /// written by the database stage is what the blank and placeholder checks in the text stage
        /// then see.
        /// </summary>
        public void LoadBDGObject(BadgeObjectData obj, StartupMode mode, string importInto)
		{

			// From here on every change goes to this record, so the caller sees the resolved
			// values through it.
			_objectData = obj;

			// Holds the raw FileData value for DatabaseField. Portrait and signature fields treat
			// it as a file name, and other fields treat it as text.
			string testData = "";

            // Only Design mode resolves the static portrait and signature files. Other modes
            // expect those images from the database stage below. Control types not listed here
            // keep whatever BGImagePath they already had.
            switch( _objectData.ControlType )
            {

                case CCureIDControlTypes.StaticImage:
                    _objectData.BGImagePath = _badgeHeader.GetImageFilePath(_objectData.FilenameStatic, "Static Image", importInto);

                    break;
                case CCureIDControlTypes.Portrait:

                    if ( StartupMode.Design == mode)
                    {//Only for designer should static image be used
                        _objectData.BGImagePath = _badgeHeader.GetImageFilePath(_objectData.FilenameStatic, "Static Portrait", importInto);
                    }
                    break;
                case CCureIDControlTypes.Signature:
                    if (StartupMode.Design == mode)
                    {//Only for designer should static image be used
                        _objectData.BGImagePath = _badgeHeader.GetImageFilePath(_objectData.FilenameStatic, "Static Signature", importInto);
                    }
                    break;
                
            }

				// All five tests must hold before a lookup happens. The field must be neither
				// empty nor "NA", the control must not be StaticText, the text source must be
				// DynamicText, and the mode must not be Design. In Design the stored values stay
				// as they are, so the placeholders further down can apply.
				if( ( _objectData.DatabaseField != "" ) && 
					( _objectData.DatabaseField != "NA" )  &&
                    ( _objectData.ControlType != CCureIDControlTypes.StaticText) &&
                    (TextSourceEnum.DynamicText == _objectData.TextSource) &&
                    (StartupMode.Design != mode) )
				{
					testData = _badgeHeader.FileData.GetDataValue( _objectData.DatabaseField);

					// The field names "Portrait" and "Signature" are resolved as image files. For
					// any other field, an Image control takes the value as an image path and every
					// other control takes it as text.
					switch ( _objectData.DatabaseField )
					{
						case "Portrait":
                            _objectData.BGImagePath = _badgeHeader.GetImageFilePath(testData, "Dynamic Portrait", importInto);
							break;
						case "Signature":
                            _objectData.BGImagePath = _badgeHeader.GetImageFilePath(testData, "Dynamic Signature", importInto);
							break;

						default :
                            if (_objectData.ControlType == CCureIDControlTypes.Image)
							{
                                _objectData.BGImagePath = _badgeHeader.GetImageFilePath(testData, "Dynamic Image", importInto);
							}
                            else
                            {
                                _objectData.Text = testData;
                            }
							break;
					}
				}



			// Both text control types share this block. At its end the control type is set to
			// DynamicText, so a StaticText object leaves the load as DynamicText.
			if(  (_objectData.ControlType == CCureIDControlTypes.DynamicText) || 
				(_objectData.ControlType == CCureIDControlTypes.StaticText) )
			{

                if( TextSourceEnum.DynamicText == _objectData.TextSource)
				{
					// Text counts as blank when it is empty, a single space, or the value of 1
					// January 1753 at midnight formatted with the current culture. ToString with a
					// format provider uses the general date and time pattern, so under en-US this
					// is "1/1/1753 12:00:00 AM".
					if(("" == _objectData.Text) || (" " == _objectData.Text) || (new DateTime(1753,1,1,0,0,0, DateTimeKind.Unspecified).ToString(System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat) == _objectData.Text) )
					{
					   DateTime myDate = new DateTime(1753,1,1,0,0,0, DateTimeKind.Unspecified);
						// Only the date form is cleared. A single space stays a space and so does
						// not get the placeholder below.
						if(myDate.ToString(System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat) == _objectData.Text)
						{
							_objectData.Text = "";
						}
						
						// The placeholder appears only outside the export, wizard, preview and
						// print modes, for example in Design. A TextDynamicTag of "LastName" shows
						// as "[LastName]", so an empty field stays visible while editing.
						if(("" == _objectData.Text) && 
							(!(StartupMode.ExportSingle == mode)) &&
							(!(StartupMode.ExportBatch == mode)) &&
							(!(StartupMode.Wizard == mode) ) &&
							(!(StartupMode.WizzPreview == mode)) &&
							(!(StartupMode.PrintSingle == mode)) &&
							(!(StartupMode.PrintBatch == mode))
							)
						{
							//Show the dynamic tag in place of blank text.
							_objectData.Text = "[" + _objectData.TextDynamicTag + "]";
						}

					}
					else
					{   //Need to check for database , date function 
                        // Non-blank text that starts with "=" marks an expression. The result
                        // comes from TextExpression, not from the text itself. Bracketed fields in
                        // the expression are replaced with data before parsing.
                        if ("=" == _objectData.Text.Substring(0, 1))
						{
							StringParserLib.Parser sp = new StringParserLib.Parser();
							//This will parse out the database and string.

                            _objectData.Text = sp.Parse(ReplaceDBExpression(_objectData.TextExpression, _badgeHeader.FileData));
						}
						else
						{

                            // This path fetches the value again by TextDynamicTag, which replaces
                            // any text the database stage wrote. It then applies the same blank,
                            // date and placeholder rules as above.
                            _objectData.Text = _badgeHeader.FileData.GetDataValue(_objectData.TextDynamicTag);
							if(("" == _objectData.Text) || (" " == _objectData.Text) || (new DateTime(1753,1,1,0,0,0, DateTimeKind.Unspecified).ToString(System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat) == _objectData.Text) )
							{
								DateTime myDate = new DateTime(1753,1,1,0,0,0, DateTimeKind.Unspecified);
								if(myDate.ToString(System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat) == _objectData.Text)
								{
									_objectData.Text = "";
								}
							
								if(("" == _objectData.Text) && 
									(!(StartupMode.ExportSingle == mode)) &&
									(!(StartupMode.ExportBatch == mode)) &&
									(!(StartupMode.Wizard == mode) ) &&
									(!(StartupMode.WizzPreview == mode)) &&
									(!(StartupMode.PrintSingle == mode)) &&
									(!(StartupMode.PrintBatch == mode))
									)
								{
									//Show the dynamic tag in place of blank text.
									_objectData.Text = "[" + _objectData.TextDynamicTag + "]";
								}
							}
						}
					}

				}

                // This runs separately from the DynamicText branch. An Expression source always
                // takes its text from evaluating TextExpression, whatever Text held.
                if(TextSourceEnum.Expression == _objectData.TextSource)
				{
					StringParserLib.Parser sp = new StringParserLib.Parser();
					//This will parse out the database and string.
                    _objectData.Text = sp.Parse(ReplaceDBExpression(_objectData.TextExpression, _badgeHeader.FileData));
					
				}

				// The font check scans the installed font families for an exact, case-sensitive
				// name match. When nothing matches, the loop ends with index equal to the family
				// count, and the test below uses that.
				System.Drawing.Text.InstalledFontCollection ifc = new System.Drawing.Text.InstalledFontCollection();
				int index;
				for(index = 0; index < ifc.Families.Length; index++)
				{
					if(_objectData.FontName == ifc.Families[index].Name)
					{
						break;
					}
				}

				// A missing font shows a warning for this object and falls back to "Arial". With
				// several objects using the same missing font, the warning repeats for each one on
				// every load.
				if(index >= ifc.Families.Length)
				{
                    MessageBox.Show(_badgeHeader.Resources.GetString("FontName.Text") + " " + _objectData.FontName +
						 " " + _badgeHeader.Resources.GetString("FontNotInstalledSettingFontTypeToArial.Text"),
						 _badgeHeader.Resources.GetString("CCureIdError.Text"),
						 MessageBoxButtons.OK,
						 MessageBoxIcon.Warning,
						 MessageBoxDefaultButton.Button1,MB_ON_TOP);

					_objectData.FontName = "Arial";

				}
                // Normalises both text types to DynamicText after resolution, so any later code
                // sees a single text type.
                _objectData.ControlType = CCureIDControlTypes.DynamicText;
			}

			// When BCDataField is non-empty it decides where the data comes from. A leading "="
			// means BCExpression is evaluated; anything else is a field name to look up. An empty
			// BCDataField keeps the stored BCData.
			if(_objectData.ControlType == CCureIDControlTypes.Barcode)
			{

				if( "" != _objectData.BCDataField)
				{
					if("=" == _objectData.BCDataField.Substring(0,1))
					{
						StringParserLib.Parser sp = new StringParserLib.Parser();
						//This will parse out the database and string.
                        _objectData.BCData = sp.Parse(ReplaceDBExpression(_objectData.BCExpression, _badgeHeader.FileData));
					}
					else
					{

                        _objectData.BCData = _badgeHeader.FileData.GetDataValue(_objectData.BCDataField);
					}
				}

				if("" != _objectData.BCData)
				{

					// Symbologies 0, 1, 2, 3, 8, 11 and 12 are uppercased before validation. For
					// example, "ab-12" with symbology 0 becomes "AB-12", which then passes
					// BarDataCheck1; lowercase letters alone would fail it.
					if ( _objectData.BCSymbology == 0 ||
						_objectData.BCSymbology == 1 ||
						_objectData.BCSymbology == 2 ||
						_objectData.BCSymbology == 3 ||
						_objectData.BCSymbology == 8 ||
						_objectData.BCSymbology == 11 ||
						_objectData.BCSymbology == 12)
					{
						_objectData.BCData =  _objectData.BCData.ToUpper();
					}

                    
					// A failed check has already shown its message inside ValidateBarcodeData.
					// Clearing the data here means no barcode is produced from bad input.
					if(!this.ValidateBarcodeData(_objectData.BCSymbology,_objectData.BCData))
					{
						_objectData.BCData = "";
					}
				}
				else
				{
					// The Design sample "1234" applies only when the data was empty before
					// validation. Data cleared by a failed check in the branch above stays empty
					// on this path.
					if(mode == StartupMode.Design)
					{
						_objectData.BCData = "1234";
					}
				}

			}


            // Runs last, so a StaticImage keeps its type until its static path has been resolved
            // in the first switch.
            if (CCureIDControlTypes.StaticImage == _objectData.ControlType)
            {
                _objectData.ControlType = CCureIDControlTypes.Image;

            }


		}

        /// <summary>
        /// Stores the mode, resolves image paths for every control type, and then handles either
        /// text or barcode content, never both. Unlike LoadBDGObject, it does not convert
        /// StaticText or StaticImage types, and only a DynamicText control gets text processing.
        /// </summary>
        public void LoadSWBObject(BadgeObjectData obj, StartupMode mode, string importInto)
        {

            _objectData = obj;
            _mode = mode;
            ValidatePaths(mode, importInto);

            if (CCureIDControlTypes.DynamicText == _objectData.ControlType)
            {
                ValidateText(mode);
                return;
            }

            if (CCureIDControlTypes.Barcode == _objectData.ControlType)
            {
                ValidateBarcodes(mode);
                return;
            }


        }

        /// <summary>
        /// Starts a blank record from BadgeObjectData.NewObject and stamps it with the Type
        /// property's value, so Type should be set before calling. The mode argument is not read
        /// here.
        /// </summary>
        public void NewObject(StartupMode mode)
        {
            _objectData = BadgeObjectData.NewObject();
            _objectData.ControlType = this.Type;

        }

        /// <summary>
        /// Runs the length check and then the character check. The first failure shows its
        /// localised message box and returns false, and true comes back only when both pass. The
        /// message text comes from _badgeHeader.Resources, so the header must be set.
        /// </summary>
        public bool ValidateBarcodeData(int symbology, string data)
        {


            // Length failures are reported before any character checks run. A value that is both
            // too long and has bad characters gets only the length message.
            int retVal = ValidateBarcodeDataLength(symbology, data);
            if (retVal == BC_DATA_LENGTH_43)
            {
                MessageBox.Show(_badgeHeader.Resources.GetString("BarcodeDataLengthCannotExceed43Characters_UnableGenerateBC.Text"),
                    _badgeHeader.Resources.GetString("BarcodeDataLengthError.Text"),//Caption of Message Box
                    MessageBoxButtons.OK,					//Show OK button
                    MessageBoxIcon.Exclamation,				//Show Error Icon
                    MessageBoxDefaultButton.Button1,
                    MB_ON_TOP);					//Place on Top

                return false;

            }
            else if (retVal == BC_DATA_LENGTH_47)
            {

                MessageBox.Show(_badgeHeader.Resources.GetString("BarcodeDataLengthCannotExceed47Characters_ UnableGenerateBarcode.Text"),
                    _badgeHeader.Resources.GetString("BarcodeDataLengthError.Text"),//Caption of Message Box
                    MessageBoxButtons.OK,					//Show OK button
                    MessageBoxIcon.Exclamation,				//Show Error Icon
                    MessageBoxDefaultButton.Button1,
                    MB_ON_TOP);					//Place on Top

                return false;

            }
            else
                if (retVal == BC_DATA_LENGTH_EVEN)
                {
                    MessageBox.Show(_badgeHeader.Resources.GetString("BarcodeDataMustContainEvenNumberOfDigits_ UnableGenerateBarcode.Text"),
                        _badgeHeader.Resources.GetString("BarcodeDataLengthError.Text"),//Caption of Message Box
                        MessageBoxButtons.OK,					//Show OK button
                        MessageBoxIcon.Exclamation,				//Show Error Icon
                        MessageBoxDefaultButton.Button1,
                        MB_ON_TOP);					//Place on Top

                    return false;


                }

            // This is reached only when the length code was BC_DATA_LENGTH_OK.
            int retVal1 = ValidateBarcodeSymbologyUsage(symbology, data);
            if (retVal1 == BC_SYM_ERR_CHAR_NOT_ALLOWED)
            {
                MessageBox.Show(_badgeHeader.Resources.GetString("BarcodeDataContainsIllegalCharacterForSelectedSymbology.Text"),
                    _badgeHeader.Resources.GetString("SymbologySelectionError.Text"),//Caption of Message Box
                    MessageBoxButtons.OK,					//Show OK button
                    MessageBoxIcon.Exclamation,				//Show Error Icon
                    MessageBoxDefaultButton.Button1,
                    MB_ON_TOP);					//Place on Top

                return false;


            }
            else if (retVal1 == BC_SYM_ERR_NOT_NUMERIC)
            {

                MessageBox.Show(_badgeHeader.Resources.GetString("SelectedSymbologyRequiresNumericData.Text"),
                    _badgeHeader.Resources.GetString("SymbologySelectionError.Text"),//Caption of Message Box
                    MessageBoxButtons.OK,					//Show OK button
                    MessageBoxIcon.Exclamation,				//Show Error Icon
                    MessageBoxDefaultButton.Button1,
                    MB_ON_TOP);					//Place on Top

                return false;

            }
            else if (retVal1 == BC_SYM_ERR_128C_NOT_PAIR)
            {
                MessageBox.Show(_badgeHeader.Resources.GetString("SelectedSymbologyRequiresEvenNumberOfNumericDigits.Text"),
                    _badgeHeader.Resources.GetString("SymbologySelectionError.Text"),//Caption of Message Box
                    MessageBoxButtons.OK,					//Show OK button
                    MessageBoxIcon.Exclamation,				//Show Error Icon
                    MessageBoxDefaultButton.Button1,
                    MB_ON_TOP);					//Place on Top
                return false;
            }

            return true;
        }


        /// <summary>
        /// The base versions of all four Render overloads draw nothing.
        /// </summary>
        public virtual void Render(System.Drawing.Graphics grMain, System.Drawing.Rectangle rcCtrl, float xRez, float yRez)
        {
        }

        public virtual void Render(System.Drawing.Graphics grMain, ref RectangleF rcCtrl, float xRez, float yRez)
        {
        }

        /// <summary>
        /// The base bitmap overloads return null, so callers must handle a null bitmap when this
        /// class is not overridden.
        /// </summary>
        public virtual Bitmap Render(ref int width, ref int height, Rectangle rcCtrl, float xRez, float yRez)
        {
            return null;
        }
        public virtual Bitmap Render(ref float width, ref float height, Rectangle rcCtrl, float xRez, float yRez)
        {
            return null;
        }

        /// <summary>
        /// Resolves BGImagePath for Portrait, Image and Signature controls, and leaves other types
        /// alone. Blank values fall back to bundled bitmaps in the application startup folder:
        /// Portrait.bmp, Signature.bmp or Dynamic.bmp in Design mode, and MissingObject.bmp in
        /// Wizard mode. In any other mode a blank path stays blank.
        /// </summary>
        void ValidatePaths(StartupMode mode, string importInto)
        {

            switch (_objectData.ControlType)
            {
                case CCureIDControlTypes.Portrait:
                    // Portrait data always comes from the field named "Portrait", regardless of
                    // the record's DatabaseField. A single space counts as blank, the same as an
                    // empty string.
                    _objectData.BGImagePath = _badgeHeader.FileData.GetDataValue("Portrait");
                    if (" " == _objectData.BGImagePath || "" == _objectData.BGImagePath)
                    {
                        if (mode == StartupMode.Design)
                        {
                            _objectData.BGImagePath = _badgeHeader.GetImageFilePath(_objectData.FilenameStatic, "Static Portrait", importInto);
                            if ((_objectData.BGImagePath == "") || (_objectData.BGImagePath == " "))
                            {
                                if (mode == StartupMode.Design)
                                {
                                    _objectData.BGImagePath = System.Windows.Forms.Application.StartupPath + "\\" + "Portrait.bmp";
                                    return;
                                }
                                else if (mode == StartupMode.Wizard)
                                {
                                    _objectData.BGImagePath = System.Windows.Forms.Application.StartupPath + "\\" + "MissingObject.bmp";
                                    return;
                                }
                            }
                        }
                        else if (mode == StartupMode.Wizard)
                        {
                            _objectData.BGImagePath = System.Windows.Forms.Application.StartupPath + "\\" + "MissingObject.bmp";
                            return;

                        }
                    }
                    else
                    {
                        // A non-empty field value is treated as a file name and resolved through
                        // the header.
                        _objectData.BGImagePath = _badgeHeader.GetImageFilePath(_objectData.BGImagePath, "Dynamic Portrait", importInto);
                        return;
                    }

                    break;
                case CCureIDControlTypes.Image:
                    // FilenameDynamic names a data field, not a file. Its value is looked up and
                    // then resolved as the image file.
                    if ("" != _objectData.FilenameDynamic)
                    {
                        _objectData.BGImagePath = _badgeHeader.FileData.GetDataValue(_objectData.FilenameDynamic);
                        _objectData.BGImagePath = _badgeHeader.GetImageFilePath(_objectData.BGImagePath, "Dynamic Image", importInto);
                        if ((_objectData.BGImagePath == "") || (_objectData.BGImagePath == " "))
                        {
                            if (mode == StartupMode.Design)
                            {
                                _objectData.BGImagePath = System.Windows.Forms.Application.StartupPath + "\\" + "Dynamic.bmp";
                                return;
                            }
                            if (mode == StartupMode.Wizard)
                            {
                                _objectData.BGImagePath = System.Windows.Forms.Application.StartupPath + "\\" + "MissingObject.bmp";
                                return;
                            }

                        }
                    }
                    else
                    {

                        // With no dynamic field, the static file is used when one is set. With
                        // neither a static file nor a border, BGImagePath keeps its previous
                        // value. With only a border, the path is cleared.
                        if (_objectData.FilenameStatic != "")
                        {
                            _objectData.BGImagePath = _badgeHeader.GetImageFilePath(_objectData.FilenameStatic, "Static Image", importInto);

                        }
                        else if (_objectData.BorderType != BorderTypesEnum.None)
                        {
                            _objectData.BGImagePath = "";
                        }
                    }
                    break;
                case CCureIDControlTypes.Signature:
                    // Signature follows the same rules as Portrait, using the "Signature" field
                    // and Signature.bmp.
                    _objectData.BGImagePath = _badgeHeader.FileData.GetDataValue("Signature");
                    if (" " == _objectData.BGImagePath || "" == _objectData.BGImagePath)
                    {
                        if (mode == StartupMode.Design)
                        {
                            _objectData.BGImagePath = _badgeHeader.GetImageFilePath(_objectData.FilenameStatic, "Static Signature", importInto);
                            if ((_objectData.BGImagePath == "") || (_objectData.BGImagePath == " "))
                            {
                                if (mode == StartupMode.Design)
                                {
                                    _objectData.BGImagePath = System.Windows.Forms.Application.StartupPath + "\\" + "Signature.bmp";
                                    return;
                                }
                                else if (mode == StartupMode.Wizard)
                                {
                                    _objectData.BGImagePath = System.Windows.Forms.Application.StartupPath + "\\" + "MissingObject.bmp";
                                    return;

                                }
                            }
                        }
                        else if (mode == StartupMode.Wizard)
                        {
                            _objectData.BGImagePath = System.Windows.Forms.Application.StartupPath + "\\" + "MissingObject.bmp";
                            return;

                        }
                    }
                    else
                    {
                        _objectData.BGImagePath = _badgeHeader.GetImageFilePath(_objectData.BGImagePath, "Dynamic Signature", importInto);
                    }
                    break;
            }
        }
		

        /// <summary>
        /// Resolves Text according to TextSource and then makes sure FontName names an installed
        /// font. StaticText is left as stored.
        /// </summary>
        void ValidateText(StartupMode mode)
        {

            switch( _objectData.TextSource )
            {
                case TextSourceEnum.DynamicText:
                    StringParserLib.Parser sp = new StringParserLib.Parser();

                    // The field value is wrapped in double quotes and handed to the parser as a
                    // string literal. A value of Smith therefore reaches the parser as "Smith" in
                    // quotes.
                    _objectData.Text = sp.Parse("\"" + _badgeHeader.FileData.GetDataValue(_objectData.TextDynamicTag ) + "\"");
                    DateTime myDate = new DateTime(1753, 1, 1, 0, 0, 0, DateTimeKind.Unspecified);
                    // Only the 1753 date value is treated as blank here. Unlike LoadBDGObject, a
                    // single space is not.
                    if (myDate.ToString(System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat) == _objectData.Text)
                    {
                        _objectData.Text = "";
                    }
                    if (("" == _objectData.Text) &&
                        (!(StartupMode.ExportSingle == mode)) &&
                        (!(StartupMode.ExportBatch == mode)) &&
                        (!(StartupMode.Wizard == mode)) &&
                        (!(StartupMode.WizzPreview == mode)) &&
                        (!(StartupMode.PrintSingle == mode)) &&
                        (!(StartupMode.PrintBatch == mode))
                        )
                    {
                        //Show the dynamic tag in place of blank text.
                        _objectData.Text = "[" + _objectData.TextDynamicTag + "]";
                    }
                    break;
                case TextSourceEnum.Expression:

                    // Sets TextDynamicTag to "=" to mark the text as expression-derived before
                    // evaluating TextExpression.
                    _objectData.TextDynamicTag = "=";
                    StringParserLib.Parser sp2 = new StringParserLib.Parser();
                    //This will parse out the database and string.
                    _objectData.Text = sp2.Parse(ReplaceDBExpression(_objectData.TextExpression, _badgeHeader.FileData));
                    break;

                case TextSourceEnum.StaticText:
                    //text already exists.
                    break;
            }

            // "NA" or an empty font name silently becomes Arial. Only a named font that is not
            // installed produces a warning.
            if ("NA" == _objectData.FontName || "" == _objectData.FontName)
            {
                _objectData.FontName = "Arial";
            }
            else
            {
                // Uses the same exact-name scan as LoadBDGObject. When no family matches, index
                // ends equal to the family count.
                System.Drawing.Text.InstalledFontCollection ifc = new System.Drawing.Text.InstalledFontCollection();
                int index;
                for (index = 0; index < ifc.Families.Length; index++)
                {
                    if (_objectData.FontName == ifc.Families[index].Name)
                    {
                        break;
                    }
                }
                if (index >= ifc.Families.Length)
                {
                    MessageBox.Show(_badgeHeader.Resources.GetString("FontName.Text") + " " + _objectData.FontName +
                         " " + _badgeHeader.Resources.GetString("FontNotInstalledSettingFontTypeToArial.Text"),
                         _badgeHeader.Resources.GetString("CCureIdError.Text"),
                         MessageBoxButtons.OK,
                         MessageBoxIcon.Warning,
                         MessageBoxDefaultButton.Button1, MB_ON_TOP);

                    _objectData.FontName = "Arial";

                }
            }
		}

        /// <summary>
        /// Resolves BCData the same way as the barcode stage of LoadBDGObject. It also resolves the
        /// caption. Then, in Design mode, it substitutes the sample "1234" for empty data.
        /// </summary>
        void ValidateBarcodes(StartupMode mode)
        {

            //import indicated that the barcode verbage is missing.
            // or equal to space.
            if (" " == _objectData.BCData)
            {
                // Data that is a single space is treated as missing so that the source checks
                // below can fill it.
                _objectData.BCData = "";
            }

            // A leading "=" in BCDataField selects BCExpression; otherwise BCDataField is a field
            // name. An empty BCDataField keeps the stored data.
            if ("" != _objectData.BCDataField)
            {
                if ("=" == _objectData.BCDataField.Substring(0, 1))
                {
                    StringParserLib.Parser sp = new StringParserLib.Parser();
                    //This will parse out the database and string.
                    _objectData.BCData = sp.Parse(ReplaceDBExpression(_objectData.BCExpression, _badgeHeader.FileData));
                }
                else
                {

                    _objectData.BCData = _badgeHeader.FileData.GetDataValue(_objectData.BCDataField);
                }
            }

            if ("" != _objectData.BCData)
            {

                // Uppercases the same symbology set as LoadBDGObject, so the character checks see
                // capitals.
                if (_objectData.BCSymbology == 0 ||
                    _objectData.BCSymbology == 1 ||
                    _objectData.BCSymbology == 2 ||
                    _objectData.BCSymbology == 3 ||
                    _objectData.BCSymbology == 8 ||
                    _objectData.BCSymbology == 11 ||
                    _objectData.BCSymbology == 12)
                {
                    _objectData.BCData =  _objectData.BCData.ToUpper();
                }


                if (!ValidateBarcodeData(_objectData.BCSymbology, _objectData.BCData))
                {
                    _objectData.BCData = "";
                }

                // The caption is resolved only when there was data before validation. It runs even
                // if validation just cleared the data. None keeps the stored caption, DynamicText
                // looks it up, Expression evaluates it, and any other value clears it.
                switch (_objectData.BCCaptionSource)
                {
                    case BCCaptionSourceEnum.None:
                        break;
                    case BCCaptionSourceEnum.DynamicText:

                        _objectData.BCCaptionText = _badgeHeader.FileData.GetDataValue(_objectData.BCCaptionDynamicTag);
                        break;
                    case BCCaptionSourceEnum.Expression:
                        StringParserLib.Parser sp = new StringParserLib.Parser();
                        _objectData.BCCaptionText = sp.Parse(ReplaceDBExpression(_objectData.BCCaptionExpression, _badgeHeader.FileData));
                        break;
                    default:
                        _objectData.BCCaptionText = "";
                        break;
           
                }
            }

            // This runs after validation, so in Design mode data cleared by a failed check is also
            // shown as "1234".
            if (_objectData.BCData == "" && mode == StartupMode.Design)
            {
                _objectData.BCData = "1234";
            }

        }


		/// <summary>
		/// Limits data length by symbology. Codes 0 and 1 allow at most 43 characters and code 8
		/// allows at most 47. Codes 9 and 10 need an even length. Codes 2 to 7 and 11 to 13 have no
		/// limit. For example, 44 characters with symbology 1 returns BC_DATA_LENGTH_43, and
		/// "12345" with symbology 9 returns BC_DATA_LENGTH_EVEN. Any unrecognised symbology returns
		/// BC_DATA_LENGTH_43.
		/// </summary>
		int ValidateBarcodeDataLength( int symbology, string data )
		{
			switch(symbology)
			{
				// 39 Standards
				case 0:
					
				case 1:
					if(43 < data.Length)
					{
						return BC_DATA_LENGTH_43;
					}
					break;

				case 2:

				case 3:
					break;

				case 4:

				case 5:

				case 6:

				case 7:
					break;

				case 8:
					if(47 < data.Length)
					{
						return BC_DATA_LENGTH_47;
					}
					break;

				case 9:

				case 10:
					if(0 < (data.Length % 2))
					{
						return BC_DATA_LENGTH_EVEN;
					}
					break;

				// Codabar
				case 11:

									// MSI
				case 12:
									// PLESSEY
				case 13:
					break;

				default:
					return BC_DATA_LENGTH_43;
			}

			return BC_DATA_LENGTH_OK;
		}

		/// <summary>
		/// Maps each symbology to a character rule. Codes 0, 1 and 8 use BarDataCheck1. Codes 2 to
		/// 5 use BarDataCheck2, with the lowercase flag only for 4 and 5. Codes 11 and 12 use
		/// BarDataCheck3. Code 13 accepts anything. Codes 6, 7, 9 and 10 need a whole number with
		/// an even digit count. An unlisted symbology leaves status false and is reported as a
		/// disallowed character.
		/// </summary>
		private int ValidateBarcodeSymbologyUsage(int symbology, string data)
		{
			bool status = false;

			switch(symbology)
			{
				// 39 Standards
				case 0:

				case 1:
					status = BarDataCheck1(data);
					break;

				case 2:

				case 3:
					status = BarDataCheck2(data, false);
					break;

				case 4:

				case 5:
					// Need to ensure that c is upcase when sending to barcode engine.
					status = BarDataCheck2(data, true);
					break;

				case 6:

				case 7:

                case 9:

                case 10:
					// Convert.ToInt64 serves as the numeric test. "12A4" throws and returns
					// BC_SYM_ERR_NOT_NUMERIC. "12345" parses but is odd and returns
					// BC_SYM_ERR_128C_NOT_PAIR. "1234" passes. An empty string throws, and so does
					// a value too large for Int64, such as twenty digits; both land in the catch
					// and are reported as not numeric.
					try
					{
                        //Ensure No Letters
						Convert.ToInt64(data); 
						if(0 < data.Length % 2)
						{
                            return BC_SYM_ERR_128C_NOT_PAIR;
						}
						return BC_SYM_ERR_NO_ERROR;						
					}
					catch (Exception excep)
					{
						string msg = excep.Message;
                        return BC_SYM_ERR_NOT_NUMERIC;
					}

				case 8:
					status = BarDataCheck1(data);
					break;

				// Codabar
				case 11:

									// MSI
				case 12:
					status = BarDataCheck3(data);
					break;

									// PLESSEY
				case 13:
					status = true;
					break;
			}

			if(true == status)
			{
				return BC_SYM_ERR_NO_ERROR;
			}

			return BC_SYM_ERR_CHAR_NOT_ALLOWED;
		}

		/// <summary>
		/// Accepts only 'A' to 'Z', '0' to '9' and the seven characters in esc, and stops at the
		/// first other character. Lowercase fails, which is why callers uppercase first. For
		/// example, "AB-12" passes and "AB_12" fails on the underscore. An empty string passes.
		/// </summary>
		private bool BarDataCheck1(string str)
		{
			if(0 == str.Length) return true;
			bool status = false;
			bool allGood = true;
			
			char[] esc = {' ','-','.','$','/','+','%'};

			for(int i = 0; i < str.Length; i++)
			{
				// Character codes 65 to 90 are 'A' to 'Z' and 48 to 57 are '0' to '9'. Only
				// characters outside both ranges are compared against esc.
				if( !( (str[i] > 64) && 
					(str[i] < 91 )) )
				{
					if( !( (str[i] > 47) && 
						(str[i] < 58 )) )
					{
						status = false;

						for(int j = 0; j < esc.Length; j++)
						{
							if(str[i] == esc[j])
							{
								status = true;
								break;
							}
						}

						if(!status)
						{
							allGood = false;
							break;
						}
					}
				}
			}


			return allGood;
		}

		/// <summary>
		/// Returns false at the first character that fails the nested range tests and true
		/// otherwise. An empty string passes.
		/// </summary>
		private bool BarDataCheck2(string str, bool checkLower)
		{
			if(0 == str.Length) return true;
			bool allGood = true;

			for(int i = 0; i < str.Length; i++)
			{
				if(str[i] < 1 || str[i] > 127)
				{
					if( !( (str[i] > 32) && (str[i] < 97 )) )
					{
						if( !( (str[i] > 122) && (str[i] <= 126 )) )
						{
							if( !checkLower || !( (str[i] > 96) && (str[i] < 123 )) )
							{
								allGood = false;
								break;
							}
						}
					}
				}
			}

			return allGood;
		}

		/// <summary>
		/// Checks the data as an optional start character A to D, then digits and the six esc
		/// characters, with the last character allowed to be A to D instead. For example, "A123B"
		/// passes because B is tolerated at the end and then found in the start set. "123X" fails
		/// at the final start-set check, and "12X3" fails at X because it is not at the end.
		/// Lowercase letters are not in the start set, so callers uppercase first.
		/// </summary>
		private bool BarDataCheck3(string str)
		{
			if(0 == str.Length) return true;

			char[] esc = {'-','.','$','/',':','+',};
			char[] start = {'A','B','C','D'};

			bool status = false;
			int startPos = 0;

			// A leading A to D is recorded by starting the body scan at index 1. A lone "A" leaves
			// status true with no body to scan, so it passes.
			for(int i = 0; i < start.Length; i++)
			{
				if(str[0] == start[i])
				{
					status = true;
					startPos = 1;
					break;
				}
			}
			
			int endPos = str.Length - 1;

			for(int i = startPos; i < str.Length; i++)
			{

				status = false;

				if((str[i] > 47) && (str[i] < 58 ))
				{
					status = true;
					continue;
				}
				else
				{
					// Checking for acceptable set of esc chars
					status = false;

					for(int j = 0; j < esc.Length; j++)
					{
						if(str[i] == esc[j])
						{
							status = true;
							break;
						}
					}

					// A disallowed character is tolerated only at the last position. There it
					// leaves status false for the start-set test below.
					if(false == status && i != endPos)
					{
						return false;
					}
				}
			}

			// After the loop, status reflects only the last character. When that character was
			// neither a digit nor in esc, it must be one of A to D.
			if(status == false)
			{
				for(int i = 0; i < start.Length; i++)
				{
					if(str[endPos] == start[i])
					{
						status = true;
						break;
					}
				}
			}

			return status;
		}

        /// <summary>
        /// Replaces each unquoted [name] with that field's value from fileData. Numeric values go
        /// in bare and all other values go in double quotes, so the parser sees literals. For
        /// example, [First] + " " + [Age] with First=Ann and Age=30 becomes "Ann" + " " + 30.
        /// Brackets inside quoted text are left alone.
        /// </summary>
        string ReplaceDBExpression(string exp , IniFileLib.FileData fileData)
		{
			int startPos = 0;
			int endPos = 0;
			string left = "";
			string right = "";
			string middle = "";
			string test = exp;

			// Toggles on every double quote, so brackets between a pair of quotes are not treated
			// as field references.
			bool quote = false;
			for(int i = 0; i < test.Length; i++)
			{

				if ('"' == test[i])
				{
					quote = !quote;
				}

				if(!quote)
				{
					if('[' == test[i])
					{
						// Records the start of the most recent opening bracket. With nested or
						// repeated '[', the last one before the ']' is used.
						startPos = i + 1;
					}
					else if( ']' == test[i] )
					{
						endPos = i;
						left = test.Substring(0, startPos - 1);
						right = test.Substring(endPos + 1, test.Length - endPos - 1);
						// The field name is the text between the brackets. left drops the '[' and
						// right drops the ']'.
						middle = fileData.GetDataValue( test.Substring(startPos, endPos - startPos));

						try
						{
							//Will Determine if the string is a numeric.
							Convert.ToDouble(middle);

						}
						catch(Exception excep)
						{
							string msg = excep.Message;
							middle = "\"" + middle + "\"";
						}

						test = left + middle + right;
						// The string length has changed, so the scan restarts from the beginning;
						// the loop increment turns -1 into 0. The quote flag is false at this
						// point, and quotes inserted around values are rescanned in pairs, so the
						// toggling stays balanced.
						i = -1;
					}
				}
			}
			return test;
		}


		/// <summary>
		/// Forwards directly to MiscRoutines.ProcessBorders with the same arguments.
		/// </summary>
		public void DrawBorder(Graphics gr, 
            Rectangle rcCtrl, 
			CCUREIDBadgeData.BorderTypesEnum borderType, 
			int borderHeight, 
			int borderWidth, 
			Color bottomColor, 
			Color leftColor, 
			Color rightColor,  
			Color topColor)
		{
			MiscRoutines.ProcessBorders(gr, rcCtrl, borderType, borderHeight, borderWidth, bottomColor, leftColor, rightColor, topColor);
		}

		public void DrawBorder(Graphics gr, 
			RectangleF rcCtrl, 
			CCUREIDBadgeData.BorderTypesEnum borderType, 
			int borderHeight, 
			int borderWidth, 
			Color bottomColor, 
			Color leftColor, 
			Color rightColor, 
			Color topColor)
		{
			// The float rectangle is truncated toward zero, not rounded. For example, X 10.7
			// becomes 10 and a width of 20.9 becomes 20.
			System.Drawing.Rectangle rect =  new System.Drawing.Rectangle((int)rcCtrl.X, (int)rcCtrl.Y, (int)rcCtrl.Width, (int)rcCtrl.Height);
			MiscRoutines.ProcessBorders(gr, rect, borderType, borderHeight, borderWidth, bottomColor, leftColor, rightColor, topColor);

		}

        #endregion

        #region Properties

        /// <summary>
        /// Replacing the record changes what every forwarding property below reads and writes.
        /// </summary>
        public BadgeObjectData ObjectData
        {
            get { return _objectData; }
            set { _objectData = value; }
        }



        /// <summary>
        /// Must be set before any load or validation call, because those paths dereference the
        /// header without a null check.
        /// </summary>
        public BadgeHeader BadgeHeader
        {
            get { return _badgeHeader; }
            set { _badgeHeader = value; }
        }


        /// <summary>
        /// This is stored on the object, not the record, so it can differ from ControlType. For
        /// example, after LoadBDGObject turns StaticText into DynamicText, Type still holds
        /// whatever was assigned.
        /// </summary>
        public CCureIDControlTypes Type { get { return _type; } set { _type = value; } }


        /// <summary>
        /// Like all the forwarding properties that follow, this throws while _objectData is null.
        /// </summary>
        public string Name
        {

            get { return _objectData.Name; }
            set { _objectData.Name = value; }
        }


        /// <summary>
        /// The load methods rewrite this value. StaticText and StaticImage become DynamicText and
        /// Image in LoadBDGObject, and the branches in LoadSWBObject depend on it.
        /// </summary>
        public CCureIDControlTypes ControlType
        {
            get
            {
                return _objectData.ControlType;
            }
            set
            {
                _objectData.ControlType = value;
            }
        }

        public BCBackgroundModeEnum BCBGMode
        {
            get
            {
                return _objectData.BCBGMode;
            }
            set
            {
                _objectData.BCBGMode = value;
            }

        }

        /// <summary>
        /// Only ValidateBarcodes reads this to choose how BCCaptionText is produced. LoadBDGObject
        /// does not resolve captions.
        /// </summary>
        public BCCaptionSourceEnum BCCaptionSource
        {
          get
            {
                return _objectData.BCCaptionSource;
            }
            set
            {
                _objectData.BCCaptionSource = value;
            }
        }
        /// <summary>
        /// This is overwritten by ValidateBarcodes for the DynamicText, Expression and any non-None
        /// source values. With None it is kept as stored.
        /// </summary>
        public string BCCaptionText
        {
            get
            {
                return _objectData.BCCaptionText;
            }
            set
            {
                _objectData.BCCaptionText = value;
            }
        }

        /// <summary>
        /// A field name looked up when the caption source is DynamicText.
        /// </summary>
        public string BCCaptionDynamicTag
        {
            get
            {
                return _objectData.BCCaptionDynamicTag;
            }
            set
            {
                _objectData.BCCaptionDynamicTag = value;
            }
        }

        /// <summary>
        /// Evaluated with bracketed fields replaced when the caption source is Expression.
        /// </summary>
        public string BCCaptionExpression
        {
           get
            {
                return _objectData.BCCaptionExpression;
            }
            set
            {
                _objectData.BCCaptionExpression = value;
            }
        }

        public Color BCCaptionTextColor
        {
            
            get
            {
                return _objectData.BCCaptionTextColor;
            }
            set
            {
                _objectData.BCCaptionTextColor = value;
            }
            
        }
        public int BCCaptionAlignment
        {
            get
            {
                return _objectData.BCCaptionAlignment;
            }
            set
            {
                _objectData.BCCaptionAlignment = value;
            }

        }
        
        public string BCCaptionFontName
        {

            get
            {
                return _objectData.BCCaptionFontName;
            }
            set
            {
                _objectData.BCCaptionFontName = value;
            }
        }

        public int BCCaptionFontSize
        {

            get
            {
                return _objectData.BCCaptionFontSize;
            }
            set
            {
                _objectData.BCCaptionFontSize = value;
            }
        }

        public Boolean BCCaptionFontBold
        {

            get
            {
                return _objectData.BCCaptionFontBold;
            }
            set
            {
                _objectData.BCCaptionFontBold = value;
            }
        }

        public Boolean BCCaptionFontItalic
        {


            get
            {
                return _objectData.BCCaptionFontItalic;
            }
            set
            {
                _objectData.BCCaptionFontItalic = value;
            }
        }

        public Boolean BCCaptionFontUnderline
        {

            get
            {
                return _objectData.BCCaptionFontUnderline;
            }
            set
            {
                _objectData.BCCaptionFontUnderline = value;
            }
        }




        /// <summary>
        /// After a load this holds the resolved, possibly uppercased data. It is an empty string if
        /// validation failed, and "1234" as a Design sample where the load rules apply it.
        /// </summary>
        public string BCData
        {
            get
            {
                return _objectData.BCData;
            }
            set
            {
                _objectData.BCData = value;
            }
        }

        /// <summary>
        /// A leading "=" means BCExpression is evaluated instead. An empty string keeps the stored
        /// BCData.
        /// </summary>
        public string BCDataField
        {

            get
            {
                return _objectData.BCDataField;
            }
            set
            {
                _objectData.BCDataField = value;
            }
        }

        public Color BCColorBG
        {
            get
            {
                return _objectData.BCColorBG;
            }
            set
            {
                _objectData.BCColorBG = value;
            }
        }

        public Color BCColorFG
        {

            get
            {
                return _objectData.BCColorFG;
            }
            set
            {
                _objectData.BCColorFG = value;
            }

        }

        /// <summary>
        /// Read only when BCDataField starts with "=".
        /// </summary>
        public string BCExpression
        {

            get
            {
                return _objectData.BCExpression;
            }
            set
            {
                _objectData.BCExpression = value;
            }
        }

        public bool BCHasCaption
        {
            get
            {
                return _objectData.BCHasCaption;
            }
            set
            {
                _objectData.BCHasCaption = value;
            }


        }
        public int BCHeight
        {
            get
            {
                return _objectData.BCHeight;

            }
            set
            {
                _objectData.BCHeight = value;
            }
        }

        public string BCMagPct
        {
            get
            {
                return _objectData.BCMagPct;

            }
            set
            {
                _objectData.BCMagPct = value;
            }


        }

        public bool BCMaskResinBlack
        {
            get
            {
                return _objectData.BCMaskResinBlack;
            
            }
            set
            {
                _objectData.BCMaskResinBlack = value;
            } 


        }

        /// <summary>
        /// An integer code from 0 to 13 that selects the length and character rules in the
        /// validation methods. Other values fail the length check.
        /// </summary>
        public int BCSymbology
        {
           get
           {
               return _objectData.BCSymbology;
           }
            set
           {
               _objectData.BCSymbology = value;
           }


        }

        public int BCWidth
        {
          get
            {
                return _objectData.BCWidth;
            }
            set
            {
                _objectData.BCWidth = value;
            }
        }


        // Background Detect
        public bool BackgroundDetect
        {
            get { return _objectData.BackgroundDetect; }
            set { _objectData.BackgroundDetect = value; }
        }
        
        public Color BGDetectColorNew
        {
            get { return _objectData.BGDetectColorNew; }
            set { _objectData.BGDetectColorNew = value; }
        }

        public Color BGDetectColorOld
        {
            get { return _objectData.BGDetectColorOld; }
            set { _objectData.BGDetectColorOld = value; }
        }

        public int BGDetectToleranceLevel
        {
            get { return _objectData.BGDetectToleranceLevel; }
            set { _objectData.BGDetectToleranceLevel = value; }
        }

        public BGColorSubstitutionType BGDetectSubstitutionType
        {
            get { return _objectData.BGDetectSubstitutionType; }
            set { _objectData.BGDetectSubstitutionType = value; }
        }

        public string BGDetectColorSelected
        {
            get { return _objectData.BGDetectColorSelected; }
            set { _objectData.BGDetectColorSelected = value; }

        }


        public BGDetectColorSourceEnum BGDetectColorSource
        {

            get
            {
                return _objectData.BGDetectColorSource;
            }
            set
            {
                _objectData.BGDetectColorSource = value;
            }
        }



        public bool Ghosted
        {
            get
            {
                return _objectData.Ghosted;
            }
            set
            {
                _objectData.Ghosted = value;
            }
        }

        public int GhostingValue
        {
            get
            {
                return _objectData.GhostingValue;
            }
            set
            {
                _objectData.GhostingValue = value;
            }
        }

        public bool Transparent
        {
            get
            {
                return _objectData.Transparent;
            }
            set
            {
                _objectData.Transparent = value;
            }
        }

        public float TransparencyValue
       {
            get
            {
                return _objectData.TransparencyValue;
            }
            set
            {
                _objectData.TransparencyValue = value;
            }
        }

        public bool Grayscale
        {
            get
            {
                return _objectData.Grayscale;
            }
            set
            {
                _objectData.Grayscale = value;
            }
        }

        public int GrayscaleValue
        {
            get
            {
                return _objectData.GrayscaleValue;
            }
            set
            {
                _objectData.GrayscaleValue = value;
            }
        }

   
        public float Brightness
        {
          get
            {
                return _objectData.Brightness;
            }
            set
            {
                _objectData.Brightness = value;
            }

        }

        public float Contrast
        {
            get
            {
                return _objectData.Contrast;
            }
            set
            {
                _objectData.Contrast = value;
            }
        }


		public float RedValue
		{
			get
			{
				return _objectData.RedValue;
			}
			set
			{
				_objectData.RedValue = value;
			}
		}

		public float GreenValue
		{
			get
			{
				return _objectData.GreenValue;
			}
			set
			{
				_objectData.GreenValue = value;
			}
		}

		public float BlueValue
		{
			get
			{
				return _objectData.BlueValue;
			}
			set
			{
				_objectData.BlueValue = value;
			}
		}

		public float HueValue
		{
			get
			{
				return _objectData.HueValue;
			}
			set
			{
				_objectData.HueValue = value;
			}
		}

		public float SaturationValue
		{
			get
			{
				return _objectData.SaturationValue;
			}
			set
			{
				_objectData.SaturationValue = value;
			}
		}

		public float SharpenRadius
		{
			get
			{
				return _objectData.SharpenRadius;
			}
			set
			{
				_objectData.SharpenRadius = value;
			}
		}

		public float SharpenDepth
		{
			get
			{
				return _objectData.SharpenDepth;
			}
			set
			{
				_objectData.SharpenDepth = value;
			}
		}

		public Color BorderColorBottom
		{
			get
			{
				return _objectData.BorderColorBottom;
			}
			set
			{
				_objectData.BorderColorBottom = value;
			}
		}

		public Color BorderColorLeft
		{
			get
			{
				return _objectData.BorderColorLeft;
			}
			set
			{
				_objectData.BorderColorLeft = value;
			}
		}

		public Color BorderColorRight
		{
			get
			{
				return _objectData.BorderColorRight;
			}
			set
			{
				_objectData.BorderColorRight = value;
			}
		}

		public Color BorderColorTop
		{
			get
			{
				return _objectData.BorderColorTop;
			}
			set
			{
				_objectData.BorderColorTop = value;
			}
		}

		public int BorderHeight
		{
			get
			{
				return _objectData.BorderHeight;
			}
			set
			{
				_objectData.BorderHeight = value;
			}
		}

		/// <summary>
		/// In ValidatePaths, an Image with no dynamic or static file and a border other than None
		/// has its BGImagePath cleared.
		/// </summary>
		public BorderTypesEnum BorderType
		{
			get
			{
				return _objectData.BorderType;
			}
			set
			{
				_objectData.BorderType = value;
			}
		}
		public int BorderWidth
		{
			get
			{
				return _objectData.BorderWidth;
			}
			set
			{
				_objectData.BorderWidth = value;
			}
		}

		public bool BorderDrawAround
		{
			get
			{
				return _objectData.BorderDrawAround;
			}
			set
			{
				_objectData.BorderDrawAround = value;
			}

		}
        public Color BackColor
        {
            get
            {
                return _objectData.BackColor;
            }
            set
            {
                _objectData.BackColor = value;
            }
        }

        public string Side
        {
            get { return _objectData.Side; }
            set { _objectData.Side = value; }
        }

        public bool Enabled
        {
            get { return _objectData.Enabled; }
            set { _objectData.Enabled = value; }
        }

        public bool Visible
        {
            get
            {
                return _objectData.Visible;
            }
            set
            {
                _objectData.Visible = value;
            }
        }

        public int Left
        {
            get { return _objectData.Left; }
            set { _objectData.Left = value; }
        }

        public int Top
        {
            get { return _objectData.Top; }
            set { _objectData.Top = value; }
        }

        public int Width
        {
           get { return _objectData.Width; }
            set { _objectData.Width = value; }
        }

        public int Height
        {
            get { return _objectData.Height; }
            set { _objectData.Height = value; }
        }

        public AspectType Aspect
        {
            get { return _objectData.Aspect; }
            set { _objectData.Aspect = value; }
        }

        public AspectHorizontal AspectH
        {
            get { return _objectData.AspectH; }
            set { _objectData.AspectH = value; }
        }

        public AspectVertical AspectV
        {
            get { return _objectData.AspectV; }
            set { _objectData.AspectV = value; }
        }


        /// <summary>
        /// Filled in by the load methods from static files, field values or bundled fallback
        /// bitmaps, depending on control type and mode.
        /// </summary>
        public string BGImagePath
        {
            get { return _objectData.BGImagePath; }
            set
            {
                _objectData.BGImagePath = value;
            }
        }

        public int ImageDisplayAngle
        {
            get { return _objectData.ImageDisplayAngle; }
            set { _objectData.ImageDisplayAngle = value; }
        }



        /// <summary>
        /// Names a data field whose value is the image file. ValidatePaths treats an empty string
        /// as "use the static file".
        /// </summary>
        public string FilenameDynamic
        {
            get { return _objectData.FilenameDynamic; }
            set { _objectData.FilenameDynamic = value; }
        }

        public string FilenameDynamicTag
        {
            get { return _objectData.FilenameDynamicTag; }
            set { _objectData.FilenameDynamicTag = value; }
        }

        /// <summary>
        /// Resolved through GetImageFilePath. For portraits and signatures it is used only in
        /// Design mode.
        /// </summary>
        public string FilenameStatic
        {
            get { return _objectData.FilenameStatic; }
            set { _objectData.FilenameStatic = value; }
        }


        /// <summary>
        /// An empty string or "NA" turns off the lookup in LoadBDGObject. The values "Portrait" and
        /// "Signature" make the lookup produce image paths instead of text.
        /// </summary>
        public string DatabaseField
        {
            get { return _objectData.DatabaseField; }
            set { _objectData.DatabaseField = value; }
        }

        /// <summary>
        /// Evaluated whenever the text source is Expression, and in LoadBDGObject also when the
        /// text starts with "=".
        /// </summary>
        public string TextExpression
        {
            get { return _objectData.TextExpression; }
            set { _objectData.TextExpression = value; }
        }

        public Color ForeColor
        {
            get { return _objectData.ForeColor; }
            set { _objectData.ForeColor = value; }
        }

        public bool FontBold
        {
            get { return _objectData.FontBold; }

            set { _objectData.FontBold = value; }
        }

        public Color FontColor
        {
            get { return _objectData.FontColor; }
            set { _objectData.FontColor = value; }
        }

        public bool FontItalic
        {
            get { return _objectData.FontItalic; }
            set { _objectData.FontItalic = value; }
        }

        public bool FontUnderlined
        {
            get { return _objectData.FontUnderlined; }
            set { _objectData.FontUnderlined = value; }

        }

        /// <summary>
        /// The load methods replace a font name that is not installed with "Arial", after a
        /// warning.
        /// </summary>
        public string FontName
        {
            get
            {
                return _objectData.FontName;
            }
            set
            {
                _objectData.FontName = value;
            }
        }

        public float FontSize
        {
            get { return _objectData.FontSize; }
            set { _objectData.FontSize = value; }

        }


        /// <summary>
        /// After a load, blank dynamic text may read as "[tag]" in the modes that show
        /// placeholders.
        /// </summary>
        public string Text
        {
            get
            {
                return _objectData.Text;
            }
            set
            {
                _objectData.Text = value;
            }
        }

		public TextAlignHStyles TextAlignH
		{
			get
			{
				return _objectData.TextAlignH;
			}
			set
			{
				_objectData.TextAlignH = value;
			}
		}

		public TextAlignVStyles TextAlignV
		{
			get
			{
				return (_objectData.TextAlignV);

			}
			set
			{
				_objectData.TextAlignV = value;
			}
		}

		public int TextAngle
		{
			get
			{
				return (_objectData.TextAngle);
			}
			set
			{
				_objectData.TextAngle = value;
			}
		}

		public TextAutoFitStyles TextAutoFitStyle
		{
			get
			{
				return (_objectData.TextAutoFitStyle);
			}
			set
			{
				_objectData.TextAutoFitStyle = value;
			}
		}

		public TextBackgroundStyles TextBGStyle
		{
			get
			{
				return (_objectData.TextBGStyle);
			}
			set
			{
				_objectData.TextBGStyle = value;
			}
		}

		/// <summary>
		/// Selects how the load methods produce Text: looked up by tag, evaluated from
		/// TextExpression, or kept as stored.
		/// </summary>
		public TextSourceEnum TextSource
		{
			get
			{
				return (_objectData.TextSource);
			}
			set
			{
				_objectData.TextSource = value;
			}
		}

		public TextWrapStyles TextWrapStyle
		{
			get { return _objectData.TextWrapStyle; }
			set { _objectData.TextWrapStyle = value; }
		}

		public bool TextAsGraphic
		{
			get
			{
				return (_objectData.TextAsGraphic);
			}
			set
			{
				_objectData.TextAsGraphic = value;
			}
		}

		/// <summary>
		/// Used as the field name for dynamic text and shown in brackets as the blank-text
		/// placeholder. ValidateText sets it to "=" for expression sources.
		/// </summary>
		public string TextDynamicTag
		{
			get
			{
				return (_objectData.TextDynamicTag);
			}
			set
			{
				_objectData.TextDynamicTag = value;
			}
		}

		public int BackgroundTransparentValue
		{
			get
			{
				return (_objectData.BackgroundTransparentValue);
			}
			set
			{
				_objectData.BackgroundTransparentValue = value;
			}
		}

		public GradientTypesEnum GradientType
		{
			get { return _objectData.GradientType; }
			set { _objectData.GradientType = value; }
		}

		public Color GradientBlendColor
		{
			get { return (_objectData.GradientBlendColor); }
			set { _objectData.GradientBlendColor = value; }
		}

		public int GradientBlendValue
		{
			get
			{
				return (_objectData.GradientBlendValue);
			}
			set
			{
				_objectData.GradientBlendValue = value;
			}
		}

		public int EdgeDetectValue
		{
			get
			{
				return (_objectData.EdgeDetectValue);
			}
			set
			{
				_objectData.EdgeDetectValue = value;
			}
		}

        #endregion


    }

}
