using System.Collections.ObjectModel;
using System.Text;

namespace LanneDex.CrossFire.Common.DataServiceLayer
{
    /// <summary>
    /// This class provides support for handling control chars in the message 
    /// ascii stream.
    /// </summary>
    public static class MessageFormat
    {
        /// <summary>
        /// Takes a normal string and will be returning the same string
        /// by converting the control chars to its respective open and close chars
        /// that were specified. If no chars are detected just the same string
        /// will be returned.
        /// </summary>
        /// <param name="message">
        /// Takes the input of a control char string and converts it to the specified
        /// open and close chars. The input consists of non control char by default.
        /// </param>
        /// <param name="KeyboardType">
        /// The type of keyboard that should be used to detect the open and close chars
        /// </param>
        /// <returns>concatinated sting or original string if no control chars where found.</returns>
        public static Collection<string> FormatCollection(string message, KeyboardType KeyboardType)
        {
            // The same keyboard is used for input and output, so only the recognised tokens are
            // re-emitted and the delimiters keep their style.
            return FormatCollection(message, KeyboardType, KeyboardType);
        }

        /// <summary>
        /// Takes a normal string and will be returning the same string
        /// by converting the control chars to its respective open and close chars
        /// that were specified. If no chars are detected just the same string
        /// will be returned.
        /// </summary>
        /// <param name="message">
        /// Takes the input of a control char string and converts it to the specified
        /// open and close chars. The input consists of non control char by default.
        /// </param>
        /// <param name="inputKeyboardType">
        /// The type of keyboard that should be used to detect the open and close chars
        /// </param>
        /// <param name="outputKeyboardType">
        /// The type of keyboard that should be used to convert the open and close chars to.
        /// </param>
        /// <returns>concatinated sting or original string if no control chars where found.</returns>
        public static Collection<string> FormatCollection(string message, KeyboardType inputKeyboardType, KeyboardType outputKeyboardType)
        {
            Collection<string> tempMessage = new Collection<string>();

            ControlChar charInput = new ControlChar(inputKeyboardType);
            ControlChar charOutput = new ControlChar(outputKeyboardType);

            // A null message throws here.
            for (int i = 0; i < message.Length; ++i)
            {
                // The check is passed i + 1; its meaning is defined by ControlChar.
                if (charInput.CheckIfInsideBrackets(i + 1, message))
                {
                    charInput.ParseBracketText(message);

                    if (charInput.CheckIfBracketTextIsControlChar() ||
                        charInput.CheckIfBracketTextIsCompleteHexChar())
                    {
                        // SPACE is turned back into a literal space instead of keeping its
                        // bracketed name.
                        if (charInput.BracketText == "SPACE")
                        {
                            tempMessage.Add(" ");
                        }
                        else
                        {
                            tempMessage.Add(charOutput.OpenChar.ToString() + charInput.BracketText + charOutput.CloseChar.ToString());
                        }

                        // Skips the rest of the bracket text so its letters are not added again
                        // one by one.
                        i = charInput.RightIndex;
                    }
                    else
                    {
                        // Unrecognised bracket text is emitted one character at a time, starting
                        // with its open character.
                        tempMessage.Add(message[i].ToString());
                    }
                }
                else
                {
                    tempMessage.Add(message[i].ToString());
                }
            }

            return tempMessage;
        }

        /// <summary>
        /// Returns a string message that represents the ascii stream to be
        /// forwarded to the ascii stream to the receiver.
        /// </summary>
        /// <param name="_collection">The individual characters and control char strings</param>
        /// <param name="message">The display used to build the message</param>
        /// <returns>string</returns>
        public static string FormatMessage(Collection<string> _collection, ASCIIDisplay message)
        {
            // Clears any earlier content so the display object can be reused from message to
            // message.
            if (message.GetDisplayString().Length > 0)
                message.Remove();

            foreach (string s in _collection)
            {
                if (s.StartsWith(message.OpenChar.ToString()))
                {
                    // A lone open character is a literal character and is not looked up as a
                    // control name.
                    if (s != message.OpenChar.ToString())
                    {
                        if (!s.Contains("EVENT_NAME") &&
                            !s.Contains("EVENT_TRIGGER_NAME") &&
                            !s.Contains("VARIABLE_1") &&
                            !s.Contains("VARIABLE_2") &&
                            !s.Contains("HEX:"))
                        {
                            // A known control name becomes its raw byte; an unknown name becomes
                            // byte 0.
                            byte value = message.GetByte(s);
                            message.Add(value);
                        }
                        else
                        {
                            // Placeholder and hex tokens go into the data unchanged, brackets
                            // included.
                            message.Add(s);
                        }
                    }
                    else
                    {
                        message.Add(s);
                    }
                }
                else
                {
                    message.Add(s);
                }
            }
            // Returns the raw data, not the display form.
            return message.GetString();
        }
    }
}
