using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.IO.Ports;
using System.ServiceModel;

using Eden.Src.Gui.Dialogs;

namespace Eden.Src.Fiscal
{
    /// <summary>
    /// Implementacja funkcji drukarki fiskalnej na porcie COM
    /// </summary>
    public sealed class DF301 : FiscalPrinter
    {
        /// <summary>
        /// Name of the last command started; ErrorMsg puts it in its text, so each printer
        /// operation sets it first.
        /// </summary>
        private string lastCmd = string.Empty;
		/// <summary>
		/// Static, so every DF301 instance shares this one port and the settings each constructor
		/// writes to it.
		/// </summary>
		private static SerialPort serialPort = new SerialPort();

		/// <summary>
		/// Every packet starts with ESC P and ends with ESC \; the receive code and the response
		/// loops look for these same two pairs.
		/// </summary>
		public static char[] PACKET_HEADER = new char[]{(char)27, 'P'};
		public static char[] PACKET_TAIL = new char[] { (char)27, '\\' };
		
		private ASCIIEncoding textConverter = new ASCIIEncoding();

		// czy drukarka wysyła dane
		private bool receivingData;
		// odpowiedz drukarki
		private string response;
		// tłumacz stawek VAT
		private Dictionary<decimal, char> vatMapper;

		/// <summary>
		/// Konstruktor
		/// </summary>
		public DF301()
		{
			serialPort.BaudRate = 9600;
			serialPort.ReadTimeout = 1000;
			serialPort.WriteTimeout = 1000;
			// NewLine is set to the packet tail, ESC \, so line-based reads would end at the end
			// of a packet.
			serialPort.NewLine = "\u001B\\";
			receivingData = false;
			vatMapper = new Dictionary<decimal, char>();
		}

		/// <summary>
		/// Odbiera odpowiedzi drukarki
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		void serialPort_DataReceived(object sender, SerialDataReceivedEventArgs e)
		{
			// DataReceived may hand over a packet in several pieces, so text is appended to
			// response until a piece ends with ESC \.
			string str = serialPort.ReadExisting();
			// A piece that starts with ESC P begins a new packet, so whatever was left from the
			// previous reply is dropped.
			if (str.StartsWith("\u001BP"))
			{
				response = string.Empty;
			}
			response += str;
			if (str.EndsWith("\u001B\\"))
			{
				receivingData = false;
				Application.DoEvents();
			}

		}

		/// <summary>
		/// The packet is ESC P, the command, two hex digits of checksum when asked, then ESC \.
		/// </summary>
		public void sendCmd(byte[] cmd, bool addCheckSum, bool waitForResponse)
		{
			// The checksum starts at 0xFF and XORs in every command byte; for one byte 0x30 it
			// gives 0xFF ^ 0x30 = 0xCF, sent as "CF".
			byte checksum = 0xff;

			byte[] buffer = cmd;
			if (addCheckSum)
			{
				foreach (byte b in buffer)
				{
					checksum = (byte)(checksum ^ b);
				}
			}

			if (!serialPort.IsOpen)
			{
				Messages.ShowMessage("Posnet: port nie został otwarty", "Komunikat");
				return;
			}

			// Waits, still pumping UI messages, until the last reply seen through DataReceived has
			// ended, so two packets do not overlap on the line.
			while (receivingData)
				Application.DoEvents();

			if (waitForResponse)
			{
				response = string.Empty;

			}

			serialPort.Write(PACKET_HEADER, 0, 2);
	        serialPort.Write(buffer, 0, buffer.Length);
			if (addCheckSum)
			{
                // The checksum goes out as two upper-case ASCII hex characters, not as a raw byte.
                byte[] csum = textConverter.GetBytes(checksum.ToString("X2"));
				serialPort.Write(csum, 0, csum.Length);
			}

			serialPort.Write(PACKET_TAIL, 0, 2);

			if (waitForResponse)
			{
				response = "";
				// The loop ends when the reply ends with ESC \ or when ReadTimeout has passed
				// without a complete packet.
				int startTick = Environment.TickCount;
				while (!response.EndsWith("\u001B\\") && Environment.TickCount - startTick < serialPort.ReadTimeout)
				{
					response += serialPort.ReadExisting();
				}
			}
		}

