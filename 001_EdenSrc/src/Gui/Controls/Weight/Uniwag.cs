/*
 * Drives a weighing scale over a serial port with a line-based text command protocol, and can read
 * it continuously on a background thread. The constructor looks up the serial port number for this
 * machine's IPv4 address in the weight table. If none is found, the port stays null and Open
 * returns false. Commands go through SetCommand, which writes a line and polls for a matching
 * reply. Both overloads are synchronized on the instance, so the thread started by StartWeighting
 * and calls from the UI thread never use the port at the same time.
 */
using Eden.Src.Sql;
using System;
using System.Globalization;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Net;
using System.Net.Sockets;
using System.IO.Ports;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Eden.Src.Gui.Controls.Weight;
using System.Threading;
using Eden.Src.Gui.Dialogs;

namespace Eden.Src.Gui.Controls.Weight
{
    /// <summary>
    /// Holds the two numbers parsed from the power and battery reply.
    /// </summary>
    public class UniwagPowerStatus
    {
        public int PowerSupply { get; set; }
        public int Battery { get; set; }
    }

    public class Uniwag
        : IUniwag, IDisposable
    {
        protected SerialPort port;

        public Uniwag()
        {
            // The host's first IPv4 address is the lookup key; if there is none, the lookup runs
            // with an empty string.
            string myIP = Dns.GetHostEntry(Dns.GetHostName()).AddressList.FirstOrDefault(ip => ip.AddressFamily == AddressFamily.InterNetwork)?.ToString() ?? string.Empty;

            int port;
            using (var command = DbFactory.GetCommand("SELECT port FROM weight WHERE ip = '" + myIP + "' LIMIT 1"))
            {
                // A missing row or a non-numeric value leaves port null, and Open and the
                // reply-waiting SetCommand both treat that as not connected.
                if (!int.TryParse(command.ExecuteScalar()?.ToString() ?? string.Empty, out port))
                    return;
            }

            // A stored number of 3 opens COM3 at 9600 baud with 8 data bits, no parity, one stop
            // bit and no handshake.
            this.port = new SerialPort(String.Format("COM{0}", port))
            {
                BaudRate = 9600,
                Parity = Parity.None,
                StopBits = StopBits.One,
                DataBits = 8,
                Handshake = Handshake.None
            };
        }

        /// <summary>
        /// Buffer for the reply being assembled; it is only touched inside the synchronized
        /// SetCommand.
        /// </summary>
        private string data = string.Empty;

        /// <summary>
        /// Writes a command without waiting for any reply, and throws when the port is not open.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        private void SetCommand(string command)
        {
            if (!port.IsOpen)
                throw new Exception("Uniwag Exception");
            command += Environment.NewLine;
            port.Write(command);
        }
        private bool stop = true;
        /// <summary>
        /// Matches a device error reply, ERR01 to ERR09 followed by CR LF. ReadWeight also applies
        /// it to SetCommand's own ERR04 and ERR08 results.
        /// </summary>
        Regex regexError = new Regex(@"^ERR0[1-9]{1}\r\n$");

        /// <summary>
        /// Returns the matching reply with its trailing CR and LF removed. It returns a device
        /// error reply as soon as one arrives, ERR08 when there is no open port, and ERR04 after
        /// every attempt times out.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        private string SetCommand(string command, string pattern)
        {
            if (port == null || !port.IsOpen)
                return "ERR08";

            command += Environment.NewLine;
            // The pattern is anchored at both ends, so OK matches only when the buffer holds
            // exactly OK plus CR LF. Any earlier bytes block the match until the next attempt
            // empties the buffer.
            pattern = "^" + pattern + @"\r\n$";
            Regex regex = new Regex(pattern);
            DateTime timestamp = DateTime.Now;
            int repeat = 0;

            // The pre-increment makes this 19 attempts of about one second each, so an unanswered
            // command blocks for roughly 19 seconds.
            while (++repeat < 20)
            {

                port.Write(command);

                // Each attempt starts with an empty buffer and resends the command, so any partial
                // reply from the previous attempt is dropped.
                data = string.Empty;
                timestamp = DateTime.Now;
                do
                {
                    // ReadExisting returns whatever has arrived without waiting, so this loop
                    // polls continuously until the one-second window ends.
                    data += port.ReadExisting();
                    if (regexError.Match(data).Success)
                        return data.TrimEnd('\r', '\n');

                    if (regex.Match(data).Success)
                        return data.TrimEnd('\r', '\n');

                } while (DateTime.Now.Subtract(timestamp).TotalMilliseconds <= 1000);
            }
            return "ERR04";
        }
        /// <summary>
        /// Returns false when no port is configured; if opening fails, the error is shown to the
        /// user and false is returned.
        /// </summary>
        public bool Open()
        {
            if (port == null)
                return false;
            try { 
                port.Open();
                return port.IsOpen;
            }
            catch (Exception ex) {
                Messages.ShowError("Błąd połączenia z wagą.", ex);
                return false;
            }
        }
        public void Close()
        {
            if (port != null && port.IsOpen)
                port.Close();
        }
        #region IUniwag Members

        public void ActivateBuzzer()
        {
            this.SetCommand("BPO", "BPOOK");
        }

        public void Beep(int acousticIndex, int timeInMiliseconds)
        {
            // For example, Beep(3, 250) sends BEEP0300250.
            string acousticIndexStr = acousticIndex.ToString().PadLeft(2, '0');
            string timeInMilisecondsStr = timeInMiliseconds.ToString().PadLeft(5, '0');
            this.SetCommand("BEEP" + acousticIndexStr + timeInMilisecondsStr, "OK");
        }

        public void ChangeWeighingChannel(int channel)
        {
            this.SetCommand(string.Format("CGCH{0}", channel), "OK");
        }

        public void Clear()
        {
            this.SetCommand("CLEAR", "OK");
        }

        public void ClearAlibiMemory()
        {
            this.SetCommand("ALDL", "ALDLOK");
        }

        public void ClearKeyboardBuffer()
        {
            this.SetCommand("EKBB", "OK");
        }


        public void CmdOff()
        {
            this.SetCommand("CMDOFF", "OK");
        }

        public void CmdReset()
        {
            this.SetCommand("CMDRESET", "OK");
        }

        public void CmdSave()
        {
            this.SetCommand("CMDSAVE", "OK");
        }

        public void CmdSetup()
        {
            this.SetCommand("CMDSETUP", "OK");
        }

        public void Freeze()
        {
            this.SetCommand("FREZ", "OK");
        }

        /// <summary>
        /// int.Parse throws if SetCommand returns an error code instead of digits.
        /// </summary>
        public int GetUserValue()
        {
            return int.Parse(this.SetCommand("GINR", @"[0-9]*"));
        }

        public void KeyPress(string keyCode)
        {
            this.SetCommand("KEYP" + keyCode, "OK");
        }

        public void Ok()
        {
            this.SetCommand("EXIT");
        }

        /// <summary>
        /// The reply is INPU followed by five hex characters. Index 0 reads the last four as a hex
        /// number, so INPU0ABCD gives 0xABCD = 43981. Any other index reads the ninth character.
        /// </summary>
        public int ReadDigitalInput(int index)
        {
            string response = this.SetCommand(string.Format("INPU{0}", index), @"INPU[0-9A-F]{5}");
            if (index == 0)
            {
                response = response.Substring(5, 4);
                return Convert.ToInt32(response, 16);

            }
            char code = response[8];
            // Returns the numeric value of the digit, e.g. '1' gives 1.
            return (int)char.GetNumericValue(code);
        }

        /// <summary>
        /// Odczyt napięcia zasilania i poziomu baterii
        /// </summary>
        /// <param name="milivolts">Wyniki w milivoltach</param>
        public UniwagPowerStatus ReadPowerSupplyAndBatteryLevels(bool milivolts)
        {
            string command = milivolts ? "ALIMN" : "ALIM";
            // A reply of PW: 12000 BT: 3700 splits on spaces into PW:, 12000, BT: and 3700, so the
            // values sit at positions 1 and 3.
            var data = this.SetCommand(command, @"PW: [0-9]* BT: [0-9]*").Split(' ');
            return new UniwagPowerStatus()
            {
                PowerSupply = int.Parse(data[1]),
                Battery = int.Parse(data[3])
            };
        }

        public virtual UniwagWeightResponse ReadWeight()
        {
            // This one-second pause also sets the pace of the continuous loop, which calls this
            // method back to back.
            Thread.Sleep(1000);
            // An example reply is ST,AB,   123.5,kg. The code below reads fixed offsets, so it
            // assumes the weight field spans characters 6 to 13 and the unit spans 15 to 16.
            string pattern = @"[A-Z]{2}\,[A-Z]{2}\,[\x20]*(?<weight>\-?[0-9]+(\.[0-9]+)?)\,(?<um>[a-z]{2})";
            string response = SetCommand("READ", pattern);
            Match match;
            // CR LF is appended again because SetCommand trimmed it. The digit at index 4 becomes
            // the error value, so ERR04 and ERR08 map to 4 and 8.
            if ((match=regexError.Match(response + "\r\n")).Success)
            {
                int error = int.Parse(response[4].ToString());
                return new UniwagWeightResponse() { Error = (UniwagWeightError)error };
            }
            if (response.Substring(15, 2) != "kg")
            {
                return new UniwagWeightResponse() { Error = UniwagWeightError.WrongUnit };
            }
            // In the example, the first two characters ST give the state. decimal.Parse with
            // NumberStyles.Number accepts the leading spaces, and the int cast drops the fraction,
            // so 123.5 is stored as 123.
            return new UniwagWeightResponse()
            {
                WeightState = GetState(response.Substring(0, 2)),
                Weigh = (int)decimal.Parse(response.Substring(6, 8), NumberStyles.Number, CultureInfo.InvariantCulture),
                Error = UniwagWeightError.None
            };
        }

        public void ReleaseKey()
        {
            this.SetCommand("KEYR", "OK");
        }

        public void SetAnalogOutput(string dac)
        {
            this.SetCommand("ANOU" + dac, "OK");
        }

        public void SetAutomaticKeyPressedTransmission(bool enable)
        {
            string state = enable ? "1" : "0";
            this.SetCommand("ATX" + state, "ATSOK");
        }

        /// <summary>
        /// A permanent change adds P, giving BAUDP9600; otherwise the command is BAUD9600.
        /// </summary>
        public void SetBaudRate(bool permanently, int value)
        {
            string value2 = permanently ? "P" : string.Empty;
            this.SetCommand(string.Format("BAUD{0}{1}", value2, value), "OK");
        }

        /// <summary>
        /// Neither branch waits for a reply. Index 0 sends four hex digits, so 255 gives OUTP000FF.
        /// Other indexes send OUTP, the index, 000 and the value, so (2, 1) gives OUTP20001.
        /// </summary>
        public void SetDigitalOutput(int index, int value)
        {
            if (index == 0)
            {
                string v = value.ToString("X").PadLeft(4, '0');
                this.SetCommand("OUTP0" + v);
                return;
            }
            this.SetCommand(string.Format("OUTP{0}000{1}", index, value));
        }

        public void SetKeyboard(bool enable)
        {
            string state = enable ? "E" : "D";
            this.SetCommand("KEYE" + state, "OK");
        }

        public void SetMessageTimeDisplaying(int timeInMiliseconds)
        {
            // The time goes out as four hex digits, so 1000 ms becomes DINT03E8.
            string time = timeInMiliseconds.ToString("X").PadLeft(4, '0');
            this.SetCommand("DINT" + time, "OK");
        }

        public void SetTouchScreen(bool enable)
        {
            string state = enable ? "E" : "D";
            this.SetCommand("KEYET" + state, "OK");
        }

        public void ShowMessage(string message)
        {
            this.SetCommand("DISP00" + message, "OK");
        }

        public void SwitchMainWeightDisplay()
        {
            this.SetCommand("NTGS", "OK");
        }

        public void TurnBuzzerOff()
        {
            this.SetCommand("BPF", "BPFOK");
        }

        public virtual void Reset()
        {
            this.SetCommand("ZERO", "OK");
        }

        #endregion

        /// <summary>
        /// Maps the two-letter state code at the start of a weight reply; any code not listed
        /// becomes UnKnown.
        /// </summary>
        public UniwagWeightState GetState(string state)
        {
            switch (state)
            {
                case "ER":
                    return UniwagWeightState.RemoteScale;
                case "TL":
                    return UniwagWeightState.Tilt;
                case "OL":
                    return UniwagWeightState.Overload;
                case "UL":
                    return UniwagWeightState.Underload;
                case "ST":
                    return UniwagWeightState.Stable;
                case "US":
                    return UniwagWeightState.UnStable;
                case "ZR":
                    return UniwagWeightState.Zero;
                default:
                    return UniwagWeightState.UnKnown;
            }
        }

        public string GetMessageFromWeight(UniwagWeightState state)
        {
            switch (state)
            {
                case UniwagWeightState.Tilt:
                    return "Waga jest przechylona.";
                case UniwagWeightState.Overload:
                    return "Waga jest przeciążona.";
                case UniwagWeightState.Underload:
                    return "Waga jest niedociążona.";
                case UniwagWeightState.UnStable:
                    return "Waga jest niestabilna.";
                case UniwagWeightState.Stable:
                    return "Waga stabilna";
                case UniwagWeightState.Zero:
                    return "Waga w okolicy zera.";
                case UniwagWeightState.RemoteScale:
                    return "Wybrano i odłączono zdalną wagę.";
                default:
                    return "Nieznany błąd";
            }
        }

        /// <summary>
        /// WrongUnit and every value not listed, including None, share the unit message.
        /// </summary>
        public string GetMessageFromError(UniwagWeightError error)
        {
            switch (error)
            {
                case UniwagWeightError.CommandWrongFormat:
                    return "Zły format procedury.";
                case UniwagWeightError.CommandParametersError:
                    return "Podano złe parametry.";
                case UniwagWeightError.CommandNotAllowed:
                    return "Wybrano niedozwoloną procedurę.";
                case UniwagWeightError.UnrecognizedCommand:
                    return "Funkcja nierozpoznana.";
                case UniwagWeightError.InternalFactoryUse:
                case UniwagWeightError.InternalFactoryUse2:
                    return "Funkcja na potrzeby użytku wewnętrznego.";
                case UniwagWeightError.PasswordProtected:
                    return "Funkcja niedostępna.";
                case UniwagWeightError.PortNotOpened:
                    return "Port nie został otwarty. Sprawdź połaczenie z wagą.";
                case UniwagWeightError.WrongUnit:
                default:
                    return "Wybrano złą jednostkę. Zmień na kilogramy.";
            }
        }
        /// <summary>
        /// Raised on the background reading thread, so handlers that touch controls must switch to
        /// the UI thread themselves.
        /// </summary>
        public event Action<UniwagWeightResponse> WeightChanged;

        /// <summary>
        /// Stops the reader before closing, so the background thread is no longer using the port
        /// when it closes.
        /// </summary>
        public void Dispose()
        {
            StopWeighting();
            Close();
        }

        /// <summary>
        /// If no thread was ever started, this only sets the flag; otherwise it aborts the thread
        /// and waits for it to end.
        /// </summary>
        public void StopWeighting()
        {
            stop = true;
            thread?.Abort();
            thread?.Join();
        }

        /// <summary>
        /// Ending any previous loop first keeps one reading thread per instance after the call.
        /// </summary>
        public void StartWeighting()
        {
            StopWeighting();
            stop = false;
            thread = new Thread(ReadWeightContinous);
            thread.Start();
        }

        private Thread thread;

        /// <summary>
        /// Reads and raises WeightChanged until stop is set. Any exception, including the abort
        /// from StopWeighting, ends the loop without a message.
        /// </summary>
        private void ReadWeightContinous()
        {
            try
            {
                while (!stop)
                {
                    var response = ReadWeight();
                    WeightChanged?.Invoke(response);
                }
            } catch
            {

            }
        }
    }
}
