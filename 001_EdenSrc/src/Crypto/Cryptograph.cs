/*
 * Provides hashing, Rijndael encryption to files, bytes and hex, Base64 text encoding, loading of
 * encrypted PostgreSQL connection settings, and import of an RSA private key from DER bytes. Every
 * Rijndael call uses the same static Key and IV, so data produced by an Encrypt overload can be
 * read back only by the matching Decrypt overload with the same text encoding; the overloads that
 * take no Encoding use ASCII. Connection settings pass from a file through MyDecrypt into an XML
 * string and then Deserialize. DecodeRsaPrivateKey reads the key blob field by field with
 * DecodeIntegerSize, sizes each field with RSAParameterTraits and pads it with AlignBytes before
 * importing it.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Xml.Serialization;
using Eden.Src.Sql;
using Eden.Src.Utils;

namespace Eden.Src.Crypto
{

    public static class Cryptograph
    {
        //Encryption key
        private static readonly byte[] Key = new byte[32];
        //Encryption initialization vector
        private static readonly byte[] IV = new byte[16];

        /// <summary>
        /// Hashes the UTF-8 bytes of the string.
        /// </summary>
        public static string Md5(string s)
        {
            return Md5(s, Encoding.UTF8);
        }

        public static string Md5(string s, Encoding encoding)
        {
            MD5CryptoServiceProvider md = new MD5CryptoServiceProvider();
            byte[] data = encoding.GetBytes(s);
            data = md.ComputeHash(data);
            //Transform byte[] to hex string
            StringBuilder sh = new StringBuilder();
            foreach (byte b in data)
            {
                // Each digest byte becomes two lowercase hex digits, so the 16-byte MD5 digest
                // gives a 32-character string; a byte 0x0A, for example, becomes "0a".
                sh.Append((b).ToString("x2").ToLower());
            }
            return sh.ToString();
        }

        public static string Sha256(string s)
        {
            using (SHA256Managed sc = new SHA256Managed())
            {
                // Returns Base64, not hex: the 32-byte digest becomes 44 characters ending in "=".
                return Convert.ToBase64String(sc.ComputeHash(Encoding.UTF8.GetBytes(s)));
            }
        }

        //Method encrypts given string and stores encrypted content (in binary mode) in specified file
        //stringToEncrypt - String to encrypt
        //fileName - File that will contain encrypted content
		public static void Encrypt(string stringToEncrypt, string fileName)
		{
            // With ASCII, any character outside ASCII is stored as '?' and cannot be recovered by
            // Decrypt.
            Encrypt(stringToEncrypt, fileName, new ASCIIEncoding());
		}

        public static void Encrypt(string stringToEncrypt, string fileName, Encoding encoding)
        {
            // FileMode.Create truncates an existing file, and the file holds only the raw
            // ciphertext, with no header or length prefix.
            FileStream fs = new FileStream(fileName, FileMode.Create, FileAccess.ReadWrite);
            byte[] dataToFilestream = MyEncrypt(stringToEncrypt, encoding);
            fs.Write(dataToFilestream, 0, dataToFilestream.Length);
            fs.Flush();
            fs.Close();
        }

        //Method decrypts encrypted content that is stored in specified file
        //fileName - Needed to decrypt; contains encrypted content
        public static string Decrypt(string fileName)
        {
            return Decrypt(fileName, new ASCIIEncoding());
        }

        public static string Decrypt(string fileName, Encoding encoding)
        {
            FileStream fs = new FileStream(fileName, FileMode.Open, FileAccess.Read);
            // The whole file is read into one buffer sized to the file length, which is the
            // ciphertext MyDecrypt expects.
            Byte[] bytes = new Byte[fs.Length];
            fs.Read(bytes, 0, bytes.Length);
            fs.Close();
            return MyDecrypt(bytes, encoding);
        }

        //Method encrypts a string
        private static byte[] MyEncrypt(string original, Encoding encoding)
        {
            Encoding encoding1 = encoding;

            //Symmetric key algorithm
            RijndaelManaged myRijndael = new RijndaelManaged();

            // RijndaelManaged defaults to CBC mode, PKCS7 padding and 128-bit blocks; the 32-byte
            // Key selects a 256-bit key and the 16-byte IV matches the block size.
            ICryptoTransform encryptor = myRijndael.CreateEncryptor(Key, IV);

            MemoryStream msEncrypt = new MemoryStream();

            //Set encryption mode
            CryptoStream csEncrypt = new CryptoStream(msEncrypt, encryptor, CryptoStreamMode.Write);

            byte[] toEncrypt = encoding1.GetBytes(original);

            //Write all encrypted bytes to CryptoStream
            csEncrypt.Write(toEncrypt, 0, toEncrypt.Length);
            //Send encrypted bytes
            csEncrypt.FlushFinalBlock();

            // FlushFinalBlock must run before this read, or the final padded block is missing.
            // PKCS7 always adds padding, so the output length is the next multiple of 16 above the
            // input length: 5 bytes become 16, and 16 bytes become 32.
            return msEncrypt.ToArray();
        }

        //Method decrypts a string
        private static string MyDecrypt(byte[] encrypted, Encoding encoding)
        {
            Encoding encoding1 = encoding;

            //Symmetric key algorithm
            RijndaelManaged myRijndael = new RijndaelManaged();

            ICryptoTransform decryptor = myRijndael.CreateDecryptor(Key, IV);

            MemoryStream msDecrypt = new MemoryStream(encrypted);

            //Set decryption mode
            CryptoStream csDecrypt = new CryptoStream(msDecrypt, decryptor, CryptoStreamMode.Read);

            // Removing the padding leaves fewer bytes than the ciphertext, so a buffer the size of
            // the input is always large enough.
            byte[] fromEncrypt = new byte[encrypted.Length];
            //Read decrypted bytes from CryptoStream to fromEncrypt
            int total = 0, read;
            // Read can return fewer bytes than asked for, so the loop keeps reading until the
            // buffer is full or Read returns 0 at the end of the data.
            while (total < fromEncrypt.Length && (read = csDecrypt.Read(fromEncrypt, total, fromEncrypt.Length - total)) > 0)
            {
                total += read;
            }

            // Only the bytes actually read are decoded, so the unused tail of the buffer is not
            // turned into characters.
            return encoding1.GetString(fromEncrypt, 0, total);
        }

        public static NpgsqlConnectionString DecryptConnString()
        {
            // Reads the single file ikcr.cfg in the executable's directory, decrypts it with ASCII
            // and parses the XML into a connection string.
            return Deserialize(Decrypt(LocalAppPathProvider.GetExecutableDirectory() + @"\ikcr.cfg"));
        }

        public static Connection[] DecryptConnStrings()
        {
            // For each ikcr*.cfg file the name drops the four-character prefix and the ".cfg"
            // suffix: "ikcrProd.cfg" (12 characters) gives Substring(4, 4) = "Prod", and
            // "ikcr.cfg" gives an empty name. Content is the raw encrypted file in Base64.
            return Directory.GetFiles(LocalAppPathProvider.GetExecutableDirectory() ?? string.Empty, "ikcr*.cfg").Select(x => new Connection {FileName = Path.GetFileName(x), Name = Path.GetFileName(x).Substring(4, Path.GetFileName(x).Length - 8) ,Value = Deserialize(Decrypt(x)), AuthType = AuthType.Pass, Content = Convert.ToBase64String(File.ReadAllBytes(x))}).ToArray();
        }

        private static NpgsqlConnectionString Deserialize(string xml)
        {
            MemoryStream xmlStream = new MemoryStream();
            StreamWriter xmlWriter = new StreamWriter(xmlStream);
            xmlWriter.WriteLine(xml);
            xmlWriter.Flush();
            // The stream is rewound after writing so that the serializer reads from the start of
            // the text.
            xmlStream.Position = 0;
            XmlSerializer s = new XmlSerializer(typeof(NpgsqlConnectionString));
            object d = s.Deserialize(xmlStream);
            xmlStream.Close();
            // The "as" cast yields null when the XML describes some other type.
            return d as NpgsqlConnectionString;
        }

        //Method encrypts a string and returns in bytes
        public static byte[] Encrypt(string stringToEncrypt)
        {
            // The byte-array counterpart of the file overloads, also using ASCII.
            return MyEncrypt(stringToEncrypt, new ASCIIEncoding());
        }

        //Method returns decrypted string from bytes
        public static string Decrypt(byte[] bytesToDecrypt)
        {
            return MyDecrypt(bytesToDecrypt, new ASCIIEncoding());
        }

        //Method encodes a string using UTF8 encoding and Base64
        public static string EncodeByte64(string message)
        {
            // Inverse of DecodeByte64: UTF-8 bytes, then Base64.
            byte[] b = System.Text.Encoding.UTF8.GetBytes(message);
            return Convert.ToBase64String(b);
        }

        //Method returns decoded string from Base64 and UTF8 encoding
        public static string DecodeByte64(string message)
        {
            UTF8Encoding encoder = new UTF8Encoding();
            Decoder utf8Decode = encoder.GetDecoder();
            // Input that is not valid Base64 throws here.
            byte[] bytes = Convert.FromBase64String(message);
            int charCount = utf8Decode.GetCharCount(bytes, 0, bytes.Length);
            char[] decodedChar = new char[charCount];
            utf8Decode.GetChars(bytes, 0, bytes.Length, decodedChar, 0);
            string result = new String(decodedChar);
            return result;
        }

        //Method encrypts a string and returns in hex
        public static string EncryptToHex(string s)
        {
            // Two uppercase hex digits per ciphertext byte, so the result length is always a
            // multiple of 32.
            return string.Concat(Encrypt(s).Select(x => x.ToString("X2")));
        }

        //Method returns decrypted string from hex
        public static string DecryptFromHex(string s)
        {
            List<byte> bytes = new List<byte>();
            // Integer division drops a trailing odd character, so "0A1" yields a single byte 0x0A;
            // HexNumber parsing accepts both cases, so uppercase output from EncryptToHex parses
            // back.
            for (int i = 0; i < s.Length / 2; i++)
            {
                string part = s.Substring(i * 2, 2);
                bytes.Add(byte.Parse(part, NumberStyles.HexNumber));
            }

            // Trailing null characters are trimmed from the decrypted text.
            return Decrypt(bytes.ToArray()).TrimEnd('\0');
           
        } 

        public static RSACryptoServiceProvider DecodeRsaPrivateKey(byte[] privateKeyBytes)
        {
            // --------- Set up stream to read the asn.1 encoded blob ------
            MemoryStream mem = new MemoryStream(privateKeyBytes);
            BinaryReader binr = new BinaryReader(mem);    //wrap Memory Stream with BinaryReader for easy reading
            try
            {
                // The blob must start with a DER SEQUENCE (0x30) whose length is in long form; the
                // bytes are read little-endian, so 30 81 becomes 0x8130 (one length byte follows)
                // and 30 82 becomes 0x8230 (two length bytes follow). Any other start returns
                // null.
                ushort twobytes = binr.ReadUInt16();
                switch (twobytes)
                {
                    case 0x8130:
                        binr.ReadByte();    //advance 1 byte
                        break;
                    case 0x8230:
                        binr.ReadInt16();   //advance 2 bytes
                        break;
                    default:
                        return null;
                }

                twobytes = binr.ReadUInt16();
                // The next bytes must be the INTEGER version field 02 01 00; read little-endian,
                // 02 01 becomes 0x0102, and the single value byte must then be zero.
                if (twobytes != 0x0102)
                {
                    return null;
                }
                {
                    if (binr.ReadByte() != 0x00)
                    {
                        return null;
                    }
                }
        
                // ------- create RSACryptoServiceProvider instance and load private key -----
                RSACryptoServiceProvider rsaKey = new RSACryptoServiceProvider(new CspParameters
                {
                    Flags = CspProviderFlags.NoFlags,
                    KeyContainerName = Guid.NewGuid().ToString().ToUpperInvariant(),
                    ProviderType =
                        ((Environment.OSVersion.Version.Major > 5) ||
                         ((Environment.OSVersion.Version.Major == 5) && (Environment.OSVersion.Version.Minor >= 1))) ? 24 : 1
                });
                RSAParameters rsAparams = new RSAParameters();
                // The fields follow in RSAPrivateKey order: modulus, public exponent, private
                // exponent, the two primes, the two CRT exponents and the coefficient, each length
                // read by DecodeIntegerSize.
                rsAparams.Modulus = binr.ReadBytes(DecodeIntegerSize(binr));

                // The modulus length in bits sets the width to which the remaining fields are
                // padded.
                RSAParameterTraits traits = new RSAParameterTraits(rsAparams.Modulus.Length * 8);

                rsAparams.Modulus = AlignBytes(rsAparams.Modulus, traits.size_Mod);
                rsAparams.Exponent = AlignBytes(binr.ReadBytes(DecodeIntegerSize(binr)), traits.size_Exp);
                rsAparams.D = AlignBytes(binr.ReadBytes(DecodeIntegerSize(binr)), traits.size_D);
                rsAparams.P = AlignBytes(binr.ReadBytes(DecodeIntegerSize(binr)), traits.size_P);
                rsAparams.Q = AlignBytes(binr.ReadBytes(DecodeIntegerSize(binr)), traits.size_Q);
                rsAparams.DP = AlignBytes(binr.ReadBytes(DecodeIntegerSize(binr)), traits.size_DP);
                rsAparams.DQ = AlignBytes(binr.ReadBytes(DecodeIntegerSize(binr)), traits.size_DQ);
                rsAparams.InverseQ = AlignBytes(binr.ReadBytes(DecodeIntegerSize(binr)), traits.size_InvQ);

                // The provider needs fixed field widths, which is why every field but the exponent
                // is left-padded first.
                rsaKey.ImportParameters(rsAparams);
                return rsaKey;
            }
            catch (Exception)
            {
                // Any read past the end of the blob or any import failure returns null instead of
                // throwing; the finally block closes the reader either way.
                return null;
            }
            finally { binr.Close(); }
        }

        public static int DecodeIntegerSize(BinaryReader rd)
        {
            byte byteValue;
            int count;

            byteValue = rd.ReadByte();
            // Returns 0 when the next tag is not an INTEGER; the tag byte has still been consumed.
            if (byteValue != 0x02)        //indicates an ASN.1 integer value follows
                return 0;

            byteValue = rd.ReadByte();
            // 0x81 means one length byte follows and 0x82 means two, big-endian; any other value
            // is a short-form length itself.
            if (byteValue == 0x81)
            {
                count = rd.ReadByte();
            }
            else if (byteValue == 0x82)
            {
                byte highbyte = rd.ReadByte();
                byte lowbyte = rd.ReadByte();
                byte[] modint = { lowbyte, highbyte, 0x00, 0x00 };
                // The two big-endian bytes are reversed into a little-endian int, so 01 00 gives
                // 256.
                count = BitConverter.ToInt32(modint, 0);
            }
            else
            {
                count = byteValue;  //we already have the data size
            }

            // Leading zero bytes of the value are skipped and each one is taken off the count; for
            // example 02 82 01 01 00 … gives 257 − 1 = 256.
            while (rd.ReadByte() == 0x00)
            {   //remove high order zeros in data
                count -= 1;
            }

            // The loop always reads one nonzero byte too many, so stepping back leaves the reader
            // on the first value byte; this needs a seekable stream.
            rd.BaseStream.Seek(-1, SeekOrigin.Current); //last ReadByte wasn't a removed zero, so back up a byte

            return count;
        }

        public static byte[] AlignBytes(byte[] inputBytes, int alignSize)
        {
            int inputBytesSize = inputBytes.Length;

            // Pads only when a width is given (not −1) and the input is shorter; longer or equal
            // input is returned unchanged.
            if ((alignSize != -1) && (inputBytesSize < alignSize))
            {
                byte[] buf = new byte[alignSize];
                for (int i = 0; i < inputBytesSize; ++i)
                {
                    // Copies into the rightmost slots, so zeros fill the front: [01, 02] aligned
                    // to 4 gives [00, 00, 01, 02].
                    buf[(i + (alignSize - inputBytesSize))] = inputBytes[i];
                }
                return buf;
            }

            return inputBytes;
        }

        /// <summary>
        /// Holds the byte widths for each RSA field; −1 means that field is not padded.
        /// </summary>
        internal class RSAParameterTraits
        {
            public int size_Mod = -1, size_Exp = -1, size_D = -1,
                size_P = -1, size_Q = -1, size_DP = -1, size_DQ = -1, size_InvQ = -1;

            public RSAParameterTraits(int modulusLengthInBits)
            {
                // The modulus length is supposed to be one of the common lengths which is the 
                // nearest power of 2 provided, and these traits are used to ensure the RSAParameters
                // are aligned properly to octet boundaries.

                int assumedLength = -1;
                double logbase = Math.Log(modulusLengthInBits, 2);
                if (logbase == (int)logbase)
                {
                    assumedLength = modulusLengthInBits;
                }
                else
                {
                    // A length that is not a power of two is rounded up: 2040 bits gives log2 ≈
                    // 10.99, then (int)11.99 = 11, then 2^11 = 2048.
                    assumedLength = (int)(logbase + 1.0);
                    assumedLength = (int)Math.Pow(2, assumedLength);
                   
                }

                // Only 1024, 2048 and 4096 set widths; any other rounded length, such as 512,
                // leaves every width at −1, so AlignBytes pads nothing.
                switch (assumedLength)
                {
                    case 1024:
                        size_Mod = 0x80; size_Exp = -1; size_D = 0x80;
                        size_P = size_Q = size_DP = size_DQ = size_InvQ = 0x40;
                        break;

                    case 2048:
                        size_Mod = 0x100; size_Exp = -1; size_D = 0x100;
                        size_P = size_Q = size_DP = size_DQ = size_InvQ = 0x80;
                        break;

                    case 4096:
                        size_Mod = 0x200; size_Exp = -1; size_D = 0x200;
                        size_P = size_Q = size_DP = size_DQ = size_InvQ = 0x100;
                        break;
                }
            }
        }  
    }
}
