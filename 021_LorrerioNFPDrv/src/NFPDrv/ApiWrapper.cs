/*
 * Wraps the native driver's ndrv_* entry points so callers can pass managed structures and strings
 * instead of raw pointers. Most methods follow one pattern. Each allocates unmanaged memory sized
 * by Marshal.SizeOf, copies the structure in, and calls ndrv_ioctrl with a numeric command code,
 * the buffer, its length and the caller's flag. It then frees the buffer and returns the driver's
 * code unchanged. Query methods such as checkDLE, checkStatus and getLastError first send a
 * command with no buffer, then send a second command that fills a buffer, and copy that buffer
 * back into the ref argument only when the second call returns 0. The class keeps no fields of its
 * own.
 */
using System;
using System.Runtime.InteropServices;

namespace NFPDrv
{
    /// <summary>
    /// No fields are held, so separate instances all forward to the same static native functions
    /// and share whatever the driver keeps between calls.
    /// </summary>
    public class ApiWrapper
    {
        public int init()
        {
            // Passes the constant 1 to ndrv_init and returns the driver's code without mapping it.
            return Lorrerio.NFPDrv.Api.ndrv_init(1);
        }

        public int enableLog(string dir)
        {
            // The directory is copied into unmanaged memory as a null-terminated string in the
            // system ANSI code page, and that pointer is what the driver receives.
            return Lorrerio.NFPDrv.Api.ndrv_enable_log(Marshal.StringToHGlobalAnsi(dir));
        }

        public int disableLog()
        {
            return Lorrerio.NFPDrv.Api.ndrv_disable_log();
        }

        public int openSerialPort(Lorrerio.NFPDrv.SerialPortParameters param)
        {
            // Only the port name, baud rate and thread setting are passed here. openSerialPortEx
            // passes the whole structure instead.
            // The unmanaged ANSI string is freed once the call returns.
            IntPtr comName = Marshal.StringToHGlobalAnsi(param.com_name);
            // The finally block releases comName even if the native call throws, so the string is
            // freed on every path out of the method.
            try
            {
                return Lorrerio.NFPDrv.Api.ndrv_open_serial(comName,param.BaudRate,param.Thread);
            }
            finally
            {
                Marshal.FreeHGlobal(comName);
            }
        }

        public int openSerialPortEx(Lorrerio.NFPDrv.SerialPortParameters param)
        {
            // The buffer is sized from the marshalled layout of SerialPortParameters, not its
            // managed size, so the native side sees the layout set by the structure's marshalling
            // attributes.
            var ptrParam = Marshal.AllocHGlobal(Marshal.SizeOf(param));
            // fDeleteOld is false because the block was just allocated and holds no earlier
            // structure whose references would need releasing.
            Marshal.StructureToPtr(param,ptrParam,false);
            var rc = Lorrerio.NFPDrv.Api.ndrv_open_serial_ex(ptrParam);
            // The buffer is freed as soon as the call returns, so any pointer the driver kept to
            // it would no longer be valid afterwards.
            Marshal.FreeHGlobal(ptrParam);
            return rc;
        }

        public int openTCPIPEx(Lorrerio.NFPDrv.TCPIPPortParameters param)
        {
            // Same marshal, call and free sequence as openSerialPortEx, but with the whole
            // TCPIPPortParameters structure.
            var ptrParam = Marshal.AllocHGlobal(Marshal.SizeOf(param));
            Marshal.StructureToPtr(param,ptrParam,false);
            var rc = Lorrerio.NFPDrv.Api.ndrv_open_tcpip_ex(ptrParam);
            Marshal.FreeHGlobal(ptrParam);
            return rc;
        }

        public int openTCPIP(Lorrerio.NFPDrv.TCPIPPortParameters param)
        {
            // Only host and port are sent here; the host travels as an ANSI string that is freed
            // once ndrv_open_tcpip returns.
            var ptrHost = Marshal.StringToHGlobalAnsi(param.host);
            var rc = Lorrerio.NFPDrv.Api.ndrv_open_tcpip(ptrHost,param.port);
            Marshal.FreeHGlobal(ptrHost);
            return rc;
        }

        public int close()
        {
            // Any nonzero driver code is folded to 1, so callers learn only success or failure and
            // not which code occurred; 0 passes through as 0.
            if (Lorrerio.NFPDrv.Api.ndrv_close() != 0)
                return 1;
            else
                return 0;
        }

        public int logMsg(string msg)
        {
            // A null msg converts to IntPtr.Zero, and the next line then throws
            // NullReferenceException at msg.Length.
            var ptrMsg = Marshal.StringToHGlobalAnsi(msg);
            // The length argument is msg.Length, the count of UTF-16 characters in msg, and the
            // result is folded to 0 or 1 the same way as in close.
            var rc = Lorrerio.NFPDrv.Api.ndrv_log_msg(ptrMsg,msg.Length);
            Marshal.FreeHGlobal(ptrMsg);
            if (rc != 0)
                return 1;
            else
                return 0;
        }

