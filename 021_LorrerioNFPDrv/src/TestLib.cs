/*
 * Drives a fiscal-printer driver end to end. Each public test fills plain request structs with
 * fixed sample values, creates its own global::NFPDrv.ApiWrapper and replays one receipt, invoice,
 * report or utility sequence against the device, then returns 0, -1 or the wrapper's own result.
 * Transaction tests follow one shape: start, add lines, end. A failed start goes to check_error,
 * which reads the driver's last error, shows and logs one message and sends an abort. A failed end
 * goes to handle_error, which keeps asking the device to resume until it succeeds or meets an
 * error it treats as final. Both helpers call the native Api layer directly with numeric ioctrl
 * codes, moving structs through unmanaged memory with Marshal.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Security.Cryptography;

namespace Lorrerio.NFPDrv
{
    /// <summary>
    /// Holds no fields, so nothing in this class links one test to the next; any carry-over between
    /// runs lies in the driver or the device behind it.
    /// </summary>
    public class TestLib
    {
        /// <summary>
        /// Passes 0 to ndrv_init. No method in this class calls it, so whoever runs the tests
        /// decides when it happens relative to them.
        /// </summary>
        public void init()
        {
            Api.ndrv_init(0);
        }

        // wypisuje błąd jeżeli coś się nie powiedzie.
        private static int check_error()
        {
            // Reports the driver's last error after a failed start and then cancels the open
            // transaction. It returns -1 on every path; the callers return their own -1 rather
            // than this value. The error is read by marshalling a default LastError into a newly
            // allocated unmanaged block, so the native side has a buffer of the right size to
            // fill, and copying it back afterwards.
            LastError lasterr = new LastError();


            // Marshal.SizeOf gives the unmanaged layout size of LastError, which is the size the
            // native read writes into.
            IntPtr lasterrPtr = Marshal.AllocHGlobal(Marshal.SizeOf(lasterr));
            // fDeleteOld is false because the block was just allocated and holds no earlier
            // structure whose members would need releasing.
            Marshal.StructureToPtr(lasterr, lasterrPtr, false);
            // Sent before the error read, with no buffer, length 0 and 1 as the last argument. Its
            // result is not checked, so the read below runs whether or not this call succeeds.
            Api.ndrv_ioctrl(32, IntPtr.Zero, 0, 1);
            // Fills the block in place; the pointer itself does not change.
            Api.ndrv_get_last_error(lasterrPtr);

            // PtrToStructure copies the filled block back into a managed LastError. The block is
            // freed on the next line, so lasterrPtr must not be read after that.
            lasterr = (LastError)Marshal.PtrToStructure(lasterrPtr, typeof(LastError));
            Marshal.FreeHGlobal(lasterrPtr);

            // The branches are tested in priority order and only the first match is reported:
            // paper-out before offline, offline before a mechanism error, and all three before a
            // device error code. For example, isPaperOut 1 together with a non-zero
            // errorCodeFromDevice produces only the paper message. The tests are exact: isPaperOut
            // and isPrinterErr must equal 1, while offline is detected by isOnline equal to 0.
            if (lasterr.dle.isPaperOut == 1)
            {
                MessageBox.Show("Brak papieru.");
                // The box is shown before the log call, and MessageBox.Show is modal, so the log
                // entry is written only after the operator closes it. The length passed is the
                // .NET character count of the text, while the pointer holds its ANSI conversion.
                Api.ndrv_log_msg(Marshal.StringToHGlobalAnsi("Brak papieru."), "Brak papieru.".Length);
            }
            else if (lasterr.dle.isOnline == 0)
            {
                // Reached only when paper is present but isOnline is 0.
                MessageBox.Show("Drukarka jest offline.");
                Api.ndrv_log_msg(Marshal.StringToHGlobalAnsi("Drukarka jest offline."), "Drukarka jest offline.".Length);
            }
            else if (lasterr.dle.isPrinterErr == 1)
            {
                // Reached only when the device is online with paper and isPrinterErr equals 1.
                MessageBox.Show("Błąd mechanizmu drukującego.");
                Api.ndrv_log_msg(Marshal.StringToHGlobalAnsi("Błąd mechanizmu drukującego."), "Błąd mechanizmu drukującego.".Length);
            }
            else if (lasterr.errorCodeFromDevice != 0)
            {
                // The device's own description text is shown and logged when a non-zero
                // errorCodeFromDevice is the first condition that matches. An empty description
                // gives an empty box and a zero-length log entry.
                MessageBox.Show(lasterr.errorDescriptionDevice);
                Api.ndrv_log_msg(Marshal.StringToHGlobalAnsi(lasterr.errorDescriptionDevice), lasterr.errorDescriptionDevice.Length);
            }
            else
            {
                // Reached when none of the three flags is set and errorCodeFromDevice is 0.
                MessageBox.Show("Nieznany błąd.");
                Api.ndrv_log_msg(Marshal.StringToHGlobalAnsi("Nieznany błąd."), "Nieznany błąd.".Length);
            }

            // Whatever was reported, the transaction is then cancelled. A default AbortTransaction
            // is marshalled into its own unmanaged block and sent with code 203 and its size, the
            // same native code handle_error uses for its final failures. The result of this call
            // is not checked.
            AbortTransaction abortData = new AbortTransaction();
            IntPtr ptr = Marshal.AllocHGlobal(Marshal.SizeOf(abortData));
            Marshal.StructureToPtr(abortData, ptr, false);
            Api.ndrv_ioctrl(203, ptr, Marshal.SizeOf(abortData), 0);
            Marshal.FreeHGlobal(ptr);


            // A fixed -1, so the value can be passed straight on as a failure.
            return -1;
        }

        // handle error
        // returnem zwraca 0 jezeli wcisnal potwierdz i -1 jezeli ręcznie.
        private static int handle_error()
        {
            // Recovers from a failed end of transaction. Each pass sends ioctrl code 215 with no
            // buffer; a 0 result breaks out and the method returns 0. A non-zero result reads the
            // last error as check_error does. Paper-out, offline and mechanism errors are shown
            // and logged, and the loop sends 215 again, so the operator can clear the condition
            // and close the modal box before the retry. A device error code or an unclassified
            // error aborts with code 203 and returns -1. There is no retry limit.
            int err;
            do
            {
                // Code 215 is sent at the top of every pass, including the first, so the device is
                // asked to continue once before any error is read.
                err = Api.ndrv_ioctrl(215, IntPtr.Zero, 0, 0);

                // A zero result is the only way out of the loop other than the two return
                // statements below.
                if (err == 0)
                {
                    break;
                }
                else if (err != 0)
                {
                    // No ioctrl 32 call comes before the read here, unlike check_error. The buffer
                    // is allocated, filled by ndrv_get_last_error, copied back and freed in the
                    // same order.
                    LastError lasterr = new LastError();
                    IntPtr lasterrPtr = Marshal.AllocHGlobal(Marshal.SizeOf(lasterr));
                    Marshal.StructureToPtr(lasterr, lasterrPtr, false);
                    Api.ndrv_get_last_error(lasterrPtr);

                    // The block is freed right after the copy, so each pass allocates and releases
                    // its own buffer.
                    lasterr = (LastError)Marshal.PtrToStructure(lasterrPtr, typeof(LastError));
                    Marshal.FreeHGlobal(lasterrPtr);

                    // The priority order is the same as in check_error, but the first three
                    // branches neither abort nor return. Control falls to the loop condition and
                    // 215 is sent again. Example: paper runs out, the paper message appears, the
                    // operator loads paper and closes the box; if the next 215 returns 0, the
                    // method returns 0 and the calling test reports success.
                    if (lasterr.dle.isPaperOut == 1)
                    {
                        MessageBox.Show("Brak papieru.");
                        Api.ndrv_log_msg(Marshal.StringToHGlobalAnsi("Brak papieru."), "Brak papieru.".Length);
                    }
                    else if (lasterr.dle.isOnline == 0)
                    {
                        // Offline is handled like paper-out: message, log entry, then another 215
                        // attempt.
                        MessageBox.Show("Drukarka jest offline.");
                        Api.ndrv_log_msg(Marshal.StringToHGlobalAnsi("Drukarka jest offline."), "Drukarka jest offline.".Length);
                    }
                    else if (lasterr.dle.isPrinterErr == 1)
                    {
                        // Mechanism errors are also retried, not aborted.
                        MessageBox.Show("Błąd mechanizmu drukującego.");
                        Api.ndrv_log_msg(Marshal.StringToHGlobalAnsi("Błąd mechanizmu drukującego."), "Błąd mechanizmu drukującego.".Length);
                    }
                    else if (lasterr.errorCodeFromDevice != 0)
                    {
                        // A device error code is treated as final. After the device text is shown
                        // and logged, the transaction is aborted and -1 is returned without
                        // another 215 attempt.
                        MessageBox.Show(lasterr.errorDescriptionDevice);
                        Api.ndrv_log_msg(Marshal.StringToHGlobalAnsi(lasterr.errorDescriptionDevice), lasterr.errorDescriptionDevice.Length);

                        // Same abort sequence as at the end of check_error: a default struct in a
                        // freshly allocated block, code 203 with its size, then the block is
                        // freed.
                        AbortTransaction abortData = new AbortTransaction();
                        IntPtr ptr = Marshal.AllocHGlobal(Marshal.SizeOf(abortData));
                        Marshal.StructureToPtr(abortData, ptr, false);

                        Api.ndrv_ioctrl(203, ptr, Marshal.SizeOf(abortData), 0);
                        Marshal.FreeHGlobal(ptr);

                        // Returning here leaves the loop, so no further 215 call follows an abort.
                        return -1;
                    }
                    else
                    {
                        // An error with no flag set and no device code is also final and takes the
                        // same abort-and-return path.
                        MessageBox.Show("Nieznany błąd.");
                        Api.ndrv_log_msg(Marshal.StringToHGlobalAnsi("Nieznany błąd."), "Nieznany błąd.".Length);

                        AbortTransaction abortData = new AbortTransaction();
                        IntPtr ptr = Marshal.AllocHGlobal(Marshal.SizeOf(abortData));
                        Marshal.StructureToPtr(abortData, ptr, false);

                        Api.ndrv_ioctrl(203, ptr, Marshal.SizeOf(abortData), 0);
                        Marshal.FreeHGlobal(ptr);

                        return -1;
                    }
                }
            }
            while (err != 0);

            // Reached only through the break, meaning a 215 call returned 0.
            return 0; // 0 == acknowledgement
        }

        /// <summary>
        /// Temporary function replacing removed /1000 rounding in new driver
        /// </summary>
        /// <param name="price"></param>
        /// <returns></returns>
        public long RoundedDiv1000(long price)
        {
            // Rounds price/1000 half up by testing the remainder. Example: 246575 gives 246 with
            // remainder 575, which is at least 500, so the result is 247; 200499 gives 200. C#
            // integer division truncates toward zero and the remainder keeps the sign of the
            // dividend. For negative input the remainder is therefore never 500 or more, so -1500
            // gives -1.
            long result = price / 1000;
            long fraction = price % 1000;
            // Exactly 500 rounds up: 2500 gives 2 with remainder 500, so the result is 3.
            if (fraction >= 500)
            {
                ++result;
            }

            return result;
        }

        /// <summary>
        /// Test for standard, malformed and with printer errors receipts.
        /// </summary>
        public int testRCP()
        {
            // Builds a one-item receipt whose amounts are written a thousand times larger and pass
            // through RoundedDiv1000. The sequence is start, one addItem, then end without payment
            // methods. Only the start and end results are checked; addItem's return value is not
            // inspected.
            StartReceipt startReceipt = new StartReceipt();
            Item item = new Item();
            EndReceipt endReceipt = new EndReceipt();

            // numberOfLines 0 and the same id string are used by every receipt start in this
            // class.
            startReceipt.numberOfLines = 0;
            startReceipt.id = "1234567890";

            item.numberOfLine = 1;
            item.name = "Ziemniaki";
            item.unit = "kg";
            // Quantity is passed as text with a decimal point. 1.234 times the price 200 is 246.8,
            // which matches the 247 that brutto receives from RoundedDiv1000(246575).
            item.qtty = "1.234";
            item.ptu = "A";
            // 200000 becomes 200 and 246575 becomes 247, because the remainder 575 rounds up.
            item.price = RoundedDiv1000(200000);
            item.brutto = RoundedDiv1000(246575);

            endReceipt.action = 1;
            // Total repeats the item's rounded 247. Value is RoundedDiv1000(300000) = 300, which
            // is 53 more than the total.
            endReceipt.total = RoundedDiv1000(246575);
            endReceipt.value = RoundedDiv1000(300000);

            // Each test builds a new wrapper; none of them share one across methods.
            global::NFPDrv.ApiWrapper d = new global::NFPDrv.ApiWrapper();
            // The second argument is 4 for every receipt and invoice start in this class. On -1,
            // check_error reports and aborts, and the test returns its own -1.
            if (d.startReceipt(startReceipt, 4) == -1)
            {
                check_error();
                return -1;
            }
            d.addItem(item, 0);
            // Only a failed end reaches handle_error. If that recovers and returns 0, the test
            // falls through to 0, so a receipt finished after the operator cleared a paper or
            // offline condition still counts as passed.
            if (d.endWithoutPaymentsMethod(endReceipt, 0) == -1)
            {
                if (handle_error() == -1)
                {
                    return -1;
                }
            }
            return 0;
        }
        /// <summary>
        /// Test payment on card.
        /// </summary>
        public int testRCPCardPayment()
        {
            // Splits a 200 sale across two tenders: cash 100 plus card 100 equals sum 200. The
            // item sets fItemDescription to 1 and fills itemDescription, so this test also sends
            // an item with its description flag on.
            StartReceipt startReceipt = new StartReceipt();
            Item item = new Item();
            EndReceiptWithPaymentMethods1 endReceipt = new EndReceiptWithPaymentMethods1();

            startReceipt.numberOfLines = 0;
            startReceipt.id = "1234567890";

            item.numberOfLine = 1;
            item.fItemDescription = 1;
            item.name = "Sok Wieloowocowy";
            item.qtty = "1";
            item.ptu = "A";
            item.price = 200;
            item.brutto = 200;
            item.itemDescription = "Opis towaru";

            endReceipt.sum = 200;
            // Each amount used here is paired with its f-prefixed flag set to 1, and the card
            // tender also gets a name string.
            endReceipt.fCash = 1;
            endReceipt.fCard = 1;
            endReceipt.cash = 100;
            endReceipt.card = 100;
            endReceipt.cardName = "VISA";

            global::NFPDrv.ApiWrapper d = new global::NFPDrv.ApiWrapper();

            if (d.startReceipt(startReceipt, 4) == -1)
            {
                check_error();
                return -1;
            }
            d.addItem(item, 0);
            // Ends with endWithPaymentsMethod1, which carries the tender amounts in the end struct
            // itself. testRCPMultiplePayments instead sends payments as separate addPayment calls
            // before its end.
            if (d.endWithPaymentsMethod1(endReceipt, 0) == -1)
            {
                if (handle_error() == -1)
                {
                    return -1;
                }

            }
            return 0;
        }

        /// <summary>
        /// Test sending nonfiscal print after ending receipt.
        /// </summary>
        public int testRCPWithNonFiscalPrintAfterEnd()
        {
            // Ends a 500 receipt with the second end variant, then sends twelve non-fiscal lines
            // and endPrint through the same wrapper. The twelve structs differ only in their text;
            // each has printOutNumber 200 and lineNumber 1. The non-fiscal part runs only when the
            // end succeeded or handle_error recovered. None of its results are checked, so the
            // test returns 0 even if those lines fail.
            StartReceipt startReceipt = new StartReceipt();
            Item item = new Item();
            EndReceiptWithPaymentMethods2 endReceipt = new EndReceiptWithPaymentMethods2();
            NonFiscalPrintout nonFiscalPrintout1 = new NonFiscalPrintout();
            NonFiscalPrintout nonFiscalPrintout2 = new NonFiscalPrintout();
            NonFiscalPrintout nonFiscalPrintout3 = new NonFiscalPrintout();
            NonFiscalPrintout nonFiscalPrintout4 = new NonFiscalPrintout();
            NonFiscalPrintout nonFiscalPrintout5 = new NonFiscalPrintout();
            NonFiscalPrintout nonFiscalPrintout6 = new NonFiscalPrintout();
            NonFiscalPrintout nonFiscalPrintout7 = new NonFiscalPrintout();
            NonFiscalPrintout nonFiscalPrintout8 = new NonFiscalPrintout();
            NonFiscalPrintout nonFiscalPrintout9 = new NonFiscalPrintout();
            NonFiscalPrintout nonFiscalPrintout10 = new NonFiscalPrintout();
            NonFiscalPrintout nonFiscalPrintout11 = new NonFiscalPrintout();
            NonFiscalPrintout nonFiscalPrintout12 = new NonFiscalPrintout();
            PrintEnd printEnd = new PrintEnd();

            startReceipt.numberOfLines = 0;
            startReceipt.id = "1234567890";

            item.numberOfLine = 1;
            item.name = "Woda Gazowana";
            item.qtty = "1";
            item.ptu = "A";
            item.price = 500;
            item.brutto = 500;

            // end 3 and summary 1, with total and payment both equal to the single item's 500.
            // testRCPMultiplePayments uses end 1 with a payment count instead.
            endReceipt.end = 3;
            endReceipt.summary = 1;
            endReceipt.total = 500;
            endReceipt.payment = 500;

            // printOutNumber 200 is the same value that testNonFiscalPrintout and testRCPComplete
            // give their lines.
            nonFiscalPrintout1.printOutNumber = 200;
            nonFiscalPrintout1.lineNumber = 1;
            nonFiscalPrintout1.line1 = "Linia1";

            nonFiscalPrintout2.printOutNumber = 200;
            nonFiscalPrintout2.lineNumber = 1;
            nonFiscalPrintout2.line1 = "Linia2";

            nonFiscalPrintout3.printOutNumber = 200;
            nonFiscalPrintout3.lineNumber = 1;
            nonFiscalPrintout3.line1 = "Linia3";

            nonFiscalPrintout4.printOutNumber = 200;
            nonFiscalPrintout4.lineNumber = 1;
            nonFiscalPrintout4.line1 = "Linia4";

            nonFiscalPrintout5.printOutNumber = 200;
            nonFiscalPrintout5.lineNumber = 1;
            nonFiscalPrintout5.line1 = "Linia5";

            nonFiscalPrintout6.printOutNumber = 200;
            nonFiscalPrintout6.lineNumber = 1;
            nonFiscalPrintout6.line1 = "Linia6";

            nonFiscalPrintout7.printOutNumber = 200;
            nonFiscalPrintout7.lineNumber = 1;
            nonFiscalPrintout7.line1 = "Linia7";

            nonFiscalPrintout8.printOutNumber = 200;
            nonFiscalPrintout8.lineNumber = 1;
            nonFiscalPrintout8.line1 = "Linia8";

            nonFiscalPrintout9.printOutNumber = 200;
            nonFiscalPrintout9.lineNumber = 1;
            nonFiscalPrintout9.line1 = "Linia9";

            nonFiscalPrintout10.printOutNumber = 200;
            nonFiscalPrintout10.lineNumber = 1;
            nonFiscalPrintout10.line1 = "Linia10";

            nonFiscalPrintout11.printOutNumber = 200;
            nonFiscalPrintout11.lineNumber = 1;
            nonFiscalPrintout11.line1 = "Linia11";

            nonFiscalPrintout12.printOutNumber = 200;
            nonFiscalPrintout12.lineNumber = 1;
            nonFiscalPrintout12.line1 = "Linia12";

            // endPrint is sent with end 0 after the twelfth line.
            printEnd.end = 0;

            global::NFPDrv.ApiWrapper d = new global::NFPDrv.ApiWrapper();
            if (d.startReceipt(startReceipt, 4) == -1)
            {
                check_error();
                return -1;
            }
            d.addItem(item, 0);
            // The end uses EndReceiptWithPaymentMethods2, unlike the EndReceipt and
            // EndReceiptWithPaymentMethods1 ends in most other receipt tests.
            if (d.endReceiptWithPaymentsMethod2(endReceipt, 0) == -1)
            {
                if (handle_error() == -1)
                {
                    return -1;
                }
            }
            // Lines go out in numeric order. Each call stands alone, so a failure in one does not
            // stop the calls after it.
            d.addLineNonfiscalPrintout(nonFiscalPrintout1, 0);
            d.addLineNonfiscalPrintout(nonFiscalPrintout2, 0);
            d.addLineNonfiscalPrintout(nonFiscalPrintout3, 0);
            d.addLineNonfiscalPrintout(nonFiscalPrintout4, 0);
            d.addLineNonfiscalPrintout(nonFiscalPrintout5, 0);
            d.addLineNonfiscalPrintout(nonFiscalPrintout6, 0);
            d.addLineNonfiscalPrintout(nonFiscalPrintout7, 0);
            d.addLineNonfiscalPrintout(nonFiscalPrintout8, 0);
            d.addLineNonfiscalPrintout(nonFiscalPrintout9, 0);
            d.addLineNonfiscalPrintout(nonFiscalPrintout10, 0);
            d.addLineNonfiscalPrintout(nonFiscalPrintout11, 0);
            d.addLineNonfiscalPrintout(nonFiscalPrintout12, 0);
            // endPrint follows the last line; its result is not returned.
            d.endPrint(printEnd, 0);

            return 0;
        }

        /// <summary>
        /// Test multiple payments.
        /// </summary>
        public int testRCPMultiplePayments()
        {
            // Registers three tenders with addPayment before ending: 200 + 100 + 200 = 500,
            // matching total and payment. paymentMethodsCount 3 equals the number of addPayment
            // calls made below. paymentMethod takes 1, 2 and 3 for the three entries, each with
            // action 1 and its own name.
            StartReceipt startReceipt = new StartReceipt();
            Item item = new Item();
            Payment payment1 = new Payment();
            Payment payment2 = new Payment();
            Payment payment3 = new Payment();
            EndReceiptWithPaymentMethods2 endReceipt = new EndReceiptWithPaymentMethods2();

            startReceipt.numberOfLines = 0;
            startReceipt.id = "1234567890";

            item.numberOfLine = 1;
            item.name = "Woda Gazowana";
            item.qtty = "1";
            item.ptu = "A";
            item.price = 500;
            item.brutto = 500;

            payment1.action = 1;
            payment1.name = "Card";
            payment1.paymentMethod = 1;
            payment1.value = 200;

            payment2.action = 1;
            payment2.name = "Cheque";
            payment2.paymentMethod = 2;
            payment2.value = 100;

            payment3.action = 1;
            payment3.name = "Bon";
            payment3.paymentMethod = 3;
            payment3.value = 200;

            // end 1 with a payment count. testRCPWithNonFiscalPrintAfterEnd passes end 3 and a
            // summary flag with no count.
            endReceipt.end = 1;
            endReceipt.paymentMethodsCount = 3;
            endReceipt.total = 500;
            endReceipt.payment = 500;

            global::NFPDrv.ApiWrapper d = new global::NFPDrv.ApiWrapper();
            if (d.startReceipt(startReceipt, 4) == -1)
            {
                check_error();
                return -1;
            }
            d.addItem(item, 0);
            // Payments are sent after the item and before the end; their results are not checked.
            d.addPayment(payment1, 0);
            d.addPayment(payment2, 0);
            d.addPayment(payment3, 0);
            if (d.endReceiptWithPaymentsMethod2(endReceipt, 0) == -1)
            {
                if (handle_error() == -1)
                {
                    return -1;
                }
            }

            return 0;
        }

        /// <summary>
        /// Test multiple payments while ending receipt.
        /// </summary>
        public int testRCPMultiplePaymentsInEnd()
        {
            // Uses the same 500 item, but all four tenders are carried in the end struct: cash 100
            // + card 200 + cheque 100 + bon 100 = 500 = sum. Card, cheque and bon each also get a
            // name string.
            StartReceipt startReceipt = new StartReceipt();
            Item item = new Item();
            EndReceiptWithPaymentMethods1 endReceipt = new EndReceiptWithPaymentMethods1();

            startReceipt.numberOfLines = 0;
            startReceipt.id = "1234567890";

            item.numberOfLine = 1;
            item.name = "Woda Gazowana";
            item.qtty = "1";
            item.ptu = "A";
            item.price = 500;
            item.brutto = 500;

            endReceipt.sum = 500;
            endReceipt.fCash = 1;
            endReceipt.fCard = 1;
            endReceipt.fCheque = 1;
            endReceipt.fBon = 1;
            endReceipt.cash = 100;
            endReceipt.card = 200;
            endReceipt.cheque = 100;
            endReceipt.bon = 100;
            endReceipt.cardName = "VISA";
            endReceipt.chequeName = "123-456";
            endReceipt.bonName = "Bon";

            global::NFPDrv.ApiWrapper d = new global::NFPDrv.ApiWrapper();
            if (d.startReceipt(startReceipt, 4) == -1)
            {
                check_error();
                return -1;
            }
            d.addItem(item, 0);
            if (d.endWithPaymentsMethod1(endReceipt, 0) == -1)
            {
                if (handle_error() == -1)
                {
                    return -1;
                }
            }

            return 0;
        }

        /// <summary>
        /// Test transaction abort.
        /// </summary>
        public int testRCPAbort()
        {
            // Starts a receipt, adds two items and aborts instead of ending, so no total is ever
            // sent. The abort goes through the wrapper with a default AbortTransaction and flag 0;
            // check_error and handle_error send the same struct type directly with code 203.
            // Neither addItem nor abort is checked, so the method returns 0 once the start
            // succeeds.
            StartReceipt startReceipt = new StartReceipt();
            Item item1 = new Item();
            Item item2 = new Item();
            AbortTransaction abort = new AbortTransaction();

            startReceipt.numberOfLines = 0;
            startReceipt.id = "1234567890";

            item1.numberOfLine = 1;
            item1.name = "Woda Gazowana";
            item1.qtty = "1";
            item1.ptu = "A";
            item1.price = 500;
            item1.brutto = 500;

            // The second item also uses numberOfLine 1 and adds a plu code. Apart from item3 of
            // testRCPMultipleDiscountMarkupPTU, it is the only item in these tests with a
            // non-empty plu.
            item2.numberOfLine = 1;
            item2.name = "Paluszki";
            item2.plu = "6543";
            item2.qtty = "1";
            item2.ptu = "A";
            item2.price = 1000;
            item2.brutto = 1000;

            global::NFPDrv.ApiWrapper d = new global::NFPDrv.ApiWrapper();
            if (d.startReceipt(startReceipt, 4) == -1)
            {
                check_error();
                return -1;
            }
            d.addItem(item1, 0);
            d.addItem(item2, 0);
            // Cancels after both items have been added, with no end call at all.
            d.abort(abort, 0);

            return 0;
        }


        /// <summary>
        /// Test bail in.
        /// </summary>
        public int testRCPWithBailIn()
        {
            // Cash 500 covers the 500 sum, and fContainerIn with containerIn 200 adds a container
            // amount to the end struct. testRCPWithBailOut and testRCPWithBail change only the
            // container fields, so the three tests can be compared line by line.
            StartReceipt startReceipt = new StartReceipt();
            Item item = new Item();
            EndReceiptWithPaymentMethods1 endReceipt = new EndReceiptWithPaymentMethods1();

            startReceipt.numberOfLines = 0;
            startReceipt.id = "1234567890";

            item.numberOfLine = 1;
            item.name = "Woda Gazowana";
            item.qtty = "1";
            item.ptu = "A";
            item.price = 500;
            item.brutto = 500;

            endReceipt.sum = 500;
            endReceipt.fCash = 1;
            endReceipt.cash = 500;
            endReceipt.fContainerIn = 1;
            endReceipt.containerIn = 200;

            global::NFPDrv.ApiWrapper d = new global::NFPDrv.ApiWrapper();
            if (d.startReceipt(startReceipt, 4) == -1)
            {
                check_error();
                return -1;
            }
            d.addItem(item, 0);
            if (d.endWithPaymentsMethod1(endReceipt, 0) == -1)
            {
                if (handle_error() == -1)
                {
                    return -1;
                }
            }

            return 0;
        }

        /// <summary>
        /// Test bail out.
        /// </summary>
        public int testRCPWithBailOut()
        {
            // Same receipt as testRCPWithBailIn, but with the outgoing container fields filled
            // instead, containerOut 200.
            StartReceipt startReceipt = new StartReceipt();
            Item item = new Item();
            EndReceiptWithPaymentMethods1 endReceipt = new EndReceiptWithPaymentMethods1();

            startReceipt.numberOfLines = 0;
            startReceipt.id = "1234567890";

            item.numberOfLine = 1;
            item.name = "Woda Gazowana";
            item.qtty = "1";
            item.ptu = "A";
            item.price = 500;
            item.brutto = 500;

            endReceipt.sum = 500;
            endReceipt.fCash = 1;
            endReceipt.cash = 500;
            endReceipt.fContainerOut = 100;
            endReceipt.containerOut = 200;

            global::NFPDrv.ApiWrapper d = new global::NFPDrv.ApiWrapper();
            if (d.startReceipt(startReceipt, 4) == -1)
            {
                check_error();
                return -1;
            }
            d.addItem(item, 0);
            if (d.endWithPaymentsMethod1(endReceipt, 0) == -1)
            {
                if (handle_error() == -1)
                {
                    return -1;
                }
            }

            return 0;
        }

        /// <summary>
        /// Test bail.
        /// </summary>
        public int testRCPWithBail()
        {
            // Fills both container directions in one end struct, out 200 and in 300, while the
            // tender stays at cash 500 against sum 500.
            StartReceipt startReceipt = new StartReceipt();
            Item item = new Item();
            EndReceiptWithPaymentMethods1 endReceipt = new EndReceiptWithPaymentMethods1();

            startReceipt.numberOfLines = 0;
            startReceipt.id = "1234567890";

            item.numberOfLine = 1;
            item.name = "Woda Gazowana";
            item.qtty = "1";
            item.ptu = "A";
            item.price = 500;
            item.brutto = 500;

            endReceipt.sum = 500;
            endReceipt.fCash = 1;
            endReceipt.cash = 500;
            endReceipt.fContainerOut = 1;
            endReceipt.containerOut = 200;
            endReceipt.fContainerIn = 1;
            endReceipt.containerIn = 300;

            global::NFPDrv.ApiWrapper d = new global::NFPDrv.ApiWrapper();
            if (d.startReceipt(startReceipt, 4) == -1)
            {
                check_error();
                return -1;
            }
            d.addItem(item, 0);
            if (d.endWithPaymentsMethod1(endReceipt, 0) == -1)
            {
                if (handle_error() == -1)
                {
                    return -1;
                }
            }

            return 0;
        }

        /// <summary>
        /// Test multiple payments and bail.
        /// </summary>
        public int testRCPMultiplePaymentsAndBail()
        {
            // Combines four tenders with both container directions on a 700 item. The tenders
            // total 100 + 200 + 100 + 100 = 500 against a sum of 700. containerOut is 400 and
            // containerIn 200, and 500 + 400 - 200 = 700.
            StartReceipt startReceipt = new StartReceipt();
            Item item = new Item();
            EndReceiptWithPaymentMethods1 endReceipt = new EndReceiptWithPaymentMethods1();

            startReceipt.numberOfLines = 0;
            startReceipt.id = "1234567890";

            item.numberOfLine = 1;
            item.name = "Woda Gazowana";
            item.qtty = "1";
            item.ptu = "A";
            item.price = 700;
            item.brutto = 700;

            endReceipt.sum = 700;
            endReceipt.fCash = 1;
            endReceipt.fCard = 1;
            endReceipt.fCheque = 1;
            endReceipt.fBon = 1;
            endReceipt.cash = 100;
            endReceipt.card = 200;
            endReceipt.cheque = 100;
            endReceipt.bon = 100;
            endReceipt.fContainerOut = 1;
            endReceipt.containerOut = 400;
            endReceipt.fContainerIn = 1;
            endReceipt.containerIn = 200;
            endReceipt.cardName = "VISA";
            endReceipt.chequeName = "123-456";
            endReceipt.bonName = "Bon";


            global::NFPDrv.ApiWrapper d = new global::NFPDrv.ApiWrapper();
            if (d.startReceipt(startReceipt, 4) == -1)
            {
                check_error();
                return -1;
            }
            d.addItem(item, 0);
            if (d.endWithPaymentsMethod1(endReceipt, 0) == -1)
            {
                if (handle_error() == -1)
                {
                    return -1;
                }
            }
            return 0;
        }

        /// <summary>
        /// Test Discount by percent.
        /// </summary>
        public int testRCPDiscountPercent()
        {
            // Applies a whole-transaction discount by copying discountType 1 and value 1000 from a
            // DiscountOrMarkupToTransaction into the end struct. The discount struct itself is not
            // passed to the wrapper in this test. The 200 item is ended with sum 200 and cash 100.
            StartReceipt startReceipt = new StartReceipt();
            Item item = new Item();
            DiscountOrMarkupToTransaction discountOrMarkupToTransaction = new DiscountOrMarkupToTransaction();
            EndReceiptWithPaymentMethods1 endReceipt = new EndReceiptWithPaymentMethods1();

            startReceipt.numberOfLines = 0;
            startReceipt.id = "1234567890";

            item.numberOfLine = 1;
            item.name = "Sok Wieloowocowy";
            item.qtty = "1";
            item.ptu = "A";
            item.price = 200;
            item.brutto = 200;

            discountOrMarkupToTransaction.discountType = 1;
            discountOrMarkupToTransaction.discountName = "rabat";
            discountOrMarkupToTransaction.value = 1000;

            endReceipt.sum = 200;
            endReceipt.fCash = 1;
            endReceipt.cash = 100;
            // The field names differ between the two structs (value goes to discount, discountType
            // to DiscountType), so the copy is written out by hand.
            endReceipt.discount = discountOrMarkupToTransaction.value;
            endReceipt.DiscountType = discountOrMarkupToTransaction.discountType;

            global::NFPDrv.ApiWrapper d = new global::NFPDrv.ApiWrapper();
            if (d.startReceipt(startReceipt, 4) == -1)
            {
                check_error();
                return -1;
            }
            d.addItem(item, 0);
            if (d.endWithPaymentsMethod1(endReceipt, 0) == -1)
            {
                if (handle_error() == -1)
                {
                    return -1;
                }
            }

            return 0;
        }

        /// <summary>
        /// Test discount while ending.
        /// </summary>
        public int testRCPDiscountAmountPTU()
        {
            // Adds three items, two under ptu A (1000 + 2000 = 3000) and one under B (1000), then
            // makes one addDiscountToPTU call: type 3, PTUNumber 0, sales 3000, discount 800.
            // sales equals the A subtotal, and the end sum 3200 equals the 4000 gross total less
            // 800. All three items use numberOfLine 1.
            StartReceipt startReceipt = new StartReceipt();
            Item item1 = new Item();
            Item item2 = new Item();
            Item item3 = new Item();
            DiscountOrMarkupToPTU discountOrMarkupToPTU = new DiscountOrMarkupToPTU();
            EndReceiptWithPaymentMethods1 endReceipt = new EndReceiptWithPaymentMethods1();

            startReceipt.numberOfLines = 0;
            startReceipt.id = "1234567890";

            item1.numberOfLine = 1;
            item1.name = "Sok Wieloowocowy";
            // qtty 2 at price 500 gives the brutto 1000 set below; item2 follows the same pattern,
            // 2 at 1000 for 2000.
            item1.qtty = "2";
            item1.ptu = "A";
            item1.price = 500;
            item1.brutto = 1000;

            item2.numberOfLine = 1;
            item2.name = "Woda gazowana";
            item2.qtty = "2";
            item2.ptu = "A";
            item2.price = 1000;
            item2.brutto = 2000;

            item3.numberOfLine = 1;
            item3.name = "Baton";
            item3.qtty = "1";
            item3.ptu = "B";
            item3.price = 1000;
            item3.brutto = 1000;

            // Type 3 here and type 4 in testRCPMarkupAmountPTU are the only change in type between
            // the two tests. Judging by their sums, 4000 - 800 = 3200 here and 4000 + 1500 = 5500
            // there, type 3 subtracts and type 4 adds.
            discountOrMarkupToPTU.discountType = 3;
            discountOrMarkupToPTU.discountNumber = 0;
            discountOrMarkupToPTU.PTUNumber = 0;
            discountOrMarkupToPTU.sales = 3000;
            discountOrMarkupToPTU.discount = 800;

            endReceipt.sum = 3200;
            endReceipt.fCash = 1;
            endReceipt.cash = 3200;

            global::NFPDrv.ApiWrapper d = new global::NFPDrv.ApiWrapper();
            if (d.startReceipt(startReceipt, 4) == -1)
            {
                check_error();
                return -1;
            }
            d.addItem(item1, 0);
            d.addItem(item2, 0);
            d.addItem(item3, 0);
            // The adjustment is sent after all three items and before the end.
            d.addDiscountToPTU(discountOrMarkupToPTU, 0);
            if (d.endWithPaymentsMethod1(endReceipt, 0) == -1)
            {
                if (handle_error() == -1)
                {
                    return -1;
                }
            }

            return 0;
        }
        /// <summary>
        /// Test Markup by fixed pte.
        /// </summary>
        public int testRCPMarkupAmountPTU()
        {
            // Uses the same three items and sales base as testRCPDiscountAmountPTU, but with type
            // 4 and amount 1500. The end sum 5500 is the 4000 gross plus 1500.
            StartReceipt startReceipt = new StartReceipt();
            Item item1 = new Item();
            Item item2 = new Item();
            Item item3 = new Item();
            DiscountOrMarkupToPTU discountOrMarkupToPTU = new DiscountOrMarkupToPTU();
            EndReceiptWithPaymentMethods1 endReceipt = new EndReceiptWithPaymentMethods1();

            startReceipt.numberOfLines = 0;
            startReceipt.id = "1234567890";

            item1.numberOfLine = 1;
            item1.name = "Sok Wieloowocowy";
            item1.qtty = "2";
            item1.ptu = "A";
            item1.price = 500;
            item1.brutto = 1000;

            item2.numberOfLine = 1;
            item2.name = "Woda Gazowana";
            item2.qtty = "2";
            item2.ptu = "A";
            item2.price = 1000;
            item2.brutto = 2000;

            item3.numberOfLine = 1;
            item3.name = "Baton";
            item3.qtty = "1";
            item3.ptu = "B";
            item3.price = 1000;
            item3.brutto = 1000;

            discountOrMarkupToPTU.discountType = 4;
            discountOrMarkupToPTU.discountNumber = 0;
            discountOrMarkupToPTU.PTUNumber = 0;
            discountOrMarkupToPTU.sales = 3000;
            discountOrMarkupToPTU.discount = 1500;


            endReceipt.sum = 5500;
            endReceipt.fCash = 1;
            endReceipt.cash = 5500;


            global::NFPDrv.ApiWrapper d = new global::NFPDrv.ApiWrapper();
            if (d.startReceipt(startReceipt, 4) == -1)
            {
                check_error();
                return -1;
            }
            d.addItem(item1, 0);
            d.addItem(item2, 0);
            d.addItem(item3, 0);
            d.addDiscountToPTU(discountOrMarkupToPTU, 0);
            if (d.endWithPaymentsMethod1(endReceipt, 0) == -1)
            {
                if (handle_error() == -1)
                {
                    return -1;
                }
            }

            return 0;
        }


        /// <summary>
        /// Test Discount by subtotal.
        /// </summary>
        public int testRCPDiscountSub()
        {
            // Adds the same 10000 item twice, with a subtotal discount sent between the two
            // additions. The discount's subtotal 10000 therefore equals the running total at that
            // point, covering only the first addition. The end sum 19000 equals 10000 + 10000 less
            // the 1000 discount. The same Item instance is passed to both addItem calls unchanged.
            StartReceipt startReceipt = new StartReceipt();
            Item item = new Item();
            DiscountOrMarkupToSubtotal discountOrMarkupToSubtotal = new DiscountOrMarkupToSubtotal();
            EndReceiptWithPaymentMethods1 endReceipt = new EndReceiptWithPaymentMethods1();

            startReceipt.numberOfLines = 0;
            startReceipt.id = "1234567890";

            item.numberOfLine = 1;
            item.name = "Sok Wieloowocowy";
            item.qtty = "2";
            item.ptu = "A";
            item.price = 5000;
            item.brutto = 10000;

            discountOrMarkupToSubtotal.discountType = 1;
            discountOrMarkupToSubtotal.discountNumber = 0;
            discountOrMarkupToSubtotal.subtotal = 10000;
            discountOrMarkupToSubtotal.discount = 1000;

            endReceipt.sum = 19000;
            endReceipt.fCash = 1;
            endReceipt.cash = 19000;


            global::NFPDrv.ApiWrapper d = new global::NFPDrv.ApiWrapper();
            if (d.startReceipt(startReceipt, 4) == -1)
            {
                check_error();
                return -1;
            }
            d.addItem(item, 0);
            // At this point only the first item has been added, which is why subtotal is set to
            // 10000 rather than 20000.
            d.addDiscountToSubtotal(discountOrMarkupToSubtotal, 0);
            d.addItem(item, 0);
            if (d.endWithPaymentsMethod1(endReceipt, 0) == -1)
            {
                if (handle_error() == -1)
                {
                    return -1;
                }
            }
            return 0;
        }

        /// <summary>
        /// Test Receipt with prepayment
        /// </summary>
        public int testRCPWithPrepayment()
        {
            // Before starting, calls setErrorsControl by reference with mode 1, the same setting
            // testErrorsControl applies on its own; no other receipt test here sets it. A 100000
            // item then gets a prepayment with action 0 and value 10000. The end sum is 110000 =
            // 100000 + 10000, while cash stays at 100000.
            StartReceipt startReceipt = new StartReceipt();
            Item item = new Item();
            Prepayment prepayment = new Prepayment();
            EndReceiptWithPaymentMethods1 endReceipt = new EndReceiptWithPaymentMethods1();
            ErrorsControl errorsControl = new ErrorsControl();

            startReceipt.numberOfLines = 0;
            startReceipt.id = "1234567890";

            item.numberOfLine = 1;
            item.name = "Telewizor";
            item.qtty = "1";
            item.ptu = "A";
            item.price = 100000;
            item.brutto = 100000;

            prepayment.action = 0;
            prepayment.itemName = "Telewizor";
            prepayment.ptu = "A";
            prepayment.value = 10000;

            endReceipt.sum = 110000;
            endReceipt.fCash = 1;
            endReceipt.cash = 100000;

            errorsControl.mode = 1;

            global::NFPDrv.ApiWrapper d = new global::NFPDrv.ApiWrapper();
            // The struct is passed by ref, so the wrapper can write back into errorsControl; the
            // value is not read afterwards, and the call's result is not checked.
            d.setErrorsControl(ref errorsControl, 0);

            if (d.startReceipt(startReceipt, 4) == -1)
            {
                check_error();
                return -1;
            }
            d.addItem(item, 0);
            d.prepayment(prepayment, 0);

            if (d.endWithPaymentsMethod1(endReceipt, 0) == -1)
            {
                if (handle_error() == -1)
                {
                    return -1;
                }
            }
            return 0;
        }

        /// <summary>
        /// Test Receipt with storno prepayment
        /// </summary>
        public int testRCPWithStornoPrepayment()
        {
            // Sends a prepayment with action 0 and then one with action 2 for the same name, ptu
            // and value 10000. The end sum 100000 equals the item alone; compared with
            // testRCPWithPrepayment's 110000, the second call removes the 10000 again.
            StartReceipt startReceipt = new StartReceipt();
            Item item = new Item();
            Prepayment prepayment = new Prepayment();
            Prepayment prepayment2 = new Prepayment();
            EndReceiptWithPaymentMethods1 endReceipt = new EndReceiptWithPaymentMethods1();

            startReceipt.numberOfLines = 0;
            startReceipt.id = "1234567890";

            item.numberOfLine = 1;
            item.name = "Telewizor";
            item.qtty = "1";
            item.ptu = "A";
            item.price = 100000;
            item.brutto = 100000;

            prepayment.action = 0;
            prepayment.itemName = "Telewizor";
            prepayment.ptu = "A";
            prepayment.value = 10000;

            prepayment2.action = 2;
            prepayment2.itemName = "Telewizor";
            prepayment2.ptu = "A";
            prepayment2.value = 10000;

            endReceipt.sum = 100000;
            endReceipt.fCash = 1;
            endReceipt.cash = 100000;

            global::NFPDrv.ApiWrapper d = new global::NFPDrv.ApiWrapper();
            if (d.startReceipt(startReceipt, 4) == -1)
            {
                check_error();
                return -1;
            }
            d.addItem(item, 0);
            // The two prepayment calls go out in this order after the item; their results are not
            // checked.
            d.prepayment(prepayment, 0);
            d.prepayment(prepayment2, 0);
            if (d.endWithPaymentsMethod1(endReceipt, 0) == -1)
            {
                if (handle_error() == -1)
                {
                    return -1;
                }
            }
            return 0;
        }

        /// <summary>
        /// Test Receipt with settlement prepayment
        /// </summary>
        public int testRCPWithSettlementPrepayment()
        {
            // Prepayment action 1 with value 10000 on a 100000 item. The end sum 90000 is 100000 -
            // 10000, while cash stays at 100000.
            StartReceipt startReceipt = new StartReceipt();
            Item item = new Item();
            Prepayment prepayment = new Prepayment();
            EndReceiptWithPaymentMethods1 endReceipt = new EndReceiptWithPaymentMethods1();

            startReceipt.numberOfLines = 0;
            startReceipt.id = "1234567890";

            item.numberOfLine = 1;
            item.name = "Telewizor";
            item.qtty = "1";
            item.ptu = "A";
            item.price = 100000;
            item.brutto = 100000;

            prepayment.action = 1;
            prepayment.itemName = "Telewizor";
            prepayment.ptu = "A";
            prepayment.value = 10000;

            endReceipt.sum = 90000;
            endReceipt.fCash = 1;
            endReceipt.cash = 100000;

            global::NFPDrv.ApiWrapper d = new global::NFPDrv.ApiWrapper();
            if (d.startReceipt(startReceipt, 4) == -1)
            {
                check_error();
                return -1;
            }
            d.addItem(item, 0);
            d.prepayment(prepayment, 0);
            if (d.endWithPaymentsMethod1(endReceipt, 0) == -1)
            {
                if (handle_error() == -1)
                {
                    return -1;
                }
            }
            return 0;
        }

        /// <summary>
        /// Test Receipt with storno settlement prepayment
        /// </summary>
        public int testRCPWithStornoSettlementPrepayment()
        {
            // Action 1 followed by action 3, both for 10000. The end sum returns to 100000, the
            // item alone, as the settlement from testRCPWithSettlementPrepayment is followed by
            // its reversal.
            StartReceipt startReceipt = new StartReceipt();
            Item item = new Item();
            Prepayment prepayment = new Prepayment();
            Prepayment prepayment2 = new Prepayment();
            EndReceiptWithPaymentMethods1 endReceipt = new EndReceiptWithPaymentMethods1();

            startReceipt.numberOfLines = 0;
            startReceipt.id = "1234567890";

            item.numberOfLine = 1;
            item.name = "Telewizor";
            item.qtty = "1";
            item.ptu = "A";
            item.price = 100000;
            item.brutto = 100000;

            prepayment.action = 1;
            prepayment.itemName = "Telewizor";
            prepayment.ptu = "A";
            prepayment.value = 10000;

            prepayment2.action = 3;
            prepayment2.itemName = "Telewizor";
            prepayment2.ptu = "A";
            prepayment2.value = 10000;

            endReceipt.sum = 100000;
            endReceipt.fCash = 1;
            endReceipt.cash = 100000;

            global::NFPDrv.ApiWrapper d = new global::NFPDrv.ApiWrapper();
            // In this test any non-zero result from startReceipt counts as failure, not only -1 as
            // in the other tests.
            if (d.startReceipt(startReceipt, 4) != 0)
            {
                check_error();
                return -1;
            }
            d.addItem(item, 0);
            d.prepayment(prepayment, 0);
            d.prepayment(prepayment2, 0);
            if (d.endWithPaymentsMethod1(endReceipt, 0) == -1)
            {
                if (handle_error() == -1)
                {
                    return -1;
                }
            }
            return 0;
        }

        /// <summary>
        /// Test multiple Discounts and Markups by percent/fixedAmount/pte
        /// </summary>
        public int testRCPMultipleDiscountMarkupPTU()
        {
            // Four items across three ptu letters: A totals 1000 + 2000 = 3000, B 1000 and C 1000,
            // 5000 gross in all. The first PTU entry (type 4, PTUNumber 0, sales 3000, amount
            // 1500) matches testRCPMarkupAmountPTU. The second uses type 1 with PTUNumber 2, sales
            // 1000 and amount 1000. The end sum 6400 is 5000 + 1500 - 100, so the second entry
            // accounts for a reduction of 100 on its 1000 base.
            StartReceipt startReceipt = new StartReceipt();
            Item item1 = new Item();
            Item item2 = new Item();
            Item item3 = new Item();
            Item item4 = new Item();
            DiscountOrMarkupToPTU discountOrMarkupToPTU1 = new DiscountOrMarkupToPTU();
            DiscountOrMarkupToPTU discountOrMarkupToPTU2 = new DiscountOrMarkupToPTU();
            EndReceiptWithPaymentMethods1 endReceipt = new EndReceiptWithPaymentMethods1();

            startReceipt.numberOfLines = 0;
            startReceipt.id = "1234567890";

            item1.numberOfLine = 1;
            item1.name = "Sok Wieloowocowy";
            item1.qtty = "2";
            item1.ptu = "A";
            item1.price = 500;
            item1.brutto = 1000;

            item2.numberOfLine = 1;
            item2.name = "Woda Gazowana";
            item2.qtty = "2";
            item2.ptu = "A";
            item2.price = 1000;
            item2.brutto = 2000;

            item3.numberOfLine = 1;
            item3.name = "Baton";
            item3.plu = "2222";
            item3.qtty = "1";
            item3.ptu = "B";
            item3.price = 1000;
            item3.brutto = 1000;

            item4.numberOfLine = 1;
            item4.name = "Papier";
            item4.qtty = "1";
            item4.ptu = "C";
            item4.price = 1000;
            item4.brutto = 1000;

            discountOrMarkupToPTU1.discountType = 4;
            discountOrMarkupToPTU1.discountNumber = 0;
            discountOrMarkupToPTU1.PTUNumber = 0;
            discountOrMarkupToPTU1.sales = 3000;
            discountOrMarkupToPTU1.discount = 1500;

            discountOrMarkupToPTU2.discountType = 1;
            discountOrMarkupToPTU2.discountNumber = 0;
            discountOrMarkupToPTU2.PTUNumber = 2;
            discountOrMarkupToPTU2.sales = 1000;
            discountOrMarkupToPTU2.discount = 1000;

            endReceipt.sum = 6400;
            endReceipt.fCash = 1;
            endReceipt.cash = 6400;

            global::NFPDrv.ApiWrapper d = new global::NFPDrv.ApiWrapper();
            if (d.startReceipt(startReceipt, 4) == -1)
            {
                check_error();
                return -1;
            }
            d.addItem(item1, 0);
            d.addItem(item2, 0);
            d.addItem(item3, 0);
            d.addItem(item4, 0);
            // The two PTU adjustments are sent after all four items and before the end, in this
            // order.
            d.addDiscountToPTU(discountOrMarkupToPTU1, 0);
            d.addDiscountToPTU(discountOrMarkupToPTU2, 0);
            if (d.endWithPaymentsMethod1(endReceipt, 0) == -1)
            {
                if (handle_error() == -1)
                {
                    return -1;
                }
            }

            return 0;
        }


        /// <summary>
        /// Test bail in standard receipt.
        /// </summary>
        public int testRCPBail()
        {
            // Adds a deposit line inside an ordinary receipt with addBailInReceiptLine: bailType
            // 6, number 1, price 100 × qtty 1 = value 100. The end total and value both stay at
            // the item's 500, so the deposit amount is not part of them.
            StartReceipt startReceipt = new StartReceipt();
            Item item = new Item();
            BailInReceiptLine bailInReceiptLine = new BailInReceiptLine();
            EndReceipt endReceipt = new EndReceipt();

            startReceipt.numberOfLines = 0;
            startReceipt.id = "1234567890";

            item.numberOfLine = 1;
            item.name = "Woda Gazowana";
            item.qtty = "1";
            item.ptu = "A";
            item.price = 500;
            item.brutto = 500;

            bailInReceiptLine.bailType = 6;
            bailInReceiptLine.number = 1;
            bailInReceiptLine.price = 100;
            bailInReceiptLine.qtty = "1";
            bailInReceiptLine.value = 100;

            endReceipt.action = 1;
            endReceipt.total = 500;
            endReceipt.value = 500;

            global::NFPDrv.ApiWrapper d = new global::NFPDrv.ApiWrapper();
            if (d.startReceipt(startReceipt, 4) == -1)
            {
                check_error();
                return -1;
            }
            d.addItem(item, 0);
            d.addBailInReceiptLine(bailInReceiptLine, 0);
            // Ends with the same no-payment-methods call as testRCP.
            if (d.endWithoutPaymentsMethod(endReceipt, 0) == -1)
            {
                if (handle_error() == -1)
                {
                    return -1;
                }
            }
            return 0;
        }


        /// <summary>
        /// Test Container Bail In 
        /// </summary>
        public int testBailIn()
        {
            // A receipt with no sale items: start, one addBailIn for container 3 with amount 100
            // and qtty 1, then an end with total and value 0.
            StartReceipt startReceipt = new StartReceipt();
            BailIn bailIn = new BailIn();
            EndReceipt endReceipt = new EndReceipt();

            startReceipt.numberOfLines = 0;
            startReceipt.id = "1234567890";

            bailIn.amount = 100;
            bailIn.qtty = "1";
            bailIn.conteinerNumber = 3;

            endReceipt.action = 1;
            endReceipt.total = 0;
            endReceipt.value = 0;

            global::NFPDrv.ApiWrapper d = new global::NFPDrv.ApiWrapper();
            if (d.startReceipt(startReceipt, 4) == -1)
            {
                check_error();
                return -1;
            }
            // addBailIn's result is not checked; only the end goes through handle_error.
            d.addBailIn(bailIn, 0);
            if (d.endWithoutPaymentsMethod(endReceipt, 0) == -1)
            {
                if (handle_error() == -1)
                {
                    return -1;
                }
            }
            return 0;
        }

        /// <summary>
        /// Test Container Bail In Storno
        /// </summary>
        public int testBailInStorno()
        {
            // Takes two units of container 3 for 200 and then reverses one unit for 100, so both
            // calls work out to 100 per unit. The end again carries total and value 0.
            StartReceipt startReceipt = new StartReceipt();
            BailIn bailIn = new BailIn();
            BailInStorno bailInStorno = new BailInStorno();
            EndReceipt endReceipt = new EndReceipt();

            startReceipt.numberOfLines = 0;
            startReceipt.id = "1234567890";

            bailIn.amount = 200;
            bailIn.qtty = "2";
            bailIn.conteinerNumber = 3;

            bailInStorno.amount = 100;
            bailInStorno.qtty = "1";
            bailInStorno.conteinerNumber = 3;

            endReceipt.action = 1;
            endReceipt.total = 0;
            endReceipt.value = 0;

            global::NFPDrv.ApiWrapper d = new global::NFPDrv.ApiWrapper();
            if (d.startReceipt(startReceipt, 4) == -1)
            {
                check_error();
                return -1;
            }
            d.addBailIn(bailIn, 0);
            d.addBailInStorno(bailInStorno, 0);
            if (d.endWithoutPaymentsMethod(endReceipt, 0) == -1)
            {
                if (handle_error() == -1)
                {
                    return -1;
                }
            }
            return 0;
        }

        /// <summary>
        /// Test Container Bail Out
        /// </summary>
        public int testBailOut()
        {
            // Mirrors testBailIn using addBailOut for container 3, amount 100, qtty 1, with zero
            // total and value.
            StartReceipt startReceipt = new StartReceipt();
            BailOut bailOut = new BailOut();
            EndReceipt endReceipt = new EndReceipt();

            startReceipt.numberOfLines = 0;
            startReceipt.id = "1234567890";

            bailOut.amount = 100;
            bailOut.qtty = "1";
            bailOut.conteinerNumber = 3;

            endReceipt.action = 1;
            endReceipt.total = 0;
            endReceipt.value = 0;

            global::NFPDrv.ApiWrapper d = new global::NFPDrv.ApiWrapper();
            if (d.startReceipt(startReceipt, 4) == -1)
            {
                check_error();
                return -1;
            }
            d.addBailOut(bailOut, 0);
            if (d.endWithoutPaymentsMethod(endReceipt, 0) == -1)
            {
                if (handle_error() == -1)
                {
                    return -1;
                }
            }
            return 0;
        }

        /// <summary>
        /// Test Container Bail Out Storno
        /// </summary>
        public int testBailOutStorno()
        {
            // Mirrors testBailInStorno on the outgoing side: 200 for two units, then a 100
            // reversal of one unit.
            StartReceipt startReceipt = new StartReceipt();
            BailOut bailOut = new BailOut();
            BailOutStorno bailOutStorno = new BailOutStorno();
            EndReceipt endReceipt = new EndReceipt();

            startReceipt.numberOfLines = 0;
            startReceipt.id = "1234567890";

            bailOut.amount = 200;
            bailOut.qtty = "2";
            bailOut.conteinerNumber = 3;

            bailOutStorno.amount = 100;
            bailOutStorno.qtty = "1";
            bailOutStorno.conteinerNumber = 3;

            endReceipt.action = 1;
            endReceipt.total = 0;
            endReceipt.value = 0;

            global::NFPDrv.ApiWrapper d = new global::NFPDrv.ApiWrapper();
            if (d.startReceipt(startReceipt, 4) == -1)
            {
                check_error();
                return -1;
            }
            d.addBailOut(bailOut, 0);
            d.addBailOutStorno(bailOutStorno, 0);
            if (d.endWithoutPaymentsMethod(endReceipt, 0) == -1)
            {
                if (handle_error() == -1)
                {
                    return -1;
                }
            }
            return 0;
        }

        /// <summary>
        /// Test receipt with bails.
        /// </summary>
        public int testBailInReceipt()
        {
            // Mixes a 500 sale with all four container operations on container 3: in 300/3,
            // in-storno 200/2, out 300/3, out-storno 100/1, each at 100 per unit. End total and
            // value remain 500, the item alone. The container calls run in a fixed order after the
            // item, and none of their results are checked.
            StartReceipt startReceipt = new StartReceipt();
            Item item = new Item();
            BailIn bailIn = new BailIn();
            BailInStorno bailInStorno = new BailInStorno();
            BailOut bailOut = new BailOut();
            BailOutStorno bailOutStorno = new BailOutStorno();
            EndReceipt endReceipt = new EndReceipt();

            startReceipt.numberOfLines = 0;
            startReceipt.id = "1234567890";

            item.numberOfLine = 1;
            item.name = "Woda Gazowana";
            item.qtty = "1";
            item.ptu = "A";
            item.price = 500;
            item.brutto = 500;

            bailIn.amount = 300;
            bailIn.qtty = "3";
            bailIn.conteinerNumber = 3;

            bailInStorno.amount = 200;
            bailInStorno.qtty = "2";
            bailInStorno.conteinerNumber = 3;

            bailOut.amount = 300;
            bailOut.qtty = "3";
            bailOut.conteinerNumber = 3;

            bailOutStorno.amount = 100;
            bailOutStorno.qtty = "1";
            bailOutStorno.conteinerNumber = 3;

            endReceipt.action = 1;
            endReceipt.total = 500;
            endReceipt.value = 500;

            global::NFPDrv.ApiWrapper d = new global::NFPDrv.ApiWrapper();
            if (d.startReceipt(startReceipt, 4) == -1)
            {
                check_error();
                return -1;
            }
            d.addItem(item, 0);
            d.addBailIn(bailIn, 0);
            d.addBailInStorno(bailInStorno, 0);
            d.addBailOut(bailOut, 0);
            d.addBailOutStorno(bailOutStorno, 0);
            if (d.endWithoutPaymentsMethod(endReceipt, 0) == -1)
            {
                if (handle_error() == -1)
                {
                    return -1;
                }
            }
            return 0;
        }


        /////////////////////////////////////////////////////////////////////////////////////////
        //  INVOICE
        /////////////////////////////////////////////////////////////////////////////////////////


        /// <summary>
        /// Test simple invoice
        /// </summary>
        public int testINV()
        {
            // Simplest invoice: startInvoice, one 50000 item, then endInvoice with an EndInvoice
            // struct, with failures handled as for receipts. The start values additionalCopy 255,
            // numberOfLinesReceiverData 1 and originalAndCpy 2 are repeated by every invoice test
            // except testINVComplete, which later sets originalAndCpy to 0.
            StartInvoice startInvoice = new StartInvoice();
            Item item = new Item();
            EndInvoice endInvoice = new EndInvoice();

            startInvoice.additionalCopy = 255;
            // numberOfLinesReceiverData 1 matches the single line1 filled below. testINVComplete
            // sets line2 to line8 to empty strings explicitly.
            startInvoice.numberOfLinesReceiverData = 1;
            startInvoice.sign = 1;
            startInvoice.invoiceNumber = 123;
            startInvoice.NIP = "1234567890";
            startInvoice.systemNumber = "123456";
            startInvoice.originalAndCpy = 2;
            startInvoice.receiverName = "Jan";
            startInvoice.senderName = "Jakub";
            startInvoice.buyerName = "Artur";
            startInvoice.line1 = "dane nabywcy";

            item.numberOfLine = 1;
            item.name = "Telefon";
            item.qtty = "1";
            item.ptu = "A";
            item.price = 50000;
            item.brutto = 50000;

            endInvoice.action = 1;
            endInvoice.wordPaid = 0;
            endInvoice.receiverSettings = 1;
            endInvoice.senderSettings = 1;
            endInvoice.code = "54321";
            endInvoice.numberOfLinesFooter = 1;
            endInvoice.paid = "zaplacono";
            // Copying the names from startInvoice keeps the end names identical to the start
            // names.
            endInvoice.receiverName = startInvoice.receiverName;
            endInvoice.senderName = startInvoice.senderName;
            // payment and total both equal the item's 50000, and discountValue is 0.
            endInvoice.payment = 50000;
            endInvoice.total = 50000;
            endInvoice.discountValue = 0;

            global::NFPDrv.ApiWrapper d = new global::NFPDrv.ApiWrapper();

            // Invoice starts take the same second argument 4 as receipt starts and use the same
            // check_error path.
            if (d.startInvoice(startInvoice, 4) == -1)
            {
                check_error();
                return -1;
            }
            d.addItem(item, 0);
            if (d.endInvoice(endInvoice, 0) == -1)
            {
                if (handle_error() == -1)
                {
                    return -1;
                }
            }
            return 0;
        }

        /// <summary>
        /// Test invoice in which isn't specified amount and description of item
        /// </summary>
        public int testINVIgnoreAmountDescription()
        {
            // Begins the options path used by the following invoice tests. After the item,
            // invoiceOptions sends an InvoiceOptions struct, and the invoice is ended with
            // endInvoiceWithOptions, which takes an EndReceipt rather than an EndInvoice. These
            // tests differ mainly in one bit of printoutSummaryOption, printoutOption2 or
            // printoutOption3; this one sets printoutSummaryOption to 1.
            StartInvoice startInvoice = new StartInvoice();
            Item item = new Item();
            InvoiceOptions invoiceOptions = new InvoiceOptions();
            EndReceipt endInvoice = new EndReceipt();

            startInvoice.additionalCopy = 255;
            startInvoice.numberOfLinesReceiverData = 1;
            startInvoice.sign = 1;
            startInvoice.invoiceNumber = 123;
            startInvoice.NIP = "1234567890";
            startInvoice.systemNumber = "123456";
            startInvoice.originalAndCpy = 2;
            startInvoice.receiverName = "Jan";
            startInvoice.senderName = "Jakub";
            startInvoice.buyerName = "Artur";
            startInvoice.line1 = "dane nabywcy";

            item.numberOfLine = 1;
            item.name = "Telefon";
            item.qtty = "1";
            item.ptu = "A";
            item.price = 50000;
            item.brutto = 50000;

            // additionalCopies 255 repeats the start struct's additionalCopy value.
            invoiceOptions.additionalCopies = 255;
            invoiceOptions.buyerNameOption = 1;
            invoiceOptions.sellerNameOption = 1;
            // The sale date is given as separate two-digit year, month and day strings.
            // testINVNoSellDateIfSameDate builds them from the clock instead.
            invoiceOptions.saleDateYear = "19";
            invoiceOptions.saleDateMonth = "09";
            invoiceOptions.saleDateDay = "16";
            invoiceOptions.isPaid = 0;
            invoiceOptions.printoutSummaryOption = 1;
            invoiceOptions.printoutOption2 = 0;
            invoiceOptions.printoutOption3 = 0;
            invoiceOptions.buyerIDType = 0;
            invoiceOptions.systemNumber = "12345";
            invoiceOptions.buyerName = "Artur";

            // EndReceipt carries action 1 with total and value both at the item's 50000.
            endInvoice.action = 1;
            endInvoice.total = 50000;
            endInvoice.value = 50000;

            global::NFPDrv.ApiWrapper d = new global::NFPDrv.ApiWrapper();
            if (d.startInvoice(startInvoice, 4) == -1)
            {
                check_error();
                return -1;
            }
            d.addItem(item, 0);
            // In every options-based invoice test here, the options are sent after the items and
            // before the end.
            d.invoiceOptions(invoiceOptions, 0);
            if (d.endInvoiceWithOptions(endInvoice, 0) == -1)
            {
                if (handle_error() == -1)
                {
                    return -1;
                }
            }

            return 0;
        }

        /// <summary>
        /// Test invoice in which isn't specified brutto amount.
        /// </summary>
        public int testINVIgnoreBrutto()
        {
            // Identical to testINVIgnoreAmountDescription except that printoutSummaryOption is 2.
            StartInvoice startInvoice = new StartInvoice();
            Item item = new Item();
            InvoiceOptions invoiceOptions = new InvoiceOptions();
            EndReceipt endInvoice = new EndReceipt();

            startInvoice.additionalCopy = 255;
            startInvoice.numberOfLinesReceiverData = 1;
            startInvoice.sign = 1;
            startInvoice.invoiceNumber = 123;
            startInvoice.NIP = "1234567890";
            startInvoice.systemNumber = "123456";
            startInvoice.originalAndCpy = 2;
            startInvoice.receiverName = "Jan";
            startInvoice.senderName = "Jakub";
            startInvoice.buyerName = "Artur";
            startInvoice.line1 = "dane nabywcy";

            item.numberOfLine = 1;
            item.name = "Telefon";
            item.qtty = "1";
            item.ptu = "A";
            item.price = 50000;
            item.brutto = 50000;

            invoiceOptions.additionalCopies = 255;
            invoiceOptions.buyerNameOption = 1;
            invoiceOptions.sellerNameOption = 1;
            invoiceOptions.saleDateYear = "19";
            invoiceOptions.saleDateMonth = "09";
            invoiceOptions.saleDateDay = "16";
            invoiceOptions.isPaid = 0;
            invoiceOptions.printoutSummaryOption = 2;
            invoiceOptions.printoutOption2 = 0;
            invoiceOptions.printoutOption3 = 0;
            invoiceOptions.buyerIDType = 0;
            invoiceOptions.systemNumber = "12345";
            invoiceOptions.buyerName = "Artur";

            endInvoice.action = 1;
            endInvoice.total = 50000;
            endInvoice.value = 50000;

            global::NFPDrv.ApiWrapper d = new global::NFPDrv.ApiWrapper();
            if (d.startInvoice(startInvoice, 4) == -1)
            {
                check_error();
                return -1;
            }
            d.addItem(item, 0);
            d.invoiceOptions(invoiceOptions, 0);
            if (d.endInvoiceWithOptions(endInvoice, 0) == -1)
            {
                if (handle_error() == -1)
                {
                    return -1;
                }
            }
            return 0;
        }

        /// <summary>
        /// Test invoice in which is specified "bold receiver" option.
        /// </summary>
        public int testINVBoldReceiver()
        {
            // Sets printoutSummaryOption to 4. Across these tests the field takes 1, 2, 4, 8, 16
            // and 32, one bit each, and testINVComplete combines four of them as 60.
            StartInvoice startInvoice = new StartInvoice();
            Item item = new Item();
            InvoiceOptions invoiceOptions = new InvoiceOptions();
            EndReceipt endInvoice = new EndReceipt();

            startInvoice.additionalCopy = 255;
            startInvoice.numberOfLinesReceiverData = 1;
            startInvoice.sign = 1;
            startInvoice.invoiceNumber = 123;
            startInvoice.NIP = "1234567890";
            startInvoice.systemNumber = "123456";
            startInvoice.originalAndCpy = 2;
            startInvoice.receiverName = "Jan";
            startInvoice.senderName = "Jakub";
            startInvoice.buyerName = "Artur";
            startInvoice.line1 = "dane nabywcy";

            item.numberOfLine = 1;
            item.name = "Telefon";
            item.qtty = "1";
            item.ptu = "A";
            item.price = 50000;
            item.brutto = 50000;

            invoiceOptions.additionalCopies = 255;
            invoiceOptions.buyerNameOption = 1;
            invoiceOptions.sellerNameOption = 1;
            invoiceOptions.saleDateYear = "19";
            invoiceOptions.saleDateMonth = "09";
            invoiceOptions.saleDateDay = "16";
            invoiceOptions.isPaid = 0;
            invoiceOptions.printoutSummaryOption = 4;
            invoiceOptions.printoutOption2 = 0;
            invoiceOptions.printoutOption3 = 0;
            invoiceOptions.buyerIDType = 0;
            invoiceOptions.systemNumber = "12345";
            invoiceOptions.buyerName = "Artur";

            endInvoice.action = 1;
            endInvoice.total = 50000;
            endInvoice.value = 50000;

            global::NFPDrv.ApiWrapper d = new global::NFPDrv.ApiWrapper();
            if (d.startInvoice(startInvoice, 4) == -1)
            {
                check_error();
                return -1;
            }
            d.addItem(item, 0);
            d.invoiceOptions(invoiceOptions, 0);
            if (d.endInvoiceWithOptions(endInvoice, 0) == -1)
            {
                if (handle_error() == -1)
                {
                    return -1;
                }
            }
            return 0;
        }

        /// <summary>
        /// Test invoice in which is specified "bold sender" option.
        /// </summary>
        public int testINVBoldSender()
        {
            // Sets printoutSummaryOption to 8; otherwise the same as the other single-option
            // invoice tests.
            StartInvoice startInvoice = new StartInvoice();
            Item item = new Item();
            InvoiceOptions invoiceOptions = new InvoiceOptions();
            EndReceipt endInvoice = new EndReceipt();

            startInvoice.additionalCopy = 255;
            startInvoice.numberOfLinesReceiverData = 1;
            startInvoice.sign = 1;
            startInvoice.invoiceNumber = 123;
            startInvoice.NIP = "1234567890";
            startInvoice.systemNumber = "123456";
            startInvoice.originalAndCpy = 2;
            startInvoice.receiverName = "Jan";
            startInvoice.senderName = "Jakub";
            startInvoice.buyerName = "Artur";
            startInvoice.line1 = "dane nabywcy";

            item.numberOfLine = 1;
            item.name = "Telefon";
            item.qtty = "1";
            item.ptu = "A";
            item.price = 50000;
            item.brutto = 50000;

            invoiceOptions.additionalCopies = 255;
            invoiceOptions.buyerNameOption = 1;
            invoiceOptions.sellerNameOption = 1;
            invoiceOptions.saleDateYear = "19";
            invoiceOptions.saleDateMonth = "09";
            invoiceOptions.saleDateDay = "16";
            invoiceOptions.isPaid = 0;
            invoiceOptions.printoutSummaryOption = 8;
            invoiceOptions.printoutOption2 = 0;
            invoiceOptions.printoutOption3 = 0;
            invoiceOptions.buyerIDType = 0;
            invoiceOptions.systemNumber = "12345";
            invoiceOptions.buyerName = "Artur";

            endInvoice.action = 1;
            endInvoice.total = 50000;
            endInvoice.value = 50000;

            global::NFPDrv.ApiWrapper d = new global::NFPDrv.ApiWrapper();

            if (d.startInvoice(startInvoice, 4) == -1)
            {
                check_error();
                return -1;
            }
            d.addItem(item, 0);
            d.invoiceOptions(invoiceOptions, 0);
            if (d.endInvoiceWithOptions(endInvoice, 0) == -1)
            {
                if (handle_error() == -1)
                {
                    return -1;
                }
            }
            return 0;
        }

        /// <summary>
        /// Test invoice in which is specified "bold receiver NIP" option.
        /// </summary>
        public int testINVBoldReceiverNIP()
        {
            // Sets printoutSummaryOption to 16.
            StartInvoice startInvoice = new StartInvoice();
            Item item = new Item();
            InvoiceOptions invoiceOptions = new InvoiceOptions();
            EndReceipt endInvoice = new EndReceipt();

            startInvoice.additionalCopy = 255;
            startInvoice.numberOfLinesReceiverData = 1;
            startInvoice.sign = 1;
            startInvoice.invoiceNumber = 123;
            startInvoice.NIP = "1234567890";
            startInvoice.systemNumber = "123456";
            startInvoice.originalAndCpy = 2;
            startInvoice.receiverName = "Jan";
            startInvoice.senderName = "Jakub";
            startInvoice.buyerName = "Artur";
            startInvoice.line1 = "dane nabywcy";

            item.numberOfLine = 1;
            item.name = "Telefon";
            item.qtty = "1";
            item.ptu = "A";
            item.price = 50000;
            item.brutto = 50000;

            invoiceOptions.additionalCopies = 255;
            invoiceOptions.buyerNameOption = 1;
            invoiceOptions.sellerNameOption = 1;
            invoiceOptions.saleDateYear = "19";
            invoiceOptions.saleDateMonth = "09";
            invoiceOptions.saleDateDay = "16";
            invoiceOptions.isPaid = 0;
            invoiceOptions.printoutSummaryOption = 16;
            invoiceOptions.printoutOption2 = 0;
            invoiceOptions.printoutOption3 = 0;
            invoiceOptions.buyerIDType = 0;
            invoiceOptions.systemNumber = "12345";
            invoiceOptions.buyerName = "Artur";

            endInvoice.action = 1;
            endInvoice.total = 50000;
            endInvoice.value = 50000;

            global::NFPDrv.ApiWrapper d = new global::NFPDrv.ApiWrapper();
            if (d.startInvoice(startInvoice, 4) == -1)
            {
                check_error();
                return -1;
            }
            d.addItem(item, 0);
            d.invoiceOptions(invoiceOptions, 0);
            if (d.endInvoiceWithOptions(endInvoice, 0) == -1)
            {
                if (handle_error() == -1)
                {
                    return -1;
                }
            }
            return 0;
        }

        /// <summary>
        /// Test invoice in which is specified "bold sender NIP" option.
        /// </summary>
        public int testINVBoldSenderNIP()
        {
            // Sets printoutSummaryOption to 32, the highest single bit used for this field here.
            StartInvoice startInvoice = new StartInvoice();
            Item item = new Item();
            InvoiceOptions invoiceOptions = new InvoiceOptions();
            EndReceipt endInvoice = new EndReceipt();

            startInvoice.additionalCopy = 255;
            startInvoice.numberOfLinesReceiverData = 1;
            startInvoice.sign = 1;
            startInvoice.invoiceNumber = 123;
            startInvoice.NIP = "1234567890";
            startInvoice.systemNumber = "123456";
            startInvoice.originalAndCpy = 2;
            startInvoice.receiverName = "Jan";
            startInvoice.senderName = "Jakub";
            startInvoice.buyerName = "Artur";
            startInvoice.line1 = "dane nabywcy";

            item.numberOfLine = 1;
            item.name = "Telefon";
            item.qtty = "1";
            item.ptu = "A";
            item.price = 50000;
            item.brutto = 50000;

            invoiceOptions.additionalCopies = 255;
            invoiceOptions.buyerNameOption = 1;
            invoiceOptions.sellerNameOption = 1;
            invoiceOptions.saleDateYear = "19";
            invoiceOptions.saleDateMonth = "09";
            invoiceOptions.saleDateDay = "16";
            invoiceOptions.isPaid = 0;
            invoiceOptions.printoutSummaryOption = 32;
            invoiceOptions.printoutOption2 = 0;
            invoiceOptions.printoutOption3 = 0;
            invoiceOptions.buyerIDType = 0;
            invoiceOptions.systemNumber = "12345";
            invoiceOptions.buyerName = "Artur";

            endInvoice.action = 1;
            endInvoice.total = 50000;
            endInvoice.value = 50000;

            global::NFPDrv.ApiWrapper d = new global::NFPDrv.ApiWrapper();
            if (d.startInvoice(startInvoice, 4) == -1)
            {
                check_error();
                return -1;
            }
            d.addItem(item, 0);
            d.invoiceOptions(invoiceOptions, 0);
            if (d.endInvoiceWithOptions(endInvoice, 0) == -1)
            {
                if (handle_error() == -1)
                {
                    return -1;
                }
            }
            return 0;
        }

        /// <summary>
        /// Test invoice in which is specified "item's description or symbol" option.
        /// </summary>
        public int testINVDescriptionOrSymbol()
        {
            // Moves to the second option field: printoutSummaryOption is 0 and printoutOption2 is
            // 1. Across the next tests printoutOption2 takes 1, 2, 4, 8, 16, 32, 64 and 128, one
            // bit each.
            StartInvoice startInvoice = new StartInvoice();
            Item item = new Item();
            InvoiceOptions invoiceOptions = new InvoiceOptions();
            EndReceipt endInvoice = new EndReceipt();

            startInvoice.additionalCopy = 255;
            startInvoice.numberOfLinesReceiverData = 1;
            startInvoice.sign = 1;
            startInvoice.invoiceNumber = 123;
            startInvoice.NIP = "1234567890";
            startInvoice.systemNumber = "123456";
            startInvoice.originalAndCpy = 2;
            startInvoice.receiverName = "Jan";
            startInvoice.senderName = "Jakub";
            startInvoice.buyerName = "Artur";
            startInvoice.line1 = "dane nabywcy";

            item.numberOfLine = 1;
            item.name = "Telefon";
            item.qtty = "1";
            item.ptu = "A";
            item.price = 50000;
            item.brutto = 50000;

            invoiceOptions.additionalCopies = 255;
            invoiceOptions.buyerNameOption = 1;
            invoiceOptions.sellerNameOption = 1;
            invoiceOptions.saleDateYear = "19";
            invoiceOptions.saleDateMonth = "09";
            invoiceOptions.saleDateDay = "16";
            invoiceOptions.isPaid = 0;
            invoiceOptions.printoutSummaryOption = 0;
            invoiceOptions.printoutOption2 = 1;
            invoiceOptions.printoutOption3 = 0;
            invoiceOptions.buyerIDType = 0;
            invoiceOptions.systemNumber = "12345";
            invoiceOptions.buyerName = "Artur";

            endInvoice.action = 1;
            endInvoice.total = 50000;
            endInvoice.value = 50000;

            global::NFPDrv.ApiWrapper d = new global::NFPDrv.ApiWrapper();
            if (d.startInvoice(startInvoice, 4) == -1)
            {
                check_error();
                return -1;
            }
            d.addItem(item, 0);
            d.invoiceOptions(invoiceOptions, 0);
            if (d.endInvoiceWithOptions(endInvoice, 0) == -1)
            {
                if (handle_error() == -1)
                {
                    return -1;
                }
            }
            return 0;
        }

        /// <summary>
        /// Test invoice in which is specified "item's position number" option.
        /// </summary>
        public int testINVPositionNumber()
        {
            // Sets printoutOption2 to 2.
            StartInvoice startInvoice = new StartInvoice();
            Item item = new Item();
            InvoiceOptions invoiceOptions = new InvoiceOptions();
            EndReceipt endInvoice = new EndReceipt();

            startInvoice.additionalCopy = 255;
            startInvoice.numberOfLinesReceiverData = 1;
            startInvoice.sign = 1;
            startInvoice.invoiceNumber = 123;
            startInvoice.NIP = "1234567890";
            startInvoice.systemNumber = "123456";
            startInvoice.originalAndCpy = 2;
            startInvoice.receiverName = "Jan";
            startInvoice.senderName = "Jakub";
            startInvoice.buyerName = "Artur";
            startInvoice.line1 = "dane nabywcy";

            item.numberOfLine = 1;
            item.name = "Telefon";
            item.qtty = "1";
            item.ptu = "A";
            item.price = 50000;
            item.brutto = 50000;

            invoiceOptions.additionalCopies = 255;
            invoiceOptions.buyerNameOption = 1;
            invoiceOptions.sellerNameOption = 1;
            invoiceOptions.saleDateYear = "19";
            invoiceOptions.saleDateMonth = "09";
            invoiceOptions.saleDateDay = "16";
            invoiceOptions.isPaid = 0;
            invoiceOptions.printoutSummaryOption = 0;
            invoiceOptions.printoutOption2 = 2;
            invoiceOptions.printoutOption3 = 0;
            invoiceOptions.buyerIDType = 0;
            invoiceOptions.systemNumber = "12345";
            invoiceOptions.buyerName = "Artur";

            endInvoice.action = 1;
            endInvoice.total = 50000;
            endInvoice.value = 50000;

            global::NFPDrv.ApiWrapper d = new global::NFPDrv.ApiWrapper();
            if (d.startInvoice(startInvoice, 4) == -1)
            {
                check_error();
                return -1;
            }
            d.addItem(item, 0);
            d.invoiceOptions(invoiceOptions, 0);
            if (d.endInvoiceWithOptions(endInvoice, 0) == -1)
            {
                if (handle_error() == -1)
                {
                    return -1;
                }
            }
            return 0;
        }

        /// <summary>
        /// Test invoice in which is specified "label to pay before settlement" option.
        /// </summary>
        public int testINVLabelToPayBeforeSettlement()
        {
            // Sets printoutOption2 to 4.
            StartInvoice startInvoice = new StartInvoice();
            Item item = new Item();
            InvoiceOptions invoiceOptions = new InvoiceOptions();
            EndReceipt endInvoice = new EndReceipt();

            startInvoice.additionalCopy = 255;
            startInvoice.numberOfLinesReceiverData = 1;
            startInvoice.sign = 1;
            startInvoice.invoiceNumber = 123;
            startInvoice.NIP = "1234567890";
            startInvoice.systemNumber = "123456";
            startInvoice.originalAndCpy = 2;
            startInvoice.receiverName = "Jan";
            startInvoice.senderName = "Jakub";
            startInvoice.buyerName = "Artur";
            startInvoice.line1 = "dane nabywcy";

            item.numberOfLine = 1;
            item.name = "Telefon";
            item.qtty = "1";
            item.ptu = "A";
            item.price = 50000;
            item.brutto = 50000;

            invoiceOptions.additionalCopies = 255;
            invoiceOptions.buyerNameOption = 1;
            invoiceOptions.sellerNameOption = 1;
            invoiceOptions.saleDateYear = "19";
            invoiceOptions.saleDateMonth = "09";
            invoiceOptions.saleDateDay = "16";
            invoiceOptions.isPaid = 0;
            invoiceOptions.printoutSummaryOption = 0;
            invoiceOptions.printoutOption2 = 4;
            invoiceOptions.printoutOption3 = 0;
            invoiceOptions.buyerIDType = 0;
            invoiceOptions.systemNumber = "12345";
            invoiceOptions.buyerName = "Artur";

            endInvoice.action = 1;
            endInvoice.total = 50000;
            endInvoice.value = 50000;

            global::NFPDrv.ApiWrapper d = new global::NFPDrv.ApiWrapper();
            if (d.startInvoice(startInvoice, 4) == -1)
            {
                check_error();
                return -1;
            }
            d.addItem(item, 0);
            d.invoiceOptions(invoiceOptions, 0);
            if (d.endInvoiceWithOptions(endInvoice, 0) == -1)
            {
                if (handle_error() == -1)
                {
                    return -1;
                }
            }
            return 0;
        }

        /// <summary>
        /// Test invoice in which is specified "penny in words" option.
        /// </summary>
        public int testINVPennyInWords()
        {
            // Sets printoutOption2 to 8.
            StartInvoice startInvoice = new StartInvoice();
            Item item = new Item();
            InvoiceOptions invoiceOptions = new InvoiceOptions();
            EndReceipt endInvoice = new EndReceipt();

            startInvoice.additionalCopy = 255;
            startInvoice.numberOfLinesReceiverData = 1;
            startInvoice.sign = 1;
            startInvoice.invoiceNumber = 123;
            startInvoice.NIP = "1234567890";
            startInvoice.systemNumber = "123456";
            startInvoice.originalAndCpy = 2;
            startInvoice.receiverName = "Jan";
            startInvoice.senderName = "Jakub";
            startInvoice.buyerName = "Artur";
            startInvoice.line1 = "dane nabywcy";

            item.numberOfLine = 1;
            item.name = "Telefon";
            item.qtty = "1";
            item.ptu = "A";
            item.price = 50000;
            item.brutto = 50000;

            invoiceOptions.additionalCopies = 255;
            invoiceOptions.buyerNameOption = 1;
            invoiceOptions.sellerNameOption = 1;
            invoiceOptions.saleDateYear = "19";
            invoiceOptions.saleDateMonth = "09";
            invoiceOptions.saleDateDay = "16";
            invoiceOptions.isPaid = 0;
            invoiceOptions.printoutSummaryOption = 0;
            invoiceOptions.printoutOption2 = 8;
            invoiceOptions.printoutOption3 = 0;
            invoiceOptions.buyerIDType = 0;
            invoiceOptions.systemNumber = "12345";
            invoiceOptions.buyerName = "Artur";

            endInvoice.action = 1;
            endInvoice.total = 50000;
            endInvoice.value = 50000;

            global::NFPDrv.ApiWrapper d = new global::NFPDrv.ApiWrapper();
            if (d.startInvoice(startInvoice, 4) == -1)
            {
                check_error();
                return -1;
            }
            d.addItem(item, 0);
            d.invoiceOptions(invoiceOptions, 0);
            if (d.endInvoiceWithOptions(endInvoice, 0) == -1)
            {
                if (handle_error() == -1)
                {
                    return -1;
                }
            }
            return 0;
        }

        /// <summary>
        /// Test invoice without sell date if end date is equal to start date.
        /// </summary>
        public int testINVNoSellDateIfSameDate()
        {
            // Sets printoutOption2 to 16 and takes the sale date from the local clock, so it
            // equals the local date at run time instead of a fixed value.
            StartInvoice startInvoice = new StartInvoice();
            Item item = new Item();
            InvoiceOptions invoiceOptions = new InvoiceOptions();
            EndReceipt endInvoice = new EndReceipt();

            startInvoice.additionalCopy = 255;
            startInvoice.numberOfLinesReceiverData = 1;
            startInvoice.sign = 1;
            startInvoice.invoiceNumber = 123;
            startInvoice.NIP = "1234567890";
            startInvoice.systemNumber = "123456";
            startInvoice.originalAndCpy = 2;
            startInvoice.receiverName = "Jan";
            startInvoice.senderName = "Jakub";
            startInvoice.buyerName = "Artur";
            startInvoice.line1 = "dane nabywcy";

            item.numberOfLine = 1;
            item.name = "Telefon";
            item.qtty = "1";
            item.ptu = "A";
            item.price = 50000;
            item.brutto = 50000;

            invoiceOptions.additionalCopies = 255;
            invoiceOptions.buyerNameOption = 1;
            invoiceOptions.sellerNameOption = 1;
            // The formats "yy", "MM" and "dd" give zero-padded two-digit strings, the same shape
            // as the literals in the other tests. DateTime.Now is read separately for each part.
            invoiceOptions.saleDateYear = System.DateTime.Now.ToString("yy");
            invoiceOptions.saleDateMonth = System.DateTime.Now.ToString("MM");
            invoiceOptions.saleDateDay = System.DateTime.Now.ToString("dd");
            invoiceOptions.isPaid = 0;
            invoiceOptions.printoutSummaryOption = 0;
            invoiceOptions.printoutOption2 = 16;
            invoiceOptions.printoutOption3 = 0;
            invoiceOptions.buyerIDType = 0;
            invoiceOptions.systemNumber = "12345";
            invoiceOptions.buyerName = "Artur";

            endInvoice.action = 1;
            endInvoice.total = 50000;
            endInvoice.value = 50000;

            global::NFPDrv.ApiWrapper d = new global::NFPDrv.ApiWrapper();
            if (d.startInvoice(startInvoice, 4) == -1)
            {
                check_error();
                return -1;
            }
            d.addItem(item, 0);
            d.invoiceOptions(invoiceOptions, 0);
            if (d.endInvoiceWithOptions(endInvoice, 0) == -1)
            {
                if (handle_error() == -1)
                {
                    return -1;
                }
            }
            return 0;
        }

        /// <summary>
        /// Test invoice without sender informations.
        /// </summary>
        public int testINVNoSenderInformations()
        {
            // Sets printoutOption2 to 32.
            StartInvoice startInvoice = new StartInvoice();
            Item item = new Item();
            InvoiceOptions invoiceOptions = new InvoiceOptions();
            EndReceipt endInvoice = new EndReceipt();

            startInvoice.additionalCopy = 255;
            startInvoice.numberOfLinesReceiverData = 1;
            startInvoice.sign = 1;
            startInvoice.invoiceNumber = 123;
            startInvoice.NIP = "1234567890";
            startInvoice.systemNumber = "123456";
            startInvoice.originalAndCpy = 2;
            startInvoice.receiverName = "Jan";
            startInvoice.senderName = "Jakub";
            startInvoice.buyerName = "Artur";
            startInvoice.line1 = "dane nabywcy";

            item.numberOfLine = 1;
            item.name = "Telefon";
            item.qtty = "1";
            item.ptu = "A";
            item.price = 50000;
            item.brutto = 50000;

            invoiceOptions.additionalCopies = 255;
            invoiceOptions.buyerNameOption = 1;
            invoiceOptions.sellerNameOption = 1;
            invoiceOptions.saleDateYear = "19";
            invoiceOptions.saleDateMonth = "09";
            invoiceOptions.saleDateDay = "16";
            invoiceOptions.isPaid = 0;
            invoiceOptions.printoutSummaryOption = 0;
            invoiceOptions.printoutOption2 = 32;
            invoiceOptions.printoutOption3 = 0;
            invoiceOptions.buyerIDType = 0;
            invoiceOptions.systemNumber = "12345";
            invoiceOptions.buyerName = "Artur";

            endInvoice.action = 1;
            endInvoice.total = 50000;
            endInvoice.value = 50000;

            global::NFPDrv.ApiWrapper d = new global::NFPDrv.ApiWrapper();
            if (d.startInvoice(startInvoice, 4) == -1)
            {
                check_error();
                return -1;
            }
            d.addItem(item, 0);
            d.invoiceOptions(invoiceOptions, 0);
            if (d.endInvoiceWithOptions(endInvoice, 0) == -1)
            {
                if (handle_error() == -1)
                {
                    return -1;
                }
            }
            return 0;
        }

        /// <summary>
        /// Test invoice without "description-to-positions" option
        /// </summary>
        public int testINVNoDescriptionToPositions()
        {
            // Sets printoutOption2 to 64.
            StartInvoice startInvoice = new StartInvoice();
            Item item = new Item();
            InvoiceOptions invoiceOptions = new InvoiceOptions();
            EndReceipt endInvoice = new EndReceipt();

            startInvoice.additionalCopy = 255;
            startInvoice.numberOfLinesReceiverData = 1;
            startInvoice.sign = 1;
            startInvoice.invoiceNumber = 123;
            startInvoice.NIP = "1234567890";
            startInvoice.systemNumber = "123456";
            startInvoice.originalAndCpy = 2;
            startInvoice.receiverName = "Jan";
            startInvoice.senderName = "Jakub";
            startInvoice.buyerName = "Artur";
            startInvoice.line1 = "dane nabywcy";

            item.numberOfLine = 1;
            item.name = "Telefon";
            item.qtty = "1";
            item.ptu = "A";
            item.price = 50000;
            item.brutto = 50000;

            invoiceOptions.additionalCopies = 255;
            invoiceOptions.buyerNameOption = 1;
            invoiceOptions.sellerNameOption = 1;
            invoiceOptions.saleDateYear = "19";
            invoiceOptions.saleDateMonth = "09";
            invoiceOptions.saleDateDay = "16";
            invoiceOptions.isPaid = 0;
            invoiceOptions.printoutSummaryOption = 0;
            invoiceOptions.printoutOption2 = 64;
            invoiceOptions.printoutOption3 = 0;
            invoiceOptions.buyerIDType = 0;
            invoiceOptions.systemNumber = "12345";
            invoiceOptions.buyerName = "Artur";

            endInvoice.action = 1;
            endInvoice.total = 50000;
            endInvoice.value = 50000;

            global::NFPDrv.ApiWrapper d = new global::NFPDrv.ApiWrapper();
            if (d.startInvoice(startInvoice, 4) == -1)
            {
                check_error();
                return -1;
            }
            d.addItem(item, 0);
            d.invoiceOptions(invoiceOptions, 0);
            if (d.endInvoiceWithOptions(endInvoice, 0) == -1)
            {
                if (handle_error() == -1)
                {
                    return -1;
                }
            }
            return 0;
        }

        /// <summary>
        /// Test invoice with multiple payment methods.
        /// </summary>
        public int testINVEnablePaymentMethods()
        {
            // Pairs printoutOption2 128 with an end that carries tenders. The end uses
            // EndReceiptWithPaymentMethods1 through endInvoiceWithOptionsPaymentMethods, with cash
            // 35000 + card 5000 + cheque 5000 + bon 5000 = 50000 = sum.
            StartInvoice startInvoice = new StartInvoice();
            Item item = new Item();
            InvoiceOptions invoiceOptions = new InvoiceOptions();
            EndReceiptWithPaymentMethods1 endReceipt = new EndReceiptWithPaymentMethods1();


            startInvoice.additionalCopy = 255;
            startInvoice.numberOfLinesReceiverData = 1;
            startInvoice.sign = 1;
            startInvoice.invoiceNumber = 123;
            startInvoice.NIP = "1234567890";
            startInvoice.systemNumber = "123456";
            startInvoice.originalAndCpy = 2;
            startInvoice.receiverName = "Jan";
            startInvoice.senderName = "Jakub";
            startInvoice.buyerName = "Artur";
            startInvoice.line1 = "danenabywcy";

            item.numberOfLine = 1;
            item.name = "Telefon";
            item.qtty = "1";
            item.ptu = "A";
            item.price = 50000;
            item.brutto = 50000;

            invoiceOptions.additionalCopies = 255;
            invoiceOptions.buyerNameOption = 1;
            invoiceOptions.sellerNameOption = 1;
            invoiceOptions.saleDateYear = "19";
            invoiceOptions.saleDateMonth = "09";
            invoiceOptions.saleDateDay = "16";
            invoiceOptions.isPaid = 0;
            invoiceOptions.printoutSummaryOption = 0;
            invoiceOptions.printoutOption2 = 128;
            invoiceOptions.printoutOption3 = 0;
            invoiceOptions.buyerIDType = 0;
            invoiceOptions.systemNumber = "12345";
            invoiceOptions.buyerName = "Artur";

            endReceipt.sum = 50000;
            endReceipt.fCash = 1;
            endReceipt.fCard = 1;
            endReceipt.fCheque = 1;
            endReceipt.fBon = 1;
            endReceipt.cash = 35000;
            endReceipt.card = 5000;
            endReceipt.cheque = 5000;
            endReceipt.bon = 5000;
            endReceipt.cardName = "VISA";
            endReceipt.chequeName = "123-456";
            endReceipt.bonName = "Bon";

            global::NFPDrv.ApiWrapper d = new global::NFPDrv.ApiWrapper();
            if (d.startInvoice(startInvoice, 4) == -1)
            {
                check_error();
                return -1;
            }
            d.addItem(item, 0);
            d.invoiceOptions(invoiceOptions, 0);
            // This end call takes the tender struct, not the plain EndReceipt used by the earlier
            // option tests.
            if (d.endInvoiceWithOptionsPaymentMethods(endReceipt, 0) == -1)
            {
                if (handle_error() == -1)
                {
                    return -1;
                }
            }
            return 0;
        }

        /// <summary>
        /// Test invoice in which isn't specified receiver informations.
        /// </summary>
        public int testINVNoReceiverInformation()
        {
            // Moves to printoutOption3 (1 here; 2, 4, 8 and 16 follow) and sets buyerNameOption
            // and sellerNameOption to 0. The invoice ends through
            // endInvoiceWithOptionsPaymentMethods with a single cash tender equal to the 50000
            // sum.
            StartInvoice startInvoice = new StartInvoice();
            Item item = new Item();
            InvoiceOptions invoiceOptions = new InvoiceOptions();
            EndReceiptWithPaymentMethods1 endReceipt = new EndReceiptWithPaymentMethods1();


            startInvoice.additionalCopy = 255;
            startInvoice.numberOfLinesReceiverData = 1;
            startInvoice.sign = 1;
            startInvoice.invoiceNumber = 123;
            startInvoice.NIP = "1234567890";
            startInvoice.systemNumber = "123456";
            startInvoice.originalAndCpy = 2;
            startInvoice.receiverName = "Jan";
            startInvoice.senderName = "Jakub";
            startInvoice.buyerName = "Artur";
            startInvoice.line1 = "dane nabywcy";

            item.numberOfLine = 1;
            item.name = "Telefon";
            item.qtty = "1";
            item.ptu = "A";
            item.price = 50000;
            item.brutto = 50000;

            invoiceOptions.additionalCopies = 255;
            invoiceOptions.buyerNameOption = 0;
            invoiceOptions.sellerNameOption = 0;
            invoiceOptions.saleDateYear = "19";
            invoiceOptions.saleDateMonth = "09";
            invoiceOptions.saleDateDay = "16";
            invoiceOptions.isPaid = 0;
            invoiceOptions.printoutSummaryOption = 0;
            invoiceOptions.printoutOption2 = 0;
            invoiceOptions.printoutOption3 = 1;
            invoiceOptions.buyerIDType = 0;
            invoiceOptions.systemNumber = "12345";
            invoiceOptions.buyerName = "Artur";

            endReceipt.sum = 50000;
            endReceipt.fCash = 1;
            endReceipt.cash = 50000;

            global::NFPDrv.ApiWrapper d = new global::NFPDrv.ApiWrapper();
            if (d.startInvoice(startInvoice, 4) == -1)
            {
                check_error();
                return -1;
            }
            d.addItem(item, 0);
            d.invoiceOptions(invoiceOptions, 0);
            if (d.endInvoiceWithOptionsPaymentMethods(endReceipt, 0) == -1)
            {
                if (handle_error() == -1)
                {
                    return -1;
                }
            }
            return 0;
        }

        /// <summary>
        /// Test invoice in which is specified "print cash paid" option.
        /// </summary>
        public int testINVPrintCashPaid()
        {
            // Sets printoutOption3 to 2, with the buyer and seller name options still 0, and ends
            // with a single cash tender of 50000.
            StartInvoice startInvoice = new StartInvoice();
            Item item = new Item();
            InvoiceOptions invoiceOptions = new InvoiceOptions();
            EndReceiptWithPaymentMethods1 endReceipt = new EndReceiptWithPaymentMethods1();

            startInvoice.additionalCopy = 255;
            startInvoice.numberOfLinesReceiverData = 1;
            startInvoice.sign = 1;
            startInvoice.invoiceNumber = 123;
            startInvoice.NIP = "1234567890";
            startInvoice.systemNumber = "123456";
            startInvoice.originalAndCpy = 2;
            startInvoice.receiverName = "Jan";
            startInvoice.senderName = "Jakub";
            startInvoice.buyerName = "Artur";
            startInvoice.line1 = "dane nabywcy";

            item.numberOfLine = 1;
            item.name = "Telefon";
            item.qtty = "1";
            item.ptu = "A";
            item.price = 50000;
            item.brutto = 50000;

            invoiceOptions.additionalCopies = 255;
            invoiceOptions.buyerNameOption = 0;
            invoiceOptions.sellerNameOption = 0;
            invoiceOptions.saleDateYear = "19";
            invoiceOptions.saleDateMonth = "09";
            invoiceOptions.saleDateDay = "16";
            invoiceOptions.isPaid = 0;
            invoiceOptions.printoutSummaryOption = 0;
            invoiceOptions.printoutOption2 = 0;
            invoiceOptions.printoutOption3 = 2;
            invoiceOptions.buyerIDType = 0;
            invoiceOptions.systemNumber = "12345";
            invoiceOptions.buyerName = "Artur";

            endReceipt.sum = 50000;
            endReceipt.fCash = 1;
            endReceipt.cash = 50000;

            global::NFPDrv.ApiWrapper d = new global::NFPDrv.ApiWrapper();
            if (d.startInvoice(startInvoice, 4) == -1)
            {
                check_error();
                return -1;
            }
            d.addItem(item, 0);
            d.invoiceOptions(invoiceOptions, 0);
            if (d.endInvoiceWithOptionsPaymentMethods(endReceipt, 0) == -1)
            {
                if (handle_error() == -1)
                {
                    return -1;
                }
            }
            return 0;
        }

        /// <summary>
        /// Test invoice in which is specified "ignore sender label" option.
        /// </summary>
        public int testINVIgnoreSenderLabel()
        {
            // Sets printoutOption3 to 4; the name options are back to 1.
            StartInvoice startInvoice = new StartInvoice();
            Item item = new Item();
            InvoiceOptions invoiceOptions = new InvoiceOptions();
            EndReceiptWithPaymentMethods1 endReceipt = new EndReceiptWithPaymentMethods1();

            startInvoice.additionalCopy = 255;
            startInvoice.numberOfLinesReceiverData = 1;
            startInvoice.sign = 1;
            startInvoice.invoiceNumber = 123;
            startInvoice.NIP = "1234567890";
            startInvoice.systemNumber = "123456";
            startInvoice.originalAndCpy = 2;
            startInvoice.receiverName = "Jan";
            startInvoice.senderName = "Jakub";
            startInvoice.buyerName = "Artur";
            startInvoice.line1 = "dane nabywcy";

            item.numberOfLine = 1;
            item.name = "Telefon";
            item.qtty = "1";
            item.ptu = "A";
            item.price = 50000;
            item.brutto = 50000;

            invoiceOptions.additionalCopies = 255;
            invoiceOptions.buyerNameOption = 1;
            invoiceOptions.sellerNameOption = 1;
            invoiceOptions.saleDateYear = "19";
            invoiceOptions.saleDateMonth = "09";
            invoiceOptions.saleDateDay = "16";
            invoiceOptions.isPaid = 0;
            invoiceOptions.printoutSummaryOption = 0;
            invoiceOptions.printoutOption2 = 0;
            invoiceOptions.printoutOption3 = 4;
            invoiceOptions.buyerIDType = 0;
            invoiceOptions.systemNumber = "12345";
            invoiceOptions.buyerName = "Artur";

            endReceipt.sum = 50000;
            endReceipt.fCash = 1;
            endReceipt.cash = 50000;

            global::NFPDrv.ApiWrapper d = new global::NFPDrv.ApiWrapper();
            if (d.startInvoice(startInvoice, 4) == -1)
            {
                check_error();
                return -1;
            }
            d.addItem(item, 0);
            d.invoiceOptions(invoiceOptions, 0);
            if (d.endInvoiceWithOptionsPaymentMethods(endReceipt, 0) == -1)
            {
                if (handle_error() == -1)
                {
                    return -1;
                }
            }
            return 0;
        }

        /// <summary>
        /// Test invoice in which is specified "ignore original label" option.
        /// </summary>
        public int testINVIgnoreOriginalLabel()
        {
            // Sets printoutOption3 to 8.
            StartInvoice startInvoice = new StartInvoice();
            Item item = new Item();
            InvoiceOptions invoiceOptions = new InvoiceOptions();
            EndReceiptWithPaymentMethods1 endReceipt = new EndReceiptWithPaymentMethods1();

            startInvoice.additionalCopy = 255;
            startInvoice.numberOfLinesReceiverData = 1;
            startInvoice.sign = 1;
            startInvoice.invoiceNumber = 123;
            startInvoice.NIP = "1234567890";
            startInvoice.systemNumber = "123456";
            startInvoice.originalAndCpy = 2;
            startInvoice.receiverName = "Jan";
            startInvoice.senderName = "Jakub";
            startInvoice.buyerName = "Artur";
            startInvoice.line1 = "dane nabywcy";

            item.numberOfLine = 1;
            item.name = "Telefon";
            item.qtty = "1";
            item.ptu = "A";
            item.price = 50000;
            item.brutto = 50000;

            invoiceOptions.additionalCopies = 255;
            invoiceOptions.buyerNameOption = 1;
            invoiceOptions.sellerNameOption = 1;
            invoiceOptions.saleDateYear = "19";
            invoiceOptions.saleDateMonth = "09";
            invoiceOptions.saleDateDay = "16";
            invoiceOptions.isPaid = 0;
            invoiceOptions.printoutSummaryOption = 0;
            invoiceOptions.printoutOption2 = 0;
            invoiceOptions.printoutOption3 = 8;
            invoiceOptions.buyerIDType = 0;
            invoiceOptions.systemNumber = "12345";
            invoiceOptions.buyerName = "Artur";

            endReceipt.sum = 50000;
            endReceipt.fCash = 1;
            endReceipt.cash = 50000;

            global::NFPDrv.ApiWrapper d = new global::NFPDrv.ApiWrapper();
            if (d.startInvoice(startInvoice, 4) == -1)
            {
                check_error();
                return -1;
            }
            d.addItem(item, 0);
            d.invoiceOptions(invoiceOptions, 0);
            if (d.endInvoiceWithOptionsPaymentMethods(endReceipt, 0) == -1)
            {
                if (handle_error() == -1)
                {
                    return -1;
                }
            }
            return 0;
        }

        /// <summary>
        /// Test invoice in which is specified "invoice VAT" option.
        /// </summary>
        public int testINVInvoiceVAT()
        {
            // Sets printoutOption3 to 16, the last single-bit invoice option test.
            StartInvoice startInvoice = new StartInvoice();
            Item item = new Item();
            InvoiceOptions invoiceOptions = new InvoiceOptions();
            EndReceiptWithPaymentMethods1 endReceipt = new EndReceiptWithPaymentMethods1();

            startInvoice.additionalCopy = 255;
            startInvoice.numberOfLinesReceiverData = 1;
            startInvoice.sign = 1;
            startInvoice.invoiceNumber = 123;
            startInvoice.NIP = "1234567890";
            startInvoice.systemNumber = "123456";
            startInvoice.originalAndCpy = 2;
            startInvoice.receiverName = "Jan";
            startInvoice.senderName = "Jakub";
            startInvoice.buyerName = "Artur";
            startInvoice.line1 = "dane nabywcy";

            item.numberOfLine = 1;
            item.name = "Telefon";
            item.qtty = "1";
            item.ptu = "A";
            item.price = 50000;
            item.brutto = 50000;

            invoiceOptions.additionalCopies = 255;
            invoiceOptions.buyerNameOption = 1;
            invoiceOptions.sellerNameOption = 1;
            invoiceOptions.saleDateYear = "19";
            invoiceOptions.saleDateMonth = "09";
            invoiceOptions.saleDateDay = "16";
            invoiceOptions.isPaid = 0;
            invoiceOptions.printoutSummaryOption = 0;
            invoiceOptions.printoutOption2 = 0;
            invoiceOptions.printoutOption3 = 16;
            invoiceOptions.buyerIDType = 0;
            invoiceOptions.systemNumber = "12345";
            invoiceOptions.buyerName = "Artur";

            endReceipt.sum = 50000;
            endReceipt.fCash = 1;
            endReceipt.cash = 50000;

            global::NFPDrv.ApiWrapper d = new global::NFPDrv.ApiWrapper();
            if (d.startInvoice(startInvoice, 4) == -1)
            {
                check_error();
                return -1;
            }
            d.addItem(item, 0);
            d.invoiceOptions(invoiceOptions, 0);
            if (d.endInvoiceWithOptionsPaymentMethods(endReceipt, 0) == -1)
            {
                if (handle_error() == -1)
                {
                    return -1;
                }
            }
            return 0;
        }

        /////////////////////////////////////////////////////////////////////////////////////////
        //  OST
        /////////////////////////////////////////////////////////////////////////////////////////

        /// <summary>
        /// Test daily report.
        /// </summary>
        public int testDailyReport()
        {
            // Sends one dailyReport with cashier and till strings and the current local date as
            // two-digit strings. It returns the wrapper's result unchanged, and no error helper is
            // involved.
            DailyReport dailyReport = new DailyReport();

            dailyReport.cashier = "ALA";
            dailyReport.cashNumber = "1234";
            dailyReport.year = DateTime.Now.ToString("yy");
            dailyReport.month = DateTime.Now.ToString("MM");
            dailyReport.day = DateTime.Now.ToString("dd");

            global::NFPDrv.ApiWrapper d = new global::NFPDrv.ApiWrapper();
            return d.dailyReport(dailyReport, 0);
        }

        /// <summary>
        /// Logs a cashier in with action 0 and a till number string, returning cashierLogin's
        /// result directly.
        /// </summary>
        public int testCashierLogin()
        {
            Cashier cashierLogin = new Cashier();

            cashierLogin.action = 0;
            cashierLogin.cashier = "ALA";
            cashierLogin.cashNumber = "033";

            global::NFPDrv.ApiWrapper d = new global::NFPDrv.ApiWrapper();
            return d.cashierLogin(cashierLogin, 0);
        }

        /// <summary>
        /// Uses the same Cashier struct type and the same cashier and till values as
        /// testCashierLogin, but sets no action before calling cashierLogoff.
        /// </summary>
        public int testCashierLogoff()
        {
            Cashier cashierLogoff = new Cashier();

            cashierLogoff.cashier = "ALA";
            cashierLogoff.cashNumber = "033";

            global::NFPDrv.ApiWrapper d = new global::NFPDrv.ApiWrapper();
            return d.cashierLogoff(cashierLogoff, 0);
        }
        /// <summary>
        /// Test nonFiscalPrintout.
        /// </summary>
        public int testNonFiscalPrintout()
        {
            // A standalone non-fiscal printout: start, five lines, end, all with printOutNumber
            // 200. The five lines carry lineNumber 0, 249, 254, 255 and 253, and only the first
            // two have text. The start and line results are ignored; only the end's result is
            // returned.
            NonFiscalPrintout nonFiscalPrintoutStart = new NonFiscalPrintout();
            NonFiscalPrintout nonFiscalPrintout1 = new NonFiscalPrintout();
            NonFiscalPrintout nonFiscalPrintout2 = new NonFiscalPrintout();
            NonFiscalPrintout nonFiscalPrintout3 = new NonFiscalPrintout();
            NonFiscalPrintout nonFiscalPrintout4 = new NonFiscalPrintout();
            NonFiscalPrintout nonFiscalPrintout5 = new NonFiscalPrintout();
            NonFiscalPrintout nonFiscalPrintoutEnd = new NonFiscalPrintout();

            // The start and end structs get only printOutNumber, with no line number or text.
            nonFiscalPrintoutEnd.printOutNumber = 200;
            nonFiscalPrintoutStart.printOutNumber = 200;
            nonFiscalPrintout1.printOutNumber = 200;
            nonFiscalPrintout2.printOutNumber = 200;
            nonFiscalPrintout3.printOutNumber = 200;
            nonFiscalPrintout4.printOutNumber = 200;
            nonFiscalPrintout5.printOutNumber = 200;
            // The line numbers are sent as given and not in ascending order: the last one, 253,
            // comes after 255.
            nonFiscalPrintout1.lineNumber = 0;
            nonFiscalPrintout2.lineNumber = 249;
            nonFiscalPrintout3.lineNumber = 254;
            nonFiscalPrintout4.lineNumber = 255;
            nonFiscalPrintout5.lineNumber = 253;
            nonFiscalPrintout1.line1 = "Wydruk testowy";
            nonFiscalPrintout2.line1 = "Wydruk testowy";

            global::NFPDrv.ApiWrapper d = new global::NFPDrv.ApiWrapper();
            // The start uses flag 0; there is no -1 check or check_error call as in the receipt
            // tests.
            d.startNonfiscalPrintout(nonFiscalPrintoutStart, 0);
            d.addLineNonfiscalPrintout(nonFiscalPrintout1, 0);
            d.addLineNonfiscalPrintout(nonFiscalPrintout2, 0);
            d.addLineNonfiscalPrintout(nonFiscalPrintout3, 0);
            d.addLineNonfiscalPrintout(nonFiscalPrintout4, 0);
            d.addLineNonfiscalPrintout(nonFiscalPrintout5, 0);
            return d.endNonfiscalPrintout(nonFiscalPrintoutEnd, 0);
        }


        /// <summary>
        /// Test change report.
        /// </summary>
        public int changeReportWithPayment2()
        {
            // Fills a ChangeReport2 with ten payment-method slots and ten container entries on
            // each side, then sends it in one call. paymentMethodsCount, bailInCount and
            // bailOutCount are each 10, matching the ten filled slots of each kind. paymentType
            // groups the method slots: three with 1, two with 2, three with 3, then 4 and 5 once
            // each.
            ChangeReport2 changeReport2 = new ChangeReport2();

            changeReport2.change = "01";
            changeReport2.tillNumber = "09";
            changeReport2.cashier = "Jan Nowak";
            changeReport2.begin = "8:00";
            changeReport2.end = "16:00";
            changeReport2.paymentMethodsCount = 10;
            changeReport2.paymentMethod1 = 100000;
            changeReport2.paymentType1 = 1;
            changeReport2.paymentMethodName1 = "VISA";
            changeReport2.paymentMethod2 = 200000;
            changeReport2.paymentType2 = 1;
            changeReport2.paymentMethodName2 = "DINERS CLUB";
            changeReport2.paymentMethod3 = 300000;
            changeReport2.paymentType3 = 1;
            changeReport2.paymentMethodName3 = "MASTERCARD";
            changeReport2.paymentMethod4 = 200000;
            changeReport2.paymentType4 = 2;
            changeReport2.paymentMethodName4 = "123-456";
            changeReport2.paymentMethod5 = 100000;
            changeReport2.paymentType5 = 2;
            changeReport2.paymentMethodName5 = "234-567";
            changeReport2.paymentMethod6 = 300000;
            changeReport2.paymentType6 = 3;
            changeReport2.paymentMethodName6 = "Świąteczny";
            changeReport2.paymentMethod7 = 150000;
            changeReport2.paymentType7 = 3;
            changeReport2.paymentMethodName7 = "Gwiazdkowy";
            changeReport2.paymentMethod8 = 75000;
            changeReport2.paymentType8 = 3;
            changeReport2.paymentMethodName8 = "Okolicznościowy";
            changeReport2.paymentMethod9 = 400000;
            changeReport2.paymentType9 = 4;
            changeReport2.paymentMethodName9 = "Kompensata";
            changeReport2.paymentMethod10 = 500000;
            changeReport2.paymentType10 = 5;
            changeReport2.paymentMethodName10 = "Kredyt";
            // income, outcome, cash, tillStatus, payment and payout are sample amounts; nothing in
            // this method computes one from another.
            changeReport2.income = 12345680;
            changeReport2.outcome = 93920;
            changeReport2.cash = 150019;
            changeReport2.tillStatus = 123456;
            changeReport2.payment = 4500;
            changeReport2.payout = 34550;
            changeReport2.bailInCount = 10;
            changeReport2.bailInSum = 4530;
            // The bailIn slots run 10 to 100 in steps of 10, each paired with a short name string;
            // the bailOut slots below run 20 to 200 in steps of 20.
            changeReport2.bailIn1 = 10;
            changeReport2.bailInName1 = "1";
            changeReport2.bailIn2 = 20;
            changeReport2.bailInName2 = "2";
            changeReport2.bailIn3 = 30;
            changeReport2.bailInName3 = "3";
            changeReport2.bailIn4 = 40;
            changeReport2.bailInName4 = "4";
            changeReport2.bailIn5 = 50;
            changeReport2.bailInName5 = "5";
            changeReport2.bailIn6 = 60;
            changeReport2.bailInName6 = "1234567890";
            changeReport2.bailIn7 = 70;
            changeReport2.bailInName7 = "7";
            changeReport2.bailIn8 = 80;
            changeReport2.bailInName8 = "8";
            changeReport2.bailIn9 = 90;
            changeReport2.bailInName9 = "9";
            changeReport2.bailIn10 = 100;
            changeReport2.bailInName10 = "10";
            changeReport2.bailOutCount = 10;
            changeReport2.bailOutSum = 34520;
            changeReport2.bailOut1 = 20;
            changeReport2.bailOutName1 = "11";
            changeReport2.bailOut2 = 40;
            changeReport2.bailOutName2 = "12";
            changeReport2.bailOut3 = 60;
            changeReport2.bailOutName3 = "13";
            changeReport2.bailOut4 = 80;
            changeReport2.bailOutName4 = "14";
            changeReport2.bailOut5 = 100;
            changeReport2.bailOutName5 = "15";
            changeReport2.bailOut6 = 120;
            changeReport2.bailOutName6 = "16";
            changeReport2.bailOut7 = 140;
            changeReport2.bailOutName7 = "17";
            changeReport2.bailOut8 = 160;
            changeReport2.bailOutName8 = "18";
            changeReport2.bailOut9 = 180;
            changeReport2.bailOutName9 = "19";
            changeReport2.bailOut10 = 200;
            changeReport2.bailOutName10 = "20";
            // The receipt, abort and storno counters are passed as strings, not numbers.
            changeReport2.receiptCount = "123";
            changeReport2.receiptAbortCount = "5";
            changeReport2.stornoCount = "15";

            global::NFPDrv.ApiWrapper d = new global::NFPDrv.ApiWrapper();
            return d.changeReportWithPaymentsReport2(changeReport2, 0);
        }
        /// <summary>
        /// Test standard receipt.
        /// </summary>
        public int testRCPComplete()
        {
            // Builds one ReceiptComplete holding the start, items, discounts, container entries,
            // all three end variants and four non-fiscal lines, and hands it to receiptComplete in
            // a single call whose result is returned. The count fields (itemCount 2, bailInCount
            // 1, bailOutCount 1, nonFicalPrintoutCount 4) match the number of elements stored in
            // each array.
            ReceiptComplete receiptComplete = new ReceiptComplete();
            StartReceipt startReceipt = new StartReceipt();
            Item item1 = new Item();
            Item item2 = new Item();
            DiscountOrMarkupToTransaction discountOrMarkupToTransaction1 = new DiscountOrMarkupToTransaction();
            DiscountOrMarkupToTransaction discountOrMarkupToTransaction2 = new DiscountOrMarkupToTransaction();
            DiscountOrMarkupToSubtotal discountOrMarkupToSubtotal = new DiscountOrMarkupToSubtotal();
            DiscountOrMarkupToPTU discountOrMarkupToPTU1 = new DiscountOrMarkupToPTU();
            DiscountOrMarkupToPTU discountOrMarkupToPTU2 = new DiscountOrMarkupToPTU();
            EndReceipt endReceipt = new EndReceipt();
            EndReceiptWithPaymentMethods1 endReceipt1 = new EndReceiptWithPaymentMethods1();
            EndReceiptWithPaymentMethods2 endReceipt2 = new EndReceiptWithPaymentMethods2();
            NonFiscalPrintout nonFiscalPrintout1 = new NonFiscalPrintout();
            NonFiscalPrintout nonFiscalPrintout2 = new NonFiscalPrintout();
            NonFiscalPrintout nonFiscalPrintout3 = new NonFiscalPrintout();
            NonFiscalPrintout nonFiscalPrintout4 = new NonFiscalPrintout();
            BailIn bailIn = new BailIn();
            BailOut bailOut = new BailOut();

            startReceipt.numberOfLines = 0;
            startReceipt.id = "1234567890";
            // symbolPL 1 is set only in this receipt start.
            startReceipt.symbolPL = 1;

            item1.numberOfLine = 1;
            item1.name = "soczek";
            item1.qtty = "2";
            item1.ptu = "A";
            item1.price = 200;
            item1.brutto = 400;
            // Every optional item field is set explicitly, including empty strings; the
            // step-by-step tests leave these fields at their defaults.
            item1.discountType = 0;
            item1.discountDescription = 0;
            item1.fItemDescription = 0;
            item1.plu = "";
            item1.discount = 0;
            item1.discountName = "";
            item1.itemDescription = "";

            item2.numberOfLine = 1;
            item2.name = "Ziemniaki1234";
            item2.qtty = "2";
            item2.ptu = "A";
            item2.price = 200;
            item2.brutto = 400;
            item2.discount = 0;
            item2.discountType = 0;
            item2.discountDescription = 0;
            item2.fItemDescription = 0;
            item2.plu = "";
            item2.discountName = "";
            item2.itemDescription = "";

            discountOrMarkupToTransaction1.discountType = 1;
            discountOrMarkupToTransaction1.value = 100;
            discountOrMarkupToTransaction1.discountName = "obniżka";

            discountOrMarkupToTransaction2.discountType = 0;
            discountOrMarkupToTransaction2.value = 100;
            discountOrMarkupToTransaction2.discountName = "obniżka";

            // EndReceipt total 800 is the two 400 items; its value is 700.
            endReceipt.total = 800;
            endReceipt.value = 700;

            // endReceipt1 offers cash 900 against a sum of 800.
            endReceipt1.sum = 800;
            endReceipt1.fCash = 1;
            endReceipt1.cash = 900;
            // Copies the first transaction discount into endReceipt1 when any of three tests
            // holds: the first has type 0, the second has a non-zero type, or the two values
            // differ. With types 1 and 0 and values 100 and 100, all three are false, so discount
            // and DiscountType in endReceipt1 stay at their defaults here.
            if ((discountOrMarkupToTransaction1.discountType == 0) ||
                  (discountOrMarkupToTransaction2.discountType != 0) ||
                  (discountOrMarkupToTransaction1.value != discountOrMarkupToTransaction2.value))
            {
                endReceipt1.discount = discountOrMarkupToTransaction1.value;
                endReceipt1.DiscountType = discountOrMarkupToTransaction1.discountType;
            }

            endReceipt2.total = 800;
            endReceipt2.end = 0;
            // endReceipt2 receives the first discount unconditionally, whatever the test above
            // decided.
            endReceipt2.discount = discountOrMarkupToTransaction1.value;
            endReceipt2.discountType = discountOrMarkupToTransaction1.discountType;

            nonFiscalPrintout1.printOutNumber = 200;
            nonFiscalPrintout1.lineNumber = 1;
            nonFiscalPrintout1.line1 = "Linia1";

            nonFiscalPrintout2.printOutNumber = 200;
            nonFiscalPrintout2.lineNumber = 1;
            nonFiscalPrintout2.line1 = "Linia2";

            nonFiscalPrintout3.printOutNumber = 200;
            nonFiscalPrintout3.lineNumber = 1;
            nonFiscalPrintout3.line1 = "Linia3";

            nonFiscalPrintout4.printOutNumber = 200;
            nonFiscalPrintout4.lineNumber = 1;
            nonFiscalPrintout4.line1 = "Linia4";

            // Subtotal entry number 1, base 400, type 1, amount 1000, with a description string.
            discountOrMarkupToSubtotal.discountNumber = 1;
            discountOrMarkupToSubtotal.subtotal = 400;
            discountOrMarkupToSubtotal.discountType = 1;
            discountOrMarkupToSubtotal.discount = 1000;
            discountOrMarkupToSubtotal.discountDescription = "obnizka";

            // Two PTU entries: type 4 (as in testRCPMarkupAmountPTU) with 100 on a 760 base, and
            // type 3 (as in testRCPDiscountAmountPTU) with 60 on an 860 base.
            discountOrMarkupToPTU1.discountType = 4;
            discountOrMarkupToPTU1.discountNumber = 0;
            discountOrMarkupToPTU1.PTUNumber = 0;
            discountOrMarkupToPTU1.sales = 760;
            discountOrMarkupToPTU1.discount = 100;

            discountOrMarkupToPTU2.discountType = 3;
            discountOrMarkupToPTU2.discountNumber = 0;
            discountOrMarkupToPTU2.PTUNumber = 0;
            discountOrMarkupToPTU2.sales = 860;
            discountOrMarkupToPTU2.discount = 60;

            // Container 2 goes in for 200 over two units, and container 3 goes out for 300 over
            // three.
            bailIn.amount = 200;
            bailIn.qtty = "2";
            bailIn.conteinerNumber = 2;

            bailOut.amount = 300;
            bailOut.qtty = "3";
            bailOut.conteinerNumber = 3;

            // setting() comes before the indexed stores below. If any of the arrays were still
            // null at that point, the store into item, bailIn, bailOut, nonFiscalPrintout or the
            // discount arrays would throw NullReferenceException.
            receiptComplete.setting();
            // discountSubtotalPos 1 and fEnd 1 are passed as given; what they select is decided
            // inside receiptComplete.
            receiptComplete.discountSubtotalPos = 1;
            // Both transaction discounts are stored even though, per the test above, only
            // endReceipt2 carries the first one's value.
            receiptComplete.discountOrMarkupToTransaction[0] = discountOrMarkupToTransaction1;
            receiptComplete.discountOrMarkupToTransaction[1] = discountOrMarkupToTransaction2;
            receiptComplete.discountOrMarkupToSubtotal = discountOrMarkupToSubtotal;
            receiptComplete.discountOrMarkupToPTU[0] = discountOrMarkupToPTU1;
            receiptComplete.discountOrMarkupToPTU[1] = discountOrMarkupToPTU2;
            receiptComplete.bailInCount = 1;
            receiptComplete.bailOutCount = 1;
            receiptComplete.bailIn[0] = bailIn;
            receiptComplete.bailOut[0] = bailOut;
            receiptComplete.itemCount = 2;
            receiptComplete.nonFicalPrintoutCount = 4;
            receiptComplete.fEnd = 1;
            receiptComplete.item[0] = item1;
            receiptComplete.item[1] = item2;
            // All three end variants are filled and stored together in the one request.
            receiptComplete.endReceipt = endReceipt;
            receiptComplete.endReceipt1 = endReceipt1;
            receiptComplete.endReceipt2 = endReceipt2;
            receiptComplete.startReceipt = startReceipt;

            receiptComplete.nonFiscalPrintout[0] = nonFiscalPrintout1;
            receiptComplete.nonFiscalPrintout[1] = nonFiscalPrintout2;
            receiptComplete.nonFiscalPrintout[2] = nonFiscalPrintout3;
            receiptComplete.nonFiscalPrintout[3] = nonFiscalPrintout4;
            global::NFPDrv.ApiWrapper d = new global::NFPDrv.ApiWrapper();
            // The whole receipt goes out in one call, so there is no per-step error handling as in
            // the other receipt tests.
            return d.receiptComplete(receiptComplete, 0);
        }

        /// <summary>
        /// Test complete invoice.
        /// </summary>
        public int testINVComplete()
        {
            // Collects an invoice start, one item, both end forms and an options struct into
            // InvoiceComplete and sends them with invoiceComplete. invoiceNumber and
            // originalAndCpy are each assigned twice in the start; the later values, 123 and 0,
            // are the ones stored. fInvoiceOptions is set to 0 even though the options are filled
            // in.
            StartInvoice startInvoice = new StartInvoice();
            Item item = new Item();
            EndInvoice endInvoice = new EndInvoice();
            EndReceipt endInvoice1 = new EndReceipt();
            InvoiceOptions invoiceOptions = new InvoiceOptions();

            startInvoice.additionalCopy = 255;
            startInvoice.numberOfLinesReceiverData = 1;
            startInvoice.sign = 1;
            startInvoice.invoiceNumber = 123;
            startInvoice.NIP = "1234567890";
            startInvoice.systemNumber = "123456";
            startInvoice.originalAndCpy = 2;
            startInvoice.receiverName = "Jan";
            startInvoice.senderName = "Jakub";
            startInvoice.buyerName = "Artur";
            startInvoice.invoiceNumber = 123;
            startInvoice.line1 = "dane nabywcy";
            // The unused receiver lines are set to empty strings rather than left at their
            // defaults.
            startInvoice.line2 = "";
            startInvoice.line3 = "";
            startInvoice.line4 = "";
            startInvoice.line5 = "";
            startInvoice.line6 = "";
            startInvoice.line7 = "";
            startInvoice.line8 = "";
            startInvoice.originalAndCpy = 0;
            startInvoice.paymentDate = "12-12-12";
            startInvoice.paymentMethod = "kot";

            item.numberOfLine = 1;
            item.name = "Telefon";
            item.qtty = "1";
            item.ptu = "A";
            item.price = 50000;
            item.brutto = 50000;

            // The EndInvoice values match testINV, with the names again copied from the start
            // struct.
            endInvoice.action = 1;
            endInvoice.wordPaid = 0;
            endInvoice.receiverSettings = 1;
            endInvoice.senderSettings = 1;
            endInvoice.code = "54321";
            endInvoice.numberOfLinesFooter = 1;
            endInvoice.paid = "zapłacono";
            endInvoice.receiverName = startInvoice.receiverName;
            endInvoice.senderName = startInvoice.senderName;
            endInvoice.payment = 50000;
            endInvoice.total = 50000;
            endInvoice.discountValue = 0;

            invoiceOptions.additionalCopies = 255;
            invoiceOptions.buyerNameOption = 1;
            invoiceOptions.sellerNameOption = 1;
            invoiceOptions.saleDateYear = "19";
            invoiceOptions.saleDateMonth = "09";
            invoiceOptions.saleDateDay = "16";
            invoiceOptions.isPaid = 0;
            // 60 = 4 + 8 + 16 + 32, the four bits tested alone by the bold receiver, bold sender,
            // bold receiver NIP and bold sender NIP tests.
            invoiceOptions.printoutSummaryOption = 60;
            invoiceOptions.printoutOption2 = 0;
            invoiceOptions.printoutOption3 = 0;
            invoiceOptions.buyerIDType = 0;
            invoiceOptions.systemNumber = "12345";
            invoiceOptions.buyerName = "Artur";

            // endInvoice1 is the EndReceipt form used with options, set to the same 50000 as the
            // EndInvoice form.
            endInvoice1.action = 1;
            endInvoice1.total = 50000;
            endInvoice1.value = 50000;

            InvoiceComplete iv = new InvoiceComplete();

            // setting() runs before item[0] is stored, and itemCount 1 matches that single
            // element.
            iv.setting();
            iv.fInvoiceOptions = 0;
            iv.endInvoice = endInvoice;
            iv.endInvoiceWOpt = endInvoice1;
            iv.item[0] = item;
            iv.invoiceOptions = invoiceOptions;
            iv.startInvoice = startInvoice;
            iv.itemCount = 1;

            global::NFPDrv.ApiWrapper d = new global::NFPDrv.ApiWrapper();
            // The result of the single complete-invoice call is returned unchanged.
            return d.invoiceComplete(iv, 0);

        }
        /// <summary>
        /// Test cash in.
        /// </summary>
        public int testCashIn()
        {
            // Makes one cashIn call with 100000 and returns the wrapper's result unchanged.
            CashInOut cashInOut = new CashInOut();

            cashInOut.cash = 100000;

            global::NFPDrv.ApiWrapper d = new global::NFPDrv.ApiWrapper();
            return d.cashIn(cashInOut, 0);
        }

        /// <summary>
        /// Test cash out.
        /// </summary>
        public int testCashOut()
        {
            // Sends the same amount through cashOut.
            CashInOut cashInOut = new CashInOut();

            cashInOut.cash = 100000;

            global::NFPDrv.ApiWrapper d = new global::NFPDrv.ApiWrapper();
            return d.cashOut(cashInOut, 0);
        }

        /// <summary>
        /// Test check status.
        /// </summary>
        public int lastINVCashInfo()
        {
            // Reads status into a ReadSTATUS by reference with mode 1, discards both the struct
            // and the call's result, and returns 0 regardless. lastRCPCashInfo differs only in
            // passing 0.
            ReadSTATUS readStatus = new ReadSTATUS();

            global::NFPDrv.ApiWrapper d = new global::NFPDrv.ApiWrapper();
            d.checkStatus(ref readStatus, 1);
            return 0;
        }

        /// <summary>
        /// Test check status.
        /// </summary>
        public int lastRCPCashInfo()
        {
            // Same call with mode 0; 0 is returned whatever the device reports.
            ReadSTATUS readStatus = new ReadSTATUS();

            global::NFPDrv.ApiWrapper d = new global::NFPDrv.ApiWrapper();
            d.checkStatus(ref readStatus, 0);
            return 0;
        }

        /// <summary>
        /// Test check status.
        /// </summary>
        public int status()
        {
            // Uses checkStatusP, which takes no mode argument. The result and the struct are
            // discarded and 0 is returned.
            ReadSTATUS readStatus = new ReadSTATUS();

            global::NFPDrv.ApiWrapper d = new global::NFPDrv.ApiWrapper();
            d.checkStatusP(ref readStatus);
            return 0;
        }
        /// <summary>
        /// Test Receipt Complete with error.
        /// </summary>
        public int testRCPWithError1()
        {
            // Uses the same item as testRCP, with the amounts written directly: 1.234 × 200 =
            // 246.8 and brutto 247. The end total is 246, one less than the item gross, and value
            // is 300. The end goes through the usual handle_error path.
            StartReceipt startReceipt = new StartReceipt();
            Item item = new Item();
            EndReceipt endReceipt = new EndReceipt();

            startReceipt.numberOfLines = 0;
            startReceipt.id = "1234567890";

            item.numberOfLine = 1;
            item.name = "Ziemniaki";
            item.unit = "kg";
            item.qtty = "1.234";
            item.ptu = "A";
            item.price = 200;
            item.brutto = 247;

            endReceipt.action = 1;
            endReceipt.total = 246;
            endReceipt.value = 300;

            global::NFPDrv.ApiWrapper d = new global::NFPDrv.ApiWrapper();
            if (d.startReceipt(startReceipt, 4) == -1)
            {
                check_error();
                return -1;
            }
            d.addItem(item, 0);
            if (d.endWithoutPaymentsMethod(endReceipt, 0) == -1)
            {
                if (handle_error() == -1)
                {
                    return -1;
                }
            }
            return 0;
        }

        /// <summary>
        /// Test Receipt Complete with error.
        /// </summary>
        public int testRCPWithError2()
        {
            // Identical data to testRCPWithError1; the only difference is the last argument to
            // endWithoutPaymentsMethod, which is 2 here instead of 0.
            StartReceipt startReceipt = new StartReceipt();
            Item item = new Item();
            EndReceipt endReceipt = new EndReceipt();

            startReceipt.numberOfLines = 0;
            startReceipt.id = "1234567890";

            item.numberOfLine = 1;
            item.name = "Ziemniaki";
            item.unit = "kg";
            item.qtty = "1.234";
            item.ptu = "A";
            item.price = 200;
            item.brutto = 247;

            endReceipt.action = 1;
            endReceipt.total = 246;
            endReceipt.value = 300;

            global::NFPDrv.ApiWrapper d = new global::NFPDrv.ApiWrapper();
            if (d.startReceipt(startReceipt, 4) == -1)
            {
                check_error();
                return -1;
            }
            d.addItem(item, 0);
            // This is the one end call in the class that passes 2 as its last argument.
            if (d.endWithoutPaymentsMethod(endReceipt, 2) == -1)
            {
                if (handle_error() == -1)
                {
                    return -1;
                }
            }
            return 0;
        }

        /// <summary>
        /// Test printout from PM.
        /// </summary>        
        public int testPrintoutFromPM()
        {
            // Requests a printout with type 2, filter 2 and range strings "0" to "0", returning
            // printoutFromPM's result.
            PrintoutFromPM pPM = new PrintoutFromPM();

            pPM.type = 2;
            pPM.printoutFilter = 2;
            pPM.rangeFrom = "0";
            pPM.rangeTo = "0";

            global::NFPDrv.ApiWrapper d = new global::NFPDrv.ApiWrapper();
            return d.printoutFromPM(pPM, 0);
        }
        /// <summary>
        /// Sets error-control mode 1 by reference and returns the wrapper's result.
        /// testRCPWithPrepayment makes the same call before its start.
        /// </summary>
        public int testErrorsControl()
        {
            ErrorsControl pEC = new ErrorsControl();
            pEC.mode = 1;
            global::NFPDrv.ApiWrapper d = new global::NFPDrv.ApiWrapper();
            return d.setErrorsControl(ref pEC, 0);
        }
        /// <summary>
        /// Test reading repository info.
        /// </summary>
        public int testReadRepositoryInfo()
        {
            // readRepositoryInfo fills RINFO by reference, but only the return code leaves this
            // method.
            RepositoryINFO RINFO = new RepositoryINFO();

            global::NFPDrv.ApiWrapper d = new global::NFPDrv.ApiWrapper();
            return d.readRepositoryInfo(ref RINFO);
        }
        /// <summary>
        /// Test aborting transaction.
        /// </summary>
        public int abortTransaction()
        {
            // Sends a default AbortTransaction through the wrapper with flag 0. It is the
            // wrapper-level counterpart of the code-203 call that check_error and handle_error
            // make directly.
            AbortTransaction abortTransaction = new AbortTransaction();
            global::NFPDrv.ApiWrapper d = new global::NFPDrv.ApiWrapper();

            return d.abort(abortTransaction, 0);
        }

        /// <summary>
        /// Test setting BMP image.
        /// </summary>
        public int programBMP()
        {
            // Sends image slot 1 and a relative bitmap path two directories up, passed exactly as
            // written. programBMP takes no trailing flag argument, unlike most wrapper calls here.
            IMG img = new IMG();

            img.imgId = 1;
            img.bmpPath = "..\\..\\LorrerioBW.bmp";

            global::NFPDrv.ApiWrapper d = new global::NFPDrv.ApiWrapper();
            return d.programBMP(img);
        }
    }
}
