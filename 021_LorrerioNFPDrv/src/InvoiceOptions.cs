/*
 * Collects invoice printout options as a sequential struct. Its field order and buffer sizes
 * define the marshalled layout, and anything reading those bytes depends on them, so fields must
 * not be reordered or resized alone.
 */
using System;
using System.Runtime.InteropServices;

namespace Lorrerio.NFPDrv
{
    [StructLayout(LayoutKind.Sequential)]
    public struct InvoiceOptions
    {
        public Int32 additionalCopies;
        public Int32 buyerNameOption;
        public Int32 sellerNameOption;
        public Int32 isPaid;
        /// <summary>
        /// SizeConst 3 leaves room for two characters plus the terminator, so a four-digit year
        /// keeps only its first two digits. The month and day buffers below have the same limit.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 3)]
        public String saleDateYear;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 3)]
        public String saleDateMonth;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 3)]
        public String saleDateDay;
        public Int32 printoutSummaryOption;
        public Int32 printoutOption2;
        public Int32 buyerIDType;
        public Int32 printoutOption3;
        public Int32 isReceiver;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 17)]
        public String paymentDeadline;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 21)]
        public String paymentMethod;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 27)]
        public String customer;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 27)]
        public String issuing;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 30)]
        public String paid;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 31)]
        public String systemNumber;
        /// <summary>
        /// The largest buffer here is 513 characters wide, of which 512 can be used before the null
        /// terminator.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 513)]
        public String additionalInfo;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 257)]
        public String buyerName;

    };
}