        public long RoundedDiv1000(long price)
        {
            // Integer division truncates toward zero, and the remainder check then rounds half up:
            // 12499 gives 12 with remainder 499, while 12500 gives 12 with remainder 500 and
            // becomes 13.
            long value = price / 1000;
            // For negative prices the remainder is zero or negative and never reaches 500, so the
            // result is plain truncation: -1500 gives -1.
            if ((price % 1000) >= 500)
                value = value + 1;
            return value;
        }

        public long RoundedDiv100(long price)
        {
            // Same rounding at a divisor of 100: 249 gives 2, and 250 has remainder 50 and becomes
            // 3.
            long value = price / 100;
            if ((price % 100) >= 50)
                value = value + 1;
            return value;
        }

        public int startReceipt(Lorrerio.NFPDrv.StartReceipt rcp, int flag)
        {
            var ptrParam = Marshal.AllocHGlobal(Marshal.SizeOf(rcp));
            Marshal.StructureToPtr(rcp, ptrParam, false);
            // Receipt commands in this class use codes in the 200 range; flag is forwarded to the
            // driver untouched.
            var rc = Lorrerio.NFPDrv.Api.ndrv_ioctrl(200, ptrParam, Marshal.SizeOf(rcp), flag);
            Marshal.FreeHGlobal(ptrParam);
            return rc;
        }

        /// <summary>
        /// Takes the same Item structure as invoiceItem, but sends it under command 201 rather than
        /// 301.
        /// </summary>
        public int addItem(Lorrerio.NFPDrv.Item item, int flag)
        {
            var ptrParam = Marshal.AllocHGlobal(Marshal.SizeOf(item));
            Marshal.StructureToPtr(item, ptrParam, false);
            var rc = Lorrerio.NFPDrv.Api.ndrv_ioctrl(201, ptrParam, Marshal.SizeOf(item), flag);
            Marshal.FreeHGlobal(ptrParam);
            return rc;
        }

        public int endWithoutPaymentsMethod(Lorrerio.NFPDrv.EndReceipt endReceipt, int flag)
        {
            var ptrParam = Marshal.AllocHGlobal(Marshal.SizeOf(endReceipt));
            Marshal.StructureToPtr(endReceipt, ptrParam, false);
            // EndReceipt is also the argument of endInvoiceWithOptions, which sends it under
            // command 306 instead of 202.
            var rc = Lorrerio.NFPDrv.Api.ndrv_ioctrl(202, ptrParam, Marshal.SizeOf(endReceipt), flag);
            Marshal.FreeHGlobal(ptrParam);
            return rc;
        }

        public int endWithPaymentsMethod1(Lorrerio.NFPDrv.EndReceiptWithPaymentMethods1 endReceipt, int flag)
        {
            var ptrParam = Marshal.AllocHGlobal(Marshal.SizeOf(endReceipt));
            Marshal.StructureToPtr(endReceipt, ptrParam, false);
            // EndReceiptWithPaymentMethods1 is reused by endInvoiceWithOptionsPaymentMethods under
            // command 307.
            var rc = Lorrerio.NFPDrv.Api.ndrv_ioctrl(211, ptrParam, Marshal.SizeOf(endReceipt), flag);
            Marshal.FreeHGlobal(ptrParam);
            return rc;
        }

        public int endReceiptWithPaymentsMethod2(Lorrerio.NFPDrv.EndReceiptWithPaymentMethods2 endReceipt, int flag)
        {
            var ptrParam = Marshal.AllocHGlobal(Marshal.SizeOf(endReceipt));
            Marshal.StructureToPtr(endReceipt, ptrParam, false);
            // The second payment-methods structure goes out under 213, separate from the 211 used
            // for the first variant.
            var rc = Lorrerio.NFPDrv.Api.ndrv_ioctrl(213, ptrParam, Marshal.SizeOf(endReceipt), flag);
            Marshal.FreeHGlobal(ptrParam);
            return rc;
        }

        public int abort(Lorrerio.NFPDrv.AbortTransaction abort, int flag)
        {
            var ptrParam = Marshal.AllocHGlobal(Marshal.SizeOf(abort));
            Marshal.StructureToPtr(abort, ptrParam, false);
            // The parameter shadows the method name inside the body, so abort here always refers
            // to the AbortTransaction value.
            var rc = Lorrerio.NFPDrv.Api.ndrv_ioctrl(203, ptrParam, Marshal.SizeOf(abort), flag);
            Marshal.FreeHGlobal(ptrParam);
            return rc;
        }

        public int addDiscountToTransaction(Lorrerio.NFPDrv.DiscountOrMarkupToTransaction discount, int flag)
        {
            var ptrParam = Marshal.AllocHGlobal(Marshal.SizeOf(discount));
            Marshal.StructureToPtr(discount, ptrParam, false);
            // The three discount methods differ only in structure type and command code: 204 for
            // the transaction, 205 for the PTU variant and 206 for the subtotal.
            var rc = Lorrerio.NFPDrv.Api.ndrv_ioctrl(204, ptrParam, Marshal.SizeOf(discount), flag);
            Marshal.FreeHGlobal(ptrParam);
            return rc;
        }

