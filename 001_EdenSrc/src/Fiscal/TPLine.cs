/*
 * Drives a fiscal printer over a 4800-baud serial line using binary commands. Every command goes
 * through SendCommand(string, int). It prefixes ESC 'C' and appends a one-byte checksum, clears
 * pending input and writes the frame. It then waits until the expected reply length plus a
 * three-byte echo is available and returns the bytes after that echo. Numbers travel as packed
 * BCD, built by IntToBcd and read by BcdToInt, and text travels as Mazovia bytes held one per
 * char. CzytajStawkiVAT must run before ParagLin, which looks each rate up in vatMapper to get the
 * printer's slot number.
 */
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Text;
using System.Windows.Forms;
using Eden.Src.Gui.Dialogs;

namespace Eden.Src.Fiscal
{
    public class TpLine : FiscalPrinter
    {
        private readonly SerialPort serialPort;
        /// <summary>
        /// Maps a whole-number VAT rate to printer slot 1–6; rate 100 maps to slot 0.
        /// </summary>
        private readonly Dictionary<decimal, int> vatMapper;
        private readonly Encoding encoding = new MazoviaEncoding();

        public TpLine()
        {
            serialPort = new SerialPort
            {
                BaudRate = 4800,
                DataBits = 8,
                StopBits = StopBits.One,
                Parity = Parity.None,
                DtrEnable = true
            };
            vatMapper = new Dictionary<decimal, int>();
        }

