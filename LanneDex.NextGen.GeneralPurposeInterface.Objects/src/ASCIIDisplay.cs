/*
 * Keeps two parallel renderings of a message: the raw data text, and a display text in which each
 * ASCII control character, space and DEL is shown as its mnemonic between the keyboard type's
 * bracket characters. Add and Remove update both buffers together, and GetString and
 * GetDisplayString read them back. GetCollection splits text into display tokens, which GetByte
 * and GetASCII turn back into byte values or a spaced hex string. The mnemonic table and encoder
 * are static and shared by every instance, and the bracket pair fixed in the constructor is used
 * by every method that builds or recognises a bracketed token.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Text;

namespace LanneDex.NextGen.GeneralPurposeInterface.Objects
{
    /// <summary>
    /// Represents an ASCII display.
    /// </summary>
    public class ASCIIDisplay
    {
        /// <summary>
        /// Raw characters exactly as added; Remove(int) indexes into this buffer, not into the
        /// display buffer.
        /// </summary>
        private StringBuilder _dataContent = new StringBuilder();
        /// <summary>
        /// Rendered text; one raw character may take several display characters here, so positions
        /// in the two buffers do not line up.
        /// </summary>
        private StringBuilder _displayContent = new StringBuilder();
        /// <summary>
        /// Static, so all instances share one table; it maps bytes 0x00 to 0x1F, space and DEL to
        /// their mnemonic names, and any byte absent from it is shown as itself.
        /// </summary>
        private static Dictionary<byte, string> _controlCharMap = new Dictionary<byte, string>();
        /// <summary>
        /// ASCII encoding turns any character above 0x7F into '?', which is not in the mnemonic
        /// table, so such characters take the plain display path.
        /// </summary>
        private static ASCIIEncoding _encoding = new ASCIIEncoding();
        /// <summary>
        /// Bracket pair set from the keyboard type; both stay '\0' for keyboard types other than
        /// Command and Action.
        /// </summary>
        private char _openChar;
        private char _closeChar;

        /// <summary>
        /// Initializes a new instance of the <see cref="ASCIIDisplay"/> class.
        /// </summary>
        /// <param name="keyboardType">Type of the key board.</param>
        public ASCIIDisplay(KeyboardType keyboardType)
        {
            // Every constructor call rewrites the same static entries with the same names, so
            // creating more instances leaves the table unchanged.
            _controlCharMap[0x00] = "NULL";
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
            // Space is mapped too, so with Command brackets a plain space is displayed as
            // "<SPACE>".
            _controlCharMap[0x20] = "SPACE";
            _controlCharMap[0x7f] = "DEL";

            // Command keyboards use angle brackets and Action keyboards use square brackets. For
            // any other keyboard type both chars stay '\0'.
            if (keyboardType == KeyboardType.Command)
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
        /// Adds the specified value.
        /// </summary>
        /// <param name="value">The value to add.</param>
        public void Add(string value)
        {
            // A null value is ignored and leaves both buffers unchanged.
            if (value != null)
            {
                foreach (char curChar in value)
                {
                    // Each char is encoded on its own so the lookup sees the ASCII byte for that
                    // single char.
                    foreach (byte curByte in _encoding.GetBytes(new char[] { curChar }))
                    {
                        if (_controlCharMap.Keys.Contains(curByte))
                        {
                            // For example, with Command brackets a carriage return (0x0D) is
                            // displayed as "<CR>", while the raw data still keeps the single 0x0D
                            // char.
                            _displayContent.Append(_openChar + _controlCharMap[curByte] + _closeChar);
                        }
                        else
                        {
                            // The original char is appended rather than the encoded byte, so a
                            // non-ASCII char that encoded to '?' still displays as itself.
                            _displayContent.Append(curChar);
                        }
                    }
                }
                // The data buffer gets the whole string once, after the display loop, so both
                // buffers grow from the same input.
                _dataContent.Append(value);
            }
        }

        /// <summary>
        /// Gets the collection.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <returns></returns>
        public Collection<string> GetCollection(string value)
        {
            // Each entry is one display token: a single character, a bracketed mnemonic, or a
            // bracketed placeholder kept whole.
            Collection<string> _collection = new Collection<string>();
            if (value != null)
            {
                for (int i = 0; i < value.Length; i++)
                {
                    // Only an opening bracket starts a search for a placeholder; other characters
                    // go straight to the per-character path below.
                    if (value[i] == _openChar)
                    {
                        int j = value.IndexOf(_closeChar, i);
                        if (j > 0)
                        {
                            // Text between the brackets, without them; for "<HEX:1F>" this is
                            // "HEX:1F".
                            string bracketText = value.Substring(i + 1, j - (i + 1));
                            // Only bracket text naming an event, trigger, variable or a HEX: value
                            // is kept as one token; any other bracketed text, such as a literal
                            // "<CR>", falls through and is split into single characters.
                            if (bracketText.Contains("EVENT_NAME") || bracketText.Contains("EVENT_TRIGGER_NAME")
                                || bracketText.Contains("VARIABLE_1") || bracketText.Contains("VARIABLE_2")
                                || bracketText.Contains("HEX:"))
                            {
                                _collection.Add(_openChar + bracketText + _closeChar);
                                // Moving i to the closing bracket lets the loop increment resume
                                // on the character after it.
                                i = j;
                                continue;
                            }
                        }
                    }
                    // Same mnemonic lookup as Add(string): with Command brackets "A\r" yields the
                    // tokens "A" and "<CR>".
                    foreach (byte curByte in _encoding.GetBytes(new char[] { value[i] }))
                    {
                        if (_controlCharMap.Keys.Contains(curByte))
                        {
                            _collection.Add(_openChar + _controlCharMap[curByte] + _closeChar);
                        }
                        else
                        {
                            _collection.Add(value[i].ToString());
                        }
                    }
                }
            }
            // A null value yields an empty collection.
            return _collection;
        }

        /// <summary>
        /// Adds the specified value.
        /// </summary>
        /// <param name="value">The value to add.</param>
        public void Add(byte value)
        {
            // Decoding one byte gives one character; bytes above 0x7F decode to '?'.
            string character = _encoding.GetString(new byte[] { value }, 0, 1);

            // The lookup uses the byte itself, so 0x0D is displayed as the bracketed "CR" while
            // the data gets the 0x0D character.
            if (_controlCharMap.Keys.Contains(value))
            {
                _displayContent.Append(_openChar + _controlCharMap[value] + _closeChar);
            }
            else
            {
                _displayContent.Append(character);
            }
            _dataContent.Append(character);
        }

        /// <summary>
        /// Remove a char at specified location
        /// </summary>
        /// <param name="value">Location of the char to be removed</param>
        public void Remove(int value)
        {
            // Only an index inside the current data content is accepted.
            if ((value >= 0) && (value < _dataContent.Length))
            {
                // The index is into the raw data; the display is then rebuilt rather than edited,
                // because the removed character may have occupied several display characters.
                _dataContent.Remove(value, 1);
                string _dataValue = _dataContent.ToString();
                // Both buffers are emptied before Add replays the remaining data, otherwise the
                // replayed text would be appended after the old content.
                _dataContent = new StringBuilder();
                _displayContent = new StringBuilder();
                Add(_dataValue);
            }
        }

        /// <summary>
        /// Remove all the chars
        /// </summary>
        public void Remove()
        {
            // Clears both buffers together so they stay in step.
            _dataContent.Remove(0, _dataContent.Length);
            _displayContent.Remove(0, _displayContent.Length);
        }

        /// <summary>
        /// Gets the display value.
        /// </summary>
        /// <returns></returns>
        public string GetDisplayString()
        {
            return _displayContent.ToString();
        }

        /// <summary>
        /// Gets the data.
        /// </summary>
        /// <returns></returns>
        public string GetString()
        {
            return _dataContent.ToString();
        }

        /// <summary>
        /// Gets the byte value.
        /// </summary>
        /// <param name="m">The m.</param>
        /// <returns></returns>
        public byte GetByte(string m)
        {
            byte matchedByte = 0;
            // Drops the first and last characters, so a token such as "<CR>" gives "CR"; m must be
            // at least two characters long or Substring throws.
            string bracketText = m.Substring(1, m.Length - 2);
            foreach (byte curByte in _controlCharMap.Keys)
            {
                // m is reused as the out variable here, which is why the bracket text is extracted
                // before the loop.
                if (_controlCharMap.TryGetValue(curByte, out m))
                {
                    if (m == bracketText)
                    {
                        matchedByte = curByte;
                        break;
                    }
                }
            }
            // Returns 0 when no mnemonic matches, which is also the byte mapped to "NULL".
            return matchedByte;
        }

        /// <summary>
        /// Get ASCII from a collection
        /// </summary>
        /// <param name="keys">Collection of to be converted into ASCII</param>
        /// <returns>Returns converted string</returns>
        public string GetASCII(Collection<string> keys)
        {
            // Each token contributes its value padded by one space on each side, so adjacent
            // tokens end up separated by two spaces.
            string hexText = "";
            int ascii;
            foreach (string key in keys)
            {
                if (key.StartsWith(_openChar.ToString()) && key.EndsWith(_closeChar.ToString()))
                {
                    if (!key.Contains("EVENT_NAME") && !key.Contains("EVENT_TRIGGER_NAME")
                     && !key.Contains("VARIABLE_1") && !key.Contains("VARIABLE_2")
                     && !key.Contains("HEX:"))
                    {
                        // A bracketed mnemonic becomes its byte value, e.g. "<CR>" gives 13.
                        ascii = System.Convert.ToInt32(GetByte(key));
                    }
                    else if (key.Contains("HEX:"))
                    {
                        // Takes the two characters after the opening bracket and "HEX:", so
                        // "<HEX:1F>" contributes " 1F " as written, without conversion.
                        hexText += string.Format(System.Globalization.CultureInfo.CurrentCulture, " {0} ", key.Substring(5, 2));
                        continue;
                    }
                    else
                    {
                        // Event, trigger and variable placeholders are copied whole, brackets
                        // included, into the output.
                        hexText += string.Format(System.Globalization.CultureInfo.CurrentCulture, " {0} ", key);
                        continue;
                    }
                }
                else
                {
                    // An unbracketed token must be exactly one character for Convert.ToChar; its
                    // code is used, so "A" gives 65.
                    ascii = System.Convert.ToInt32(System.Convert.ToChar(key));
                }
                // Formats the code as uppercase hex without zero padding: 65 gives " 41 " and 13
                // gives " D ".
                hexText += string.Format(System.Globalization.CultureInfo.CurrentCulture, " {0:X} ", System.Convert.ToUInt32(ascii.ToString()));
            }
            return hexText;
        }

        /// <summary>
        /// Gets the open char.
        /// </summary>
        /// <value>The open char.</value>
        public char OpenChar
        {
            get
            {
                return _openChar;
            }
        }

        /// <summary>
        /// Gets the close char.
        /// </summary>
        /// <value>The close char.</value>
        public char CloseChar
        {
            get
            {
                return _closeChar;
            }
        }
    }
}