        public int addDiscountToPTU(Lorrerio.NFPDrv.DiscountOrMarkupToPTU discount, int flag)
        {
            var ptrParam = Marshal.AllocHGlobal(Marshal.SizeOf(discount));
            Marshal.StructureToPtr(discount, ptrParam, false);
            var rc = Lorrerio.NFPDrv.Api.ndrv_ioctrl(205, ptrParam, Marshal.SizeOf(discount), flag);
            Marshal.FreeHGlobal(ptrParam);
            return rc;
        }

        public int addDiscountToSubtotal(Lorrerio.NFPDrv.DiscountOrMarkupToSubtotal discount, int flag)
        {
            var ptrParam = Marshal.AllocHGlobal(Marshal.SizeOf(discount));
            Marshal.StructureToPtr(discount, ptrParam, false);
            var rc = Lorrerio.NFPDrv.Api.ndrv_ioctrl(206, ptrParam, Marshal.SizeOf(discount), flag);
            Marshal.FreeHGlobal(ptrParam);
            return rc;
        }

        public int addBailInReceiptLine(Lorrerio.NFPDrv.BailInReceiptLine bail, int flag)
        {
            var ptrParam = Marshal.AllocHGlobal(Marshal.SizeOf(bail));
            Marshal.StructureToPtr(bail, ptrParam, false);
            // The bail methods use command codes 207 to 210, plus 217 for this receipt-line form.
            var rc = Lorrerio.NFPDrv.Api.ndrv_ioctrl(217, ptrParam, Marshal.SizeOf(bail), flag);
            Marshal.FreeHGlobal(ptrParam);
            return rc;
        }

        public int addBailIn(Lorrerio.NFPDrv.BailIn bail, int flag)
        {
            var ptrParam = Marshal.AllocHGlobal(Marshal.SizeOf(bail));
            Marshal.StructureToPtr(bail, ptrParam, false);
            var rc = Lorrerio.NFPDrv.Api.ndrv_ioctrl(207, ptrParam, Marshal.SizeOf(bail), flag);
            Marshal.FreeHGlobal(ptrParam);
            return rc;
        }

        public int addBailOut(Lorrerio.NFPDrv.BailOut bail, int flag)
        {
            var ptrParam = Marshal.AllocHGlobal(Marshal.SizeOf(bail));
            Marshal.StructureToPtr(bail, ptrParam, false);
            var rc = Lorrerio.NFPDrv.Api.ndrv_ioctrl(209, ptrParam, Marshal.SizeOf(bail), flag);
            Marshal.FreeHGlobal(ptrParam);
            return rc;
        }

        public int addBailInStorno(Lorrerio.NFPDrv.BailInStorno bail, int flag)
        {
            var ptrParam = Marshal.AllocHGlobal(Marshal.SizeOf(bail));
            Marshal.StructureToPtr(bail, ptrParam, false);
            var rc = Lorrerio.NFPDrv.Api.ndrv_ioctrl(208, ptrParam, Marshal.SizeOf(bail), flag);
            Marshal.FreeHGlobal(ptrParam);
            return rc;
        }

        public int addBailOutStorno(Lorrerio.NFPDrv.BailOutStorno bail, int flag)
        {
            var ptrParam = Marshal.AllocHGlobal(Marshal.SizeOf(bail));
            Marshal.StructureToPtr(bail, ptrParam, false);
            var rc = Lorrerio.NFPDrv.Api.ndrv_ioctrl(210, ptrParam, Marshal.SizeOf(bail), flag);
            Marshal.FreeHGlobal(ptrParam);
            return rc;
        }

        public int addPayment(Lorrerio.NFPDrv.Payment payment,int flag)
        {
            var ptrParam = Marshal.AllocHGlobal(Marshal.SizeOf(payment));
            Marshal.StructureToPtr(payment, ptrParam, false);

            // The payment structure is sent under command 212, the same pattern as the other
            // receipt commands.
            var rc = Lorrerio.NFPDrv.Api.ndrv_ioctrl(212, ptrParam, Marshal.SizeOf(payment), flag);
            Marshal.FreeHGlobal(ptrParam);
            return rc;
        }

        public int prepayment(Lorrerio.NFPDrv.Prepayment prepayment,int flag)
        {
            var ptrParam = Marshal.AllocHGlobal(Marshal.SizeOf(prepayment));
            Marshal.StructureToPtr(prepayment, ptrParam, false);

            // The prepayment structure is sent under command 216.
            var rc = Lorrerio.NFPDrv.Api.ndrv_ioctrl(216, ptrParam, Marshal.SizeOf(prepayment), flag);
            Marshal.FreeHGlobal(ptrParam);
            return rc;
        }

        //invoices

