/*
 * Scans a range of a string one character at a time as a small state machine over XML-like markup,
 * starting from the state the caller passes in. Each '<' starts fresh name and text buffers,
 * letters move the parser into name or content states, and a '>' after an opening name pushes that
 * name onto a stack. Characters that match no branch change nothing. The stack and the buffers are
 * locals, so each call starts with empty ones.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace UtilityLibrary
{
    public class FileParser
    {
        public enum SystemTraceLogStates
        {
            Begin, StartOpeningElement, OpeningElementName, EndOpeningElement, ElementContent,
            StartClosingElement, ClosingElementName, EndClosingElement, StartAttribute, EndAttribute,
            StartCDataSection, CDataSection, EndCDataSection, End
        }

        public FileParser(){}

        /// <summary>
        /// Reads indexes from startIdx up to endIdx - 1. An empty range does nothing, and an endIdx
        /// past the end of the string throws IndexOutOfRangeException when that index is reached.
        /// </summary>
        public void Parse(string s, int startIdx, int endIdx, SystemTraceLogStates state)
        {
            Stack<StringBuilder> elementStack = new Stack<StringBuilder>();
            StringBuilder elementName = null;
            StringBuilder elementText = null;
            StringBuilder attributeText = new StringBuilder();

            for (int idx = startIdx; idx < endIdx; idx++)
            {
                char c = s[idx];
                if (c == '<' && state == SystemTraceLogStates.Begin)
                {
                    state = SystemTraceLogStates.StartOpeningElement;
                    elementName = new StringBuilder();
                    elementText = new StringBuilder();
                    elementText.Append(s[idx]);
                }
                else if (c == '<' && state == SystemTraceLogStates.EndOpeningElement)
                {
                    state = SystemTraceLogStates.StartOpeningElement;
                    elementName = new StringBuilder();
                    elementText = new StringBuilder();
                    elementText.Append(s[idx]);
                }
                else if (c == '<' && state == SystemTraceLogStates.ElementContent)
                {
                    // Inside content, any '<' is taken as the start of a closing tag, and the
                    // previous buffers are replaced.
                    state = SystemTraceLogStates.StartClosingElement;
                    elementName = new StringBuilder();
                    elementText = new StringBuilder();
                    elementText.Append(s[idx]);
                }
                else if (c == '/' && state == SystemTraceLogStates.StartOpeningElement)
                {
                    // The slash is kept in the name, so "</a" yields the name "/a".
                    state = SystemTraceLogStates.StartClosingElement;
                    elementName.Append(c);
                    elementText.Append(s[idx]);
                }
                else if (Char.IsLetter(c) && state == SystemTraceLogStates.StartOpeningElement)
                {
                    state = SystemTraceLogStates.OpeningElementName;
                    elementName.Append(c);
                    elementText.Append(c);
                }
                else if (Char.IsLetter(c) && state == SystemTraceLogStates.StartClosingElement)
                {
                    state = SystemTraceLogStates.ClosingElementName;
                    elementName.Append(c);
                    elementText.Append(c);
                }
                else if (Char.IsLetter(c) && state == SystemTraceLogStates.EndOpeningElement)
                {
                    // For example, with "<a>x": '<' starts an opening element, 'a' becomes the
                    // name, '>' pushes "a", and 'x' switches to content and is written to
                    // attributeText, not elementText.
                    state = SystemTraceLogStates.ElementContent;
                    // attributeText is created before the loop, so this branch and the '!' branch
                    // can append to it.
                    attributeText.Append(c);
                }
                else if (c == '>' && state == SystemTraceLogStates.OpeningElementName)
                {
                    state = SystemTraceLogStates.EndOpeningElement;
                    elementText.Append(s[idx]);
                    // The builder object itself is pushed. The next '<' creates new builders, so
                    // the pushed name is not changed afterwards.
                    elementStack.Push(elementName);
                }
                else if (c == '!' && state == SystemTraceLogStates.OpeningElementName)
                {
                    // Reached only when '!' follows a letter of a name, as in "<a!". No branch
                    // leaves StartCDataSection or ClosingElementName, so once either state is
                    // entered the rest of the range is ignored.
                    state = SystemTraceLogStates.StartCDataSection;
                    attributeText.Append(c);
                }
            }
        }
    }
}
