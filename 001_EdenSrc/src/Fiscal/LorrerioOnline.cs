/*
 * OpenPort initialises the native driver, opens the serial port and sets error control. It then
 * aborts any transaction the status reports as open. After each receipt call, the printer's last
 * error is read back with checkDLE2 and returned as the code. CzytajStawkiVAT fills vatMapper from
 * the printer's rate slots, and ParagLin looks rates up there, so ParagInit has to run before
 * lines are added. Amounts are sent as whole hundredths. StanKasy closes the native connection,
 * writes a framed command on the same COM port through SerialPort, and reopens it.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO.Ports;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using NFPDrv;
using Lorrerio.NFPDrv;
using Eden.Src.Gui.Dialogs;

namespace Eden.Src.Fiscal
{
    /// <summary>
    /// Online Lorrerio driver using the NFPDrv API on a serial COM port at 9600 baud.
    /// </summary>
    public class LorrerioOnline : FiscalPrinter
    {
        #region Constructor

        public LorrerioOnline()
        {
            vatMapper = new Dictionary<decimal, char>();
        }
        #endregion

        protected override int OpenPort()
        {
            try
            {
                Api.ndrv_init(1);
                // The unmanaged ANSI string from StringToHGlobalAnsi is freed once the call returns.
                IntPtr portName = Marshal.StringToHGlobalAnsi(String.Format("COM{0}", Port));
                try
                {
                    Api.ndrv_open_serial(
                        portName,
                        9600,
                        0);
                }
                finally
                {
                    Marshal.FreeHGlobal(portName);
                }

                // Error control is set once per opening, before the first status read.
                ErrorsControl errors = new ErrorsControl { mode = 3 };
                ApiWrapper wrapper = new ApiWrapper();
                wrapper.setErrorsControl(ref errors, 0);

                DLE2Status dle2status = new DLE2Status();
                wrapper.checkDLE2(ref dle2status);
                // When transactionMode is 1, the transaction is aborted before returning. The
                // returned lastError still comes from the status read before the abort.
                if (dle2status.transactionMode == 1)
                {
                    ParagAnul();
                }

                return dle2status.lastError;
            }
            catch (Exception)
            {
                Messages.ShowMessage("Lorrerio online: nie można było otworzyć portu: COM" + Port);
                return RP_BLAD_DRUKARKI;
            }

        }

        protected override int ClosePort()
        {
            try
            {
                Api.ndrv_close();
                return ERR_SUCCESS;
            }
            catch (Exception)
            {
                Messages.ShowMessage("Lorrerio online: nie można było zmaknąć portu komunikacyjnego: COM" + Port);
                return RP_BLAD_DRUKARKI;
            }
        }

        /// <summary>
        /// Returns the abort call's own code, which the base class does not use.
        /// </summary>
        protected override int ParagAnul()
        {
            AbortTransaction abortTransaction = new AbortTransaction();
            ApiWrapper wrapper = new ApiWrapper();
            return wrapper.abort(abortTransaction, 0);
        }

        protected override String ErrorMsg(int errorCode)
        {
            return "Lorrerio online - błąd drukarki kod: " + Math.Abs(errorCode).ToString();
        }

        protected override int ParagBeg(int itemCount)
        {
            ApiWrapper wrapper = new ApiWrapper();
            StartReceipt startReceipt =
                new StartReceipt
                    {
                        numberOfLines = itemCount
                    };
            // The buyer NIP goes on the receipt only when ParagInit received a non-empty one.
            if (!String.IsNullOrEmpty(Nip))
            {
                startReceipt.id = Nip;
            }

            // The result of startReceipt is not used; the code comes from the status read after
            // it.
            wrapper.startReceipt(startReceipt, 4);

            DLE2Status dle2status = new DLE2Status();
            wrapper.checkDLE2(ref dle2status);

            return dle2status.lastError;
        }

        /// <summary>
        /// Same as the one-argument overload, except that it stores the invoice number and also
        /// sets symbolPL to 1 when a NIP is present.
        /// </summary>
        protected override int ParagBeg(int itemCount, string nr_faktury)
        {
            nrSystemowy = nr_faktury;
            ApiWrapper wrapper = new ApiWrapper();
            StartReceipt startReceipt =
                new StartReceipt
                    {
                        numberOfLines = itemCount
                    };
            if (!String.IsNullOrEmpty(Nip))
            {
                startReceipt.id = Nip;
                startReceipt.symbolPL = 1;
            }

            wrapper.startReceipt(startReceipt, 4);

            DLE2Status dle2status = new DLE2Status();
            wrapper.checkDLE2(ref dle2status);

            return dle2status.lastError;
        }

        protected override int ParagLin(int linia, string nazwa, decimal ilosc, decimal vat, decimal cenaJednBrutto, decimal cenaBrutto, string jMiar, decimal rabat)
        {
            // Quantity is written with an invariant dot separator. Prices are hundredths truncated
            // toward zero, so 12.345 becomes 1234. The VAT lookup uses the indexer, so a rate
            // missing from vatMapper throws KeyNotFoundException instead of returning a code.
            Item item =
                new Item
                    {
                        numberOfLine = linia,
                        name = nazwa,
                        qtty = ilosc.ToString(CultureInfo.InvariantCulture).Replace(",", "."),
                        ptu = vatMapper[vat].ToString(),
                        price = (Int32)(cenaJednBrutto * 100),
                        brutto = (Int32)(cenaBrutto * 100)
                    };

            // A positive discount is sent in hundredths with discountType 2; zero or negative
            // values send no discount.
            if (rabat > 0)
            {
                item.discount = (Int32)(rabat * 100);
                item.discountType = 2;
            }

            ApiWrapper wrapper = new ApiWrapper();
            wrapper.addItem(item, 0);

            DLE2Status dle2status = new DLE2Status();
            wrapper.checkDLE2(ref dle2status);

            // The receipt is aborted here on failure, and the base class calls ParagAnul again
            // after its message.
            if (dle2status.lastError != ERR_SUCCESS)
            {
                ParagAnul();
            }

            return dle2status.lastError;
        }

        /// <summary>
        /// The native connection is closed first so SerialPort can take the same COM port. The
        /// finally block reopens it even if sending throws, and the base class then closes it
        /// again. The method returns 0 whatever happened.
        /// </summary>
        protected override int StanKasy()
        {
            ClosePort();
            try
            {
                using (SerialPort comPort = new SerialPort(String.Format("COM{0}", Port), 9600))
                {
                    comPort.ReadTimeout = 1500;
                    comPort.WriteTimeout = 1500;

                    var encoding = new ASCIIEncoding();
                    try
                    {
                        comPort.Open();

                        // No reply is read before the port is closed.
                        Send(encoding.GetBytes("0#t"), comPort, encoding);
                    }
                    finally
                    {
                        comPort.Close();
                    }
                }
            }
            finally
            {
                // Lets pending window messages run before the native driver reopens the port.
                Application.DoEvents();
                OpenPort();
            }
            return 0;
        }

        /// <summary>
        /// Frames the command as ESC P, the command bytes, a two-digit uppercase hex checksum, then
        /// ESC backslash. The checksum starts at 0xFF and XORs every command byte: for bytes 0x41
        /// and 0x42 it is 0xFF^0x41^0x42 = 0xFC, sent as the text FC. Nothing is written when the
        /// port is not open.
        /// </summary>
        private static void Send(byte[] cmd, System.IO.Ports.SerialPort serialPort, Encoding textConverter)
        {
            char[] startChars = new[] { (char)27, 'P' };
            char[] endChars = new[] { (char)27, '\\' };
            bool checksum = true;
            byte checksumValue = 0xFF;

            foreach (byte b in cmd)
            {
                checksumValue ^= b;
            }

            if (serialPort.IsOpen)
            {
                serialPort.Write(startChars, 0, 2);
                serialPort.Write(cmd, 0, cmd.Length);
                if (checksum)
                {
                    byte[] crs = textConverter.GetBytes(checksumValue.ToString("X2"));
                    serialPort.Write(crs, 0, crs.Length);
                }
                serialPort.Write(endChars, 0, 2);
            }
        }

        /// <summary>
        /// The amount goes in hundredths truncated toward zero, e.g. 10.999 becomes 1099. The code
        /// is the cashOut result itself, with no status read.
        /// </summary>
        protected override int Wyplata(decimal kwota)
        {
            CashInOut cio = new CashInOut { cash = (Int32)(kwota * 100) };
            return new ApiWrapper().cashOut(cio, 0);
        }

        protected override int Wplata(decimal kwota)
        {
            CashInOut cio = new CashInOut { cash = (Int32)(kwota * 100) };
            return new ApiWrapper().cashIn(cio, 0);
        }

        /// <summary>
        /// Each of the seven rate slots holds hundredths and becomes a decimal key mapped to its
        /// letter. For example, ptuA 2300 maps 23 to 'A'. G is written first and A last, so when
        /// two slots hold the same rate the later letter wins, e.g. A over B.
        /// </summary>
        protected override int CzytajStawkiVAT()
        {
            ReadSTATUS readStatus = new ReadSTATUS();
            var ret = new ApiWrapper().checkStatusP(ref readStatus);
            decimal vatG = (decimal)readStatus.ptuG / 100;
            vatMapper[vatG] = 'G';
            decimal vatF = (decimal)readStatus.ptuF / 100;
            vatMapper[vatF] = 'F';
            decimal vatE = (decimal)readStatus.ptuE / 100;
            vatMapper[vatE] = 'E';
            decimal vatD = (decimal)readStatus.ptuD / 100;
            vatMapper[vatD] = 'D';
            decimal vatC = (decimal)readStatus.ptuC / 100;
            vatMapper[vatC] = 'C';
            decimal vatB = (decimal)readStatus.ptuB / 100;
            vatMapper[vatB] = 'B';
            decimal vatA = (decimal)readStatus.ptuA / 100;
            vatMapper[vatA] = 'A';
            return ret;
        }

        /// <summary>
        /// The sum goes into both total and value in hundredths. A positive discount is added with
        /// discountType 2. On a non-zero status the receipt is aborted here before the base class's
        /// own ParagAnul.
        /// </summary>
        protected override int ParagEnd(decimal razem, decimal rabat)
        {
            EndReceipt endReceipt =
                new EndReceipt
                    {
                        action = 1,
                        total = (Int32)(razem * 100),
                        value = (Int32)(razem * 100)
                    };

            if (rabat > 0)
            {
                endReceipt.discount = (Int32)(rabat * 100);
                endReceipt.discountType = 2;
            }

            ApiWrapper wrapper = new ApiWrapper();
            wrapper.endWithoutPaymentsMethod(endReceipt, 0);

            DLE2Status dle2status = new DLE2Status();
            wrapper.checkDLE2(ref dle2status);
            if (dle2status.lastError != ERR_SUCCESS)
            {
                ParagAnul();
            }

            return dle2status.lastError;
        }

        /// <summary>
        /// The receiptAmount status field serves as the receipt number, and the base ParagEnd
        /// counts 0 or below as failure.
        /// </summary>
        protected override int ParagNo()
        {
            ReadSTATUS readStatus = new ReadSTATUS();
            var ret = new ApiWrapper().checkStatusP(ref readStatus);

            return readStatus.receiptAmount;
        }

        private Dictionary<decimal, char> vatMapper;
        private string nrSystemowy;

        private const int ERR_SUCCESS = 0;
        /// <summary>
        /// Port open and close failures here report -1.
        /// </summary>
        private const int RP_BLAD_DRUKARKI = -1;
    }
}
