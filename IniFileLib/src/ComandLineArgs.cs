/*
 * Splits a command line into at most four arguments after skipping the first token, which is the
 * program name. The parameterless constructor parses the process's own command line. The string
 * constructor prepends a quoted placeholder so the same parser skips it and treats all of line as
 * arguments. Spaces and '|' separate arguments; a token that starts with a quote runs to the next
 * quote, and the quotes are trimmed. The argN properties return "" for any index at or beyond the
 * count found.
 */
using System;

namespace IniFileLib
{
    public class ComandLineArgs
    {
        /// <summary>
        /// Five slots, but the parse loop stops at four, so m_numArgs never exceeds 4 and arg4
        /// always returns "".
        /// </summary>
        private String[] m_commandArgs = new String[5];
        private int m_numArgs;

        /// <summary>
        /// for processing command line arguments
        /// </summary>
        public ComandLineArgs()
        {
            String temp = Environment.CommandLine;
            temp = temp.TrimStart(' ');
            ProcessCommandLine(temp);
        }
        /// <summary>
        /// Same above but the first argument is automatically be the exe
        /// </summary>
        /// <param name="line"></param>
        public ComandLineArgs(String line)
        {
            // The placeholder is a quoted first token, so ProcessCommandLine takes its
            // quoted-first-token branch and starts right after the closing quote, leaving line
            // intact.
            String temp = "\"d.exe.\"" + line;
            ProcessCommandLine(temp);
        }

        /// <summary>
        /// separate out the comand line arguments
        /// </summary>
        /// <param name="line"></param>
        private void ProcessCommandLine(String line)
        {
            char[] seperators = { ' ', '|' };
            m_numArgs = 0;
            int l = line.Length;

            //skip over first arg and skip over spaces until arg 2
            int start;
            // For a quoted program name the search for its closing quote starts at index 2, and
            // parsing begins just after that quote; otherwise it begins at the first space. A -1
            // from the unquoted search means there are no arguments, and m_numArgs stays 0.
            if (line[0] == '"')
                start = line.IndexOf('"', 2) + 1;
            else
                start = line.IndexOf(' ');
            if (start == -1)
                return;
            while (start < l && line[start] == ' ') start++;
            if (start >= l)
                return;

            String s = "";
            String r = line.Substring(start, l - start);
            int j = 0;
            int i = 0;

            //process 4 args or less
            while (i < 4)
            {
                r = r.TrimStart(seperators);
                if (r == "")
                    break;
      
                if (r[0] == '"')
                {
                    // Example: for r = "x y" z the closing quote is at 4, the token "x y becomes x
                    // y after trimming, and r continues as " z". Without a closing quote, j falls
                    // back to the last index.
                    j = r.IndexOf('"', 2);
                    if (j < 0)
                        j = r.Length - 1;
                }
                else
                    j = r.IndexOfAny(seperators);

                l = r.Length;
                // j > 0 means a separator or closing quote follows the token; otherwise no
                // separator remains, so the rest of r is taken as the final argument.
                if (j > 0)
                {
                    s = r.Substring(0, j);
                    s = s.Trim('"');
                    m_commandArgs[i++] = s;
                    // Drops the token plus the one character at j, a separator or the closing
                    // quote; leftover separators are trimmed at the top of the loop.
                    r = r.Substring(j + 1, l - j - 1);
                    if (r == "")
                        break;
                }
                else
                {
                    s = r.Substring(0, l);
                    s = s.Trim('"');
                    m_commandArgs[i++] = s;
                    break;
                }
               
            }
            m_numArgs = i;
        }

        public String arg0
        {
            get { return (m_numArgs > 0) ? m_commandArgs[0] : ""; }
        }

        public String arg1
        {
            get { return (m_numArgs > 1) ? m_commandArgs[1] : ""; }
        }
        public String arg2
        {
            get { return (m_numArgs > 2) ? m_commandArgs[2] : ""; }
        }
        public String arg3
        {
            get { return (m_numArgs > 3) ? m_commandArgs[3] : ""; }
        }
        public String arg4
        {
            get { return (m_numArgs > 4) ? m_commandArgs[4] : ""; }
        }
    }
}
