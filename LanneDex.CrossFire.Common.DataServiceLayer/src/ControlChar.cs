/*
 * Finds the bracketed token around a caret position in a display string and classifies it.
 * CheckIfInsideBrackets stores the bracket positions in fields, ParseBracketText cuts out the text
 * between them, and the two Check methods test that stored text, so callers must use them in that
 * order. The bracket pair comes from the keyboard type given to the constructor.
 */
using System;
using System.Linq;

namespace LanneDex.CrossFire.Common.DataServiceLayer
{
    public class ControlChar
    {
        private int _leftIndex;
        private int _rightIndex;
        private string _bracketText;

        private char _openChar;
        private char _closeChar;

        private static string[] _controlCharList = { "NUL", "SOH", "STX", "ETX", "EOT", "ENQ", "ACK", "BEL", "BS", "LF", "VT", "FF", "CR", "SO", "SI", "DLE", "DC1", "DC2", "DC3", "DC4", "NAK", "SYN", "ETB", "CAN", "EM", "SUB", "ESC", "FS", "GS", "RS", "DEL", "US", "TAB", "SPACE", "EVENT_NAME", "EVENT_TRIGGER_NAME", "VARIABLE_1", "VARIABLE_2" };

        /// <summary>
        /// Button keyboards use angle brackets and Action keyboards use square brackets.
        /// </summary>
        public ControlChar(KeyboardType keyboardType)
        {
            if(keyboardType == KeyboardType.Button)
            {
                _openChar = '<';
                _closeChar = '>';
            }
            else if(keyboardType == KeyboardType.Action)
            {
                _openChar = '[';
                _closeChar = ']';
            }
        }

		/// <summary>
		/// Returns true or false if caret is inside a bracket
		/// parameters: caretIndex = index of current caret ; displayText = displayText property of the KeyPadButton
		/// </summary>
		public bool CheckIfInsideBrackets(int caretIndex, string displayText)
        {
            bool FoundLeftBracket = false;
            bool FoundRightBracket = false;

            // Scans left from the character just before the caret; meeting a close char first
            // means the caret sits after a finished token, so the scan stops without a match. For
            // "<CR>x" with caret 5, it hits '>' at 3 and stops.
            for (int counter = caretIndex - 1; counter >= 0; counter--)
            {
                if (displayText[counter] == _closeChar)
                    break;
                if (displayText[counter] == _openChar)
                {
                    this._leftIndex = counter;
                    FoundLeftBracket = true;
                    break;
                }
            }

            // The right scan starts at the caret itself and does not stop at an open char. For
            // "<SPACE>" with caret 3, the left scan finds 0 and this one finds 6.
            for (int counter = caretIndex; counter <= displayText.Length - 1; counter++)
            {
                if (displayText[counter] == _closeChar)
                {
                    this._rightIndex = counter;
                    FoundRightBracket = true;
                    break;
                }
            }

            // Each index field is written only when its bracket is found, so a call with one match
            // updates one index and leaves the other as before.
            if (FoundLeftBracket && FoundRightBracket)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Parse out the string between the 2 brackets
        /// is <SPACE> then _bracketText would be SPACE 
        /// </summary>
        public void ParseBracketText(string displayText)
        {
            // With left 0 and right 6 this is Substring(1, 5), giving "SPACE".
            this._bracketText = displayText.Substring(_leftIndex + 1, (_rightIndex - (_leftIndex + 1)));
        }

        public bool CheckIfBracketTextIsControlChar()
        {
            // The match must be exact and case-sensitive against one entry of the list.
            return _controlCharList.Contains<string>(this._bracketText);
        }

        /// <summary>
        /// Check if the characters(e.g.ff) for hexadecimal are complete. 
        /// bracketText should contain HEX: followed by 2 characters e.g. (HEX:ff == true) (HEX:f == false)
        /// </summary>
        public bool CheckIfBracketTextIsCompleteHexChar()
        {
            // The length 6 is the four characters of "HEX:" plus two more, so "HEX:ff" passes and
            // "HEX:f" fails.
            if(this._bracketText.Contains("HEX:") && this._bracketText.Length == 6)
                return true;
            else
                return false;
        }

        #region Properties
        
        public string[] ControlCharList { get { return _controlCharList; } }
		public int LeftIndex { get { return this._leftIndex; } set { this._leftIndex = value; } }
        public int RightIndex { get { return this._rightIndex; } set { this._rightIndex = value; } }
        public string BracketText { get { return this._bracketText; } set { this._bracketText = value; } }
        public char OpenChar { get { return this._openChar; } }
        public char CloseChar { get { return this._closeChar; } }

        #endregion
    }
}
