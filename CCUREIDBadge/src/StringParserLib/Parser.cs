/*
 * Evaluates an expression by recursive descent, one method per precedence level: ParseJoin for
 * "&", then ParseSum for "+" and "-", then ParseProduct for "*" and "/", with ParseTerm reading
 * brackets, unary minus, quoted strings and numbers. Values travel as boxed double or string, and
 * Number and ToText convert between them with the current culture. Every method shares the cursor
 * _pos over _text, which Parse resets at each call. A FormatException thrown below, or text left
 * over at the top level, makes Parse return its input unchanged.
 */
using System;
using System.Globalization;
using System.Text;

namespace StringParserLib
{
    /// <summary>
    /// Evaluates a badge text expression once its database fields have been replaced by values:
    /// double-quoted strings, numbers, parentheses, "&amp;" (joins as text), "+" (adds numbers, joins
    /// anything else), "-", "*" and "/" on numbers. A leading "=" is skipped. The result is text; an
    /// expression that does not parse is returned as it was given.
    /// </summary>
    public class Parser
    {
        private string _text;
        private int _pos;

        public string Parse(string expression)
        {
            _text = expression ?? "";
            _pos = 0;
            SkipSpaces();
            if (_pos < _text.Length && _text[_pos] == '=')
                _pos++;
            try
            {
                object value = ParseJoin();
                SkipSpaces();
                // Text left after a complete expression counts as a failure: for "1 2" the parse
                // stops before "2", so the input itself is returned.
                if (_pos != _text.Length)
                    return expression;
                return ToText(value);
            }
            catch (FormatException)
            {
                return expression;
            }
        }

        // join := sum ('&' sum)*
        private object ParseJoin()
        {
            object left = ParseSum();
            // Joining binds loosest: "1+2&3" sums to 3 first and then joins to "33".
            while (Next('&'))
                left = ToText(left) + ToText(ParseSum());
            return left;
        }

        // sum := product (('+' | '-') product)*
        private object ParseSum()
        {
            object left = ParseProduct();
            while (true)
            {
                if (Next('+'))
                {
                    object right = ParseProduct();
                    // Only two numbers add; a quoted string stays text even when it looks numeric,
                    // so "2" + 1 with the 2 quoted gives "21", while the same with "-" gives 1.
                    left = left is double && right is double
                        ? ((double)left + (double)right) : ToText(left) + ToText(right);
                }
                else if (Next('-'))
                    left = Number(left) - Number(ParseProduct());
                else
                    return left;
            }
        }

        // product := term (('*' | '/') term)*
        private object ParseProduct()
        {
            object left = ParseTerm();
            while (true)
            {
                if (Next('*'))
                    left = Number(left) * Number(ParseTerm());
                else if (Next('/'))
                    left = Number(left) / Number(ParseTerm());
                else
                    return left;
            }
        }

        private object ParseTerm()
        {
            SkipSpaces();
            if (_pos >= _text.Length)
                throw new FormatException();
            char c = _text[_pos];
            if (c == '(')
            {
                _pos++;
                object inner = ParseJoin();
                if (!Next(')'))
                    throw new FormatException();
                return inner;
            }
            if (c == '-')
            {
                _pos++;
                // Unary minus applies to a single term, so "-2*3" is (-2)*3, and repeated signs
                // such as "--2" nest.
                return -Number(ParseTerm());
            }
            if (c == '"')
            {
                StringBuilder sb = new StringBuilder();
                _pos++;
                while (true)
                {
                    if (_pos >= _text.Length)
                        throw new FormatException();
                    if (_text[_pos] == '"')
                    {
                        // A doubled quote inside a string stands for one quote.
                        if (_pos + 1 < _text.Length && _text[_pos + 1] == '"')
                        {
                            sb.Append('"');
                            _pos += 2;
                            continue;
                        }
                        _pos++;
                        return sb.ToString();
                    }
                    sb.Append(_text[_pos++]);
                }
            }
            // Digits, points and commas are collected with no sign or exponent; the culture
            // decides their meaning, so "1,000.5" reads as 1000.5 where the comma groups digits
            // and the point marks decimals.
            int start = _pos;
            while (_pos < _text.Length && (char.IsDigit(_text[_pos]) || _text[_pos] == '.'
                || _text[_pos] == ','))
                _pos++;
            double number;
            // An empty token, such as a letter where a term should be, ends the parse with a
            // FormatException.
            if (_pos == start || !double.TryParse(_text.Substring(start, _pos - start), NumberStyles.Number,
                CultureInfo.CurrentCulture, out number))
                throw new FormatException();
            return number;
        }

        private bool Next(char c)
        {
            SkipSpaces();
            if (_pos < _text.Length && _text[_pos] == c)
            {
                _pos++;
                return true;
            }
            return false;
        }

        private void SkipSpaces()
        {
            while (_pos < _text.Length && char.IsWhiteSpace(_text[_pos]))
                _pos++;
        }

        private static double Number(object value)
        {
            if (value is double)
                return (double)value;
            return Convert.ToDouble((string)value, CultureInfo.CurrentCulture);
        }

        private static string ToText(object value)
        {
            // Numbers print with the current culture, so "1/0" yields the culture's infinity text
            // rather than an error.
            return value is double ? ((double)value).ToString(CultureInfo.CurrentCulture) : (string)value;
        }
    }
}
