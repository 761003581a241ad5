using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Text;

namespace LanneDex.CrossFire.Common.DataServiceLayer
{
    /// <summary>
    /// Encapsulates all relevant information and provides handling methods for working with
    /// ASCII stream controls.
    /// </summary>
    public class ASCIIDisplay
    {
        /// <summary>
        /// Internal control char mapping dictionary
        /// </summary>
        private readonly static Dictionary<byte, string> _controlCharMap = new Dictionary<byte, string>();

        /// <summary>
        /// Internal Encoding objects
        /// </summary>
        private readonly static ASCIIEncoding _encoding = new ASCIIEncoding();

        /// <summary>
        /// Internal open <seealso cref="Char"/>
        /// </summary>
        private char _openChar;

        /// <summary>
        /// Internal Close <seealso cref="Char"/>
        /// </summary>
        private char _closeChar;

        /// <summary>
        /// The acutal data encapsulated by the display
        /// </summary>
        private StringBuilder _dataContent = new StringBuilder();

        /// <summary>
        /// Display output of data string encapsulated.
        /// </summary>
        private StringBuilder _displayContent = new StringBuilder();

        /// <summary>
        /// Default Contructor
        /// </summary>
        public ASCIIDisplay(KeyboardType keyboardType)
        {
            // The map is static but filled by every constructor; rewriting the same keys with the
            // same names keeps it unchanged. Concurrent construction writes to a shared Dictionary
            // without a lock.
            _controlCharMap[0x0] = "NULL";
            _controlCharMap[0x01] = "SOH";
            _controlCharMap[0x02] = "STX";
            _controlCharMap[0x03] = "ETX";
            _controlCharMap[0x04] = "EOT";
            _controlCharMap[0x05] = "ENQ";
            _controlCharMap[0x06] = "ACK";
            _controlCharMap[0x07] = "BEL";
            _controlCharMap[0x08] = "BS";
            _controlCharMap[0x09] = "TAB";
            _controlCharMap[0x0A] = "LF";
            _controlCharMap[0x0B] = "VT";
            _controlCharMap[0x0C] = "FF";
            _controlCharMap[0x0D] = "CR";
            _controlCharMap[0x0E] = "SO";
            _controlCharMap[0x0F] = "SI";
            _controlCharMap[0x10] = "DLE";
            _controlCharMap[0x11] = "DC1";
            _controlCharMap[0x12] = "DC2";
            _controlCharMap[0x13] = "DC3";
            _controlCharMap[0x14] = "DC4";
            _controlCharMap[0x15] = "NAK";
            _controlCharMap[0x16] = "SYN";
            _controlCharMap[0x17] = "ETB";
            _controlCharMap[0x18] = "CAN";
            _controlCharMap[0x19] = "EM";
            _controlCharMap[0x1A] = "SUB";
            _controlCharMap[0x1B] = "ESC";
            _controlCharMap[0x1C] = "FS";
            _controlCharMap[0x1D] = "GS";
            _controlCharMap[0x1E] = "RS";
            _controlCharMap[0x1F] = "US";
            // Space is mapped too, so a plain space is shown as a bracketed name and not as a
            // blank.
            _controlCharMap[0x20] = "SPACE";
            _controlCharMap[0x7F] = "DEL";

            // Any other keyboard type leaves both delimiters as the char default of zero.
            if (keyboardType == KeyboardType.Normal)
            {
                _openChar = '<';
                _closeChar = '>';
            }
            else if (keyboardType == KeyboardType.Action)
            {
                _openChar = '[';
                _closeChar = ']';
            }
        }

        /// <summary>
        /// Handles only string input does not provides support for control chars in the input
        /// </summary>
        /// <param name="value">
        /// String representation
        /// </param>
        public void Add(string value)
        {
            if (value != null)
            {
                foreach (char temp in value)
                {
                    char[] tempArray = new char[] { temp };
                    // ASCIIEncoding turns a non-ASCII character into one replacement byte, which
                    // is not a map key, so the original character is still shown.
                    byte[] tempByte = _encoding.GetBytes(tempArray);
                    foreach (byte tb in tempByte)
                    {
                        if (_controlCharMap.Keys.Contains(tb))
                        {
                            // For example a carriage return is shown as "<CR>" on a Normal
                            // keyboard.
                            _displayContent.Append(_openChar.ToString() + _controlCharMap[tb] + _closeChar.ToString());
                        }
                        else
                        {
                            _displayContent.Append(temp);
                        }
                    }
                }

                // The data copy keeps the raw characters, so it and the display copy differ in
                // length whenever a control character is present.
                _dataContent.Append(value);
            }
        }


