/*
 * Encodes text one UTF-16 char at a time. The eighteen Polish letters in the switch map to single
 * bytes from its table, and every other char goes through ASCIIEncoding, which also yields one
 * byte per char. Output length therefore always equals input length, which GetMaxByteCount relies
 * on. Decoding and most counts are passed to the base EdenEncoding rather than using the table.
 */
using System;
using System.Text;

namespace Eden.Src.Fiscal
{
    public class MazoviaEncoding : EdenEncoding
    {
        #region Overrides of EdenEncoding

        /// <summary>
        /// Each char is looked up on its own, so "Łódź" gives exactly four bytes, three of them
        /// from the table.
        /// </summary>
        public override byte[] GetBytes(string s)
        {
            var asciiEncoding = new ASCIIEncoding();
            var byteList = new System.Collections.Generic.List<byte>();
            for (int i = 0; i < s.Length; i++)
            {
                var str = s.Substring(i, 1);
                switch (str)
                {
                    case "Ń":
                        byteList.Add(165);
                        break;
                    case "Ą":
                        byteList.Add(143);
                        break;
                    case "Ź":
                        byteList.Add(160);
                        break;
                    case "Ó":
                        byteList.Add(163);
                        break;
                    case "Ł":
                        byteList.Add(156);
                        break;
                    case "Ć":
                        byteList.Add(149);
                        break;
                    case "Ż":
                        byteList.Add(161);
                        break;
                    case "Ś":
                        byteList.Add(152);
                        break;
                    case "Ę":
                        byteList.Add(144);
                        break;
                    case "ń":
                        byteList.Add(164);
                        break;
                    case "ć":
                        byteList.Add(141);
                        break;
                    case "ź":
                        byteList.Add(166);
                        break;
                    case "ż":
                        byteList.Add(167);
                        break;
                    case "ł":
                        byteList.Add(146);
                        break;
                    case "ś":
                        byteList.Add(158);
                        break;
                    case "ą":
                        byteList.Add(134);
                        break;
                    case "ó":
                        byteList.Add(162);
                        break;
                    case "ę":
                        byteList.Add(145);
                        break;
                    default:
                        byteList.AddRange(asciiEncoding.GetBytes(str));
                        break;
                }
            }
            return byteList.ToArray();
        }

        /// <summary>
        /// Wraps the array in a string so the same table applies.
        /// </summary>
        public override byte[] GetBytes(char[] chars)
        {
            var s = new string(chars);
            return GetBytes(s);
        }

        /// <summary>
        /// Encodes one char at a time and stops when either the chars or the output array run out.
        /// The return value is the number of bytes written.
        /// </summary>
        public override int GetBytes(char[] chars, int charIndex, int charCount, byte[] bytes, int byteIndex)
        {
            int i = byteIndex;
            // Each char is encoded alone and only its first byte is copied. The bound is the end
            // of the whole output array: 5 chars into a 3-byte array from index 0 writes 3 bytes
            // and returns 3.
            for(int j = 0; i< bytes.Length && j < charCount ;i++, j++)
            {
                bytes[i] = this.GetBytes(new[] { chars[charIndex + j] })[0];
            }
            return i - byteIndex;
        }

        /// <summary>
        /// Counts come from the base class, not from the table above.
        /// </summary>
        public override int GetByteCount(string s)
        {
            return base.GetByteCount(s);
        }

        public override int GetByteCount(char[] chars)
        {
            return base.GetByteCount(chars);
        }

        public override int GetByteCount(char[] chars, int index, int count)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Decoding is passed to EdenEncoding; this class adds no reverse table.
        /// </summary>
        public override char[] GetChars(byte[] bytes)
        {
            return base.GetChars(bytes);
        }

        public override char[] GetChars(byte[] bytes, int index, int count)
        {
            return base.GetChars(bytes, index, count);
        }

        public override int GetChars(byte[] bytes, int byteIndex, int byteCount, char[] chars, int charIndex)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public override int GetCharCount(byte[] bytes)
        {
            return base.GetCharCount(bytes);
        }

        public override int GetCharCount(byte[] bytes, int index, int count)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// One byte per char, as GetBytes produces, so 10 chars need at most 10 bytes.
        /// </summary>
        public override int GetMaxByteCount(int charCount)
        {
            return charCount;
        }

        /// <summary>
        /// The same one-to-one ratio read the other way, one char per byte.
        /// </summary>
        public override int GetMaxCharCount(int byteCount)
        {
            return byteCount;
        }

        #endregion
    }
}
