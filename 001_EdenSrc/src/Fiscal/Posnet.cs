/*
 * Drives a fiscal printer over a serial port by sending text commands framed by ESC P … ESC \ and
 * ending in a two-hex-digit XOR checksum. Each FiscalPrinter override sets lastCmd, builds its
 * command text and passes it to sendCmd. sendCmd then pumps the message loop until
 * serialPort_DataReceived has collected a reply ending in ESC \. getReturnCode turns that reply
 * into 0 or a negative code. The blad flag is cleared by OpenPort and ParagBeg, set by
 * getReturnCode or ParagLin on an error, and checked by ParagNo. CzytajStawkiVAT must have filled
 * vatMapper before ParagLin can tag an item with its VAT letter.
 */
using System;
using System.IO.Ports;
using System.Text;
using System.Windows.Forms;
using System.Collections.Generic;
using Eden.Src.Gui.Dialogs;

namespace Eden.Src.Fiscal
{
    public sealed class Posnet : FiscalPrinter
    {

        /// <summary>
        /// Opened by OpenPort under a name chosen from Port; only baud rate and timeouts are set
        /// here, so the other line settings keep SerialPort's defaults.
        /// </summary>
        private SerialPort serialPort;
        /// <summary>
        /// Latest reply text, including its ESC P header and ESC \ tail; written by
        /// serialPort_DataReceived on the serial port's event thread and read by sendCmd's wait
        /// loop and the command methods.
        /// </summary>
        private string response;
        private ASCIIEncoding textConverter = new ASCIIEncoding();
        /// <summary>
        /// sendCmd waits while this is true; serialPort_DataReceived clears it when a chunk ends
        /// with the packet tail.
        /// </summary>
        private bool receivingData;
        private string lastCmd = String.Empty;
        /// <summary>
        /// Maps a VAT rate to the letter the printer knows it by; filled by CzytajStawkiVAT, read
        /// by ParagLin. Decimal keys compare by value, so 23m and 23.00m hit the same entry.
        /// </summary>
        private Dictionary<decimal, char> vatMapper;
        /// <summary>
        /// Error flag for the receipt in progress; once set, ParagNo returns -1 instead of asking
        /// the printer.
        /// </summary>
        private bool blad;
        /// <summary>
        /// Element 0 is the program path, so the Length &gt; 1 checks below mean a "paragon"
        /// argument was actually passed; it turns on reply message boxes.
        /// </summary>
        private string[] args = System.Environment.GetCommandLineArgs();
        // Początek i koniec pakietu danych wysyłanych do drukarki
        public static char[] PACKET_HEADER = new char[] { '\x1b', 'P' };
        /// <summary>
        /// sendCmd writes the header before and the tail after every command; the checksum covers
        /// neither.
        /// </summary>
        public static char[] PACKET_TAIL = new char[] { '\x1b', '\\' };

        public Posnet()
        {
            serialPort = new SerialPort();
            serialPort.BaudRate = 9600;
            serialPort.ReadTimeout = 500;
            serialPort.WriteTimeout = 500;
            serialPort.DataReceived += new SerialDataReceivedEventHandler(serialPort_DataReceived);
            receivingData = false;
            vatMapper = new Dictionary<decimal, char>();
        }


        /// <summary>
        /// A chunk starting with ESC P begins a new reply and drops the old text; other chunks are
        /// appended, so a reply split over several reads is rebuilt in response.
        /// </summary>
        void serialPort_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            string data = serialPort.ReadExisting();
            if (data.StartsWith("\x1bP"))
            {
                response = String.Empty;
            }
            response += data;
            if (data.EndsWith("\x1b\\"))
            {
                receivingData = false;
                Application.DoEvents();
            }
        }

