using System;
using System.Collections.Generic;

namespace LanneDex.CrossFire.Common.Shared
{
    /// <summary>
    /// Class containing Helper methods and Data structures
    /// for CCTV command related operations.
    /// </summary>
    public static class CCTVUtilities
    {
        /// <summary>
        /// Static Method to convert Control character tags e.g. <000> into their ASCII Equivelent
        /// e.g. <000> becomes '\0'
        /// </summary>
        /// <param name="command">String with list of control char tags</param>
        /// <returns>String with Replaced control char tags</returns>        
        public static string ReplaceControlChars(string command)
        {
            string toReturn = command;

            // Replacements run in dictionary order and each replacement adds a raw character, not
            // a tag, so no output is scanned again as a new tag; a null command throws
            // NullReferenceException.
            foreach (string stringControlCharacter in ControlCharReplace.Keys)
            {
                if (command.Contains(stringControlCharacter))
                    command = command.Replace(stringControlCharacter, Convert.ToString(ControlCharReplace[stringControlCharacter]));
            }
            return command;
        }

        /// <summary>
        /// Static Method to strip Control character tags e.g. <000> from a string
        /// </summary>
        /// <param name="command">String with list of control char tags</param>
        /// <param name="containsControlCharacters">out parameter to determine if control characters have been stripped</param>
        /// <returns>String with stripped control char tags</returns>
        public static string StripControlChars(string command, out bool containsControlCharacters)
        {
            string toReturn = command;
            containsControlCharacters = false;

            // Strips every occurrence of each known tag and sets the flag if any was found;
            // unknown tags such as "<200>" are left as they are.
            foreach (string stringControlCharacter in ControlCharReplace.Keys)
            {
                if (command.Contains(stringControlCharacter))
                {
                    if (!containsControlCharacters)
                        containsControlCharacters = true;

                    do
                    {                        
                        int oldLength = command.Length;
                        // Check if string starts with a control character we need to strip out
                        // Substring first 5 chars off (<NNN> == 5chars)
                        if (command.StartsWith(stringControlCharacter))
                        {
                            // Removes a leading tag; for example, "<002>AB" becomes "AB", and the
                            // loop repeats while the tag remains.
                            command = command.Substring(stringControlCharacter.Length, oldLength - stringControlCharacter.Length);
                            continue;
                        }

                        // Check if string is terminated with a control character we need to strip out
                        // Return the non-control char string only (chop the last 5 chars off)
                        if (command.EndsWith(stringControlCharacter))
                        {
                            command = command.Substring(0, oldLength - stringControlCharacter.Length);
                            continue;
                        }

                        // Control character is in the middle of the string, return 2 non-control char strings concatenated
                        int ccLocation = command.IndexOf(stringControlCharacter);
                        string beforeControl = command.Substring(0, ccLocation);
                        // Joins the text before and after the first middle occurrence; for
                        // example, "A<003>B" gives "AB".
                        string afterControl = command.Substring(ccLocation + stringControlCharacter.Length, oldLength - (ccLocation + stringControlCharacter.Length));
                        command = String.Format("{0}{1}", beforeControl, afterControl);
                    }
                    while (command.Contains(stringControlCharacter));
                }
            }
            toReturn = command;
            return toReturn;
        }

        // Control Character Tag < NNN >
        // Where NNN = Octal number
        public static Dictionary<string, char> ControlCharReplace = new Dictionary<string, char>()
                                                                    {
                                                                        {"<000>", '\0'},
                                                                        {"<001>", '\x01'},
                                                                        {"<002>", '\x02'},
                                                                        {"<003>", '\x03'},
                                                                        {"<004>", '\x04'},
                                                                        {"<005>", '\x05'},
                                                                        {"<006>", '\x06'},
                                                                        {"<007>", '\a'},
                                                                        {"<010>", '\b'},
                                                                        {"<011>", '\t'},
                                                                        {"<012>", '\n'},
                                                                        {"<013>", '\v'},
                                                                        {"<014>", '\f'},
                                                                        {"<015>", '\r'},
                                                                        {"<016>", '\x0e'},
                                                                        {"<017>", '\x0f'},
                                                                        {"<020>", '\x10'},
                                                                        {"<021>", '\x11'},
                                                                        {"<022>", '\x12'},
                                                                        {"<023>", '\x13'},
                                                                        {"<024>", '\x14'},
                                                                        {"<025>", '\x15'},
                                                                        {"<026>", '\x16'},
                                                                        {"<027>", '\x17'},
                                                                        {"<030>", '\x18'},
                                                                        {"<031>", '\x19'},
                                                                        {"<032>", '\x1A'},
                                                                        {"<033>", '\x1b'},
                                                                        {"<034>", '\x1c'},
                                                                        {"<035>", '\x1d'},
                                                                        {"<036>", '\x1e'},
                                                                        {"<037>", '\x1f'},	// 0 - 31 Base 8 
                                                                        {"<177>", '\x7f'}, // 127 Base 8
                                                                        // NEW LINE / Carriage return 13 == '\r' <015> | New Line 10 == '\n' <012>
                                                                        };
    }
}
