/*
 * Declares managed mirrors of native structures for a whole receipt and a whole invoice, and the
 * cdecl entry points exported by NFPDrv.dll. The two structs rely on C#'s default sequential
 * layout plus fixed-size inline arrays, so each needs setting called before a value is copied into
 * unmanaged memory. No extern here takes a struct or a string directly: every buffer crosses as an
 * IntPtr. Api.ID holds command codes in numbered blocks (1 onward, then 100, 200, 300, 400, 500,
 * 600, 700) beside general result and flag values.
 */
namespace Lorrerio.NFPDrv
{
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Field order defines the native layout, since a C# struct is sequential by default;
    /// inserting, removing or reordering fields shifts every later offset the native side reads.
    /// </summary>
    public struct ReceiptComplete
    {
        public int fEnd;
        public int bailInCount;
        public int bailOutCount;
        /// <summary>
        /// The item array's length stays fixed at 200 whatever it holds, so how many slots carry
        /// data cannot be read from the array itself; the same holds for the other fixed arrays
        /// below.
        /// </summary>
        public int itemCount;
        public int nonFicalPrintoutCount;
        public int discountSubtotalPos;
        public StartReceipt startReceipt;
        /// <summary>
        /// ByValArray with SizeConst embeds the array inline, so 200 Item values sit directly in
        /// the struct's native image rather than a pointer to them.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 200)]
        public Item[] item;
        public EndReceipt endReceipt;
        public EndReceiptWithPaymentMethods1 endReceipt1;
        public EndReceiptWithPaymentMethods2 endReceipt2;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 200)]
        public NonFiscalPrintout[] nonFiscalPrintout;
        public PrintEnd printEnd;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 100)]
        public BailIn[] bailIn;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 100)]
        public BailOut[] bailOut;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public DiscountOrMarkupToTransaction[] discountOrMarkupToTransaction;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 7)]
        public DiscountOrMarkupToPTU[] discountOrMarkupToPTU;
        public DiscountOrMarkupToSubtotal discountOrMarkupToSubtotal;
        public Payment payment;

        /// <summary>
        /// Allocates each fixed array at exactly its SizeConst length, matching the inline blocks
        /// declared above, so these sizes must be kept in step with the attributes. Because this is
        /// a struct, the call has to be made on the variable that will be marshaled: calling it on
        /// a copy leaves the original's arrays null.
        /// </summary>
        public void setting()
        {
            item = new Item[200];
            nonFiscalPrintout = new NonFiscalPrintout[200];
            bailIn = new BailIn[100];
            bailOut = new BailOut[100];
            discountOrMarkupToTransaction = new DiscountOrMarkupToTransaction[2];
            discountOrMarkupToPTU = new DiscountOrMarkupToPTU[7];
        }
    }

    public struct InvoiceComplete
    {
        public int fInvoiceOptions;
        public int itemCount;
        public StartInvoice startInvoice;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 200)]
        public Item[] item;
        public EndInvoice endInvoice;
        public EndReceipt endInvoiceWOpt;
        public InvoiceOptions invoiceOptions;

        /// <summary>
        /// Same rule as ReceiptComplete.setting; only item needs allocating, as it is the one array
        /// field here.
        /// </summary>
        public void setting()
        {
            item = new Item[200];
        }
    }

    public class Api
    {
        /// <summary>
        /// NFLAGS_ values are single bits (1, 2, 4), so combining them with | gives distinct
        /// values, e.g. 1 | 4 = 5. They share numbers with command codes (1 is also
        /// NDRV_DRV_VERSION, 4 also NDRV_SEND_ENQ_REQ), so a raw int only has meaning with the
        /// argument it is passed in.
        /// </summary>
        public enum ID
        {
            NDRV_OK = 0,
            NDRV_ERROR = -1,
            NFLAGS_CHECK_STATUS = 1,
            NFLAGS_CHECK_LAST_ERROR = 2,
            NFLAGS_CASH_CONTROL = 4,
            /// <summary>
            /// Unassigned members count up from the previous one, so this block runs from 1 to 37,
            /// ending at NDRV_CALC_IMG_CRC.
            /// </summary>
            NDRV_DRV_VERSION = 1,
            NDRV_SEND_DLE_REQ,
            NDRV_READ_DLE,
            NDRV_SEND_ENQ_REQ,
            NDRV_READ_ENQ,
            NDRV_PRN_VERSION,
            NDRV_READ_PRN_VERSION,
            NDRV_STATUS,
            NDRV_READ_STATUS,
            NDRV_LAST_ERROR,
            NDRV_READ_LAST_ERROR,
            NDRV_DEVICE_TIME,
            NDRV_READ_DEVICE_TIME,
            NDRV_COMMUNICATION_PORT,
            NDRV_READ_COMMUNICATION_PORT,
            NDRV_PM_INFO,
            NDRV_READ_PM_INFO,
            NDRV_PROCESS_LOG_INFO,
            NDRV_READ_PROCESS_LOG_INFO,
            NDRV_REPOSITORY_INFO,
            NDRV_READ_REPOSITORY_INFO,
            NDRV_SET_DATE,
            NDRV_SET_PTU,
            NDRV_AUTO_SET_PTU,
            NDRV_SET_TOTALIZERS_MODE,
            NDRV_CURRENT_TRANSACTION_STATUS,
            NDRV_READ_CURRENT_TRANSACTION_STATUS,
            NDRV_SEND_PACKET,
            NDRV_READ_PACKET,
            NDRV_SEND_DLE2,
            NDRV_READ_DLE2,
            NDRV_CHECK_STATUS,
            NDRV_SEND_IMG_CLEAR,
            NDRV_SEND_IMG,
            NDRV_SEND_IMG_CRC,
            NDRV_READ_IMG_CRC,
            NDRV_CALC_IMG_CRC,
            NDRV_RUN_DAILY_REPORT = 100,
            NDRV_CHANGE_REPORTWITHOUT_PAYMENTS,
            NDRV_CHANGE_REPORTWITH_PAYMENTS,
            NDRV_PERIODIC_REPORT_BY_DATE,
            NDRV_PERIODIC_REPORT_BY_NR,
            NDRV_REPORT_OF_ENTRIES_IN_FM_BY_DATE,
            NDRV_REPORT_OF_ENTRIES_IN_FM_BY_NR,
            NDRV_SERVICE_REVIEW_REPORT,
            NDRV_CASH_STATE,
            NDRV_PRINTOUT_FROM_PM,
            NDRV_PRINTOUT_DATA_JPK,
            NDRV_CHANGE_REPORTWITH_PAYMENTS2,
            NDRV_CASHIN,
            NDRV_CASHOUT,
            NDRV_RCP_START = 200,
            NDRV_RCP_ITEM,
            NDRV_RCP_END,
            NDRV_ABORT,
            NDRV_RCP_DISCOUNT,
            NDRV_RCP_DISCOUNTPTU,
            NDRV_RCP_DISCOUNTSUB,
            NDRV_RCP_BAILIN,
            NDRV_RCP_BAILINST,
            NDRV_RCP_BAILOUT,
            NDRV_RCP_BAILOUTST,
            NDRV_RCP_END1,
            NDRV_RCP_PAYMENT,
            NDRV_RCP_END2,
            NDRV_RCP_COMPLETE,
            NDRV_COMPLETE_CHECK,
            NDRV_PREPAYMENT,
            /// <summary>
            /// Implicit numbering would already give 217 after NDRV_PREPAYMENT at 216, so the
            /// explicit value changes nothing.
            /// </summary>
            NDRV_RCP_BAIL = 217,
            NDRV_INV_START = 300,
            NDRV_INV_ITEM,
            NDRV_INV_END,
            NDRV_INV_OPTIONS,
            NDRV_INV_COMPLETE,
            /// <summary>
            /// The explicit 306 skips 305, which no member uses; NDRV_INV_ENDWO_PAYMENT_METHOD
            /// becomes 307.
            /// </summary>
            NDRV_INV_ENDWO = 306,
            NDRV_INV_ENDWO_PAYMENT_METHOD,
            NDRV_OPEN_DRAVER = 400,
            NDRV_DISPLAY_STRING,
            NDRV_ERRORS_CONTROL,
            NDRV_READ_ERRORS_CONTROL,
            NDRV_DISPLAY_STRING2,
            NDRV_CASHIER_LOGIN = 500,
            NDRV_CASHIER_LOGOFF,
            NDRV_CASHIER_STATE,
            NDRV_READ_CASHIER_STATE,
            NDRV_NONFISCAL_PRINTOUT_OPEN = 600,
            NDRV_NONFISCAL_PRINTOUT_LINE,
            NDRV_NONFISCAL_PRINTOUT_CLOSE,
            NDRV_PRINT_END = 700
        }
        
        [DllImport("NFPDrv.dll", CallingConvention=CallingConvention.Cdecl)]
        public static extern int ndrv_init(int devType);
        
        /// <summary>
        /// CharSet.Ansi only converts string parameters, so with an IntPtr it changes nothing; the
        /// caller must build the native text itself, for example with Marshal.StringToHGlobalAnsi.
        /// </summary>
        [DllImport("NFPDrv.dll", CharSet=CharSet.Ansi, CallingConvention=CallingConvention.Cdecl)]
        public static extern int ndrv_enable_log(IntPtr dir);
        
        [DllImport("NFPDrv.dll", CallingConvention=CallingConvention.Cdecl)]
        public static extern int ndrv_disable_log();
        
        /// <summary>
        /// len travels alongside msg as an explicit count.
        /// </summary>
        [DllImport("NFPDrv.dll", CharSet=CharSet.Ansi, CallingConvention=CallingConvention.Cdecl)]
        public static extern int ndrv_log_msg(IntPtr msg, int len);
        
        [DllImport("NFPDrv.dll", CallingConvention=CallingConvention.Cdecl)]
        public static extern int ndrv_auto_test();
        
        /// <summary>
        /// No size accompanies version, so the buffer passed must already be large enough for
        /// whatever the library writes.
        /// </summary>
        [DllImport("NFPDrv.dll", CallingConvention=CallingConvention.Cdecl)]
        public static extern int ndrv_drv_version(IntPtr version);
        
        [DllImport("NFPDrv.dll", CallingConvention=CallingConvention.Cdecl)]
        public static extern int ndrv_prn_version(IntPtr version);
        
        [DllImport("NFPDrv.dll", CharSet=CharSet.Ansi, CallingConvention=CallingConvention.Cdecl)]
        public static extern int ndrv_open_serial(IntPtr name, int baudrate, int thread);
        
        [DllImport("NFPDrv.dll", CallingConvention=CallingConvention.Cdecl)]
        public static extern int ndrv_open_serial_ex(IntPtr param);
        
        [DllImport("NFPDrv.dll", CallingConvention=CallingConvention.Cdecl)]
        public static extern int ndrv_open_tcpip(IntPtr host, int port);
        
        [DllImport("NFPDrv.dll", CallingConvention=CallingConvention.Cdecl)]
        public static extern int ndrv_open_tcpip_ex(IntPtr param);
        
        [DllImport("NFPDrv.dll", CallingConvention=CallingConvention.Cdecl)]
        public static extern int ndrv_close();
        
        /// <summary>
        /// data and len describe one unmanaged buffer, and an Api.ID value needs an explicit int
        /// cast to be passed as id, since C# enums do not convert implicitly.
        /// </summary>
        [DllImport("NFPDrv.dll", CallingConvention=CallingConvention.Cdecl)]
        public static extern int ndrv_ioctrl(int id, IntPtr data, int len, int flags);
        
        /// <summary>
        /// As with the version calls, lastError is passed with no capacity, so the buffer must be
        /// sized in advance.
        /// </summary>
        [DllImport("NFPDrv.dll", CallingConvention=CallingConvention.Cdecl)]
        public static extern int ndrv_get_last_error(IntPtr lastError);
    }
}