        // sendCmd(
        //    command: komenda do wysłania do drukarki,
        //    addCheckSum: dodać sumę kontrolną na końcu pakietu,
        //    waitForResponse: czekaj na otrzymanie odpowiedzi
        // )
        private void sendCmd(byte[] cmd, bool addCheckSum, bool waitForResponse)
        {
            // Starts at 0xFF and XORs in every command byte. For "3#e" (0x33, 0x23, 0x65):
            // 0xFF→0xCC→0xEF→0x8A, sent as ASCII "8A". X2 keeps a leading zero, e.g. 0x0A → "0A".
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
                    // Emptying response before writing stops the wait loop below from being
                    // satisfied by the previous reply's tail.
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
                    // Returns only after the handler has appended text ending in ESC \; DoEvents
                    // keeps the UI responsive while waiting.
                    while (!response.EndsWith("\x1b\\"))
                    {
                        Application.DoEvents();
                    }

                }

            }
            else
            {
                // Nothing is written and response is not cleared, so the caller's getReturnCode
                // sees whatever reply was there before.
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
                // Port 1–4 selects COM1–COM4; any other value, including 0, falls back to COM1.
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
                // ParagAnul runs first; getReturnCode then reads the reply to "3#e".
                ParagAnul();
                sendCmd(textConverter.GetBytes("3#e"), true, true);
                returnCode = getReturnCode();
                returnCode = 0;
            }
            catch (Exception)
            {
                // Any exception from opening or sending ends up here, and the method returns -1.
                Messages.ShowMessage("Posnet: nie można było otworzyć portu: " + serialPort.PortName, "Komunikat", MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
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
                Messages.ShowMessage("Posnet: nie można było zmaknąćportu komunikacyjnego: " + serialPort.PortName, "Komunikat", MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
                return -1;
            }
        }

        protected override int CzytajStawkiVAT()
        {
            lastCmd = "CzytajStawkiVAT";
            // The rates are taken from the text between the first and last '/' of the "23#s"
            // reply, split on '/'.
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
            // Example: 6 slashes in the trimmed text give (6-2)/2 = 2, so the loop stops after the
            // second field. With 5 or fewer slashes the result is 0 or 1, and only the first field
            // is mapped.
            int Ilefiscyjnych = (count - 2) / 2;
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
                // Parsing uses the invariant culture, because the reply uses a decimal point.
                decimal vat = decimal.Parse(s, System.Globalization.CultureInfo.InvariantCulture);
                if (!vatMapper.ContainsKey(vat))
                {
                    // Letters follow field position: field 1 → 'A' (65), field 2 → 'B'. A repeated
                    // rate keeps its first letter, but its position still uses up one letter.
                    vatMapper.Add(vat, (char)(65 + i - 1));
                }
                if (i >= Ilefiscyjnych)
                {
                    break;
                }
            }
            // Rate 100 is mapped to 'Z' whatever the printer reported.
            vatMapper.Add(new decimal(100), 'Z');
            return 0;
        }

        /// <summary>
        /// Reloads vatMapper and returns the raw "23#s" reply, header and tail included.
        /// </summary>
        public string stawki()
        {
            CzytajStawkiVAT();
            return response;
        }

        /// <summary>
        /// Sends "0;0;0$e" and reports the printer's result through getReturnCode.
        /// </summary>
        protected override int ParagAnul()
        {
            lastCmd = "ParagAnul";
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
            // Strips framing and character code 17, then keeps the text before the first '#'.
            // Example: ESC P "12#…" ESC \ → "12" → returns -12 and sets blad; "0#…" → 0. A reply
            // without '#' is parsed whole.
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
                if (resultCode != okCode)
                {
                    if (args.Length > 1 && Array.IndexOf(args, "paragon") != -1)
                        Messages.ShowMessage(lastCmd + ":" + response.ToString(), "Komunikat", MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
                    blad = true;
                }
                // Results are always 0 or negative, so callers can treat any negative value as an
                // error code.
                return -Math.Abs(resultCode);
            }
            else
            {
                // Text that is not an integer gives -9999; an empty reply already returned -1
                // above.
                return -9999;
            }
        }

        protected override int ParagBeg(int itemCount)
        {
            // This class sends no invoice number, so the empty string is never used.
            return ParagBeg(itemCount, "");
        }

        protected override int ParagBeg(int itemCount, string nr_faktury)
        {
            lastCmd = "ParagBeg";
            // Clearing blad lets a new receipt start without the previous receipt's errors; the
            // command is just the item count, e.g. 3 → "3$h".
            blad = false;
            sendCmd(textConverter.GetBytes(itemCount.ToString() + "$h"), true, true);
            return getReturnCode();
        }

        protected override int ParagEnd(decimal razem, decimal rabat)
        {
            lastCmd = "ParagEnd";
            // Example: razem 12.5, rabat 0 → "0;0;1;0;1;0;0;0;0;0;0;$x", nine CRs,
            // "12.50/.00/12.50/", then six "0/". The fourth field is 1 only when there is a
            // discount.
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
            // ToString uses the current culture, so replacing ',' gives the dot the printer
            // expects under cultures like Polish. Format "#.00" writes zero as ".00".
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

        public static byte[] String2Mazovia(string s)
        {
            return new Eden.Src.Fiscal.MazoviaEncoding().GetBytes(s);
        }

        /// <summary>
        /// Example: linia 1, no discount, ilosc 1.5 "kg", rate mapped to 'A', prices 2 and 3 →
        /// "1;0$l" + name bytes + "\r1.5 kg\rA/2.00/3.00/". A discount turns the flag into 2 and
        /// appends the amount.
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
            // "#.#########" keeps up to nine decimals and drops trailing zeros: 2 → "2", 1.5 →
            // "1.5".
            comm += ilosc.ToString("#.#########").Replace(',', '.') + " " + jMiar + "\r";
            char vatLiteral;
            // An unmapped rate shows a message and sets blad; the packet is still sent, with no
            // letter before the prices.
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
                // Uses the default format, so the value keeps its own scale, e.g. 5.5m → "5.5".
                comm += rabat.ToString().Replace(',', '.') + "/";
            }
            commList.AddRange(textConverter.GetBytes(comm));
            sendCmd(commList.ToArray(), true, true);
            return getReturnCode();
        }


        protected override int StanKasy()
        {
            lastCmd = "StanKasy";
            sendCmd(textConverter.GetBytes("0#t"), true, true);
            return getReturnCode();
        }

        protected override int Wyplata(decimal kwota)
        {
            lastCmd = "Wyplata";
            // Amount in default format with a dot, e.g. 50.00m → "0#d50.00/"; Wplata builds the
            // same text with "0#i".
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
            // Example: after ParagLin returns -12 → "Posnet ParagLin- błąd drukarki kod: 12".
            return "Posnet " + lastCmd + "- błąd drukarki kod: " + Math.Abs(errorCode).ToString();
        }

        protected override int ParagNo()
        {
            lastCmd = "ParagNo";
            if (blad)
            {
                return -1;
            }
            // Pobierz informacje o stanie systemu.
            sendCmd(textConverter.GetBytes("50#s"), true, true);
            string dane = response;
            if (args.Length > 1 && Array.IndexOf(args, "paragon") != -1)
                Messages.ShowMessage(lastCmd + ":" + dane.ToString(), "Komunikat", MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
            // The number is the text between the first 'X' and the first '/', e.g. "…X123/…" →
            // 123. A missing '/' makes Substring throw; the error is shown, num stays null and the
            // method returns -1.
            int start = dane.IndexOf('X');
            int end = dane.IndexOf('/');
            string num = null;
            try
            {
                num = dane.Substring(start + 1, end - start - 1);
            }
            catch (Exception ex)
            {
                Eden.Src.Gui.Dialogs.Messages.ShowError("ParagNo", ex, true);
            }

            int numer;
            if (int.TryParse(num, out numer))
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
