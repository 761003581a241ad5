/*
 * Converts between bracketed message text and token collections. FormatCollection splits a message
 * into single characters and bracketed tokens, rewriting each recognised control or hex token from
 * the input keyboard's brackets to the output keyboard's, using one ControlChar per keyboard type
 * for the bracket handling. FormatMessage feeds such a collection into an ASCIIDisplay to rebuild
 * the raw message text.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Text;

namespace LanneDex.NextGen.GeneralPurposeInterface.Objects
{
    /// <summary>
    /// Represents the actions performed on message.
    /// </summary>
    public static class MessageFormat
    {
        /// <summary>
        /// Formats the message into collection.
        /// </summary>
        /// <param name="message">The message.</param>
        /// <param name="KeyboardType">Type of the keyboard.</param>
        /// <returns></returns>
        public static Collection<string> FormatCollection(string message, KeyboardType KeyboardType)
        {
            // Uses the same keyboard type for input and output, so recognised tokens keep their
            // brackets.
            return FormatCollection(message, KeyboardType, KeyboardType);
        }

        /// <summary>
        /// Formats the message into collection.
        /// </summary>
        /// <param name="message">The message.</param>
        /// <param name="inputKeyboardType">Type of the input keyboard.</param>
        /// <param name="outputKeyboardType">Type of the output keyboard.</param>
        /// <returns></returns>
        public static Collection<string> FormatCollection(string message, KeyboardType inputKeyboardType, KeyboardType outputKeyboardType)
        {
            Collection<string> _collection = new Collection<string>();
            ControlChar _inputControlChar = new ControlChar(inputKeyboardType);
            ControlChar _outputControlChar = new ControlChar(outputKeyboardType);

            // message must not be null, since Length is read directly.
            for (int i = 0; i < message.Length; i++)
            {
                // The position passed is i + 1, while message[i] below uses the zero-based index.
                if (_inputControlChar.CheckIfInsideBrackets(i + 1, message))
                {
                    _inputControlChar.ParseBracketText(message);
                    // Only bracket text accepted as a control-character name or a complete hex
                    // value becomes one token; otherwise only the current character is emitted and
                    // scanning goes on.
                    if (_inputControlChar.CheckIfBracketTextIsControlChar() || _inputControlChar.CheckIfBracketTextIsCompleteHexChar())
                    {
                        // SPACE becomes a literal space token rather than a bracketed name.
                        if (_inputControlChar.BracketText == "SPACE")
                        {
                            _collection.Add(" ");
                        }
                        else
                        {
                            _collection.Add(_outputControlChar.OpenChar + _inputControlChar.BracketText + _outputControlChar.CloseChar);
                        }
                        // i is set to the input ControlChar's RightIndex, and the loop increment
                        // moves on from there, skipping the token's characters.
                        i = _inputControlChar.RightIndex;
                    }
                    else
                    {
                        _collection.Add((message[i]).ToString());
                    }
                }
                else
                {
                    _collection.Add(message[i].ToString());
                }
            }
            return _collection;
        }

        /// <summary>
        /// Formats the message.
        /// </summary>
        /// <param name="_collection">The _collection.</param>
        /// <param name="message">The message.</param>
        /// <returns></returns>
        public static string FormatMessage(Collection<string> _collection, ASCIIDisplay message)
        {
            // Clears the display's existing content so the result holds only this collection.
            if (message.GetDisplayString().Length > 0)
            {
                message.Remove();
            }
            foreach (string curChar in _collection)
            {
                if (curChar.StartsWith(message.OpenChar.ToString()))
                {
                    // A lone opening bracket is treated as an ordinary character.
                    if (curChar != message.OpenChar.ToString())
                    {
                        if (!curChar.Contains("EVENT_NAME") && !curChar.Contains("EVENT_TRIGGER_NAME")
                            && !curChar.Contains("VARIABLE_1") && !curChar.Contains("VARIABLE_2")
                            && !curChar.Contains("HEX:"))
                        {
                            // Mnemonic tokens are turned back into their byte, so "<CR>" adds the
                            // 0x0D character to the data; an unknown name gives byte 0.
                            byte value = message.GetByte(curChar);
                            message.Add(value);
                        }
                        else
                        {
                            // Placeholders and HEX tokens are added as text, brackets included.
                            message.Add(curChar);
                        }
                        continue;
                    }
                }
                message.Add(curChar);
            }
            // Returns the raw data text, not the display text.
            return message.GetString();
        }
    }
}
