/*
 * Drives a POSNET printer that speaks a tab-separated text protocol encoded in code page 1250.
 * SendCmd frames each command with STX, '#', a table-driven CRC-16 and ETX, and writes it through
 * the virtual SendData. When asked to wait, it pumps UI messages until receivingData drops, which
 * the DataReceived handler does once a chunk ends with ETX; the gathered reply is left in
 * response. Amounts go out as whole hundredths, and VAT rates as the indexes that CzytajStawkiVAT
 * stores in vatMapper. The receipt methods return 0 whatever the reply says, so failures appear
 * only as exceptions, or as a receipt cancel in ParagEnd.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO.Ports;
using System.Text;
using System.Windows.Forms;
using Eden.Src.Gui.Dialogs;

namespace Eden.Src.Fiscal
{
    public class PosnetOnline : FiscalPrinter
    {        
        /// <summary>
        /// Reply text including its STX and ETX; the handler resets it whenever a chunk starts with
        /// STX.
        /// </summary>
        protected string response;
        /// <summary>
        /// True from the moment SendCmd sends a command that expects a reply until a chunk ending
        /// with ETX arrives, a send fails or the timeout passes.
        /// </summary>
        protected bool receivingData;
        private readonly SerialPort serialPort;
        protected readonly Encoding textConverter = Encoding.GetEncoding(1250);
        protected const byte PacketHeader = 0x02;
        protected const byte PacketTail = 0x03;
        /// <summary>
        /// How long (ms) a command waits for the printer's complete reply.
        /// </summary>
        protected const int ResponseTimeout = 30000;

        private static readonly byte[] crc16Htab = new byte[]{0, 16, 32, 48, 64, 80, 96, 112, 129, 145, 161, 177, 193, 209, 225, 241, 18, 2, 50, 34, 82, 66, 114, 98, 147, 131, 179, 163, 211, 195, 243, 227, 36, 52, 4, 20, 100, 116, 68, 84, 165, 181, 133, 149, 229, 245, 197, 213, 54, 38, 22, 6, 118, 102, 86, 70, 183, 167, 151, 135, 247, 231, 215, 199, 72, 88, 104, 120, 8, 24, 40, 56, 201, 217, 233, 249, 137, 153, 169, 185, 90, 74, 122, 106, 26, 10, 58, 42, 219, 203, 251, 235, 155, 139, 187, 171, 108, 124, 76, 92, 44, 60, 12, 28, 237, 253, 205, 221, 173, 189, 141, 157, 126, 110, 94, 78, 62, 46, 30, 14, 255, 239, 223, 207, 191, 175, 159, 143, 145, 129, 177, 161, 209, 193, 241, 225, 16, 0, 48, 32, 80, 64, 112, 96, 131, 147, 163, 179, 195, 211, 227, 243, 2, 18, 34, 50, 66, 82, 98, 114, 181, 165, 149, 133, 245, 229, 213, 197, 52, 36, 20, 4, 116, 100, 84, 68, 167, 183, 135, 151, 231, 247, 199, 215, 38, 54, 6, 22, 102, 118, 70, 86, 217, 201, 249, 233, 153, 137, 185, 169, 88, 72, 120, 104, 24, 8, 56, 40, 203, 219, 235, 251, 139, 155, 171, 187, 74, 90, 106, 122, 10, 26, 42, 58, 253, 237, 221, 205, 189, 173, 157, 141, 124, 108, 92, 76, 60, 44, 28, 12, 239, 255, 207, 223, 175, 191, 143, 159, 110, 126, 78, 94, 46, 62, 14, 30};
        private static readonly byte[] crc16Ltab = new byte[]{0, 33, 66, 99, 132, 165, 198, 231, 8, 41, 74, 107, 140, 173, 206, 239, 49, 16, 115, 82, 181, 148, 247, 214, 57, 24, 123, 90, 189, 156, 255, 222, 98, 67, 32, 1, 230, 199, 164, 133, 106, 75, 40, 9, 238, 207, 172, 141, 83, 114, 17, 48, 215, 246, 149, 180, 91, 122, 25, 56, 223, 254, 157, 188, 196, 229, 134, 167, 64, 97, 2, 35, 204, 237, 142, 175, 72, 105, 10, 43, 245, 212, 183, 150, 113, 80, 51, 18, 253, 220, 191, 158, 121, 88, 59, 26, 166, 135, 228, 197, 34, 3, 96, 65, 174, 143, 236, 205, 42, 11, 104, 73, 151, 182, 213, 244, 19, 50, 81, 112, 159, 190, 221, 252, 27, 58, 89, 120, 136, 169, 202, 235, 12, 45, 78, 111, 128, 161, 194, 227, 4, 37, 70, 103, 185, 152, 251, 218, 61, 28, 127, 94, 177, 144, 243, 210, 53, 20, 119, 86, 234, 203, 168, 137, 110, 79, 44, 13, 226, 195, 160, 129, 102, 71, 36, 5, 219, 250, 153, 184, 95, 126, 29, 60, 211, 242, 145, 176, 87, 118, 21, 52, 76, 109, 14, 47, 200, 233, 138, 171, 68, 101, 6, 39, 192, 225, 130, 163, 125, 92, 63, 30, 249, 216, 187, 154, 117, 84, 55, 22, 241, 208, 179, 146, 46, 15, 108, 77, 170, 139, 232, 201, 38, 7, 100, 69, 162, 131, 224, 193, 31, 62, 93, 124, 155, 186, 217, 248, 23, 54, 85, 116, 147, 178, 209, 240};
        private readonly Dictionary<decimal, int> vatMapper;
        /// <summary>
        /// Running total of payments since the last ParagBeg; ParagEnd sends it as fp.
        /// </summary>
        private decimal formaPlatSum;

        public PosnetOnline()
        {
            // ReadTimeout does not limit replies here, because they are read with ReadExisting in
            // the handler; ResponseTimeout in SendCmd does. Port settings not named here keep
            // SerialPort defaults.
            serialPort = new SerialPort { BaudRate = 115200, ReadTimeout = 500, WriteTimeout = 500, Handshake = Handshake.XOnXOff };
            serialPort.DataReceived += SerialPortDataReceived;
            vatMapper = new Dictionary<decimal, int>();
        }

        private void SerialPortDataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            // DataReceived is raised on a thread-pool thread, so response and receivingData are
            // written there and read by the polling loop in SendCmd.
            string data = serialPort.ReadExisting();
            if (data[0] == PacketHeader)
                response = string.Empty;
            response += data;
            // Only a chunk whose last byte is ETX ends the wait, so an ETX arriving in the middle
            // of a chunk does not count.
            if (data[data.Length - 1] == PacketTail)
            {
                receivingData = false;
                Application.DoEvents();
            }
        }

        /// <summary>
        /// Frame layout: STX, then the payload, then '#', then the CRC of the payload only as four
        /// lowercase hex digits, then ETX. With waitForResponse it pumps UI messages until a full
        /// reply has arrived, for at most ResponseTimeout, and then throws a TimeoutException.
        /// </summary>
        protected virtual void SendCmd(string cmd, bool waitForResponse)
        {
            if (PortIsOpen())
            {
                while (receivingData)
                    Application.DoEvents();
                if (waitForResponse)
                {
                    response = string.Empty;
                    // The flag is raised before writing so that a fast reply cannot clear it
                    // before the wait loop starts.
                    receivingData = true;
                }
                List<byte> dataPacket = new List<byte> { PacketHeader };
                byte[] data = textConverter.GetBytes(cmd);
                dataPacket.AddRange(data);
                dataPacket.Add((byte)'#');
                byte[] sum = CalculateChecksum(data);
                // Each CRC byte becomes two lowercase hex digits, high byte first: bytes 0x1A and
                // 0x0F are sent as "1a0f".
                foreach (byte b in sum)
                    foreach (char c in b.ToString("X2").ToLower().ToCharArray())
                        dataPacket.Add((byte)c);
                dataPacket.Add(PacketTail);
                try
                {
                    SendData(dataPacket.ToArray());
                }
                catch
                {
                    // A write or read that failed leaves no reply to wait for in the next command.
                    receivingData = false;
                    throw;
                }
                if (waitForResponse)
                {
                    DateTime deadline = DateTime.Now.AddMilliseconds(ResponseTimeout);
                    while (receivingData)
                    {
                        if (DateTime.Now > deadline)
                        {
                            receivingData = false;
                            throw new TimeoutException("PosnetOnline: drukarka nie odpowiedziała");
                        }
                        Application.DoEvents();
                    }
                }
            }
            else
                Messages.ShowMessage("PosnetOnline: port nie został otwarty", "Komunikat", MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
        }

        protected virtual bool PortIsOpen()
        {
            return serialPort.IsOpen;
        }

        /// <summary>
        /// PosnetOnlineTcpIp overrides this and PortIsOpen to send over a TCP stream and read the
        /// reply itself.
        /// </summary>
        protected virtual void SendData(byte[] buffer)
        {
            serialPort.Write(buffer, 0, buffer.Length);            
        }

        protected override int OpenPort()
        {
            try
            {
                // Port numbers 1–4 select COM1–COM4; any other value falls back to COM1.
                switch (Port)
                {
                    case 1: serialPort.PortName = "COM1"; break;
                    case 2: serialPort.PortName = "COM2"; break;
                    case 3: serialPort.PortName = "COM3"; break;
                    case 4: serialPort.PortName = "COM4"; break;
                    default: serialPort.PortName = "COM1"; break;
                }
                if (serialPort.IsOpen) serialPort.Close();
                serialPort.Open();
                // The cancel is sent before the ping, and both wait for a reply, so a printer that
                // does not answer within ResponseTimeout makes OpenPort return -1.
                ParagAnul(); // w razie awarii przerwanie fiskalizacji
                SendCmd("scomm\t", true); // ping
                return 0;
            }
            catch (Exception e)
            {
                Messages.ShowMessage("PosnetOnline: nie można było otworzyć portu: " + serialPort.PortName + e.Message, "Komunikat", MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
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
                Messages.ShowMessage("PosnetOnline: nie można było zmaknąćportu komunikacyjnego: " + serialPort.PortName, "Komunikat", MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
                return -1;
            }
        }

        protected override int ParagAnul()
        {
            SendCmd("trcancel\t", true);
            return 0;
        }

        protected override string ErrorMsg(int errorCode)
        {
            // No message text is produced for any code.
            return string.Empty;
        }

        protected override int ParagBeg(int itemCount)
        {
            // Both overloads reset the payment total.
            formaPlatSum = default(decimal);
            SendCmd("trinit\tbm1\t", true);
            // Nip is the inherited value, placed after the "ni" field prefix. Neither overload
            // sends itemCount or the invoice number.
            SendCmd("trnipset\tni" + Nip + "\t", true);
            return 0;
        }

        protected override int ParagBeg(int itemCount, string nrFaktury)
        {
            formaPlatSum = default(decimal);
            SendCmd("trinit\tbm1\t", true);
            SendCmd("trnipset\tni" + Nip + "\t", true);
            return 0;
        }

        protected override int ParagLin(int linia, string nazwa, decimal ilosc, decimal vat, decimal cenaJednBrutto, decimal cenaBrutto, string jMiar, decimal rabat)
        {
            // vatMapper[vat] throws KeyNotFoundException when the rate was not loaded. Prices are
            // truncated to hundredths: 3.49 becomes pr349 and 1.999 becomes 199. ilosc is printed
            // with the current culture. Example: "Chleb", index 0, 3.49, 2, 6.98 and "szt" build
            // "trline\tnaChleb\tvt0\tpr349\til2\twa698\tjmszt\t".
            string cmd = string.Format("trline\tna{0}\tvt{1}\tpr{2}\til{3}\twa{4}\tjm{5}\t", nazwa, vatMapper[vat], (int)(cenaJednBrutto * 100), ilosc, (int)(cenaBrutto * 100), jMiar);
            // rabat*100 stays a decimal and keeps its scale, so 5 gives "rp500" and 5.5 gives
            // "rp550.0".
            if (rabat > 0) cmd += string.Format("rp{0}\t", rabat * 100);
            SendCmd(cmd, true);
            return 0;
        }

        protected override int StanKasy()
        {
            SendCmd("cashstaterep\t", true);
            return 0;
        }

        protected override int Wyplata(decimal kwota)
        {
            // The two cash commands differ only in the wp field: N here and T in Wplata.
            SendCmd(string.Format("cash\tkw{0}\twpN\t", (int)(kwota * 100)), true);
            return 0;
        }

        protected override int Wplata(decimal kwota)
        {
            SendCmd(string.Format("cash\tkw{0}\twpT\t", (int)(kwota * 100)), true);
            return 0;
        }

        protected override int CzytajStawkiVAT()
        {
            SendCmd("vatget\t", true);
            // Drops the first 8 and the last 7 characters of the reply and splits the rest on
            // tabs. The first two characters of each field are a prefix; the rest is parsed with
            // '.' as separator, and the field's position becomes the printer index. Old entries
            // are overwritten but not removed.
            string[] vats = response.Substring(8, response.Length - 8 - 7).Split('\t');
            for (int i = 0; i < vats.Length; i++)
                vatMapper[decimal.Parse(vats[i].Substring(2).Replace(',', '.'), CultureInfo.InvariantCulture)] = i;
            return 0;
        }

        public override int ParagFormaPlat(decimal kwota, int typ)
        {
            // Every amount is added to the total, including zero or negative ones, but only
            // positive amounts are sent. Payments of 20 and 30.50 make ParagEnd send fp5050.
            formaPlatSum += kwota;
            if (kwota > 0)
            {
                string cmd = string.Format("trpayment\tty{0}\twa{1}\tre0\t", typ, (int)(kwota * 100));
                SendCmd(cmd, true);
            }
            return 0;
        }

        protected override int ParagEnd(decimal razem, decimal rabat)
        {
            // Any bill discount is sent before trend, in the same hundredths scaling as line
            // discounts.
            if (rabat > 0) SendCmd(string.Format("trdiscntbill\trp{0}\t", rabat * 100), true);
            string cmd = string.Format("trend\tto{0}\t", (int)(razem * 100));
            // The fp field is omitted when no positive payment total was recorded since ParagBeg.
            if (formaPlatSum > 0)
                cmd += string.Format("fp{0}\t", (int)(formaPlatSum * 100));
            SendCmd(cmd, true);
            // The '?' test runs on the trend reply; after a cancel, response holds the trcancel
            // reply instead.
            if (response.Contains("?")) ParagAnul(); // anuluj paragon w przypadku niepowodzenia domknięcia
            return 0;
        }

        protected override int ParagNo()
        {
            SendCmd("scnt\t", true);
            // The reply must contain "bt" followed later by a tab, otherwise IndexOf or int.Parse
            // throws. A reply containing "bt123\t" returns 123.
            int i = response.IndexOf("bt", StringComparison.Ordinal);
            int j = response.IndexOf('\t', i);
            return int.Parse(response.Substring(i, j - i).Substring(2));
        }

        private static byte[] CalculateChecksum(byte[] input)
        {
            // CRC state starts at zero, so an empty payload gives bytes 0 and 0, sent as "0000".
            byte crc16H = 0;
            byte crc16L = 0;
            foreach (byte b in input)
            {
                // Each byte XORs into the high half to pick one entry in each table: the new high
                // byte is the old low byte XOR the high-table entry, and the new low byte is the
                // low-table entry.
                byte idx = (byte)(crc16H ^ b);
                crc16H = (byte)(crc16L ^ crc16Htab[idx]);
                crc16L = crc16Ltab[idx];
            }
            return new[] { crc16H, crc16L };
        }
    }
}
