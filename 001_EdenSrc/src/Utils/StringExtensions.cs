/*
 * Helpers that transform and escape text. They swap listed Polish diacritics for plain letters,
 * escape a value for a pattern inside a single-quoted literal, and quote text for CSV and XML
 * output. Each method builds a new string and leaves its input unchanged.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace Eden.Src.Utils
{
    public static class StringExtensions
    {
        /// <summary>
        /// Parallel lists: the character at an index here is replaced by the character at the same
        /// index in characterReplace, so both lists must keep the same length and order.
        /// </summary>
        private static readonly List<char> character = new List<char> { 'ą', 'Ą', 'ę', 'Ę', 'ż', 'Ż', 'ź', 'Ź', 'ń', 'Ń', 'ł', 'Ł' };
        private static readonly List<char> characterReplace = new List<char> { 'a', 'A', 'e', 'E', 'z', 'Z', 'z', 'Z', 'n', 'N', 'l', 'L' };

        public static string ReplaceDiacritics(this string text)
        {
            // Null, empty and whitespace-only input is returned as given; characters outside the
            // list, including other accented letters, pass through unchanged.
            if (String.IsNullOrWhiteSpace(text)) return text;

            char[] textChars = text.ToCharArray();

            for (int i = 0; i < textChars.Length; i++)
            {
                var index = character.IndexOf(textChars[i]);

                if (index > -1)
                    textChars[i] = characterReplace[index];
            }

            return new string(textChars);
        }

        public static string EscapeLikeValue(this string value)
        {
            StringBuilder sb = new StringBuilder(value.Length);

            for (int i = 0; i < value.Length; i++)
            {
                char c = value[i];

                // Wildcard and bracket characters are wrapped in brackets, and a single quote is
                // doubled: 50% O'x becomes 50[%] O''x. A null value throws at value.Length.
                switch (c)
                {
                    case '%':
                    case '*':
                    case '[':
                    case ']':
                        sb.Append("[").Append(c).Append("]");
                        break;
                    case '\'':
                        sb.Append("''");
                        break;
                    default:
                        sb.Append(c);
                        break;
                }
            }
            return sb.ToString();
        }

        public static string ToCsv(this string text)
        {
            // The capacity reserves room for the two surrounding quotes; inner quotes are doubled,
            // so a"b becomes "a""b".
            var sb = new StringBuilder(text.Length + 2);

            sb.Append('"');
            for (int i = 0; i < text.Length; i++)
            {
                if (text[i] == '"')
                    sb.Append("\"\"");
                else
                    sb.Append(text[i]);
            }
            sb.Append('"');

            return sb.ToString();
        }
        public static string ToXml(this string text)
        {
            StringBuilder sb = new StringBuilder(text.Length);

            for (int i = 0; i < text.Length; i++)
            {
                // Each of the five XML special characters becomes its predefined entity; & is
                // escaped too, so text that already holds entities is escaped again.
                switch (text[i])
                {
                    case '\'':
                        sb.Append("&apos;");
                        break;
                    case '"':
                        sb.Append("&quot;");
                        break;
                    case '>':
                        sb.Append("&gt;");
                        break;
                    case '<':
                        sb.Append("&lt;");
                        break;
                    case '&':
                        sb.Append("&amp;");
                        break;
                    default:
                        sb.Append(text[i]);
                        break;
                }
            }
            return sb.ToString();
        }
    }
}