		/// <summary>
		/// Otwieranie portu
		/// </summary>
		/// <returns></returns>
		protected override int OpenPort()
		{
            lastCmd = "OpenPort";
            try
			{
				// Closed first, because PortName cannot be changed while the port is open.
				if (serialPort.IsOpen)
				{
					serialPort.Close();
				}

                int portnr;

                portnr = Port;
                // Only 1 to 5 are mapped; any other Port value falls back to COM1.
                switch( portnr ) {
                    case 1: serialPort.PortName = "COM1"; break; 
                    case 2: serialPort.PortName = "COM2"; break;
                    case 3: serialPort.PortName = "COM3"; break;
                    case 4: serialPort.PortName = "COM4"; break;
                    case 5: serialPort.PortName = "COM5"; break;
                    default: serialPort.PortName = "COM1";break;
                }

				serialPort.Open();
                // Cancels any receipt left open in the printer before new work starts; the return
                // code read after it is ignored.
                ParagAnul();
                getReturnCode();
				// Returns 0 when the port opened and -1 when opening threw.
				return 0;//OK
			}
			catch (Exception ex)
			{
                Messages.ShowMessage("Posnet: nie można było otworzyć portu: " + serialPort.PortName + "\n" + ex.Message, "Komunikat");
				return -1;
			}
		}

        /// <summary>
        /// Zamknięcie portu
        /// </summary>
        /// <returns>Kod błędu</returns>
		protected override int ClosePort()
		{
            lastCmd = "ClosePort";
            try
            {
                serialPort.Close();
                return 0;//OK
            }
            catch (Exception)
            {
                Messages.ShowMessage("Posnet: nie można było zmaknąćportu komunikacyjnego: " + serialPort.PortName, "Komunikat");
                return -1;
            }
		}

		/// <summary>
		/// Czyta stawki VAT skonfigurowane w terminalu i zapisuje je do słownika
		/// tłumacza
		/// </summary>
		/// <returns></returns>
		protected override int CzytajStawkiVAT()
		{
            lastCmd = "CzytajStawkiVAT";
			sendCmd(textConverter.GetBytes( "0#s" ), true, true);

			// format odpowiedzi dla dfaktur 1.45:
			//	ESC P #s/000/1080/          /I/ESC \    - brak skonfigurowanych stawek VAT
			//	ESC P #s/000/1080/          /I/ESC \  - jedna skonfigurowana stawka 0.23
			//	ESC P #s/000/1080/          /I/0.000/0.005/0.070/I/ESC \    - jedna stawka 0.0 i 0.23
			//	ESC P #s  /000/1080/          /I/0.000/0.005/0.070/0.230/0.000/I/ESC \   - dwie stawki 0.0 i 0.23
			//	ESC P #s  /000/1080/          /I/1.000/1.000/0.070/0.230/0.000/I/ESC \   - dwie stawki 0.0 i 0.23
			//	ESC P #s 1/000/1080/          /I/1.000/1.000/0.070/0.000/1/ESC \  - jedna stawka 0.0
			//
			string response2 = this.response;
			// Keeps what lies between the first and last '/', dropping the header before the
			// fields and the tail after them.
			int start = response2.IndexOf('/');
			int end = response2.LastIndexOf('/');
			response2 = response2.Substring(start + 1, end - start - 1);

			// zliczamy znaki '/' w odpowiedzi, żeby wyliczyć liczbę stawek
			int numberOfChars = 0;
			foreach ( char c in response2.ToCharArray() )
			{
				if ( c == '/' )
					numberOfChars++;
			}

			// Takes the number of rates as half of (slash count - 2); with 7 slashes that is (7 -
			// 2) / 2 = 2.
			int stawki = (numberOfChars - 2) / 2;
			int i = 0;

            if (vatMapper == null)
				vatMapper = new Dictionary<decimal, char>();
			else
				vatMapper.Clear();

			
			foreach ( string stawka in response2.Split( '/' ) )
			{
				i++;
				// Decimal.Parse uses the invariant culture, because a field such as "0.230" uses a
				// decimal point.
				decimal decVal = Decimal.Parse(stawka, System.Globalization.CultureInfo.InvariantCulture);

				// The n-th field gets the letter 'A' + n - 1; if a value repeats, only its first
				// letter is kept.
				if (!vatMapper.ContainsKey(decVal))
					vatMapper.Add( decVal, (char)((int)'A' + i - 1) );

				// Stops after stawki fields; the loop handles the first field before this check,
				// so it runs at least once.
				if (i >= stawki)
					break;
			}
			// dodaję domyślnie stawkę 'Z'
			if (!vatMapper.ContainsKey( 100m))
				vatMapper.Add(100m, 'Z');

			return 0;
		}

		public string stawki()
		{
			CzytajStawkiVAT();
			return response;
		}

		#region Fiscal printer imp

        /// <summary>
        /// Anulowanie paragonu
        /// </summary>
        /// <returns>Kod błędu</returns>
		protected override int ParagAnul()
        {
            lastCmd = "ParagAnul";
            sendCmd(textConverter.GetBytes("0$e"), true, false);

            return 0;
		}