        public int startInvoice(Lorrerio.NFPDrv.StartInvoice start,int flag)
        {
            var ptrParam = Marshal.AllocHGlobal(Marshal.SizeOf(start));
            Marshal.StructureToPtr(start, ptrParam, false);

            // Invoice commands in this class use codes in the 300 range.
            var rc = Lorrerio.NFPDrv.Api.ndrv_ioctrl(300, ptrParam, Marshal.SizeOf(start), flag);
            Marshal.FreeHGlobal(ptrParam);
            return rc;
        }

        public int invoiceItem(Lorrerio.NFPDrv.Item item, int flag)
        {
            var ptrParam = Marshal.AllocHGlobal(Marshal.SizeOf(item));
            Marshal.StructureToPtr(item, ptrParam, false);
            var rc = Lorrerio.NFPDrv.Api.ndrv_ioctrl(301, ptrParam, Marshal.SizeOf(item), flag);
            Marshal.FreeHGlobal(ptrParam);
            return rc;
        }

        public int invoiceOptions(Lorrerio.NFPDrv.InvoiceOptions options, int flag)
        {
            var ptrParam = Marshal.AllocHGlobal(Marshal.SizeOf(options));
            Marshal.StructureToPtr(options, ptrParam, false);
            // Options are sent under 303, a higher code than endInvoice's 302.
            var rc = Lorrerio.NFPDrv.Api.ndrv_ioctrl(303, ptrParam, Marshal.SizeOf(options), flag);
            Marshal.FreeHGlobal(ptrParam);
            return rc;
        }


        public int endInvoice(Lorrerio.NFPDrv.EndInvoice end, int flag)
        {
            var ptrParam = Marshal.AllocHGlobal(Marshal.SizeOf(end));
            Marshal.StructureToPtr(end, ptrParam, false);
            var rc = Lorrerio.NFPDrv.Api.ndrv_ioctrl(302, ptrParam, Marshal.SizeOf(end), flag);
            Marshal.FreeHGlobal(ptrParam);
            return rc;
        }

        //Invoices with printing options

        public int endInvoiceWithOptions(Lorrerio.NFPDrv.EndReceipt endReceipt, int flag)
        {
            var ptrParam = Marshal.AllocHGlobal(Marshal.SizeOf(endReceipt));
            Marshal.StructureToPtr(endReceipt, ptrParam, false);
            // Takes the receipt's EndReceipt structure, so the invoice and receipt endings share
            // one layout and differ only in command code.
            var rc = Lorrerio.NFPDrv.Api.ndrv_ioctrl(306, ptrParam, Marshal.SizeOf(endReceipt), flag);
            Marshal.FreeHGlobal(ptrParam);
            return rc;
        }

        public int endInvoiceWithOptionsPaymentMethods(Lorrerio.NFPDrv.EndReceiptWithPaymentMethods1 endReceipt, int flag)
        {
            var ptrParam = Marshal.AllocHGlobal(Marshal.SizeOf(endReceipt));
            Marshal.StructureToPtr(endReceipt, ptrParam, false);
            var rc = Lorrerio.NFPDrv.Api.ndrv_ioctrl(307, ptrParam, Marshal.SizeOf(endReceipt), flag);
            Marshal.FreeHGlobal(ptrParam);
            return rc;
        }
        
        public int openDrawer(int flag)
        {
            // No structure is needed, so a null pointer and zero length are passed, with only the
            // flag forwarded.
            return Lorrerio.NFPDrv.Api.ndrv_ioctrl(400, IntPtr.Zero, 0, flag);
        }

        public int displayControl(Lorrerio.NFPDrv.DisplayCONTROL display, int flag)
        {
            var ptrParam = Marshal.AllocHGlobal(Marshal.SizeOf(display));
            Marshal.StructureToPtr(display, ptrParam, false);
            // The display structure is sent under command 401.
            var rc = Lorrerio.NFPDrv.Api.ndrv_ioctrl(401, ptrParam, Marshal.SizeOf(display), flag);
            Marshal.FreeHGlobal(ptrParam);
            return rc;
        }

        public int cashierLogin(Lorrerio.NFPDrv.Cashier cashier,int flag)
        {
            var ptrParam = Marshal.AllocHGlobal(Marshal.SizeOf(cashier));
            Marshal.StructureToPtr(cashier, ptrParam, false);
            // Login and logoff take the same Cashier structure and differ only in command, 500 and
            // 501.
            var rc = Lorrerio.NFPDrv.Api.ndrv_ioctrl(500, ptrParam, Marshal.SizeOf(cashier), flag);
            Marshal.FreeHGlobal(ptrParam);
            return rc;
        }

        public int cashierLogoff(Lorrerio.NFPDrv.Cashier cashier, int flag)
        {
            var ptrParam = Marshal.AllocHGlobal(Marshal.SizeOf(cashier));
            Marshal.StructureToPtr(cashier, ptrParam, false);
            var rc = Lorrerio.NFPDrv.Api.ndrv_ioctrl(501, ptrParam, Marshal.SizeOf(cashier), flag);
            Marshal.FreeHGlobal(ptrParam);
            return rc;
        }

