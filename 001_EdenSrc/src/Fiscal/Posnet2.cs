/*
 * Drives the same fiscal-printer protocol as Posnet: text commands framed by ESC P … ESC \ with a
 * two-hex-digit XOR checksum, sent by sendCmd and judged by getReturnCode. Replies are read
 * synchronously: serialPort.NewLine is the packet tail, so ReadLine blocks until the tail arrives
 * or the 5-second timeout throws, and the DataReceived handler does nothing. ParagBeg also sends a
 * ";1" flag and nr_faktury. ParagNo takes the receipt number from the "23#s" reply when that reply
 * has enough fields. blad, vatMapper and lastCmd carry state between calls in the same way as in
 * Posnet: CzytajStawkiVAT must run before ParagLin, and ParagBeg clears the flag that ParagNo
 * checks.
 */
using System;
using System.IO.Ports;
using System.Text;
using System.Windows.Forms;
using System.Collections.Generic;
using Eden.Src.Gui.Dialogs;
namespace Eden.Src.Fiscal
{
    public sealed class Posnet2 : FiscalPrinter
    {
        private SerialPort serialPort;
        /// <summary>
        /// Reply text without the tail, because ReadLine returns the text before NewLine; it still
        /// starts with ESC P.
        /// </summary>
        private string response;
        private ASCIIEncoding textConverter = new ASCIIEncoding();
        private bool receivingData;
        private string lastCmd = String.Empty;
        /// <summary>
        /// Rate-to-letter map filled by CzytajStawkiVAT and read by ParagLin; lookups compare
        /// decimals by value.
        /// </summary>
        private Dictionary<decimal, char> vatMapper;
        /// <summary>
        /// Set on printer errors or unknown VAT rates; ParagNo then returns -1 without contacting
        /// the printer.
        /// </summary>
        private bool blad;
        private string[] args = System.Environment.GetCommandLineArgs();
        // Początek i koniec pakietu danych wysyłanych do drukarki
        public static char[] PACKET_HEADER = new char[] { '\x1b', 'P' };
        public static char[] PACKET_TAIL = new char[] { '\x1b', '\\' };

        public Posnet2()
        {
            serialPort = new SerialPort();
            serialPort.BaudRate = 9600;
            // A read or write that does not finish within 5 s throws TimeoutException; inside
            // OpenPort that is caught and turned into -1.
            serialPort.ReadTimeout = 5000;
            serialPort.WriteTimeout = 5000;
            serialPort.Parity = Parity.None;
            serialPort.DataBits = 8;
            serialPort.StopBits = StopBits.One;
            serialPort.Handshake = Handshake.None;
            // ReadLine in sendCmd stops at ESC \, the same two characters as PACKET_TAIL.
            serialPort.NewLine = "\x1b\\";
            serialPort.DataReceived+= new SerialDataReceivedEventHandler(serialPort_DataReceived);

            receivingData = false;
            vatMapper = new Dictionary<decimal, char>();
        }


        /// <summary>
        /// Subscribed, but replies are collected by ReadLine in sendCmd rather than here.
        /// </summary>
        void serialPort_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
        }

