/*
 * Drives a POSNET fiscal printer over a serial port by sending ASCII text commands and reading one
 * reply per command. Most operations build a command string and pass it to sendCmd. sendCmd wraps
 * it in ESC P … ESC \ with an optional XOR checksum and stores the reply in the shared response
 * field, which getReturnCode then usually turns into a numeric code. OpenPort must run first.
 * CzytajStawkiVAT must run before ParagLin so that vatMapper holds a letter for each rate. The
 * blad flag is set by failed codes or unknown rates and cleared by OpenPort and ParagBeg; while it
 * is set, ParagNo gives up with -1.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO.Ports;
using System.Windows.Forms;
using Eden.Src.Gui.Dialogs;
using System.Xml.Serialization;
using System.Xml.Linq;

namespace Eden.Src.Fiscal
{
    /// <summary>
    /// obsługa drukarki fiskalnej POSNET
    /// </summary>
    public sealed class Posnet3 : FiscalPrinter
    {
        SerialPort serialPort;
        ASCIIEncoding textConverter = new ASCIIEncoding();
        /// <summary>
        /// Last reply from the printer. Each sendCmd that waits for an answer overwrites it, and
        /// getReturnCode, CzytajStawkiVAT and ParagNo read it.
        /// </summary>
        private string response;
        /// <summary>
        /// Written with the char overload of SerialPort.Write, so the port's encoding turns these
        /// chars into bytes.
        /// </summary>
        public static char[] PACKET_HEADER = new char[] { (char)27, 'P' };//27-escape
        public static char[] PACKET_TAIL = new char[] { (char)27, '\\' };
        private bool receivingData;

        public Posnet3()
        {
            serialPort = new SerialPort();
            serialPort.BaudRate = 9600;
            serialPort.ReadTimeout = 5000;
            serialPort.WriteTimeout = 5000;
            serialPort.Parity = Parity.None;
            serialPort.DataBits = 8;
            serialPort.StopBits = StopBits.One;
            serialPort.Handshake = Handshake.None;
            // NewLine equals PACKET_TAIL, so ReadLine in sendCmd returns everything up to the tail
            // and drops the tail itself; the leading ESC P stays in the reply.
            serialPort.NewLine = "\u001b\\";
            serialPort.DataReceived += new SerialDataReceivedEventHandler(serialPort_DataReceived);
            receivingData = false;
            vatMapper = new Dictionary<decimal, char>();
        }

        /// <summary>
        /// Read once per instance. When any argument equals "paragon" (with more than one argument
        /// present), getReturnCode and ParagNo show raw replies in message boxes.
        /// </summary>
        private string[] args = Environment.GetCommandLineArgs();
        /// <summary>
        /// Name of the current operation; it prefixes debug messages and ErrorMsg.
        /// </summary>
        private string lastCmd = string.Empty;
        /// <summary>
        /// Error latch: set on a non-zero printer code or a VAT rate missing from vatMapper, and
        /// cleared only by OpenPort and ParagBeg. While set, ParagNo returns -1 without asking the
        /// printer.
        /// </summary>
        private bool blad = false; 

        void serialPort_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
        }

        /// <summary>
        /// Wysyłanie komend
        /// </summary>
        /// <param name="cmd"></param>
        /// <param name="addCheckSum"></param>
        /// <param name="waitForResponse"></param>
        public void sendCmd(byte[] cmd, bool addCheckSum, bool waitForResponse)
        {
            // The checksum starts at 255 and XORs in every payload byte. For "3#e" (0x33, 0x23,
            // 0x65): 0xFF^0x33=0xCC, ^0x23=0xEF, ^0x65=0x8A, so "8A" is sent.
            byte xxor = 255;
            byte[] data = cmd;
            if (addCheckSum)
            {
                foreach (byte b in data)
                {
                    xxor ^= b;
                }
            }
            if (serialPort.IsOpen)
            {
                while (receivingData)
                    Application.DoEvents();
                //odbieranie danych jest async wiec trzeba zapewnić pracę sekwencyjna podobnie w PosnetOnline
                if (waitForResponse)
                    response = string.Empty;
                // Frame order on the wire: header, payload, two uppercase hex checksum digits when
                // requested, then tail.
                serialPort.Write(PACKET_HEADER, 0, 2);                
                serialPort.Write(data, 0, data.Length);
                if (addCheckSum)
                {
                    byte[] suma = textConverter.GetBytes(xxor.ToString("X2"));
                    serialPort.Write(suma, 0, suma.Length);
                }
                serialPort.Write(PACKET_TAIL, 0, 2);
                // ReadLine blocks until the tail arrives or ReadTimeout (5 s) passes, in which
                // case it throws; OpenPort catches that, the other commands do not.
                if (waitForResponse)
                    response = serialPort.ReadLine();
            }
            else
            {
                // Emptying response makes the caller's getReturnCode return -1.
                response = string.Empty;
                Messages.ShowMessage("Posnet: port nie został otwarty", "Komunikat", MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
            }
        }

        protected override int OpenPort()
        {
            blad = false;
            lastCmd = "OpenPort";
            try
            {
                // Port numbers 1–4 select COM1–COM4; any other value falls back to COM1.
                switch (Port)
                {
                    case 1: serialPort.PortName = "COM1";
                        break;
                    case 2: serialPort.PortName = "COM2";
                        break;
                    case 3: serialPort.PortName = "COM3";
                        break;
                    case 4: serialPort.PortName = "COM4";
                        break;
                    default: serialPort.PortName = "COM1";
                        break;
                }
                // Closing first allows OpenPort to be called again on an already open port.
                if (this.serialPort.IsOpen)
                    this.serialPort.Close();
                serialPort.Open();
                //Ping
                sendCmd(textConverter.GetBytes("3#e"), true, true);

                ParagAnul();//jakieś śmiecie zalegają
                // This code comes from the ParagAnul reply, not from the ping, and it is not used:
                // OpenPort returns 0 whenever nothing threw.
                getReturnCode();

                return 0;
            }
            catch (Exception e)
            {
                Messages.ShowError("Posnet: nie można było otworzyć portu: " + serialPort.PortName, e, true);
                return -1;
            }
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

        /// <summary>
        /// Maps a VAT rate to the letter the printer uses for it. Decimal keys compare by value, so
        /// 23 and 23.00 find the same entry.
        /// </summary>
        private Dictionary<decimal, char> vatMapper;

        protected override int CzytajStawkiVAT()
        {
            lastCmd = "CzytajStawkiVAT";
            // The reply must hold at least two '/', or Substring below throws; the rate fields are
            // the text between the first and last '/'.
            sendCmd(textConverter.GetBytes("23#s"), true, true);
            string stawki = response;
            int pos1 = stawki.IndexOf('/');
            int pos2 = stawki.LastIndexOf('/');
            stawki = stawki.Substring(pos1 + 1, pos2 - pos1 - 1);//oznaczenia stawek
            int x = 0;
            foreach (char xx in stawki.ToCharArray())
                if (xx == '/')
                    x++;
            // Only the first kol fields are rates. With 8 '/' inside the cut text, kol = (8-2)/2 =
            // 3, so fields 1–3 get 'A', 'B' and 'C'.
            int kol = (x - 2) / 2;
            int ix = 0;
            if (vatMapper == null)
                vatMapper = new Dictionary<decimal, char>();
            else
                vatMapper.Clear();
            foreach (string s in stawki.Split('/'))
            {
                // ix counts fields, not distinct rates, so a repeated rate keeps its first letter
                // and the letter for its position is skipped. When kol is 0 or less, the loop
                // still stores the first field before it stops.
                ix++;
                // decimal.Parse uses the invariant culture, so a rate written with '.' is read
                // the same under any culture.
                decimal vat = decimal.Parse(s, System.Globalization.CultureInfo.InvariantCulture);
                if (!vatMapper.ContainsKey(vat))
                    vatMapper.Add(vat, (char)(64 + ix));
                if (ix >= kol)
                    break;
            }
            // Rate 100 always has an entry and gets 'Z' unless a field already supplied it.
            if (!vatMapper.ContainsKey(100))
                vatMapper.Add(100, 'Z');

            return 0;
        }

        /// <summary>
        /// Refreshes vatMapper and returns the raw "23#s" reply that the rates were read from.
        /// </summary>
        public string stawki()
        {
            CzytajStawkiVAT();
            return response;
        }

        protected override int ParagAnul()
        {
            lastCmd = "ParagAnul";
            sendCmd(textConverter.GetBytes("0;0;0$e"), true, true);
            return getReturnCode();
        }

        /// <summary>
        /// Turns the reply into a code. The frame markers and \x11 are stripped, and the text
        /// before '#' is parsed. 0 means success. Any other number comes back negated, for example
        /// "5#..." gives -5, and also sets blad. An empty reply gives -1. Text that is not a number
        /// returns -9999.
        /// </summary>
        private int getReturnCode()
        {
            if (string.IsNullOrEmpty(response))
                return -1;
            string val = response.Replace("\u001bP", string.Empty).Replace("\u001b\\", string.Empty);
            // "\x11" + string.Empty is simply the single character 0x11, which is removed from the
            // reply.
            val = val.Replace("\x11" + string.Empty, string.Empty);
            int idx = val.IndexOf("#");
            if (idx > -1)
                val = val.Substring(0, idx);
            int ret = -9999;
            if (Int32.TryParse(val, out ret))
            {
                if (ret != 0)
                {
                    // Only the debug message depends on the command line; blad is set either way.
                    if (args.Length > 1 && Array.IndexOf(args, "paragon") != -1)
                        Messages.ShowMessage(lastCmd + ":" + response.ToString(), "Komunikat", MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
                    blad = true;
                }
                return -Math.Abs(ret);
            }
            else
                return -9999;
        }

        protected override int ParagBeg(int itemCount)
        {
            lastCmd = "ParagBeg";
            blad = false;
            // The item count goes in front of the "$h" command; the overload below adds ";1" and
            // the invoice number ending with "\r".
            sendCmd(textConverter.GetBytes(itemCount.ToString() + "$h"), true, true);
            return getReturnCode();
        }

        protected override int ParagBeg(int itemCount, string nr_faktury)
        {
            lastCmd = "ParagBeg";
            blad = false;
            sendCmd(textConverter.GetBytes(itemCount.ToString() + ";1$h" + nr_faktury + "\r"), true, true);
            return getReturnCode();
        }

        protected override int ParagEnd(decimal razem, decimal rabat)
        {
            lastCmd = "ParagEnd";
            // "#.00" uses the current culture, so a decimal comma is replaced by '.'. 12.5 gives
            // "12.50", and 0.5 gives ".50" because '#' prints no leading zero. rabat is not sent.
            string cmd = "1;0$exyz\r" + "0/" + razem.ToString("#.00").Replace(',', '.') + "/";
            sendCmd(textConverter.GetBytes(cmd), true, true);
            return getReturnCode();
        }

        protected override int ParagLin(int linia, string nazwa, decimal ilosc, decimal vat, decimal cenaJednBrutto, decimal cenaBrutto, string jMiar, decimal rabat)
        {
            lastCmd = "ParagLin";
            
            // Bytes are collected in a list because the name is Mazovia-encoded while the rest is
            // ASCII.
            List<byte> cmdstr = new List<byte>();
            string cmdhdr = linia.ToString() + ";";
            // Flag 2 in the header marks a line that carries a discount field at the end; 0 marks
            // one without.
            if (rabat > 0)
                cmdhdr = cmdhdr + "2";
            else
                cmdhdr = cmdhdr + "0";

            cmdhdr = cmdhdr + "$l";
            cmdstr.AddRange(textConverter.GetBytes(cmdhdr));

            // nazwa towaru
            cmdstr.AddRange(String2Mazovia(nazwa));
            // parametry sprzedazy            

            cmdhdr = "\r";
            // Quantity uses up to nine decimals with no trailing zeros: 2 gives "2" and 0.5 gives
            // ".5". The unit follows after a space.
            cmdhdr = cmdhdr + ilosc.ToString("#.#########").Replace(',', '.') + " " + jMiar + "\r";
            char vatChar;
            // Example: linia 1, quantity 2 "szt", rate 23 mapped to 'A', prices 1.50 and 3.00
            // build "1;0$l" + name + "\r2 szt\rA/1.50/3.00/".
            if (vatMapper.TryGetValue(vat, out vatChar))
                cmdhdr = cmdhdr + vatChar.ToString() + "/";
            else
            {
                // The line is still sent without a rate letter; blad then makes the following
                // ParagNo return -1.
                Messages.ShowMessage("Stawka VAT nie została zdefiniowana w drukarce: " + vat.ToString(),
                    "Komunikat", MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
                blad = true;
            }

            cmdhdr = cmdhdr + cenaJednBrutto.ToString("#.00").Replace(',', '.') + "/";
            // totalPrice
            cmdhdr = cmdhdr + cenaBrutto.ToString("#.00").Replace(',', '.') + "/";

            if (rabat > 0)
                cmdhdr = cmdhdr + rabat.ToString("#.00").Replace(',', '.') + "/";
            // command str
            cmdstr.AddRange(textConverter.GetBytes(cmdhdr));

            sendCmd(cmdstr.ToArray(), true, true);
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
            // decimal.ToString() follows the current culture, hence the comma-to-dot replacement;
            // this also holds for Wplata below.
            sendCmd(textConverter.GetBytes("0#d" + kwota.ToString().Replace(',','.') + "/"), true, true);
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
            // Shows the absolute value, because getReturnCode hands back codes as negatives.
            return "Posnet " + lastCmd + "- błąd drukarki kod: " + Math.Abs(errorCode).ToString();
        }

        protected override int ParagNo()
        {
            // Any failure since the last ParagBeg or OpenPort ends the lookup here.
            if (blad)
                return -1;
            lastCmd = "ParagNo";
            // The "50#s" reply is kept in t for the fallback branch below.
            sendCmd(textConverter.GetBytes("50#s"), true, true);
            string t = response;
            if (args.Length > 1 && Array.IndexOf(args, "paragon") != -1)
                Messages.ShowMessage(lastCmd + ":" + t.ToString(), "Komunikat", MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
            //istotne gdy nie ma metody ParagNo i odczytujemy numer paragonu ze statusu
            sendCmd(textConverter.GetBytes("23#s"), true, true);
            // t2 and t3 hold the same "23#s" reply; t2 is only shown in the debug message.
            string t2 = response;
            if (args.Length > 1 && Array.IndexOf(args, "paragon") != -1)
                Messages.ShowMessage(lastCmd + ":" + t2.ToString(), "Komunikat", MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1);

            string nr_paragonu = null;
            string t3 = response;
            int p = t3.IndexOf('/');
            int p1 = t3.LastIndexOf('/');
            // Returns -1 when the reply holds fewer than two '/'.
            if (p1 <= p)
                return -1;
            t3 = t3.Substring(p + 1, p1 - p - 1);    //czas i data
            // With more than 10 fields, the number is the first field containing no '.'.
            if (t3.Split('/').Length > 10)
            {
                foreach (string nrStr in t3.Split('/'))
                {
                    if (!nrStr.Contains("."))
                    {
                        nr_paragonu = nrStr;
                        break;
                    }
                }
            }
            else
            {
                // Otherwise the number is the text from the first 'X' up to the first '/' of the
                // "50#s" reply; for "X57/…" this yields 57. With no 'X', p2 is -1 and the text
                // starts at the beginning.
                int p2 = t.IndexOf('X');  //jezeli jest nr startowy to on nas interesuje
                int p3 = t.IndexOf('/');
                try
                {
                    // A '/' that precedes the 'X', or no '/' at all, makes Substring throw. The
                    // error is shown, nr_paragonu stays null and the method returns -1.
                    nr_paragonu = t.Substring(p2 + 1, p3 - p2 - 1);
                }
                catch (Exception e)
                {
                    Messages.ShowError("ParagNo", e, true);
                }
            }
            lastCmd = "End ParagNo";
            int nr = -1;
            if (Int32.TryParse(nr_paragonu, out nr))
                return nr;
            else
                return -1;
        }

        public static byte[] String2Mazovia(string s)
        {
            // A new MazoviaEncoding is created on each call; its byte mapping is defined in that
            // class.
            Encoding ch = new MazoviaEncoding();
            return ch.GetBytes(s);
        }
    }
}