        public int dailyReport(Lorrerio.NFPDrv.DailyReport report, int flag) 
        {
            var ptrParam = Marshal.AllocHGlobal(Marshal.SizeOf(report));
            Marshal.StructureToPtr(report, ptrParam, false);
            // Reports in this class use codes in the 100 range; the daily report is sent under
            // 100.
            var rc = Lorrerio.NFPDrv.Api.ndrv_ioctrl(100, ptrParam, Marshal.SizeOf(report), flag);
            Marshal.FreeHGlobal(ptrParam);
            return rc;
        }

        public int periodicReportByDate(Lorrerio.NFPDrv.PeriodicReport report, int flag) 
        {
            var ptrParam = Marshal.AllocHGlobal(Marshal.SizeOf(report));
            Marshal.StructureToPtr(report, ptrParam, false);
            // By-date and by-number reports take the same PeriodicReport structure and differ only
            // in command, 103 and 104.
            var rc = Lorrerio.NFPDrv.Api.ndrv_ioctrl(103, ptrParam, Marshal.SizeOf(report), flag);
            Marshal.FreeHGlobal(ptrParam);
            return rc;
        }

        public int periodicReportByNumber(Lorrerio.NFPDrv.PeriodicReport report, int flag) 
        {
            var ptrParam = Marshal.AllocHGlobal(Marshal.SizeOf(report));
            Marshal.StructureToPtr(report, ptrParam, false);
            var rc = Lorrerio.NFPDrv.Api.ndrv_ioctrl(104, ptrParam, Marshal.SizeOf(report), flag);
            Marshal.FreeHGlobal(ptrParam);
            return rc;
        }

        public int checkDLE(ref Lorrerio.NFPDrv.DLEStatus dle)
        {
            // The current dle is copied into the buffer first, so the driver starts from the
            // caller's values rather than from uninitialised memory.
            var ptrParam = Marshal.AllocHGlobal(Marshal.SizeOf(dle));
            Marshal.StructureToPtr(dle, ptrParam, false);

            // The result of this bufferless command 2 is ignored; only command 3 decides what the
            // method returns.
            Lorrerio.NFPDrv.Api.ndrv_ioctrl(2, IntPtr.Zero, 0, 0);

            var rc = Lorrerio.NFPDrv.Api.ndrv_ioctrl(3, ptrParam, 1, 0);
            // dle is replaced only on success; any nonzero driver code leaves it as passed and is
            // reported as -1.
            if (rc == 0)
                dle = (Lorrerio.NFPDrv.DLEStatus)Marshal.PtrToStructure(ptrParam, typeof(Lorrerio.NFPDrv.DLEStatus));
            Marshal.FreeHGlobal(ptrParam);
            return rc == 0 ? 0 : -1;
        }

        public int checkDLE2(ref Lorrerio.NFPDrv.DLE2Status dle2)
        {
            var ptrParam = Marshal.AllocHGlobal(Marshal.SizeOf(dle2));
            Marshal.StructureToPtr(dle2, ptrParam, false);

            Lorrerio.NFPDrv.Api.ndrv_ioctrl(30, IntPtr.Zero, 0, 0);
            // Unlike checkDLE, this read passes the full structure size as the length.
            var rc = Lorrerio.NFPDrv.Api.ndrv_ioctrl(31, ptrParam, Marshal.SizeOf(dle2), 0);
            if (rc == 0)
                dle2 = (Lorrerio.NFPDrv.DLE2Status)Marshal.PtrToStructure(ptrParam, typeof(Lorrerio.NFPDrv.DLE2Status));
            Marshal.FreeHGlobal(ptrParam);
            return rc == 0 ? 0 : -1;
        }

        public int checkENQ(ref Lorrerio.NFPDrv.ENQStatus enq)
        {
            var ptrParam = Marshal.AllocHGlobal(Marshal.SizeOf(enq));
            Marshal.StructureToPtr(enq, ptrParam, false);

            // Command 4 prepares the query and its result is discarded; command 5 fills the buffer
            // that is copied back on success.
            Lorrerio.NFPDrv.Api.ndrv_ioctrl(4, IntPtr.Zero, 0, 0);
            var rc = Lorrerio.NFPDrv.Api.ndrv_ioctrl(5, ptrParam, 1, 0);
            if (rc == 0)
                enq = (Lorrerio.NFPDrv.ENQStatus)Marshal.PtrToStructure(ptrParam, typeof(Lorrerio.NFPDrv.ENQStatus));
            Marshal.FreeHGlobal(ptrParam);
            return rc == 0 ? 0 : -1;
        }
        