        // sendCmd(
        //    command: komenda do wysłania do drukarki,
        //    addCheckSum: dodać sumę kontrolną na końcu pakietu,
        //    waitForResponse: czekaj na otrzymanie odpowiedzi
        // )
        public void sendCmd(byte[] cmd, bool addCheckSum, bool waitForResponse)
        {
            // Each command byte is XORed into 0xFF; e.g. "0#t" (0x30, 0x23, 0x74) gives
            // 0xCF→0xEC→0x98, sent as "98".
            byte checkSum = 0xff;

            byte[] localCmd = cmd;
            if (addCheckSum)
            {
                foreach (byte b in localCmd)
                {
                    checkSum ^= b;
                }
            }

            if (serialPort.IsOpen)
            {
                // Czekaj na zakończenie transmisji z drukarki fiskalnej
                while (receivingData)
                {
                    Application.DoEvents();
                }

                if (waitForResponse)
                {
                    // Cleared so that, if ReadLine throws, response does not keep the previous
                    // reply.
                    response = String.Empty;
                }

                serialPort.Write(PACKET_HEADER, 0, 2);
                serialPort.Write(localCmd, 0, localCmd.Length);
                if (addCheckSum)
                {
                    byte[] next = textConverter.GetBytes(checkSum.ToString("X2"));
                    serialPort.Write(next, 0, next.Length);
                }
                serialPort.Write(PACKET_TAIL, 0, 2);

                if (waitForResponse)
                {
                    // Blocks the calling thread until ESC \ is read; any bytes after the tail stay
                    // buffered and are read by the next ReadLine.
                    response = serialPort.ReadLine();
                }
            }
            else
            {
                // The port is not open: nothing is sent and response keeps its old value.
                Eden.Src.Gui.Dialogs.Messages.ShowMessage("Posnet: port nie został otwarty", "Komunikat", MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
            }
        }



        protected override int OpenPort()
        {
            blad = false;
            lastCmd = "OpenPort";
            int returnCode;
            try
            {
                // Port values 1–4 map to COM1–COM4; everything else uses COM1.
                switch (Port)
                {
                    case 1: serialPort.PortName = "COM1"; break;
                    case 2: serialPort.PortName = "COM2"; break;
                    case 3: serialPort.PortName = "COM3"; break;
                    case 4: serialPort.PortName = "COM4"; break;
                    default: serialPort.PortName = "COM1"; break;
                }
                if (serialPort.IsOpen)
                {
                    serialPort.Close();
                }
                serialPort.Open();
                // Here "3#e" goes out before ParagAnul, so getReturnCode reads ParagAnul's reply.
                sendCmd(textConverter.GetBytes("3#e"), true, true);
                ParagAnul();
                returnCode = getReturnCode();
                returnCode = 0;
            }
            catch (Exception ex)
            {
                // ShowError receives the exception itself, e.g. an access or timeout error,
                // together with the port name.
                Messages.ShowError("Posnet: nie można było otworzyć portu: " + serialPort.PortName, ex, true);
                returnCode = -1;
            }
            return returnCode;
        }

        protected override int ClosePort()
        {
            lastCmd = "ClosePort";
            try
            {
                serialPort.Close();
                return 0;
            }
            catch (Exception)
            {
                Messages.ShowMessage("Posnet: nie można było zmaknąć portu komunikacyjnego: " + serialPort.PortName, "Komunikat", MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
                return -1;
            }
        }

        protected override int CzytajStawkiVAT()
        {
            lastCmd = "CzytajStawkiVAT";
            // Rates come from the fields between the first and last '/' of the "23#s" reply.
            sendCmd(textConverter.GetBytes("23#s"), true, true);
            string res = response;
            int first = res.IndexOf('/');
            int last = res.LastIndexOf('/');
            res = res.Substring(first + 1, last - first - 1);
            int count = 0;    // liczba ukośników oznaczająca liczbę elemntów w tablicy
            foreach (char c in res.ToCharArray()) {
                if (c == '/')
                {
                    count++;
                }
            }
            // Example: 8 slashes give (8-2)/2 = 3, so fields 1–3 are mapped to 'A'–'C'; 5 or fewer
            // slashes map only the first field.
            int Ilefiscyjnych = (count - 2 ) / 2;

            int i = 0;


            if (vatMapper == null)
            {
                vatMapper = new Dictionary<decimal, char>();
            }
            else
            {
                vatMapper.Clear();
            }
            foreach (string s in res.Split('/'))
            {
                i++;
                // Each field must parse as a number with a dot decimal separator, or decimal.Parse
                // throws.
                decimal vat = decimal.Parse(s, System.Globalization.CultureInfo.InvariantCulture);
                if (!vatMapper.ContainsKey(vat))
                {
                    // The letter comes from the field's position, so a repeated rate keeps its
                    // earlier letter and the duplicate's letter goes unused.
                    vatMapper.Add(vat, (char)(65 + i - 1));
                }
                if (i >= Ilefiscyjnych)
                {
                    break;
                }
            }
            // A 100 rate already read from the printer keeps its letter; otherwise 100 maps to
            // 'Z'.
            if (!vatMapper.ContainsKey(new decimal(100)))
            {
                vatMapper.Add(new decimal(100), 'Z');
            }
            return 0;
        } //wykonuje odczyt stawek VAT

        /// <summary>
        /// Reloads the rates and returns the raw reply, without its tail.
        /// </summary>
        public string stawki()
        {
            CzytajStawkiVAT();
            return response;
        }
       
        protected override int ParagAnul()
        {
            lastCmd = "ParagAnul";
            // Reports the reply to "0;0;0$e" through getReturnCode.
            sendCmd(textConverter.GetBytes("0;0;0$e"), true, true);
            return getReturnCode();
        }



        /// wyodrębnij kod zwrotny z drukarki i zwróć lub wyświetl komunikat
        private int getReturnCode()
        {
            if (string.IsNullOrEmpty(response))
            {
                return -1;
            }
            // The tail is usually already gone after ReadLine; the header and character code 17
            // are removed here. Example: ESC P "0#…" → "0" → returns 0.
            string resp = response.Replace("\x1bP", string.Empty).Replace("\x1b\\", string.Empty);
            resp = resp.Replace(((char)17) + string.Empty, string.Empty);
            int hashIndex = resp.IndexOf("#");
            if (hashIndex > -1)
            {
                resp = resp.Substring(0, hashIndex);
            }
            int resultCode = -9999;
            int okCode = 0;
            if (int.TryParse(resp, out resultCode))
            {
                // A nonzero code sets blad and, with a "paragon" argument, shows the full reply in
                // a message box.
                if (resultCode != okCode)
                {
                    if (args.Length > 1 && Array.IndexOf(args, "paragon") != -1)
                        Messages.ShowMessage(lastCmd + ":" + response.ToString(), "Komunikat", MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
                    blad = true;
                }
                return -Math.Abs(resultCode);
            }
            else
            {
                // A non-numeric prefix gives -9999, while a missing or empty reply gives -1.
                return -9999;
            }
        }

        protected override int ParagBeg(int itemCount)
        {
            return ParagBeg(itemCount, "");
        }

        protected override int ParagBeg(int itemCount, string nr_faktury)
        {
            lastCmd = "ParagBeg";
            blad = false;
            // Example: 3 items with nr_faktury "FV1" → "3;1$hFV1\r"; with the empty string from
            // the one-argument overload → "3;1$h\r".
            sendCmd(textConverter.GetBytes(itemCount.ToString() + ";1$h" + nr_faktury + "\r"), true, true);
            return getReturnCode();
        }

        protected override int ParagEnd(decimal razem, decimal rabat)
        {
            lastCmd = "ParagEnd";
            // Same layout as Posnet: flags, "$x", nine CRs, total/discount/total and six zero
            // fields. The fourth flag is 1 only when rabat > 0.
            string PispPlat = "0;0;1;";
            if (rabat > decimal.Zero)
            {
                PispPlat += "1;";
            }
            else
            {
                PispPlat += "0;";
            }
            PispPlat += "1;0;0;0;0;0;0;$x\r" +
                "\r" +
                "\r" +
                "\r" +
                "\r" +
                "\r" +
                "\r" +
                "\r" +
                "\r";
            // "#.00" prints zero as ".00" and 12.5 as "12.50"; replacing ',' gives a dot under
            // comma cultures.
            PispPlat += razem.ToString("#.00").Replace(',', '.') + "/";
            PispPlat += rabat.ToString("#.00").Replace(',', '.') + "/";
            PispPlat += razem.ToString("#.00").Replace(',', '.') + "/";
            PispPlat += "0" + "/" +
                "0" + "/" +
                "0" + "/" +
                "0" + "/" +
                "0" + "/" +
                "0" + "/";

            sendCmd(textConverter.GetBytes(PispPlat), true, true);
            return getReturnCode();
        }

        /// <summary>
        /// Converts item names with MazoviaEncoding; all other command text goes through
        /// ASCIIEncoding.
        /// </summary>
        public static byte[] String2Mazovia(string s)
        {
            return new Eden.Src.Fiscal.MazoviaEncoding().GetBytes(s);
        }

        /// <summary>
        /// The packet is the "linia;flag$l" header, the name bytes, "\r", quantity and unit, "\r",
        /// then the VAT letter and the prices separated by '/'. Example: linia 2, rabat 1.5 →
        /// "2;2$l…" ending in "1.50/".
        /// </summary>
        protected override int ParagLin(int linia, string nazwa, decimal ilosc, decimal vat, decimal cenaJednBrutto, decimal cenaBrutto, string jMiar, decimal rabat)
        {
            lastCmd = "ParagLin";
            List<byte> commList = new List<byte>();

            string comm = linia.ToString() + ";";
            if (rabat > decimal.Zero)
            {
                comm += "2";
            }
            else
            {
                comm += "0";
            }
            comm += "$l";
            commList.AddRange(textConverter.GetBytes(comm));

            // Polskie znaki
            commList.AddRange(String2Mazovia(nazwa));

            comm = "\r";
            // Up to nine decimals with trailing zeros dropped, e.g. 0.250 → "0.25"; the unit
            // follows after a space.
            comm += ilosc.ToString("#.#########").Replace(',', '.') + " " + jMiar + "\r";
            char vatLiteral;
            // vatMapper is empty until CzytajStawkiVAT has run. A miss shows a message, sets blad
            // and sends the line without a letter.
            if (vatMapper.TryGetValue(vat, out vatLiteral))
            {
                comm = comm + vatLiteral + "/";

            }
            else
            {
                Eden.Src.Gui.Dialogs.Messages.ShowMessage("Stawka VAT nie została zdefiniowana w drukarce: " + vat.ToString(), "Komunikat", MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
                blad = true;
            }

            comm += cenaJednBrutto.ToString("#.00").Replace(',', '.') + "/";
            comm += cenaBrutto.ToString("#.00").Replace(',', '.') + "/";

            if (rabat > decimal.Zero)
            {
                // Unlike Posnet, the discount here is always written with two decimals.
                comm += rabat.ToString("#.00").Replace(',', '.') + "/";
            }
            commList.AddRange(textConverter.GetBytes(comm));
            sendCmd(commList.ToArray(), true, true);
            return getReturnCode();
        }


        protected override int StanKasy()
        {
            lastCmd = "StanKasy";
            // Sends "0#t" and returns only the parsed result code.
            sendCmd(textConverter.GetBytes("0#t"), true, true);
            return getReturnCode();
        }

        protected override int Wyplata(decimal kwota)
        {
            lastCmd = "Wyplata";
            // Default decimal formatting with a dot, e.g. 20m → "0#d20/"; Wplata uses "0#i".
            sendCmd(textConverter.GetBytes("0#d" + kwota.ToString().Replace(',', '.') + "/"), true, true);
            return getReturnCode();

        }

        protected override int Wplata(decimal kwota)
        {
            lastCmd = "Wplata";
            sendCmd(textConverter.GetBytes("0#i" + kwota.ToString().Replace(',', '.') + "/"), true, true);
            return getReturnCode();
        }

        protected override string ErrorMsg(int errorCode)
        {
            // Uses lastCmd, so the text names the last command sent, e.g. "Posnet ParagBeg- błąd
            // drukarki kod: 5" for code -5.
            return "Posnet " + lastCmd + "- błąd drukarki kod: " + Math.Abs(errorCode).ToString();
        }

        protected override int ParagNo()
        {

            // Checked before lastCmd changes, so after an error lastCmd still names the command
            // that failed.
            if (blad)
            {
                return -1;
            }
            lastCmd = "ParagNo";

            // Pobierz informacje o stanie systemu.
            sendCmd(textConverter.GetBytes("50#s"), true, true);
            string dane = response;
            if (args.Length > 1 && Array.IndexOf(args, "paragon") != -1)
                Messages.ShowMessage(lastCmd + ":" + dane.ToString(), "Komunikat", MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
            // dane is overwritten with the "23#s" reply, so both branches below work on that
            // reply.
            sendCmd(textConverter.GetBytes("23#s"), true, true);
            dane = response;
            if (args.Length > 1 && Array.IndexOf(args, "paragon") != -1)
                Messages.ShowMessage(lastCmd + ":" + dane.ToString(), "Komunikat", MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
            string numberStr = null;
            string res = response;
            int first = res.IndexOf('/');
            int last = res.LastIndexOf('/');
            res = res.Substring(first + 1, last - first - 1);
            // With more than 10 fields, the first field without a '.' is taken as the receipt
            // number; the rate fields contain dots.
            if (res.Split('/').Length > 10)
            {
                foreach (string s in res.Split('/'))
                {
                    if (!s.Contains("."))
                    {
                        numberStr = s;
                        break;
                    }
                }
            }
            else
            {


                // Fallback: the text between the first 'X' and the first '/' of the "23#s" reply.
                // If there is no '/', Substring throws, the error is shown and the method returns
                // -1.
                int start = dane.IndexOf('X');
                int end = dane.IndexOf('/');
                
                try
                {
                    numberStr = dane.Substring(start + 1, end - start - 1);
                  }
                catch (Exception ex)
                {
                    Eden.Src.Gui.Dialogs.Messages.ShowError("ParagNo", ex, true);
                }
            }
            // Marks that ParagNo got past the printer queries before parsing the number.
            lastCmd = "End ParagNo";
            int numer;
            // A null or non-numeric numberStr gives -1, the same value as an error.
            if (int.TryParse(numberStr, out numer))
            {
                return numer;
            }
            else
            {
                return -1;
            }
        }
    }
}