        /// <summary>
        /// Takes a string and converters it to a Collection of string that represents the input
        /// string as a collection of the individual characters of the string.
        /// 
        /// In addition it also enables control char mapping support for Normal and Action keyboards.
        /// For example:
        /// Normal Keyboard: < will be mapped to open character to enable control char mapping.
        /// Similarly, > will be using as close character.
        /// <ENTER> --> 0x0D
        /// Action Keyboard: [ will be use as open character and ]] will be mappped to close character.For example:
        /// [ENTAR] --> 0x0D
        /// </summary>
        /// <param name="value">
        /// The original string to convert to Collection of individual character representatin
        /// </param>
        /// <returns>Collection of individual characters</returns>
        public Collection<string> GetCollection(string value)
        {
            Collection<string> tempCollection = new Collection<string>();

            if (value != null)
            {
                for (int i = 0; i < value.Length; i++)
                {
                    if (value[i] == _openChar)
                    {
                        // Searching from i finds the first close character after this open one;
                        // nesting is not handled.
                        int closeIndex = value.IndexOf(_closeChar, i);
                        // A missing close character gives -1 and falls through to per-character
                        // handling.
                        if (closeIndex > 0)
                        {
                            string tempText = value.Substring(i + 1, closeIndex - (i + 1));
                            // Placeholder and hex tokens are kept whole so later steps can pass
                            // them through without mapping each letter.
                            if (tempText.Contains("EVENT_NAME") ||
                                tempText.Contains("EVENT_TRIGGER_NAME") ||
                                tempText.Contains("VARIABLE_1") ||
                                tempText.Contains("VARIABLE_2") ||
                                tempText.Contains("HEX:"))
                            {
                                tempCollection.Add(_openChar.ToString() + tempText + _closeChar.ToString());
                                // The loop increment then moves just past the close character.
                                i = closeIndex;
                                continue;
                            }
                        }
                    }

                    /*
                     * If it is not a special string then break down on per character basis.
                     * 
                     * For example: <CTRL-SHIFT-I> needs to break down to the individuals characters like <CTRL>,<SHFIT>,I
                     * if _controlCharMap gets access to C,T,R,L,S,H,I,F,T,I without this code.
                     */
                    char[] tempArray = new char[] { value[i] };
                    byte[] tempByte = _encoding.GetBytes(tempArray);
                    foreach (byte tb in tempByte)
                    {
                        if (_controlCharMap.Keys.Contains(tb))
                        {
                            tempCollection.Add(_openChar.ToString() + _controlCharMap[tb] + _closeChar.ToString());
                        }
                        else
                        {
                            // One entry per character, so "<CR>" typed as text becomes four
                            // entries unless it is a placeholder token.
                            tempCollection.Add(value[i].ToString());
                        }
                    }
                }
            }

            return tempCollection;
        }

        /// <summary>
        /// Handles only byte input does not provides support for control chars in the input
        /// </summary>
        /// <param name="value">
        /// String representation
        /// </param>
        public void Add(byte value)
        {
            byte[] tempArray = new byte[] { value };
            // Bytes above 0x7F decode to a replacement character under ASCIIEncoding.
            string tempString = _encoding.GetString(tempArray, 0, tempArray.Length);
            if (_controlCharMap.Keys.Contains(value))
            {
                _displayContent.Append(_openChar.ToString() + _controlCharMap[value] + _closeChar.ToString());
            }
            else
            {
                _displayContent.Append(tempString);
            }
            _dataContent.Append(tempString);
        }

        /// <summary>
        /// Internally recreates the encapsulated content by removing the character at the specified index.
        /// Should result in negligible performance loss as backspacing is most probably the only
        /// indended use for this method.
        /// </summary>
        /// <param name="value">
        /// The index at which to remove the character
        /// </param>
        public void Remove(int value)
        {
            // Only an index inside the current data content is accepted.
            if (value >= 0 && value < _dataContent.Length)
            {
                _dataContent.Remove(value, 1);

                string tempString = _dataContent.ToString();
                // The display is rebuilt from the data so both stay in step after the removal.
                _dataContent = new StringBuilder();
                _displayContent = new StringBuilder();

                // Add(string) is re-run on the raw data, so any control characters in it are shown
                // with their bracketed names again.
                Add(tempString);
            }
        }

        /// <summary>
        /// Empties the content and display out of the object.
        /// </summary>
        public void Remove()
        {
            // Clears both buffers, leaving the delimiters and the shared map untouched.
            _dataContent.Remove(0, _dataContent.Length);
            _displayContent.Remove(0, _displayContent.Length);
        }