        public int checkStatus(ref Lorrerio.NFPDrv.ReadSTATUS status,int totalizersMode)
        {
            // Three commands run in order. Command 25 sends a TotalizersMode holding
            // totalizersMode, and its buffer is freed before the next step. Command 26 carries no
            // buffer. Command 27 fills a new buffer.
            Lorrerio.NFPDrv.TotalizersMode totalizers = new Lorrerio.NFPDrv.TotalizersMode();
            totalizers.mode = totalizersMode;
            var ptrParam = Marshal.AllocHGlobal(Marshal.SizeOf(totalizers));
            Marshal.StructureToPtr(totalizers, ptrParam, false);
            Lorrerio.NFPDrv.Api.ndrv_ioctrl(25, ptrParam, Marshal.SizeOf(totalizers), 0);
            Marshal.FreeHGlobal(ptrParam);

            Lorrerio.NFPDrv.Api.ndrv_ioctrl(26, IntPtr.Zero, 0, 0);

            // This buffer is not pre-filled from status, so status changes only when command 27
            // returns 0 and its contents are copied back.
            var ptrParam2 = Marshal.AllocHGlobal(Marshal.SizeOf(status));
            var rc = Lorrerio.NFPDrv.Api.ndrv_ioctrl(27, ptrParam2, Marshal.SizeOf(status), 0);
            if (rc == 0)
                status = (Lorrerio.NFPDrv.ReadSTATUS)Marshal.PtrToStructure(ptrParam2, typeof(Lorrerio.NFPDrv.ReadSTATUS));
            Marshal.FreeHGlobal(ptrParam2);
            // Only command 27's code reaches the caller; the codes from 25 and 26 are not
            // examined.
            return rc == 0 ? 0 : -1;
        }

        public int checkStatusP(ref Lorrerio.NFPDrv.ReadSTATUS status)
        {
            // Same two-step read as checkStatus, but with commands 8 and 9 and no totalizers mode
            // sent first.
            Lorrerio.NFPDrv.Api.ndrv_ioctrl(8, IntPtr.Zero, 0, 0);

            var ptrParam = Marshal.AllocHGlobal(Marshal.SizeOf(status));
            var rc = Lorrerio.NFPDrv.Api.ndrv_ioctrl(9, ptrParam, Marshal.SizeOf(status), 0);
            if (rc == 0)
                status = (Lorrerio.NFPDrv.ReadSTATUS)Marshal.PtrToStructure(ptrParam, typeof(Lorrerio.NFPDrv.ReadSTATUS));
            Marshal.FreeHGlobal(ptrParam);
            return rc == 0 ? 0 : -1;
        }

        public int readRepositoryInfo(ref Lorrerio.NFPDrv.RepositoryINFO info)
        {
            // Command 20 prepares the query, and command 21 fills a buffer that is not pre-filled
            // from info.
            Lorrerio.NFPDrv.Api.ndrv_ioctrl(20, IntPtr.Zero, 0, 0);
            var ptrParam = Marshal.AllocHGlobal(Marshal.SizeOf(info));
            var rc = Lorrerio.NFPDrv.Api.ndrv_ioctrl(21, ptrParam, Marshal.SizeOf(info), 0);
            if (rc == 0)
                info = (Lorrerio.NFPDrv.RepositoryINFO)Marshal.PtrToStructure(ptrParam, typeof(Lorrerio.NFPDrv.RepositoryINFO));
            Marshal.FreeHGlobal(ptrParam);
            return rc == 0 ? 0 : -1;
        }

        public int cashIn(Lorrerio.NFPDrv.CashInOut cash, int flag)
        {
            var ptrParam = Marshal.AllocHGlobal(Marshal.SizeOf(cash));
            Marshal.StructureToPtr(cash, ptrParam, false);
            // Cash in and cash out take the same CashInOut structure and differ only in command,
            // 112 and 113.
            var rc = Lorrerio.NFPDrv.Api.ndrv_ioctrl(112, ptrParam, Marshal.SizeOf(cash), flag);
            Marshal.FreeHGlobal(ptrParam);
            return rc;
        }

        public int cashOut(Lorrerio.NFPDrv.CashInOut cash, int flag)
        {
            var ptrParam = Marshal.AllocHGlobal(Marshal.SizeOf(cash));
            Marshal.StructureToPtr(cash, ptrParam, false);
            var rc = Lorrerio.NFPDrv.Api.ndrv_ioctrl(113, ptrParam, Marshal.SizeOf(cash), flag);
            Marshal.FreeHGlobal(ptrParam);
            return rc;
        }

        public int startNonfiscalPrintout(Lorrerio.NFPDrv.NonFiscalPrintout printout, int flag)
        {
            var ptrParam = Marshal.AllocHGlobal(Marshal.SizeOf(printout));
            Marshal.StructureToPtr(printout, ptrParam, false);
            // The start, line and end of a non-fiscal printout all take the same NonFiscalPrintout
            // structure and use commands 600, 601 and 602.
            var rc = Lorrerio.NFPDrv.Api.ndrv_ioctrl(600, ptrParam, Marshal.SizeOf(printout), flag);
            Marshal.FreeHGlobal(ptrParam);
            return rc;
        }