        protected override int OpenPort()
        {
            try
            {
                if (serialPort.IsOpen) serialPort.Close();
                // Port is used as given, so 5 opens COM5, with no fallback.
                serialPort.PortName = "COM" + Port;
                serialPort.Open();
                return 0;
            }
            catch (Exception e)
            {
                Messages.ShowMessage("TPLine: nie można było otworzyć portu: " + serialPort.PortName + "\n" + e.Message, "Komunikat", MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
                return -1;
            }
        }

        protected override int ClosePort()
        {
            try
            {
                serialPort.Close();
                return 0;
            }
            catch (Exception)
            {
                Messages.ShowMessage("TPLine: nie można było zmaknąć portu komunikacyjnego: " + serialPort.PortName, "Komunikat", MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
                return -1;
            }
        }

        protected override int ParagAnul()
        {
            SendCommand(0x38, 0);
            SendCommand(0x85, 0);
            SendCommand(0x85, 0);
            return 0;
        }

        public int Stan()
        {
            var responseBuffer = SendCommand(0x50);
            // Returns the second byte after the echo from the 0x50 command's three-byte reply.
            return responseBuffer[1];
        }

        public int ZerujWyswietlacz()
        {
            SendCommand(0x80, 0);
            return 0;
        }

        protected override string ErrorMsg(int errorCode)
        {
            return errorCode.ToString();
        }

        protected override int ParagBeg(int itemCount, string nr_faktury)
        {
            SendCommand(0x30, 0);
            return 0;
        }

        protected override int ParagBeg(int itemCount)
        {
            SendCommand(0x30, 0);
            return 0;
        }

        protected override int ParagLin(int linia, string nazwa, decimal ilosc, decimal vat, decimal cenaJednBrutto, decimal cenaBrutto, string jMiar, decimal rabat)
        {
            StringBuilder sb = new StringBuilder('1'.ToString());
            // Quantity is sent in thousandths as ten digits, i.e. five BCD bytes: 2 becomes 2000,
            // "0000002000", bytes 00 00 00 20 00.
            sb.Append(IntToBcd((ilosc * 1000M).ToString("0000000000.")));
            sb.Append(IntToBcd((cenaJednBrutto * 100).ToString("0000000000.")));
            // The slot number is sent as one raw byte; a rate missing from vatMapper throws
            // KeyNotFoundException.
            sb.Append((char)(byte)vatMapper[vat]);
            sb.Append(' ');
            // Names are cut to 24 characters and preceded by their length as one BCD byte, e.g. 5
            // characters give 0x05.
            string nazwaStr = nazwa.Length > 24 ? nazwa.Substring(0, 24) : nazwa;
            nazwaStr = String2Mazovia(nazwaStr);
            sb.Append(IntToBcd(nazwaStr.Length.ToString("00"))).Append(nazwaStr);
            SendCommand(sb.ToString(), 0);
            return 0;
        }

        protected override int StanKasy()
        {
            return 0;
        }

        protected override int Wyplata(decimal kwota)
        {
            string s = 'i' + IntToBcd((kwota * 100).ToString("0000000000."));
            // 'i' plus five BCD bytes makes 6 characters, padded with spaces to 54 before sending.
            SendCommand(s.PadRight(54, ' '));
            return 0;
        }

        protected override int Wplata(decimal kwota)
        {
            string s = 'h' + IntToBcd((kwota * 100).ToString("0000000000."));
            SendCommand(s.PadRight(54, ' '));
            return 0;
        }

        protected override int CzytajStawkiVAT()
        {
            vatMapper.Clear();
            var responseBuffer = SendCommand(0x58);
            // The second reply byte of command 0x58 is sent back in BCD with the 'Y' command,
            // which returns a 12-byte reply.
            int vatLen = responseBuffer[1];
            string command = 'Y' + IntToBcd(vatLen.ToString("00"));
            responseBuffer = SendCommand(command, 12);
            for (int i = 1; i <= 6; i++)
            {
                // Reply bytes 4 to 9 hold slots 1 to 6; 0xFF marks an empty slot, and any other
                // byte is a BCD rate such as 0x23, which gives 23. A rate that appears in two
                // slots makes Add throw.
                byte val = responseBuffer[3 + i];
                if (val != 0xff)
                {
                    int v = BcdToInt(val);
                    vatMapper.Add(v, i);
                }
            }
            if (!vatMapper.ContainsKey(100))
                vatMapper.Add(100, 0);
            ZerujWyswietlacz(); // reset displaya wyswietla sie "Start"
            return 0;
        }

        protected override int ParagEnd(decimal razem, decimal rabat)
        {
            SendCommand(0x36, 0);
            SendCommand(0x85, 0);
            return 0;
        }

        protected override int ParagNo()
        {
            var responseBuffer = SendCommand(0x65, 12);
            // Bytes 1 and 2 are read as two BCD pairs: 0x01 and 0x23 give 1*100 + 23 = 123.
            return BcdToInt(((char)responseBuffer[1]) + string.Empty + ((char)responseBuffer[2]));
        }

        private byte[] SendCommand(byte command, int responseLength)
        {
            return SendCommand(((char)command).ToString(), responseLength);
        }

        private byte[] SendCommand(byte command)
        {
            return SendCommand(((char)command).ToString());
        }

        private byte[] SendCommand(string command)
        {
            // Without an explicit length, a three-byte reply is awaited.
            return SendCommand(command, 3);
        }

        private byte[] SendCommand(string command, int responseLength)
        {
            StringBuilder cmdBuffer = new StringBuilder();
            cmdBuffer.Append((char)0x1B).Append("C").Append(command);
            int checkSum = 0;
            // The checksum adds each char's code plus its position, counting ESC and 'C', and
            // keeps the low byte. For command 0x50: 27+0, 67+1 and 80+2 make 177, sent as 0xB1.
            for (int i = 0; i < cmdBuffer.Length; i++) 
                checkSum += cmdBuffer[i] + i;
            cmdBuffer.Append((char)checkSum);
            List<byte> bytesToSend = new List<byte>();
            string str = cmdBuffer.ToString();
            foreach (char t in str)
            {
                char cmdC = t;
                // Casting each char to byte keeps only its low 8 bits, so the Mazovia and BCD
                // chars, all below 256, pass through unchanged.
                bytesToSend.Add((byte)cmdC);
            }
            serialPort.ReadExisting(); // clear buffer
            serialPort.Write(bytesToSend.ToArray(), 0, bytesToSend.Count);
            // The wait has no timeout: it pumps UI messages until at least responseLength + 3
            // bytes are available, and then reads everything that has arrived.
            while (serialPort.BytesToRead < responseLength + 3)
                Application.DoEvents();
            byte[] buffer = new byte[serialPort.BytesToRead];
            serialPort.Read(buffer, 0, buffer.Length);
            // Trim command echo
            byte[] responseBuffer = new byte[buffer.Length - 3];
            for (int i = 3; i < buffer.Length; i++)
                responseBuffer[i - 3] = buffer[i];
            return responseBuffer;
        }

        private static byte String2BcdByte(string s)
        {
            // Two decimal digits become one packed byte: "47" gives 0x47. A non-digit makes
            // int.Parse throw.
            int b = int.Parse(s.Substring(0, 1)) << 4;
            int a = int.Parse(s.Substring(1, 1));
            int r = b | a;
            return (byte)r;
        }

        private static int BcdToInt(string s)
        {
            int val = 0;
            int power = 0;
            // Each char is one BCD byte, weighted by 100 to the power of its distance from the
            // right end.
            for (int i = s.Length - 1; i >= 0; i--)
            {
                int t = (int)(BcdToInt((byte)s[i]) * Math.Pow(100, power));
                val += t;
                power++;
            }
            return val;
        }

        private static string IntToBcd(string s)
        {
            StringBuilder sb = new StringBuilder();
            // Digits are packed in pairs; with an odd length the last digit is dropped.
            int len = s.Length / 2;
            for (int i = 0; i < len; i++)
            {
                string ss = s.Substring(i * 2, 2);
                sb.Append((char)String2BcdByte(ss));
            }
            return sb.ToString();
        }

        private static int BcdToInt(byte b)
        {
            // Printing the byte as hex and parsing that text as decimal decodes BCD: 0x47 gives
            // "47", which gives 47.
            return int.Parse(b.ToString("X2"));
        }

        private string String2Mazovia(string s)
        {
            StringBuilder sb = new StringBuilder();
            // Each Mazovia byte becomes one char so that the byte cast in SendCommand restores the
            // original bytes.
            byte[] chars = encoding.GetBytes(s);
            foreach (byte c in chars)
            {
                sb.Append((char)c);
            }
            return sb.ToString();
        }
    }
}
