/*
 * Applies one enrollment entry, a key and a value in one string, to the personnel record being
 * edited, to the credential passed in, and to the matching control on this form. The key either
 * names a fixed field (text, logical, integer, date, name, personnel type or credential field) or,
 * failing those, a user-defined property. That property is found in the personnel object's or the
 * credential's Property collection and paired with a control in udfCtrls. A value is range-checked
 * or converted first. On success the model and its control are both written. On failure a message
 * goes to _errorDialog and _foundError is set to true, which this method never clears.
 */
using System;
using System.Collections;
using System.Windows.Forms;

using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.VideoObjectDefinitions;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Client.ClientComponentsFramework;
using LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary;
using LanneDex.CrossFire.Common.LogMessageFormats;
using LanneDex.CrossFire.Common.Interfaces;
using LanneDex.NextGen.Client.Actions;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using LanneDex.NextGen.Common.SecurityObjects;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Actions;
using LanneDex.CrossFire.Client.ClientComponents;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Client.VideoClientComponents;
using LanneDex.CrossFire.Common.VideoObjects;
using LanneDex.CrossFire.Common.Misc;
using LanneDex.NextGen.Common.Actions;

using AxATLCAMIMAGELib;
using TORLEVO.Enterprise.Common.Journal;


namespace LanneDex.NextGen.Client.ClientComponents.Personnel
{
    using PersonnelType = LanneDex.NextGen.Common.SecurityObjects.PersonnelType;
    public partial class PersonnelEditControl : UserControl, IClientComponentControlBuilder, IClientComponentControlEvents, ICrossfireUserControl
    {
        /// <summary>
        /// Handles one entry s for the card shown at rowIndex in the card grids. udfCtrls is
        /// searched only when the key matches none of the fixed cases. card is passed by ref, but
        /// here only its members are assigned and the reference itself is never replaced. A bad
        /// entry never ends processing with a thrown error of its own: each conversion sits in a
        /// try whose catch records a message and raises _foundError. That lets a caller feed many
        /// entries in turn and collect every problem in the dialog.
        /// </summary>
        private void ProcessEnrollDataKeyValuePair(ref Credential card, string s, int rowIndex, ArrayList udfCtrls)
        {
            // The separator is the HTML-encoded form of the greater-than sign, so entries arrive
            // as text such as "Key&gt;Value". A plain ">" in the input is not treated as a
            // separator.
            string[] stringSeparators = new string[] { "&gt;" };

            // StringSplitOptions.None keeps empty pieces, so "Key&gt;" splits into "Key" and an
            // empty value. That is still two parts and counts as a valid entry with an empty
            // value.
            string[] splitStringByLessThanSign = s.Split(stringSeparators, StringSplitOptions.None);

            // key and val keep these empty defaults whenever the split does not give exactly two
            // parts. The empty key then makes the check below skip the whole switch. An entry such
            // as "&gt;Value" splits into an empty key and "Value", so it is skipped the same way.
            string key = string.Empty;
            string val = string.Empty;

            // Only an exact two-way split is accepted. A value that itself contains the separator,
            // such as "A&gt;B&gt;C", yields three parts. It is then dropped silently with no
            // error, as is a line with no separator at all.
            if (splitStringByLessThanSign.Length == 2)
            {
                key = splitStringByLessThanSign[0];
                val = splitStringByLessThanSign[1];
            }

            // An entry with an empty key is ignored without any error message, unlike an unknown
            // non-empty key, which is reported in the default branch.
            if (!string.IsNullOrEmpty(key))
            {
                // The cases are string constants compared with ordinal, case-sensitive equality. A
                // key that differs from a constant only in letter case is not matched here and
                // falls through to the user-defined lookup in the default branch.
                switch (key)
                {
                    // Text fields follow one pattern. A non-empty value of up to 150 characters is
                    // written to both the personnel object and its text box. A longer one is
                    // reported and both keep their previous contents. An empty value clears both.
                    case _Text1UntranslatedKeyString:
                        if (!string.IsNullOrEmpty(val))
                        {
                            // The limit is inclusive. A 150-character value is accepted, while a
                            // 151-character value goes to the error branch and changes nothing.
                            if (val.Length <= 150)
                            {
                                _ourPersonnelObject.Text1 = val;
                                textBoxText1.Text = val;
                            }
                            else
                            {
                                // The TextValueTooLong resource is formatted with three arguments:
                                // the untranslated key, the rejected value and the limit. The same
                                // argument order is used by every length error in this method,
                                // including the name fields with their limit of 63.
                                string msg = string.Format(Properties.Resources.TextValueTooLong, _Text1UntranslatedKeyString, val, 150);
                                _errorDialog.AddError(msg, string.Empty);
                                // Processing continues after this. Only the flag and the dialog
                                // record the failure, so later entries can still succeed.
                                _foundError = true;
                            }
                        }
                        else
                        {
                            // Setting the field to string.Empty rather than leaving it lets an
                            // entry such as "Key&gt;" blank out a previously stored text value.
                            _ourPersonnelObject.Text1 = string.Empty;
                            textBoxText1.Text = string.Empty;
                        }

                        break;

                    // A Text2 value over 150 characters is reported and the current Text2 and text
                    // box contents are kept.
                    case _Text2UntranslatedKeyString:
                        if (!string.IsNullOrEmpty(val))
                        {
                            if (val.Length <= 150)
                            {
                                // The model and the text box are written together, so the form
                                // keeps showing what the personnel object holds.
                                _ourPersonnelObject.Text2 = val;
                                textBoxText2.Text = val;
                            }
                            else
                            {
                                string msg = string.Format(Properties.Resources.TextValueTooLong, _Text2UntranslatedKeyString, val, 150);
                                _errorDialog.AddError(msg, string.Empty);
                                _foundError = true;
                            }
                        }
                        break;

                    // Text3 through Text11 repeat the Text1 handling, each with its own object
                    // property and text box.
                    case _Text3UntranslatedKeyString:
                        if (!string.IsNullOrEmpty(val))
                        {
                            if (val.Length <= 150)
                            {
                                // Assigning both here means the text box and the object property
                                // agree after a successful entry.
                                _ourPersonnelObject.Text3 = val;
                                textBoxText3.Text = val;
                            }
                            else
                            {
                                string msg = string.Format(Properties.Resources.TextValueTooLong, _Text3UntranslatedKeyString, val, 150);
                                _errorDialog.AddError(msg, string.Empty);
                                _foundError = true;
                            }
                        }
                        else
                        {
                            // Clearing both the property and the box keeps them in step for an
                            // empty value.
                            _ourPersonnelObject.Text3 = string.Empty;
                            textBoxText3.Text = string.Empty;
                        }
                        break;

                    case _Text4UntranslatedKeyString:
                        if (!string.IsNullOrEmpty(val))
                        {
                            if (val.Length <= 150)
                            {
                                // The accepted value is stored exactly as received, with no
                                // trimming. Leading or trailing spaces count toward the
                                // 150-character limit.
                                _ourPersonnelObject.Text4 = val;
                                textBoxText4.Text = val;
                            }
                            else
                            {
                                string msg = string.Format(Properties.Resources.TextValueTooLong, _Text4UntranslatedKeyString, val, 150);
                                _errorDialog.AddError(msg, string.Empty);
                                _foundError = true;
                            }
                        }
                        else
                        {
                            _ourPersonnelObject.Text4 = string.Empty;
                            textBoxText4.Text = string.Empty;
                        }
                        break;

                    case _Text5UntranslatedKeyString:
                        if (!string.IsNullOrEmpty(val))
                        {
                            if (val.Length <= 150)
                            {
                                // The value is stored unchanged in both places, as with the other
                                // text fields.
                                _ourPersonnelObject.Text5 = val;
                                textBoxText5.Text = val;
                            }
                            else
                            {
                                string msg = string.Format(Properties.Resources.TextValueTooLong, _Text5UntranslatedKeyString, val, 150);
                                _errorDialog.AddError(msg, string.Empty);
                                _foundError = true;
                            }
                        }
                        else
                        {
                            _ourPersonnelObject.Text5 = string.Empty;
                            textBoxText5.Text = string.Empty;
                        }
                        break;

                    case _Text6UntranslatedKeyString:
                        if (!string.IsNullOrEmpty(val))
                        {
                            if (val.Length <= 150)
                            {
                                // Text6 is set only after the length check passes.
                                _ourPersonnelObject.Text6 = val;
                                textBoxText6.Text = val;
                            }
                            else
                            {
                                string msg = string.Format(Properties.Resources.TextValueTooLong, _Text6UntranslatedKeyString, val, 150);
                                _errorDialog.AddError(msg, string.Empty);
                                _foundError = true;
                            }
                        }
                        else
                        {
                            _ourPersonnelObject.Text6 = string.Empty;
                            textBoxText6.Text = string.Empty;
                        }
                        break;

                    case _Text7UntranslatedKeyString:
                        if (!string.IsNullOrEmpty(val))
                        {
                            if (val.Length <= 150)
                            {
                                // Text7 follows the same accept, reject or clear rule.
                                _ourPersonnelObject.Text7 = val;
                                textBoxText7.Text = val;
                            }
                            else
                            {
                                string msg = string.Format(Properties.Resources.TextValueTooLong, _Text7UntranslatedKeyString, val, 150);
                                _errorDialog.AddError(msg, string.Empty);
                                _foundError = true;
                            }
                        }
                        else
                        {
                            _ourPersonnelObject.Text7 = string.Empty;
                            textBoxText7.Text = string.Empty;
                        }
                        break;

                    case _Text8UntranslatedKeyString:
                        if (!string.IsNullOrEmpty(val))
                        {
                            if (val.Length <= 150)
                            {
                                // Text8 follows the same accept, reject or clear rule.
                                _ourPersonnelObject.Text8 = val;
                                textBoxText8.Text = val;
                            }
                            else
                            {
                                string msg = string.Format(Properties.Resources.TextValueTooLong, _Text8UntranslatedKeyString, val, 150);
                                _errorDialog.AddError(msg, string.Empty);
                                _foundError = true;
                            }
                        }
                        else
                        {
                            _ourPersonnelObject.Text8 = string.Empty;
                            textBoxText8.Text = string.Empty;
                        }
                        break;

                    case _Text9UntranslatedKeyString:
                        if (!string.IsNullOrEmpty(val))
                        {
                            if (val.Length <= 150)
                            {
                                // Text9 follows the same accept, reject or clear rule.
                                _ourPersonnelObject.Text9 = val;
                                textBoxText9.Text = val;
                            }
                            else
                            {
                                string msg = string.Format(Properties.Resources.TextValueTooLong, _Text9UntranslatedKeyString, val, 150);
                                _errorDialog.AddError(msg, string.Empty);
                                _foundError = true;
                            }
                        }
                        else
                        {
                            _ourPersonnelObject.Text9 = string.Empty;
                            textBoxText9.Text = string.Empty;
                        }
                        break;

                    case _Text10UntranslatedKeyString:
                        if (!string.IsNullOrEmpty(val))
                        {
                            if (val.Length <= 150)
                            {
                                // Text10 follows the same accept, reject or clear rule.
                                _ourPersonnelObject.Text10 = val;
                                textBoxText10.Text = val;
                            }
                            else
                            {
                                string msg = string.Format(Properties.Resources.TextValueTooLong, _Text10UntranslatedKeyString, val, 150);
                                _errorDialog.AddError(msg, string.Empty);
                                _foundError = true;
                            }
                        }
                        else
                        {
                            _ourPersonnelObject.Text10 = string.Empty;
                            textBoxText10.Text = string.Empty;
                        }
                        break;

                    case _Text11UntranslatedKeyString:
                        if (!string.IsNullOrEmpty(val))
                        {
                            if (val.Length <= 150)
                            {
                                // Text11 follows the same accept, reject or clear rule.
                                _ourPersonnelObject.Text11 = val;
                                textBoxText11.Text = val;
                            }
                            else
                            {
                                string msg = string.Format(Properties.Resources.TextValueTooLong, _Text11UntranslatedKeyString, val, 150);
                                _errorDialog.AddError(msg, string.Empty);
                                _foundError = true;
                            }
                        }
                        else
                        {
                            _ourPersonnelObject.Text11 = string.Empty;
                            textBoxText11.Text = string.Empty;
                        }
                        break;

                    // Text12 adds a uniqueness test after the length test. A value is stored only
                    // when ValidateText12UniqueValue accepts it for this record's ObjectID within
                    // its PartitionID. Those two arguments let the validator treat the record's
                    // own current value as no conflict.
                    case _Text12UntranslatedKeyString:
                        if (!string.IsNullOrEmpty(val))
                        {
                            if (val.Length <= 150)
                            {
                                // The length check runs before the uniqueness check, so a value
                                // over 150 characters is reported as too long without the
                                // validator being called.
                                if (_ourPersonnelObject.ValidateText12UniqueValue(val, _ourPersonnelObject.ObjectID, _ourPersonnelObject.PartitionID))
                                {
                                    _ourPersonnelObject.Text12 = val;
                                    textBoxText12.Text = val;
                                }
                                else
                                {
                                    // ValueNotUnique is formatted with two arguments, the key and
                                    // the rejected value, with no limit argument.
                                    string msg = string.Format(Properties.Resources.ValueNotUnique, _Text12UntranslatedKeyString, val);
                                    _errorDialog.AddError(msg, string.Empty);
                                    _foundError = true;
                                }

                            }
                            else
                            {
                                string msg = string.Format(Properties.Resources.TextValueTooLong, _Text12UntranslatedKeyString, val, 150);
                                _errorDialog.AddError(msg, string.Empty);
                                _foundError = true;
                            }
                        }
                        else
                        {
                            // Clearing also goes through the validator, with an empty string as
                            // the value. The field is blanked only if that check passes; otherwise
                            // a not-unique error is reported for the empty value.
                            if (_ourPersonnelObject.ValidateText12UniqueValue(string.Empty, _ourPersonnelObject.ObjectID, _ourPersonnelObject.PartitionID))
                            {
                                _ourPersonnelObject.Text12 = string.Empty;
                                textBoxText12.Text = string.Empty;
                            }
                            else
                            {
                                string msg = string.Format(Properties.Resources.ValueNotUnique, _Text12UntranslatedKeyString, string.Empty);
                                _errorDialog.AddError(msg, string.Empty);
                                _foundError = true;
                            }
                        }
                        break;

                    // Text13 has the same length-then-uniqueness handling as Text12, checked
                    // through ValidateText13UniqueValue.
                    case _Text13UntranslatedKeyString:
                        if (!string.IsNullOrEmpty(val))
                        {
                            if (val.Length <= 150)
                            {
                                // The same ObjectID and PartitionID are passed, so the check is
                                // scoped to this record's partition.
                                if (_ourPersonnelObject.ValidateText13UniqueValue(val, _ourPersonnelObject.ObjectID, _ourPersonnelObject.PartitionID))
                                {
                                    _ourPersonnelObject.Text13 = val;
                                    textBoxText13.Text = val;
                                }
                                else
                                {
                                    string msg = string.Format(Properties.Resources.ValueNotUnique, _Text13UntranslatedKeyString, val);
                                    _errorDialog.AddError(msg, string.Empty);
                                    _foundError = true;
                                }

                            }
                            else
                            {
                                string msg = string.Format(Properties.Resources.TextValueTooLong, _Text13UntranslatedKeyString, val, 150);
                                _errorDialog.AddError(msg, string.Empty);
                                _foundError = true;
                            }
                        }
                        else
                        {
                            // As with Text12, even an empty Text13 must pass the uniqueness
                            // validator before it is stored.
                            if (_ourPersonnelObject.ValidateText13UniqueValue(string.Empty, _ourPersonnelObject.ObjectID, _ourPersonnelObject.PartitionID))
                            {
                                _ourPersonnelObject.Text13 = string.Empty;
                                textBoxText13.Text = string.Empty;
                            }
                            else
                            {
                                string msg = string.Format(Properties.Resources.ValueNotUnique, _Text13UntranslatedKeyString, string.Empty);
                                _errorDialog.AddError(msg, string.Empty);
                                _foundError = true;
                            }
                        }
                        break;

                    // Text14 through Text17 return to the plain length rule with no uniqueness
                    // test.
                    case _Text14UntranslatedKeyString:
                        if (!string.IsNullOrEmpty(val))
                        {
                            if (val.Length <= 150)
                            {
                                _ourPersonnelObject.Text14 = val;
                                textBoxText14.Text = val;
                            }
                            else
                            {
                                string msg = string.Format(Properties.Resources.TextValueTooLong, _Text14UntranslatedKeyString, val, 150);
                                _errorDialog.AddError(msg, string.Empty);
                                _foundError = true;
                            }
                        }
                        else
                        {
                            _ourPersonnelObject.Text14 = string.Empty;
                            textBoxText14.Text = string.Empty;
                        }
                        break;

                    case _Text15UntranslatedKeyString:
                        if (!string.IsNullOrEmpty(val))
                        {
                            if (val.Length <= 150)
                            {
                                // Text15 follows the plain length rule with no uniqueness test.
                                _ourPersonnelObject.Text15 = val;
                                textBoxText15.Text = val;
                            }
                            else
                            {
                                string msg = string.Format(Properties.Resources.TextValueTooLong, _Text15UntranslatedKeyString, val, 150);
                                _errorDialog.AddError(msg, string.Empty);
                                _foundError = true;
                            }
                        }
                        else
                        {
                            _ourPersonnelObject.Text15 = string.Empty;
                            textBoxText15.Text = string.Empty;
                        }
                        break;

                    case _Text16UntranslatedKeyString:
                        if (!string.IsNullOrEmpty(val))
                        {
                            if (val.Length <= 150)
                            {
                                // Text16 follows the plain length rule with no uniqueness test.
                                _ourPersonnelObject.Text16 = val;
                                textBoxText16.Text = val;
                            }
                            else
                            {
                                string msg = string.Format(Properties.Resources.TextValueTooLong, _Text16UntranslatedKeyString, val, 150);
                                _errorDialog.AddError(msg, string.Empty);
                                _foundError = true;
                            }
                        }
                        else
                        {
                            _ourPersonnelObject.Text16 = string.Empty;
                            textBoxText16.Text = string.Empty;
                        }
                        break;

                    case _Text17UntranslatedKeyString:
                        if (!string.IsNullOrEmpty(val))
                        {
                            if (val.Length <= 150)
                            {
                                // Text17 follows the plain length rule with no uniqueness test.
                                _ourPersonnelObject.Text17 = val;
                                textBoxText17.Text = val;
                            }
                            else
                            {
                                string msg = string.Format(Properties.Resources.TextValueTooLong, _Text17UntranslatedKeyString, val, 150);
                                _errorDialog.AddError(msg, string.Empty);
                                _foundError = true;
                            }
                        }
                        else
                        {
                            _ourPersonnelObject.Text17 = string.Empty;
                            textBoxText17.Text = string.Empty;
                        }
                        break;

                    // Text18 expresses the same three outcomes with one if/else-if chain instead
                    // of nesting. Valid non-empty text is stored, empty text clears, and anything
                    // left is non-empty and over 150 characters.
                    case _Text18UntranslatedKeyString:
                        // The IsNullOrEmpty test comes first in the condition, so Length is only
                        // read on a non-empty value.
                        if (!string.IsNullOrEmpty(val) && val.Length <= 150)
                        {
                            _ourPersonnelObject.Text18 = val;
                            textBoxText18.Text = val;
                        }
                        else if (string.IsNullOrEmpty(val))
                        {
                            _ourPersonnelObject.Text18 = string.Empty;
                            textBoxText18.Text = string.Empty;
                        }
                        else
                        {
                            string msg = string.Format(Properties.Resources.TextValueTooLong, _Text18UntranslatedKeyString, val, 150);
                            _errorDialog.AddError(msg, string.Empty);
                            _foundError = true;
                        }
                        break;

                    case _Text19UntranslatedKeyString:
                        if (!string.IsNullOrEmpty(val))
                        {
                            if (val.Length <= 150)
                            {
                                // Text19 through Text24 use the nested form of the same length
                                // rule.
                                _ourPersonnelObject.Text19 = val;
                                textBoxText19.Text = val;
                            }
                            else
                            {
                                string msg = string.Format(Properties.Resources.TextValueTooLong, _Text19UntranslatedKeyString, val, 150);
                                _errorDialog.AddError(msg, string.Empty);
                                _foundError = true;
                            }
                        }
                        else
                        {
                            _ourPersonnelObject.Text19 = string.Empty;
                            textBoxText19.Text = string.Empty;
                        }
                        break;

                    case _Text20UntranslatedKeyString:
                        if (!string.IsNullOrEmpty(val))
                        {
                            if (val.Length <= 150)
                            {
                                // Text20 follows the same nested length rule.
                                _ourPersonnelObject.Text20 = val;
                                textBoxText20.Text = val;
                            }
                            else
                            {
                                string msg = string.Format(Properties.Resources.TextValueTooLong, _Text20UntranslatedKeyString, val, 150);
                                _errorDialog.AddError(msg, string.Empty);
                                _foundError = true;
                            }
                        }
                        else
                        {
                            _ourPersonnelObject.Text20 = string.Empty;
                            textBoxText20.Text = string.Empty;
                        }
                        break;

                    case _Text21UntranslatedKeyString:
                        if (!string.IsNullOrEmpty(val))
                        {
                            if (val.Length <= 150)
                            {
                                // Text21 follows the same nested length rule.
                                _ourPersonnelObject.Text21 = val;
                                textBoxText21.Text = val;
                            }
                            else
                            {
                                string msg = string.Format(Properties.Resources.TextValueTooLong, _Text21UntranslatedKeyString, val, 150);
                                _errorDialog.AddError(msg, string.Empty);
                                _foundError = true;
                            }
                        }
                        else
                        {
                            _ourPersonnelObject.Text21 = string.Empty;
                            textBoxText21.Text = string.Empty;
                        }
                        break;

                    case _Text22UntranslatedKeyString:
                        if (!string.IsNullOrEmpty(val))
                        {
                            if (val.Length <= 150)
                            {
                                // Text22 follows the same nested length rule.
                                _ourPersonnelObject.Text22 = val;
                                textBoxText22.Text = val;
                            }
                            else
                            {
                                string msg = string.Format(Properties.Resources.TextValueTooLong, _Text22UntranslatedKeyString, val, 150);
                                _errorDialog.AddError(msg, string.Empty);
                                _foundError = true;
                            }
                        }
                        else
                        {
                            _ourPersonnelObject.Text22 = string.Empty;
                            textBoxText22.Text = string.Empty;
                        }
                        break;

                    case _Text23UntranslatedKeyString:
                        if (!string.IsNullOrEmpty(val))
                        {
                            if (val.Length <= 150)
                            {
                                // Text23 follows the same nested length rule.
                                _ourPersonnelObject.Text23 = val;
                                textBoxText23.Text = val;
                            }
                            else
                            {
                                string msg = string.Format(Properties.Resources.TextValueTooLong, _Text23UntranslatedKeyString, val, 150);
                                _errorDialog.AddError(msg, string.Empty);
                                _foundError = true;
                            }
                        }
                        else
                        {
                            _ourPersonnelObject.Text23 = string.Empty;
                            textBoxText23.Text = string.Empty;
                        }
                        break;

                    case _Text24UntranslatedKeyString:
                        if (!string.IsNullOrEmpty(val))
                        {
                            if (val.Length <= 150)
                            {
                                // Text24 follows the same nested length rule.
                                _ourPersonnelObject.Text24 = val;
                                textBoxText24.Text = val;
                            }
                            else
                            {
                                string msg = string.Format(Properties.Resources.TextValueTooLong, _Text24UntranslatedKeyString, val, 150);
                                _errorDialog.AddError(msg, string.Empty);
                                _foundError = true;
                            }
                        }
                        else
                        {
                            _ourPersonnelObject.Text24 = string.Empty;
                            textBoxText24.Text = string.Empty;
                        }
                        break;

                    // Text25 uses the same flat if/else-if chain as Text18, with identical
                    // outcomes.
                    case _Text25UntranslatedKeyString:
                        if (!string.IsNullOrEmpty(val) && val.Length <= 150)
                        {
                            _ourPersonnelObject.Text25 = val;
                            textBoxText25.Text = val;
                        }
                        else if (string.IsNullOrEmpty(val))
                        {
                            _ourPersonnelObject.Text25 = string.Empty;
                            textBoxText25.Text = string.Empty;
                        }
                        else
                        {
                            string msg = string.Format(Properties.Resources.TextValueTooLong, _Text25UntranslatedKeyString, val, 150);
                            _errorDialog.AddError(msg, string.Empty);
                            _foundError = true;
                        }
                        break;

                    // Logical fields need a value that Convert.ToBoolean can parse. It takes
                    // "True" or "False" in any letter case, with surrounding white space allowed.
                    // Values such as "1", "yes" or an empty string throw FormatException. There is
                    // no empty-clears rule here, so "Key&gt;" is reported as not a boolean.
                    case _Logical1UntranslatedKeyString:
                        {
                            try
                            {
                                // The object property is set only after parsing succeeds. It is
                                // then mirrored into the check box, so both move together.
                                bool logical1 = Convert.ToBoolean(val);
                                _ourPersonnelObject.Logical1 = logical1;
                                checkBoxLogical1.Checked = logical1;
                            }
                            catch (Exception)
                            {
                                // ValueNotBoolean receives the key and the original text, so the
                                // dialog shows exactly what was sent.
                                string msg = string.Format(Properties.Resources.ValueNotBoolean, _Logical1UntranslatedKeyString, val);
                                _errorDialog.AddError(msg, string.Empty);
                                _foundError = true;
                            }
                        }
                        break;

                    // Logical2 follows the same parsing rule as Logical1.
                    case _Logical2UntranslatedKeyString:
                        {
                            try
                            {
                                bool logical2 = Convert.ToBoolean(val);
                                _ourPersonnelObject.Logical2 = logical2;
                                checkBoxLogical2.Checked = logical2;
                            }
                            catch (Exception)
                            {
                                string msg = string.Format(Properties.Resources.ValueNotBoolean, _Logical2UntranslatedKeyString, val);
                                _errorDialog.AddError(msg, string.Empty);
                                _foundError = true;
                            }
                        }
                        break;

                    // Logical3 follows the same parsing rule as Logical1.
                    case _Logical3UntranslatedKeyString:
                        {
                            try
                            {
                                bool logical3 = Convert.ToBoolean(val);
                                _ourPersonnelObject.Logical3 = logical3;
                                checkBoxLogical3.Checked = logical3;
                            }
                            catch (Exception)
                            {
                                string msg = string.Format(Properties.Resources.ValueNotBoolean, _Logical3UntranslatedKeyString, val);
                                _errorDialog.AddError(msg, string.Empty);
                                _foundError = true;
                            }
                        }
                        break;

                    // Logical4 follows the same parsing rule as Logical1.
                    case _Logical4UntranslatedKeyString:
                        {
                            try
                            {
                                bool logical4 = Convert.ToBoolean(val);
                                _ourPersonnelObject.Logical4 = logical4;
                                checkBoxLogical4.Checked = logical4;
                            }
                            catch (Exception)
                            {
                                string msg = string.Format(Properties.Resources.ValueNotBoolean, _Logical4UntranslatedKeyString, val);
                                _errorDialog.AddError(msg, string.Empty);
                                _foundError = true;
                            }
                        }
                        break;

                    // Integer fields are parsed with Convert.ToInt64, which uses the current
                    // culture and allows a leading sign and surrounding white space. Text that is
                    // empty, non-numeric or outside the 64-bit range throws. The catch reports all
                    // of these alike as ValueNotInt.
                    case _Int1UntranslatedKeyString:
                        {
                            try
                            {
                                // For example, "+42" stores 42. "9223372036854775808" is one past
                                // the largest long, so it overflows and is reported.
                                long int1 = Convert.ToInt64(val);
                                _ourPersonnelObject.Int1 = int1;
                                // The text box gets the raw string, not the parsed number. An
                                // entry of " 42" stores 42 but shows " 42".
                                textBoxInt1.Text = val;
                            }
                            catch (Exception)
                            {
                                string msg = string.Format(Properties.Resources.ValueNotInt, _Int1UntranslatedKeyString, val);
                                _errorDialog.AddError(msg, string.Empty);
                                _foundError = true;
                            }
                        }
                        break;

                    // Int2 uses the same 64-bit parsing as Int1.
                    case _Int2UntranslatedKeyString:
                        {
                            try
                            {
                                long int2 = Convert.ToInt64(val);
                                _ourPersonnelObject.Int2 = int2;
                                textBoxInt2.Text = val;
                            }
                            catch (Exception)
                            {
                                string msg = string.Format(Properties.Resources.ValueNotInt, _Int2UntranslatedKeyString, val);
                                _errorDialog.AddError(msg, string.Empty);
                                _foundError = true;
                            }
                        }
                        break;

                    // Int3 uses the same 64-bit parsing as Int1.
                    case _Int3UntranslatedKeyString:
                        {
                            try
                            {
                                long int3 = Convert.ToInt64(val);
                                _ourPersonnelObject.Int3 = int3;
                                textBoxInt3.Text = val;
                            }
                            catch (Exception)
                            {
                                string msg = string.Format(Properties.Resources.ValueNotInt, _Int3UntranslatedKeyString, val);
                                _errorDialog.AddError(msg, string.Empty);
                                _foundError = true;
                            }
                        }
                        break;

                    // Int4 uses the same 64-bit parsing as Int1.
                    case _Int4UntranslatedKeyString:
                        {
                            try
                            {
                                long int4 = Convert.ToInt64(val);
                                _ourPersonnelObject.Int4 = int4;
                                textBoxInt4.Text = val;
                            }
                            catch (Exception)
                            {
                                string msg = string.Format(Properties.Resources.ValueNotInt, _Int4UntranslatedKeyString, val);
                                _errorDialog.AddError(msg, string.Empty);
                                _foundError = true;
                            }
                        }
                        break;

                    // Int5 uses the same 64-bit parsing as Int1.
                    case _Int5UntranslatedKeyString:
                        {
                            try
                            {
                                long int5 = Convert.ToInt64(val);
                                _ourPersonnelObject.Int5 = int5;
                                textBoxInt5.Text = val;
                            }
                            catch (Exception)
                            {
                                string msg = string.Format(Properties.Resources.ValueNotInt, _Int5UntranslatedKeyString, val);
                                _errorDialog.AddError(msg, string.Empty);
                                _foundError = true;
                            }
                        }
                        break;

                    // Int6 adds a uniqueness test, and it runs on the raw text before conversion.
                    // A value the validator rejects is reported as not unique. A value it accepts
                    // is then converted, and a conversion failure is reported as not an integer.
                    case _Int6UntranslatedKeyString:
                        {
                            try
                            {
                                // The validator receives the string val, not a parsed long, along
                                // with this record's ObjectID and PartitionID.
                                if (_ourPersonnelObject.ValidateInt6UniqueValue(val, _ourPersonnelObject.ObjectID, _ourPersonnelObject.PartitionID))
                                {
                                    long int6 = Convert.ToInt64(val);
                                    _ourPersonnelObject.Int6 = int6;
                                    // As with the other integer fields, the box shows the text
                                    // exactly as it was entered.
                                    textBoxInt6.Text = val;
                                }
                                else
                                {
                                    string msg = string.Format(Properties.Resources.ValueNotUnique, _Int6UntranslatedKeyString, val);
                                    _errorDialog.AddError(msg, string.Empty);
                                    _foundError = true;
                                }
                            }
                            catch (Exception)
                            {
                                string msg = string.Format(Properties.Resources.ValueNotInt, _Int6UntranslatedKeyString, val);
                                _errorDialog.AddError(msg, string.Empty);
                                _foundError = true;
                            }
                        }
                        break;

                    // Int7 through Int9 use the plain 64-bit parsing with no uniqueness check.
                    case _Int7UntranslatedKeyString:
                        {
                            try
                            {
                                long int7 = Convert.ToInt64(val);
                                _ourPersonnelObject.Int7 = int7;
                                textBoxInt7.Text = val;
                            }
                            catch (Exception)
                            {
                                string msg = string.Format(Properties.Resources.ValueNotInt, _Int7UntranslatedKeyString, val);
                                _errorDialog.AddError(msg, string.Empty);
                                _foundError = true;
                            }
                        }
                        break;

                    case _Int8UntranslatedKeyString:
                        {
                            try
                            {
                                // Int8 uses the plain 64-bit parsing.
                                long int8 = Convert.ToInt64(val);
                                _ourPersonnelObject.Int8 = int8;
                                textBoxInt8.Text = val;
                            }
                            catch (Exception)
                            {
                                string msg = string.Format(Properties.Resources.ValueNotInt, _Int8UntranslatedKeyString, val);
                                _errorDialog.AddError(msg, string.Empty);
                                _foundError = true;
                            }
                        }
                        break;

                    case _Int9UntranslatedKeyString:
                        {
                            try
                            {
                                // Int9 uses the plain 64-bit parsing.
                                long int9 = Convert.ToInt64(val);
                                _ourPersonnelObject.Int9 = int9;
                                textBoxInt9.Text = val;
                            }
                            catch (Exception)
                            {
                                string msg = string.Format(Properties.Resources.ValueNotInt, _Int9UntranslatedKeyString, val);
                                _errorDialog.AddError(msg, string.Empty);
                                _foundError = true;
                            }
                        }
                        break;

                    // Date fields are parsed with Convert.ToDateTime, which reads the text by the
                    // current culture's conventions. The same digits can therefore be read as a
                    // different day and month on machines with different regional settings. An
                    // empty or unparsable value throws and is reported as ValueNotDateTime.
                    case _Date1UntranslatedKeyString:
                        {
                            try
                            {
                                DateTime date = Convert.ToDateTime(val);
                                // Only the calendar day is stored on the object: .Date drops any
                                // time of day. An entry carrying 14:30 is kept as midnight of that
                                // day.
                                _ourPersonnelObject.Date1 = date.Date;
                                // The picker receives the full parsed value. The custom format set
                                // next shows only the date part, so the time portion is not
                                // visible.
                                dateTimePickerDate1.Value = date;
                                // Format must be Custom for CustomFormat to take effect. Setting
                                // both here makes the picker show the short date pattern of
                                // Application.CurrentCulture.
                                dateTimePickerDate1.Format = DateTimePickerFormat.Custom;
                                dateTimePickerDate1.CustomFormat = Application.CurrentCulture.DateTimeFormat.ShortDatePattern;
                            }
                            catch (Exception)
                            {
                                string msg = string.Format(Properties.Resources.ValueNotDateTime, _Date1UntranslatedKeyString, val);
                                _errorDialog.AddError(msg, string.Empty);
                                _foundError = true;
                            }
                        }
                        break;

                    // Date2 follows the same parse, truncate and display steps as Date1.
                    case _Date2UntranslatedKeyString:
                        {
                            try
                            {
                                DateTime date = Convert.ToDateTime(val);
                                _ourPersonnelObject.Date2 = date.Date;
                                dateTimePickerDate2.Value = date;
                                dateTimePickerDate2.Format = DateTimePickerFormat.Custom;
                                dateTimePickerDate2.CustomFormat = Application.CurrentCulture.DateTimeFormat.ShortDatePattern;
                            }
                            catch (Exception)
                            {
                                string msg = string.Format(Properties.Resources.ValueNotDateTime, _Date2UntranslatedKeyString, val);
                                _errorDialog.AddError(msg, string.Empty);
                                _foundError = true;
                            }
                        }
                        break;

                    // Date3 follows the same parse, truncate and display steps as Date1.
                    case _Date3UntranslatedKeyString:
                        {
                            try
                            {
                                DateTime date = Convert.ToDateTime(val);
                                _ourPersonnelObject.Date3 = date.Date;
                                dateTimePickerDate3.Value = date;
                                dateTimePickerDate3.Format = DateTimePickerFormat.Custom;
                                dateTimePickerDate3.CustomFormat = Application.CurrentCulture.DateTimeFormat.ShortDatePattern;
                            }
                            catch (Exception)
                            {
                                string msg = string.Format(Properties.Resources.ValueNotDateTime, _Date3UntranslatedKeyString, val);
                                _errorDialog.AddError(msg, string.Empty);
                                _foundError = true;
                            }
                        }
                        break;

                    // Date4 follows the same parse, truncate and display steps as Date1.
                    case _Date4UntranslatedKeyString:
                        {
                            try
                            {
                                DateTime date = Convert.ToDateTime(val);
                                _ourPersonnelObject.Date4 = date.Date;
                                dateTimePickerDate4.Value = date;
                                dateTimePickerDate4.Format = DateTimePickerFormat.Custom;
                                dateTimePickerDate4.CustomFormat = Application.CurrentCulture.DateTimeFormat.ShortDatePattern;
                            }
                            catch (Exception)
                            {
                                string msg = string.Format(Properties.Resources.ValueNotDateTime, _Date4UntranslatedKeyString, val);
                                _errorDialog.AddError(msg, string.Empty);
                                _foundError = true;
                            }
                        }
                        break;

                    // The personnel identifier belongs to the credential, not to the personnel
                    // object. It is parsed as a 32-bit int, so anything beyond plus or minus about
                    // 2.1 billion overflows and is reported as not an integer.
                    case _PersonnelIdentifierUntranslatedKeyString:
                        {
                            try
                            {
                                int personnelIdentifier = Convert.ToInt32(val);
                                card.PersonnelIdentifier = personnelIdentifier;
                                // The box gets the raw text, so "007" is stored as 7 but displayed
                                // as "007". The organizational fields below differ by displaying
                                // the reformatted number.
                                textBoxPersonnelIdentifier.Text = val;
                            }
                            catch (Exception)
                            {
                                string msg = string.Format(Properties.Resources.ValueNotInt, _PersonnelIdentifierUntranslatedKeyString, val);
                                _errorDialog.AddError(msg, string.Empty);
                                _foundError = true;
                            }
                        }
                        break;

                    // Last name is the one required field. An empty value is an error rather than
                    // a clear, so the existing last name can never be blanked through enrollment.
                    // The limit is 63 characters, not the 150 used for text fields.
                    case _LastNameUntranslatedKeyString:
                        {
                            if (!string.IsNullOrEmpty(val))
                            {
                                // The limit is inclusive, as with the text fields. 63 characters
                                // are accepted and 64 are reported.
                                if (val.Length <= 63)
                                {
                                    _ourPersonnelObject.LastName = val;
                                    textBoxLastName.Text = val;
                                }
                                else
                                {
                                    string msg = string.Format(Properties.Resources.TextValueTooLong, _LastNameUntranslatedKeyString, val, 63);
                                    _errorDialog.AddError(msg, string.Empty);
                                    _foundError = true;
                                }
                            }
                            else
                            {
                                // LastNameMissing is used as is, with no format arguments.
                                string msg = Properties.Resources.LastNameMissing;
                                _errorDialog.AddError(msg, string.Empty);
                                _foundError = true;
                            }
                        }
                        break;

                    // Middle name allows clearing. An empty value blanks both the object and the
                    // box, and a non-empty one is limited to 63 characters.
                    case _MiddleNameUntranslatedKeyString:
                        {
                            if (!string.IsNullOrEmpty(val))
                            {
                                if (val.Length <= 63)
                                {
                                    _ourPersonnelObject.MiddleName = val;
                                    textBoxMiddleName.Text = val;
                                }
                                else
                                {
                                    string msg = string.Format(Properties.Resources.TextValueTooLong, _MiddleNameUntranslatedKeyString, val, 63);
                                    _errorDialog.AddError(msg, string.Empty);
                                    _foundError = true;
                                }
                            }
                            else
                            {
                                _ourPersonnelObject.MiddleName = string.Empty;
                                textBoxMiddleName.Text = string.Empty;
                            }
                        }
                        break;

                    // First name has the same optional, 63-character handling as middle name.
                    case _FirstNameUntranslatedKeyString:
                        {
                            if (!string.IsNullOrEmpty(val))
                            {
                                if (val.Length <= 63)
                                {
                                    _ourPersonnelObject.FirstName = val;
                                    textBoxFirstName.Text = val;
                                }
                                else
                                {
                                    string msg = string.Format(Properties.Resources.TextValueTooLong, _FirstNameUntranslatedKeyString, val, 63);
                                    _errorDialog.AddError(msg, string.Empty);
                                    _foundError = true;
                                }
                            }
                            else
                            {
                                _ourPersonnelObject.FirstName = string.Empty;
                                textBoxFirstName.Text = string.Empty;
                            }
                        }
                        break;

                    // The personnel type is given by name and resolved to an object on the server.
                    // The key of the found object, not the name text, is what gets stored.
                    case _PersonnelTypeUntranslatedKeyString:
                        {
                            // This break leaves the whole switch. An empty type name changes
                            // nothing and reports nothing.
                            if (string.IsNullOrEmpty(val)) break;

                            // The lookup uses a parameter placeholder: the name is passed
                            // separately in the object array, not inserted into the query text.
                            string name = "Name = ?";
                            // The as cast turns any result that is not a PersonnelType into null,
                            // and a null result is reported as an unknown type name below.
                            PersonnelType type = ClientServerConnection.Instance.FindObject(typeof(PersonnelType), name, new object[] { val }) as PersonnelType;
                            if (type != null)
                            {
                                // A type that is found but whose ObjectKey is null is skipped
                                // without an error message.
                                if (type.ObjectKey != null)
                                {
                                    // The object and the selection control both receive the same
                                    // key, so the control shows the chosen type.
                                    _ourPersonnelObject.PersonnelType = type.ObjectKey;
                                    selectionControlPersonnelType.Value = type.ObjectKey;
                                }
                            }
                            else
                            {
                                string msg = string.Format(Properties.Resources.UnableToFindPersonnelTypeIDWithEnrollValue, val);
                                _errorDialog.AddError(msg, string.Empty);
                                _foundError = true;
                            }
                        }
                        break;

                    // Organizational category is a 32-bit int on the credential. An empty value is
                    // skipped without error, unlike the organizational identifier below, where an
                    // empty value fails conversion and is reported.
                    case _OrganizationalCategoryUntranslatedKeyString:
                        {
                            if (string.IsNullOrEmpty(val)) break;

                            try
                            {
                                int organizationalCategory = Convert.ToInt32(val);
                                card.OrganizationalCategory = organizationalCategory;
                                // The box shows the parsed number re-rendered by ToString. An
                                // entry "007" is stored as 7 and displayed as "7".
                                textBoxOrganizationalCategory.Text = organizationalCategory.ToString();
                            }
                            catch (Exception)
                            {
                                string msg = string.Format(Properties.Resources.ValueNotInt, _OrganizationalCategoryUntranslatedKeyString, val);
                                _errorDialog.AddError(msg, string.Empty);
                                _foundError = true;
                            }
                        }
                        break;

                    // No empty check guards this case, so "Key&gt;" throws in Convert.ToInt32 and
                    // is reported as not an integer.
                    case _OrganizationIdentifierUntranslatedKeyString:
                        {
                            try
                            {
                                int organizationalIdentifier = Convert.ToInt32(val);
                                card.OrganizationalIdentifier = organizationalIdentifier;
                                // As with the category, the number is redisplayed from the parsed
                                // int rather than from the raw text.
                                textBoxOrganizationalIdentifier.Text = organizationalIdentifier.ToString();
                            }
                            catch (Exception)
                            {
                                string msg = string.Format(Properties.Resources.ValueNotInt, _OrganizationIdentifierUntranslatedKeyString, val);
                                _errorDialog.AddError(msg, string.Empty);
                                _foundError = true;
                            }
                        }
                        break;

                    // Association category follows the organizational identifier's handling: a
                    // 32-bit parse, with the reformatted number shown in its box.
                    case _AssociationCategoryUntranslatedKeyString:
                        {
                            try
                            {
                                int associationCategory = Convert.ToInt32(val);
                                card.AssociationCategory = associationCategory;
                                textBoxAssociationCategory.Text = associationCategory.ToString();
                            }
                            catch (Exception)
                            {
                                string msg = string.Format(Properties.Resources.ValueNotInt, _AssociationCategoryUntranslatedKeyString, val);
                                _errorDialog.AddError(msg, string.Empty);
                                _foundError = true;
                            }
                        }
                        break;

                    // The credential fields from here on are written only to card. No control on
                    // this form is updated for them, so the change shows only through the
                    // credential itself.
                    case _FacilityCodeUntranslatedKeyString:
                        {
                            try
                            {
                                int facilityCode = Convert.ToInt32(val);
                                card.FacilityCode = facilityCode;
                            }
                            catch (Exception)
                            {
                                string msg = string.Format(Properties.Resources.ValueNotInt, _FacilityCodeUntranslatedKeyString, val);
                                _errorDialog.AddError(msg, string.Empty);
                                _foundError = true;
                            }
                        }
                        break;

                    // Issue code is parsed as a 16-bit short, so only -32768 to 32767 are
                    // accepted. An entry of "40000" overflows and is reported as not an integer.
                    case _IssueCodeUntranslatedKeyString:
                        {
                            try
                            {
                                short issueCodeing = Convert.ToInt16(val);
                                card.IssueCode = issueCodeing;
                            }
                            catch (Exception)
                            {
                                string msg = string.Format(Properties.Resources.ValueNotInt, _IssueCodeUntranslatedKeyString, val);
                                _errorDialog.AddError(msg, string.Empty);
                                _foundError = true;
                            }
                        }
                        break;

                    // Agency code is a 32-bit int written only to the credential.
                    case _AgencyCodeUntranslatedKeyString:
                        {
                            try
                            {
                                int agencyCode = Convert.ToInt32(val);
                                card.AgencyCode = agencyCode;
                            }
                            catch (Exception)
                            {
                                string msg = string.Format(Properties.Resources.ValueNotInt, _AgencyCodeUntranslatedKeyString, val);
                                _errorDialog.AddError(msg, string.Empty);
                                _foundError = true;
                            }
                        }
                        break;

                    // System code is a 32-bit int written only to the credential.
                    case _SystemCodeUntranslatedKeyString:
                        {
                            try
                            {
                                int systemCode = Convert.ToInt32(val);
                                card.SystemCode = systemCode;
                            }
                            catch (Exception)
                            {
                                string msg = string.Format(Properties.Resources.ValueNotInt, _SystemCodeUntranslatedKeyString, val);
                                _errorDialog.AddError(msg, string.Empty);
                                _foundError = true;
                            }
                        }
                        break;

                    // Credential series is a 32-bit int written only to the credential.
                    case _CredentialSeriesUntranslatedKeyString:
                        {
                            try
                            {
                                int credentialSeries = Convert.ToInt32(val);
                                card.CredentialSeries = credentialSeries;
                            }
                            catch (Exception)
                            {
                                string msg = string.Format(Properties.Resources.ValueNotInt, _CredentialSeriesUntranslatedKeyString, val);
                                _errorDialog.AddError(msg, string.Empty);
                                _foundError = true;
                            }
                        }
                        break;

                    // Credential issue is a 32-bit int written only to the credential.
                    case _CredentialIssueUntranslatedKeyString:
                        {
                            try
                            {
                                int credentialIssue = Convert.ToInt32(val);
                                card.CredentialIssue = credentialIssue;
                            }
                            catch (Exception)
                            {
                                string msg = string.Format(Properties.Resources.ValueNotInt, _CredentialIssueUntranslatedKeyString, val);
                                _errorDialog.AddError(msg, string.Empty);
                                _foundError = true;
                            }
                        }
                        break;

                    // HMAC is parsed as a decimal 32-bit integer, so the text must be a plain
                    // base-10 number within int range.
                    case _HMACUntranslatedKeyString:
                        {
                            try
                            {
                                int hmac = Convert.ToInt32(val);
                                card.HMAC = hmac;
                            }
                            catch (Exception)
                            {
                                string msg = string.Format(Properties.Resources.ValueNotInt, _HMACUntranslatedKeyString, val);
                                _errorDialog.AddError(msg, string.Empty);
                                _foundError = true;
                            }
                        }
                        break;

                    // The activation time keeps its full date and time, unlike the personnel Date
                    // fields, which are truncated to the day. Parsing depends on the current
                    // culture.
                    case _ActivationDateTimeUntranslatedKeyString:
                        {
                            try
                            {
                                DateTime activationDateTime = Convert.ToDateTime(val);
                                card.ActivationDateTime = activationDateTime;
                            }
                            catch (Exception)
                            {
                                string msg = string.Format(Properties.Resources.ValueNotDateTime, _ActivationDateTimeUntranslatedKeyString, val);
                                _errorDialog.AddError(msg, string.Empty);
                                _foundError = true;
                            }
                        }
                        break;

                    // The expiration time is parsed and stored the same way as the activation
                    // time, with no check against it.
                    case _ExpirationDateTimeUntranslatedKeyString:
                        {
                            try
                            {
                                DateTime expirationDateTime = Convert.ToDateTime(val);
                                card.ExpirationDateTime = expirationDateTime;
                            }
                            catch (Exception)
                            {
                                string msg = string.Format(Properties.Resources.ValueNotDateTime, _ExpirationDateTimeUntranslatedKeyString, val);
                                _errorDialog.AddError(msg, string.Empty);
                                _foundError = true;
                            }
                        }
                        break;

                    // Card integers are 64-bit values on the credential, with the same parsing
                    // rules as the personnel Int fields.
                    case _CardInt1UntranslatedKeyString:
                        {
                            try
                            {
                                long cardInt1 = Convert.ToInt64(val);
                                card.CardInt1 = cardInt1;
                            }
                            catch (Exception)
                            {
                                string msg = string.Format(Properties.Resources.ValueNotInt, _CardInt1UntranslatedKeyString, val);
                                _errorDialog.AddError(msg, string.Empty);
                                _foundError = true;
                            }
                        }
                        break;

                    // CardInt2 is a 64-bit value written only to the credential.
                    case _CardInt2UntranslatedKeyString:
                        {
                            try
                            {
                                long cardInt2 = Convert.ToInt64(val);
                                card.CardInt2 = cardInt2;
                            }
                            catch (Exception)
                            {
                                string msg = string.Format(Properties.Resources.ValueNotInt, _CardInt2UntranslatedKeyString, val);
                                _errorDialog.AddError(msg, string.Empty);
                                _foundError = true;
                            }
                        }
                        break;

                    // CardInt3 is a 64-bit value written only to the credential.
                    case _CardInt3UntranslatedKeyString:
                        {
                            try
                            {
                                long cardInt3 = Convert.ToInt64(val);
                                card.CardInt3 = cardInt3;
                            }
                            catch (Exception)
                            {
                                string msg = string.Format(Properties.Resources.ValueNotInt, _CardInt3UntranslatedKeyString, val);
                                _errorDialog.AddError(msg, string.Empty);
                                _foundError = true;
                            }
                        }
                        break;

                    // CardInt4 is a 64-bit value written only to the credential.
                    case _CardInt4UntranslatedKeyString:
                        {
                            try
                            {
                                long cardInt4 = Convert.ToInt64(val);
                                card.CardInt4 = cardInt4;
                            }
                            catch (Exception)
                            {
                                string msg = string.Format(Properties.Resources.ValueNotInt, _CardInt4UntranslatedKeyString, val);
                                _errorDialog.AddError(msg, string.Empty);
                                _foundError = true;
                            }
                        }
                        break;

                    // The card number must be a non-negative whole number that fits in 64 bits
                    // unsigned, from 0 to 18446744073709551615. A leading minus sign throws
                    // OverflowException, which is reported like any other conversion failure.
                    case _CardNumberUntranslatedKeyString:
                        {
                            try
                            {
                                // The ulong result widens to decimal without loss, since decimal
                                // holds every ulong value exactly.
                                decimal cardNumber = Convert.ToUInt64(val, System.Globalization.CultureInfo.CurrentCulture);
                                // The credential is updated before either grid cell, so it already
                                // holds the new number when the grid writes run.
                                card.CardNumber = cardNumber;
                                // rowIndex must address this card's row in both dgvBadgingCards
                                // and dgvCards. The same index is used for each grid, and each
                                // cell gets the raw text.
                                dgvBadgingCards.Rows[rowIndex].Cells[_colBadgesCardNumber].Value = val;
                                dgvCards.Rows[rowIndex].Cells[_colCardsCardNumber].Value = val;
                            }
                            catch (Exception)
                            {
                                string msg = string.Format(Properties.Resources.ValueNotInt, _CardNumberUntranslatedKeyString, val);
                                _errorDialog.AddError(msg, string.Empty);
                                _foundError = true;
                            }
                        }
                        break;

                    // If val is not one of the above cases then it can be a udf. 
                    // In such case its key will be contained in _ourPersonnelObject or in card.
                    // In this case, 
                    // - If we find key in _ourPersonnelObject.Property then set the value 
                    //   of this key in _ourPersonnelObject.Property are updated as well.
                    // - If we find key in card.Property then set the value of this key 
                    //   in card.Property are updated as well.
                    default:
                        {
                            // typeVal ends up as the runtime type of the property's current value.
                            // It decides how val is converted. isCredential records whether that
                            // property lives on card or on the personnel object.
                            Type typeVal = null;
                            bool isCredential = false;

                            // The personnel object is searched first. A key that exists in both
                            // collections is therefore treated as a personnel property, and card
                            // is never consulted for it.
                            if (_ourPersonnelObject.Property.Contains(key))
                            {
                                try
                                {
                                    // Calling GetType on a null current value throws. The empty
                                    // catch swallows that and leaves typeVal null, which later
                                    // sends the entry to the unrecognized-key report.
                                    typeVal = _ourPersonnelObject.Property[key].GetType();
                                    isCredential = false;
                                }
                                catch
                                {
                                }
                            }
                            else if (card.Property.Contains(key))
                            {
                                try
                                {
                                    // The credential's value is typed the same way, and a null
                                    // value there likewise leaves typeVal null.
                                    typeVal = card.Property[key].GetType();
                                    isCredential = true;
                                }
                                catch
                                {
                                }
                            }
                            else
                            {
                                // A key that matches no fixed case and neither Property collection
                                // is reported by name. The break leaves the switch at once.
                                string msg = string.Format(Properties.Resources.UnrecognizedEnrollmentKey, key);
                                _errorDialog.AddError(msg, string.Empty);
                                _foundError = true;
                                break;
                            }

                            // typeVal is non-null only when the key was found and its current
                            // value could be typed.
                            if (typeVal != null)
                            {
                                Control c = null;
                                // The list is scanned in order and the first control whose name
                                // matches wins. Every element is read as a Control.
                                foreach (Control ctrl in udfCtrls)
                                {
                                    // The control's name must be "udf" followed by the exact key,
                                    // matched case-sensitively. For a key "Badge", the control
                                    // must be named "udfBadge".
                                    if (ctrl.Name == "udf" + key)
                                    {
                                        c = ctrl;
                                        break;
                                    }
                                }

                                // A property with no matching control is reported as an
                                // unrecognized key, even though the property itself exists.
                                // Nothing is written in that case.
                                if (c == null)
                                {
                                    string msg = string.Format(Properties.Resources.UnrecognizedEnrollmentKey, key);
                                    _errorDialog.AddError(msg, string.Empty);
                                    _foundError = true;
                                    break;
                                }
                                else
                                {
                                    // Types are compared for exact equality, so each branch
                                    // matches only that precise runtime type. Any subclass of
                                    // RuntimeEnum is the only type matched by inheritance, through
                                    // IsSubclassOf.
                                    if (typeVal == typeof(string))
                                    {
                                        // Only a non-empty string is applied here. Strings are
                                        // held to the same 150-character limit as the fixed text
                                        // fields.
                                        if (!string.IsNullOrEmpty(val))
                                        {
                                            if (val.Length <= 150)
                                            {
                                                try
                                                {
                                                    // The new value goes back to whichever collection
                                                    // the key was found in, so the property never moves
                                                    // between card and the personnel object.
                                                    if (isCredential)
                                                        card.Property[key] = val;
                                                    else
                                                        _ourPersonnelObject.Property[key] = val;

                                                    // The control is updated only after the property
                                                    // assignment succeeds. An exception from the setter
                                                    // therefore leaves the control unchanged.
                                                    c.Text = val;
                                                }
                                                catch (Exception)
                                                {
                                                    string msg = string.Format(Properties.Resources.TextValueTooLong, key, val, 150);
                                                    _errorDialog.AddError(msg, string.Empty);
                                                    _foundError = true;

                                                }
                                            }
                                            else
                                            {
                                                string msg = string.Format(Properties.Resources.TextValueTooLong, key, val, 150);
                                                _errorDialog.AddError(msg, string.Empty);
                                                _foundError = true;
                                            }
                                        }
                                    }
                                    else if (typeVal == typeof(long))
                                    {
                                        // A long property is parsed with the same 64-bit rules as
                                        // the Int fields. The boxed long is stored, so the
                                        // property keeps its type.
                                        long resultValue = 0;
                                        try
                                        {
                                            resultValue = Convert.ToInt64(val);
                                            if (isCredential)
                                                card.Property[key] = resultValue;
                                            else
                                                _ourPersonnelObject.Property[key] = resultValue;

                                            // The control shows the raw text rather than the
                                            // parsed number.
                                            c.Text = val;
                                        }
                                        catch (Exception)
                                        {
                                            string msg = string.Format(Properties.Resources.ValueNotInt
                                                , key, val);
                                            _errorDialog.AddError(msg, string.Empty);
                                            _foundError = true;
                                        }
                                    }
                                    else if (typeVal == typeof(int))
                                    {
                                        // An int property needs a 32-bit value. For example,
                                        // "3000000000" is within long range but overflows int here
                                        // and is reported.
                                        int resultValue = 0;
                                        try
                                        {
                                            resultValue = Convert.ToInt32(val);
                                            if (isCredential)
                                                card.Property[key] = resultValue;
                                            else
                                                _ourPersonnelObject.Property[key] = resultValue;

                                            c.Text = val;
                                        }
                                        catch (Exception)
                                        {
                                            string msg = string.Format(Properties.Resources.ValueNotInt
                                                , key, val);
                                            _errorDialog.AddError(msg, string.Empty);
                                            _foundError = true;
                                        }
                                    }
                                    else if (typeVal == typeof(short))
                                    {
                                        // A short property accepts only -32768 to 32767, the same
                                        // range as the issue code.
                                        short resultValue = 0;
                                        try
                                        {
                                            resultValue = Convert.ToInt16(val);
                                            if (isCredential)
                                                card.Property[key] = resultValue;
                                            else
                                                _ourPersonnelObject.Property[key] = resultValue;

                                            c.Text = val;
                                        }
                                        catch (Exception)
                                        {
                                            string msg = string.Format(Properties.Resources.ValueNotInt, key, val);
                                            _errorDialog.AddError(msg, string.Empty);
                                            _foundError = true;
                                        }
                                    }
                                    else if (typeVal == typeof(bool))
                                    {
                                        // A boolean property is shown through the framework's own
                                        // CheckBox type rather than through Text. Its control must
                                        // be that type so Checked can be set.
                                        bool resultValue = false;
                                        try
                                        {
                                            // The same parsing rule applies as for the Logical
                                            // fields: "True" or "False" in any case, and anything
                                            // else throws.
                                            resultValue = Convert.ToBoolean(val);
                                            if (isCredential)
                                                card.Property[key] = resultValue;
                                            else
                                                _ourPersonnelObject.Property[key] = resultValue;

                                            LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox box = null;

                                            box = c as LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox;
                                            box.Checked = resultValue;
                                        }
                                        catch (Exception)
                                        {
                                            string msg = string.Format(Properties.Resources.ValueNotBoolean, key, val);
                                            _errorDialog.AddError(msg, string.Empty);
                                            _foundError = true;
                                        }
                                    }
                                    else if (typeVal == typeof(DateTime))
                                    {
                                        // The DateTime.Now starting value is always replaced by
                                        // the parsed one or abandoned in the catch, so it is never
                                        // stored. The full date and time is kept, with no
                                        // truncation to the day.
                                        DateTime resultValue = DateTime.Now;
                                        try
                                        {
                                            resultValue = Convert.ToDateTime(val);
                                            if (isCredential)
                                                card.Property[key] = resultValue;
                                            else
                                                _ourPersonnelObject.Property[key] = resultValue;

                                            c.Text = val;
                                        }
                                        catch (Exception)
                                        {
                                            string msg = string.Format(Properties.Resources.ValueNotDateTime, key, val);
                                            _errorDialog.AddError(msg, string.Empty);
                                            _foundError = true;
                                        }
                                    }
                                    else if (typeVal == typeof(decimal))
                                    {
                                        // A decimal property is parsed with the current culture,
                                        // so the decimal separator depends on the machine. "1,5"
                                        // can parse as one and a half on a culture that uses a
                                        // comma but fail on one that uses a period.
                                        decimal resultValue = 0;
                                        try
                                        {
                                            // Failures are reported with the ValueNotInt message,
                                            // the same one used by the integer branches.
                                            resultValue = Convert.ToDecimal(val, System.Globalization.CultureInfo.CurrentCulture);
                                            if (isCredential)
                                                card.Property[key] = resultValue;
                                            else
                                                _ourPersonnelObject.Property[key] = resultValue;

                                            c.Text = val;
                                        }
                                        catch (Exception)
                                        {
                                            string msg = string.Format(Properties.Resources.ValueNotInt, key, val);
                                            _errorDialog.AddError(msg, string.Empty);
                                            _foundError = true;
                                        }
                                    }
                                    else if (typeVal.IsSubclassOf(typeof(RuntimeEnum)))
                                    {
                                        try
                                        {
                                            if (isCredential)
                                                card[key] = val;
                                            else
                                                _ourPersonnelObject[key] = val;

                                            c.Text = val;
                                        }
                                        catch (Exception e)
                                        {
                                            // This message names only the key. The exception's
                                            // text is appended directly after it with no
                                            // separator, so the dialog shows both in one string.
                                            string msg = string.Format(Properties.Resources.UnrecognizedEnrollmentValue, key);
                                            _errorDialog.AddError(msg + e.Message, string.Empty);
                                            _foundError = true;
                                        }
                                    }
                                    else
                                    {
                                        // Found properties whose value type matches none of the
                                        // branches above are reported as unrecognized keys, and
                                        // nothing is written.
                                        string msg = string.Format(Properties.Resources.UnrecognizedEnrollmentKey, key);
                                        _errorDialog.AddError(msg, string.Empty);
                                        _foundError = true;
                                    }
                                }
                            }
                            else
                            {
                                // This branch is reached when the key exists in a collection but
                                // reading or typing its current value failed. It is reported the
                                // same way as a key that does not exist.
                                string msg = string.Format(Properties.Resources.UnrecognizedEnrollmentKey, key);
                                _errorDialog.AddError(msg, string.Empty);
                                _foundError = true;
                                break;
                            }

                            // Ends the default case for the paths that did not already break out
                            // above.
                            break;
                        }
                }
            }
        }
    }
}