        public int addLineNonfiscalPrintout(Lorrerio.NFPDrv.NonFiscalPrintout printout, int flag)
        {
            var ptrParam = Marshal.AllocHGlobal(Marshal.SizeOf(printout));
            Marshal.StructureToPtr(printout, ptrParam, false);
            var rc = Lorrerio.NFPDrv.Api.ndrv_ioctrl(601, ptrParam, Marshal.SizeOf(printout), flag);
            Marshal.FreeHGlobal(ptrParam);
            return rc;
        }

        public int endNonfiscalPrintout(Lorrerio.NFPDrv.NonFiscalPrintout printout, int flag)
        {
            var ptrParam = Marshal.AllocHGlobal(Marshal.SizeOf(printout));
            Marshal.StructureToPtr(printout, ptrParam, false);
            var rc = Lorrerio.NFPDrv.Api.ndrv_ioctrl(602, ptrParam, Marshal.SizeOf(printout), flag);
            Marshal.FreeHGlobal(ptrParam);
            return rc;
        }

        public int endPrint(Lorrerio.NFPDrv.PrintEnd end, int flag)
        {
            var ptrParam = Marshal.AllocHGlobal(Marshal.SizeOf(end));
            Marshal.StructureToPtr(end, ptrParam, false);
            // The PrintEnd structure is sent under command 700.
            var rc = Lorrerio.NFPDrv.Api.ndrv_ioctrl(700, ptrParam, Marshal.SizeOf(end), flag);
            Marshal.FreeHGlobal(ptrParam);
            return rc;
        }

        public int changeReportWithPaymentsReport2(Lorrerio.NFPDrv.ChangeReport2 change, int flag)
        {
            var ptrParam = Marshal.AllocHGlobal(Marshal.SizeOf(change));
            Marshal.StructureToPtr(change, ptrParam, false);
            // The ChangeReport2 structure is sent under command 111.
            var rc = Lorrerio.NFPDrv.Api.ndrv_ioctrl(111, ptrParam, Marshal.SizeOf(change), flag);
            Marshal.FreeHGlobal(ptrParam);
            return rc;
        }

        public int printoutFromPM(Lorrerio.NFPDrv.PrintoutFromPM printout, int flag)
        {
            var ptrParam = Marshal.AllocHGlobal(Marshal.SizeOf(printout));
            Marshal.StructureToPtr(printout, ptrParam, false);
            // The PrintoutFromPM structure is sent under command 109.
            var rc = Lorrerio.NFPDrv.Api.ndrv_ioctrl(109, ptrParam, Marshal.SizeOf(printout), flag);
            Marshal.FreeHGlobal(ptrParam);
            return rc;
        }

        //fiscal memory
        public int reportOfEntriesInFMBytDate(Lorrerio.NFPDrv.FiscalMemory fiscal, int flag)
        {
            var ptrParam = Marshal.AllocHGlobal(Marshal.SizeOf(fiscal));
            Marshal.StructureToPtr(fiscal, ptrParam, false);
            // Fiscal memory reports by date and by number take the same FiscalMemory structure and
            // use commands 105 and 106.
            var rc = Lorrerio.NFPDrv.Api.ndrv_ioctrl(105, ptrParam, Marshal.SizeOf(fiscal), flag);
            Marshal.FreeHGlobal(ptrParam);
            return rc;
        }

        public int reportOfEntriesInFMByNr(Lorrerio.NFPDrv.FiscalMemory fiscal, int flag)
        {
            var ptrParam = Marshal.AllocHGlobal(Marshal.SizeOf(fiscal));
            Marshal.StructureToPtr(fiscal, ptrParam, false);
            var rc = Lorrerio.NFPDrv.Api.ndrv_ioctrl(106, ptrParam, Marshal.SizeOf(fiscal), flag);
            Marshal.FreeHGlobal(ptrParam);
            return rc;
        }

        public int printourDataJPK(Lorrerio.NFPDrv.JPK jpk, int flag)
        {
            var ptrParam = Marshal.AllocHGlobal(Marshal.SizeOf(jpk));
            Marshal.StructureToPtr(jpk, ptrParam, false);
            // The JPK structure is sent under command 110.
            var rc = Lorrerio.NFPDrv.Api.ndrv_ioctrl(110, ptrParam, Marshal.SizeOf(jpk), flag);
            Marshal.FreeHGlobal(ptrParam);
            return rc;
        }

        //receipt and invoice completness information

        public int receiptComplete(Lorrerio.NFPDrv.ReceiptComplete receipt, int flag)
        {
            var ptrParam = Marshal.AllocHGlobal(Marshal.SizeOf(receipt));
            Marshal.StructureToPtr(receipt, ptrParam, false);
            // Completeness information is sent under 214 for receipts and 304 for invoices.
            var rc = Lorrerio.NFPDrv.Api.ndrv_ioctrl(214, ptrParam, Marshal.SizeOf(receipt), flag);
            Marshal.FreeHGlobal(ptrParam);
            return rc;
        }

