namespace LanneDex.CrossFire.Common.Shared
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Text;

    /// <summary>
    /// Allows reading a CSV file utilizing an object of the <see cref="TextReader"/> class.
    /// </summary>
    /// <remarks>
    /// The code below makes an atempt to simulate a black-box. Tricky, isn't it :)?<br/>
    /// CVS - is a deprecated format with no standards of it's own, thus we following the
    /// achieved practice:
    /// <list type="number">
    ///     <item>Separators are commas.</item>
    ///     <item>A quoted text is a string of text enclosed in quotes (").</item>
    ///     <item>Two sequential quotes mean a quote within text.</item>
    ///     <item>If a text has only one quote, this quote is considered to represent itself.</item>
    ///     <item>Quotes occuring within unquoted text are considered part of text.</item>
    ///     <item>Separators occuring within quoted text are considered part of text.</item>
    /// </list>
    /// Parsing is performed in-place. Character substitution is utilized for simplification.
    /// The characters 0x01 and 0x02 are reserved for internal implementation purposes only.
    /// </remarks>
    public class CsvReader : IDisposable
    {
        #region Symboles

        private const Char SYM_DELIMITER = ',';
        private const Char SYM_QUOTE = '\"';

        private const Char SYM_DELIMITER_SUBST = (Char)0x01;
        private const Char SYM_QUOTE_ESCAPE = (Char)0x02;

        private static readonly String QUOTE = SYM_QUOTE.ToString();
        private static readonly String QUOTE_ESCAPED = SYM_QUOTE_ESCAPE.ToString() + SYM_QUOTE;

        #endregion

        public CsvReader(TextReader reader)
        {
            _reader = reader;
        }

        public void Dispose()
        {
            if (_reader != null)
            {
                _reader.Close();
                _reader = null;
            }
        }

        public String[] ReadRecord()
        {
            String[] result = null;
            String readLine = ReadParsedLine();
            if (readLine != null)
            {
                // Escaped quotes are restored only after splitting, so quotes and commas inside
                // quoted text stay in one field. The \x01 marker stands only for commas outside
                // quotes.
                result = readLine.Replace(QUOTE_ESCAPED, QUOTE).Split(SYM_DELIMITER_SUBST);
            }
            return result;
        }

        public Int32 CountRecords()
        {
            Int32 result = 0;
            // This consumes the reader, so ReadRecord afterwards continues from where counting
            // stopped. It does not start again from the beginning.
            while (ReadParsedLine() != null)
            {
                result++;
            }
            return result;
        }

        #region Implementation

        private TextReader _reader;

        private String ReadParsedLine()
        {
            Boolean skipEmptyLines = true;
            String currentRecord = null;
            String line;
            while ((line = ReadLine(skipEmptyLines)) != null)
            {
                // Lines that fall inside an open quote are joined with \r\n, whatever line ending
                // the input used, and the whole joined text is parsed again.
                currentRecord = (currentRecord == null) ? line : (currentRecord + "\r\n" + line);
                if (ParseLine(ref currentRecord, false))
                {
                    // Parsing record finished (in this case every quote is processed).
                    skipEmptyLines = true;
                    break;
                }
                // Accumulate text with quoted end-of-lines.
                skipEmptyLines = false;
            }

            // If the data ended while a quoted text was still open then parse the accumulated record here
            if (!skipEmptyLines)
            {
                ParseLine(ref currentRecord, true);
            }
            return currentRecord;
        }

        /// <summary>
        /// Transforms processed text, making it easier for further processing:
        /// <list type="number">
        /// <item>Unquoted sepataroes are replaced with delimiters.</item>
        /// <item>Quote symbols are replaced in text with escape sequences.</item>
        /// </list>
        /// </summary>
        /// <param name="currentRecord">A reference to text that need to be parsed.</param>
        /// <param name="parseIncomplete">
        /// Instructs the parser to store the transformed text even if the record is incomplete.
        /// </param>
        /// <returns>
        /// True if the processed text represents a complete CSV record, false otherwise.
        /// </returns>
        private static Boolean ParseLine(ref String currentRecord, Boolean parseIncomplete)
        {
            // Parsing always restarts from the raw text. The result is stored back only when the
            // record is complete or when parseIncomplete is set, so a repeated pass never sees
            // substituted characters.
            StringBuilder sb = new StringBuilder(currentRecord);
            Boolean quoteOpen = false;
            for (Int32 i = 0; i < sb.Length; i++)
            {
                Char ch = sb[i];
                if (ch == SYM_QUOTE)
                {
                    // A quote right after the escape marker is the second half of a doubled quote
                    // that was already handled, and it is left as a literal.
                    if (quoteOpen && i > 0 && sb[i - 1] == SYM_QUOTE_ESCAPE)
                    {
                        // Simple case: One quote within text - just skip it.
                        continue;
                    }
                    else if (quoteOpen && i + 1 < sb.Length && sb[i + 1] == SYM_QUOTE)
                    {
                        // Double quote character within quoted text.
                        sb[i] = SYM_QUOTE_ESCAPE;
                        i++;
                    }
                    else if (quoteOpen || !quoteOpen && (i == 0 || sb[i - 1] == SYM_DELIMITER_SUBST))
                    {
                        // Quoted text start/end condition.
                        // Remove this symbol since it is no longer needed.
                        sb.Remove(i--, 1);
                        quoteOpen = !quoteOpen;
                    }
                }
                else if (!quoteOpen && SYM_DELIMITER == ch)
                {
                    // Substitute symbol to make parsing easier upon the record parsing finished.
                    sb[i] = SYM_DELIMITER_SUBST;
                }
            }

            if (!quoteOpen || parseIncomplete)
            {
                currentRecord = sb.ToString();
            }
            return !quoteOpen;
        }

        /// <summary>
        /// Extracts the next line of data from a CSV file.
        /// </summary>
        /// <param name="skipEmptyLines">Instructs to ignore empty lines during extracting.</param>
        /// <returns>The next line from the TextReader or null if no more data it the reader peek.</returns>
        private String ReadLine(Boolean skipEmptyLines)
        {
            String readLine;
            Boolean isEmptyLine;
            do
            {
                readLine = _reader.ReadLine();
                // Lines that hold only whitespace count as empty, but they are kept when reading
                // inside a quoted section.
                isEmptyLine = readLine != null && readLine.Trim().Equals(String.Empty);
            }
            while (skipEmptyLines && isEmptyLine);
            return readLine;
        }

        #endregion
    }
}