        /// <summary>
        /// Rozpoczęcie paragonu
        /// </summary>
        /// <param name="itemCount">Liczba pozycji na paragonie</param>
        /// <returns>Kod błędu</returns>
		protected override int ParagBeg(int itemCount)
		{
            lastCmd = "ParagBeg";
			// The item count goes before the command letters, e.g. 3 items gives "3$h".
			sendCmd(textConverter.GetBytes(itemCount.ToString() + "$h"), true, false);
            getReturnCode();
            return 0;
		}

        /// <summary>
        /// Zwraca numer paragonu w drukarce
        /// </summary>
        /// <returns>numer paragonu lub -1 w razie błędu</returns>
        protected override int ParagNo()
        {

            lastCmd = "ParagNo";
            sendCmd(textConverter.GetBytes("0#s"), true, true);

            string response2 = this.response;
            int start = response2.IndexOf('/');
            int end = response2.LastIndexOf('/');
            response2 = response2.Substring(start + 1, end - start - 1);

            // Pobierz ilość znaków '/' w odpowiedzi
            int numberOfChars = 0;
            foreach (char c in response2.ToCharArray())
            {
                if (c == '/')
                    numberOfChars++;
            }

            // Pomiń elementy ze stawkami vat
            int stawki = (numberOfChars - 2) / 2;
            // Skips stawki rate fields, the same count CzytajStawkiVAT uses, so the receipt number
            // is the field right after the rates.
            for (int i = 0; i < stawki; i++)
            {
                int slash = response2.IndexOf("/");
                response2 = response2.Substring(slash + 1);
            }

            // Weź element do najbliższego '/'
            int koniec = response2.IndexOf("/");
            response2 = response2.Substring(0, koniec);

            int retVal = -1;
            // Returns -1 when the field is not a whole number.
            if (Int32.TryParse(response2, out retVal))
            {
                return retVal;
            }
            else
            {
                return -1;
            }
		}

        /// <summary>
        /// Zwraca kody błędów z terminala
        /// </summary>
        /// <returns>Kod błędu lub -1 (błąd komunikacji)</returns>
		private int getReturnCode()
		{
			// -1 means there is no reply text to read.
			if (string.IsNullOrEmpty(response))
				return -1;

			// usuwamy ESC P i ESC \ z odpowiedzi
            string responseCode = response.Replace(((char)27).ToString() + "P", string.Empty).Replace(((char)27).ToString() + "\\", string.Empty);
            int index = responseCode.IndexOf("#");

            if (index > -1)
            {
                responseCode = responseCode.Substring(0, index);
            }

			int value = -9999;
			if (Int32.TryParse(responseCode, out value))
			{
				// Any number becomes negative or zero: a reply code 5 returns -5.
				return -Math.Abs(value);
			}
			// When the text cannot be parsed, TryParse has already set value to 0, so this returns
			// 0 and not -9999.
			return value;
		}

        /// <summary>
        /// Rozpoczęcie paragonu
        /// </summary>
        /// <param name="itemCount">Liczba pozycji na paragonie</param>
        /// <param name="nr_faktury">Numer faktury</param>
        /// <returns>Kod błędu</returns>
		protected override int ParagBeg(int itemCount, string nr_faktury)
		{
            lastCmd = "ParagBeg";
            sendCmd(textConverter.GetBytes(itemCount.ToString() + "$h"), true, false);

            getReturnCode();
            return 0;
		}

        /// <summary>
        /// Zakończenie paragonu
        /// </summary>
        /// <param name="razem">Kwota</param>
        /// <param name="rabat">Rabat</param>
        /// <returns>Kod błędu</returns>
        /// <remarks>LINIA 1:
        ///	ESC P "1;" [rabat] "$e00A\r" [suma2dec] "/" [suma2dec] "/" ESC \
        ///	gdzie: rabat – zaokrąglony do liczby całkowitej, tylko jeżeli rabat > 0,
        ///		suma - cyfry 0-9 (wartośc).</remarks>
		protected override int ParagEnd(decimal razem, decimal rabat)
        {
            lastCmd = "ParagEnd";
			// The rabat is rounded to a whole number, with halves going away from zero, and sent
			// only when it is above zero: 2.5 becomes "3".
			string ret = "1;";
			if (rabat > decimal.Zero)
				ret += ((int)Decimal.Round(rabat, 0, MidpointRounding.AwayFromZero)).ToString().Replace(',', '.');

			ret += "$e00A\r";
			// The same total is written twice; Replace turns a culture comma into the '.' the
			// printer expects.
			ret += razem.ToString("#0.00").Replace( ',', '.' ) + "/";
			ret += razem.ToString("#0.00").Replace( ',', '.' ) + "/";
			sendCmd(textConverter.GetBytes(ret), true, false);
            return getReturnCode();
        }