        public int invoiceComplete(Lorrerio.NFPDrv.InvoiceComplete invoice, int flag)
        {
            var ptrParam = Marshal.AllocHGlobal(Marshal.SizeOf(invoice));
            Marshal.StructureToPtr(invoice, ptrParam, false);
            var rc = Lorrerio.NFPDrv.Api.ndrv_ioctrl(304, ptrParam, Marshal.SizeOf(invoice), flag);
            Marshal.FreeHGlobal(ptrParam);
            return rc;
        }

        public int setErrorsControl(ref Lorrerio.NFPDrv.ErrorsControl control, int flag)
        {
            var ptrParam = Marshal.AllocHGlobal(Marshal.SizeOf(control));
            Marshal.StructureToPtr(control, ptrParam, false);

            // Command 402 applies the settings; for modes other than 2 or 3 its code is the one
            // returned, and control is left unchanged.
            int rc = Lorrerio.NFPDrv.Api.ndrv_ioctrl(402, ptrParam, Marshal.SizeOf(control), flag);

            // In modes 2 and 3 the same buffer is passed to command 403. control is overwritten
            // from the buffer whatever 403 returns, and 403's code replaces 402's.
            if ((control.mode == 2)||(control.mode == 3))
            {
                rc = Lorrerio.NFPDrv.Api.ndrv_ioctrl(403, ptrParam, Marshal.SizeOf(control), 0);
                control = (Lorrerio.NFPDrv.ErrorsControl)Marshal.PtrToStructure(ptrParam, typeof(Lorrerio.NFPDrv.ErrorsControl));
            }
            Marshal.FreeHGlobal(ptrParam);
            return rc;
        }

        public int getLastError(ref Lorrerio.NFPDrv.ReadERROR error)
        {
            var ptrParam = Marshal.AllocHGlobal(Marshal.SizeOf(error));
            Marshal.StructureToPtr(error, ptrParam, false);
            // Command 10 prepares the read and its result is discarded; command 11 fills the
            // buffer, which is copied back into error only on success.
            Lorrerio.NFPDrv.Api.ndrv_ioctrl(10, IntPtr.Zero, 0, 0);
            var rc = Lorrerio.NFPDrv.Api.ndrv_ioctrl(11, ptrParam, Marshal.SizeOf(error), 0);
            if (rc == 0)
                error = (Lorrerio.NFPDrv.ReadERROR)Marshal.PtrToStructure(ptrParam, typeof(Lorrerio.NFPDrv.ReadERROR));
            Marshal.FreeHGlobal(ptrParam);
            return rc == 0 ? 0 : -1;
        }

        public int programBMP(Lorrerio.NFPDrv.IMG img)
        {
            //inicjalizacja
            var ptrParam = Marshal.AllocHGlobal(Marshal.SizeOf(img));
            // The same buffer holding img is passed to commands 33, 34, 35 and 36 in that order,
            // and none of their return codes is checked.
            Marshal.StructureToPtr(img, ptrParam, false);
            Lorrerio.NFPDrv.Api.ndrv_ioctrl(33, ptrParam, Marshal.SizeOf(img), 0);
            Lorrerio.NFPDrv.Api.ndrv_ioctrl(34, ptrParam, Marshal.SizeOf(img), 0);
            Lorrerio.NFPDrv.Api.ndrv_ioctrl(35, ptrParam, Marshal.SizeOf(img), 0);
            Lorrerio.NFPDrv.Api.ndrv_ioctrl(36, ptrParam, Marshal.SizeOf(img), 0);

            //zapisanie obrazka
            Lorrerio.NFPDrv.IMG copy = new Lorrerio.NFPDrv.IMG();
            // Only bmpPath is carried over; every other field of copy keeps what the parameterless
            // construction gives it.
            copy.bmpPath = img.bmpPath;

            var ptrParamCopy = Marshal.AllocHGlobal(Marshal.SizeOf(copy));
            Marshal.StructureToPtr(copy, ptrParamCopy, false);
            // After command 37 the buffer is read back into copy, so its crc reflects whatever the
            // driver wrote there.
            Lorrerio.NFPDrv.Api.ndrv_ioctrl(37, ptrParamCopy, Marshal.SizeOf(copy), 0);
            copy = (Lorrerio.NFPDrv.IMG)Marshal.PtrToStructure(ptrParamCopy, typeof(Lorrerio.NFPDrv.IMG));
            Marshal.FreeHGlobal(ptrParamCopy);
            // Both buffers are released only after the read-back, because PtrToStructure needs
            // ptrParamCopy to be valid.
            Marshal.FreeHGlobal(ptrParam);

            // The method's only result is this comparison: 0 when the crc read back equals img.crc
            // and -1 otherwise, whatever the individual commands returned.
            if (copy.crc != img.crc)
                return -1;
            else
                return 0;
        }
    }
}