        /// <summary>
        /// Returns a string representation of the display content
        /// Display content shows control chars in their code name surrounded by their respective
        /// open and close character.
        /// </summary>
        /// <returns>A string representation of the control chars with their code name surrounded got their respective open and close characters.</returns>
        public string GetDisplayString()
        {
            return _displayContent.ToString();
        }

        /// <summary>
        /// Returns a string representation of the data content
        /// Data content shows the ascii control chars in their binary representation.
        /// </summary>
        /// <returns>A string representation of the encapsulated content.</returns>
        public string GetString()
        {
            return _dataContent.ToString();
        }

        /// <summary>
        /// Takes a valid string that represents a ascii control character and returns the
        /// byte representation of the ascii control character.
        /// 
        /// For example GetByte(<LF>) = 0x0A which is the value of ASCII LF control char.
        /// 
        /// Valid control chars include
        /// NULL, SOH, STX, ETX, EOT, ENQ, ACK, BEL, BS, TAB, LF, VT, FF, CR, SO, SI, DLE, 
        /// DC1, DC2, DC3, DC4, NAK, SYN, ETB, CAN, EM, SUB, ESC, FS, GS, RS, US, SPACE, DEL
        /// 
        /// If you provide anything but a valid control chars string only byte(0) or NULL will
        /// be returned.
        /// </summary>
        /// <param name="m">A valid ASCII control char string</param>
        /// <returns>The byte value of the ascii control char string representation</returns>
        public byte GetByte(string m)
        {
            byte tb = 0;
            // Expects the name wrapped in one delimiter on each side, e.g. "<LF>" gives "LF"; a
            // string shorter than two characters throws.
            string tm = m.Substring(1, m.Length - 2);
            foreach (byte t in _controlCharMap.Keys)
            {
                // The parameter m is reused as the out variable; the original input is no longer
                // needed once tm is taken.
                if (_controlCharMap.TryGetValue(t, out m))
                {
                    if (m == tm)
                    {
                        tb = t;
                        break;
                    }
                }
            }
            // An unknown name returns 0, the same as a real NULL, so the two cannot be told apart.
            return tb;
        }

        /// <summary>
        /// Takes a collection of strings that represents the individual characters of a string or control char and returns
        /// a string representation of the ascii values of hex.
        /// 
        /// This method is being used to display the event log on the maintanance station in its hex representation of the
        /// command send to/recevived from a device.
        /// </summary>
        /// <param name="keys">A collection of control char string and individual characters</param>
        /// <returns>The string representation of the hex value in ascii encoding</returns>
        public string GetASCII(Collection<string> keys)
        {
            string tempvalue = "";
            byte tempVariable;
            int asciiTemp;
            foreach (string s in keys)
            {
                if (s.StartsWith(_openChar.ToString()) &&
                    s.EndsWith(_closeChar.ToString()))
                {
                    if (!s.Contains("EVENT_NAME") &&
                        !s.Contains("EVENT_TRIGGER_NAME") &&
                        !s.Contains("VARIABLE_1") &&
                        !s.Contains("VARIABLE_2") &&
                        !s.Contains("HEX:"))
                    {
                        tempVariable = GetByte(s);
                        // Unknown bracket names print as 0 here because GetByte returns 0 for
                        // them.
                        asciiTemp = System.Convert.ToInt32(tempVariable);
                    }
                    else if (s.Contains("HEX:"))
                    {
                        // Takes the two characters after "<HEX:", e.g. "<HEX:1B>" prints " 1B ";
                        // this assumes the token starts with the delimiter and has at least seven
                        // characters.
                        tempvalue += string.Format(CultureInfo.CurrentCulture, " {0} ", s.Substring(5, 2));
                        continue;
                    }
                    else
                    {
                        // Placeholder tokens are echoed unchanged, padded with spaces.
                        tempvalue += string.Format(CultureInfo.CurrentCulture, " {0} ", s);
                        continue;
                    }
                }
                else
                {
                    // Convert.ToChar(string) throws unless the entry is exactly one character
                    // long.
                    char t = System.Convert.ToChar(s);
                    asciiTemp = System.Convert.ToInt32(t);
                }

                // Prints uppercase hex without padding, e.g. 13 gives " D " and 65 gives " 41 ".
                tempvalue += string.Format(CultureInfo.CurrentCulture, " {0:X} ", System.Convert.ToUInt32(asciiTemp.ToString()));
            }
            return tempvalue;
        }

        /// <summary>
        /// Returns the current open char
        /// </summary>
        public char OpenChar
        {
            get
            {
                return _openChar;
            }
        }

        /// <summary>
        /// Returns the current close char
        /// </summary>
        public char CloseChar
        {
            get
            {
                return _closeChar;
            }
        }

    }
}