        /// <summary>
        /// Dodanie linii/pozycji do paragonu fisklanego
        /// </summary>
        /// <param name="nazwa">Nazwa pozycji</param>
        /// <param name="ilosc">Ilosc</param>
        /// <param name="vat">Stawka VAT</param>
        /// <returns>Kod błędu</returns>
        /// <remarks>LINIA 1:
        ///	ESC P [linia] "$l" [nazwa] "\r" [ilosc] "\r" [vat] "/" [cenaJedn] "/" [cena] "/" ESC \
        ///	gdzie: [ilosc] ilość kupiona - cyfry 0-9,
        ///		nazwa – maksymalnie 40 znaków w kodowaniu Mazovia,
        ///		vat – litera stawki podatku z drukarki</remarks>
		protected override int ParagLin(int linia, string nazwa, decimal ilosc, decimal vat, decimal cenaJednBrutto, decimal cenaBrutto, string jMiar, decimal rabat)
		{
            lastCmd = "ParagLin";
			List<byte> lista = new List<byte>();

			//numer pozycji do wydruku
			string dodawanie = linia.ToString();
			dodawanie += "$l"; // sprzedaż pozycji, której nazwa została podana w komendzie 'l' (L).

            lista.AddRange(textConverter.GetBytes(dodawanie));

            // nazwa w kodowaniu Mazovia
            if (nazwa.Length > 40)
                lista.AddRange(String2Mazovia( nazwa.Substring(0, 40)));
            else
                lista.AddRange(String2Mazovia(nazwa));

            dodawanie = "\r";
            // The quantity is written with up to nine decimal places and no trailing zeros: 1.500
            // becomes "1.5".
            dodawanie += ilosc.ToString("#0.#########").Replace(',', '.') + "\r";
			char vatChar;
			// The VAT value must match a key read by CzytajStawkiVAT; if none matches, a
			// message is shown and the line is not sent.
			if (vatMapper.TryGetValue(vat, out vatChar))
			{
				dodawanie += vatChar.ToString() + "/";
			}
			else
			{
				Messages.ShowMessage("Stawka VAT nie została zdefiniowana w drukarce: " + vat.ToString(), "Komunikat");
				return -1;
			}
			dodawanie += cenaJednBrutto.ToString( "#0.00" ).Replace( ',', '.' ) + "/";
			dodawanie += cenaBrutto.ToString( "#0.00" ).Replace( ',', '.' ) + "/";
            lista.AddRange(textConverter.GetBytes(dodawanie));

            byte[] cmd = lista.ToArray();
            sendCmd(cmd, true, false);
            getReturnCode();
            return 0;
		}


        /// <summary>
        /// Wydruk stanu kasy
        /// </summary>
        /// <returns></returns>
		protected override int StanKasy()
		{
            lastCmd = "StanKasy";

            sendCmd(textConverter.GetBytes("0#t"), true, false);
            return 0;
		}
        /// <summary>
        /// Wypłata
        /// </summary>
        /// <param name="kwota">Kwota</param>
        /// <returns>Kod błędu</returns>
        /// <remarks>
        ///	Zapis: ESC P 0#d [kwota]/ ESC \</remarks>
		protected override int Wyplata(decimal kwota)
		{
            lastCmd = "Wyplata";

            // decimal.ToString() keeps the scale, so 12.50m is sent as "12.50/".
            sendCmd(textConverter.GetBytes("0#d" + kwota.ToString().Replace(',', '.') + "/"), true, false);
            getReturnCode();
            return 0;
		}

        /// <summary>
        /// Wpłata
        /// </summary>
        /// <param name="kwota">Kwota</param>
        /// <returns>Kod błędu</returns>
		protected override int Wplata(decimal kwota)
		{
            lastCmd = "Wplata";

            sendCmd(textConverter.GetBytes("0#i" + kwota.ToString().Replace(',', '.') + "/"), true, false);
            getReturnCode();
            return 0;
		}

        /// <summary>
        /// Szczegóły błędu
        /// </summary>
        /// <param name="errorCode">Kod błędu</param>
        /// <returns>Komunikat o błędzie</returns>
		protected override string ErrorMsg(int errorCode)
		{
            // The error number is always shown as a positive value.
            return "Posnet " + lastCmd + "- błąd drukarki kod: " + Math.Abs(errorCode);
		}
	
		#endregion
        /// <summary>
        /// Konwersja tekstu do kodowania Mazovia
        /// </summary>
        /// <param name="s">Przekształcany String</param>
        /// <returns></returns>
        public static byte[] String2Mazovia(string s)
        {
            // A new MazoviaEncoding is made on every call.
            return new MazoviaEncoding().GetBytes(s);
        }
    }
}
