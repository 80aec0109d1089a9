/*
 * Opening data for an invoice: Int32 layout and copy settings, eight 61-character header lines,
 * then NIP, payment, party name and system number buffers, in marshalled order.
 */
using System;
using System.Runtime.InteropServices;

namespace Lorrerio.NFPDrv
{
    [StructLayout(LayoutKind.Sequential)]
    public struct StartInvoice
    {
        public Int32 numberOfLinesReceiverData;
        public Int32 originalAndCpy;
        public Int32 additionalCopy;
        public Int32 invoiceNumber;
        public Int32 upperMargin;
        public Int32 sign;
        public Int32 symbolPL;
        /// <summary>
        /// Each line reserves 61 characters with 60 usable, so the eight lines take 8 × 61 = 488
        /// characters of the layout regardless of their content.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 61)]
        public String line1;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 61)]
        public String line2;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 61)]
        public String line3;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 61)]
        public String line4;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 61)]
        public String line5;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 61)]
        public String line6;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 61)]
        public String line7;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 61)]
        public String line8;
        /// <summary>
        /// NIP keeps at most 14 characters once the terminator is reserved.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 15)]
        public String NIP;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 18)]
        public String paymentDate;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 21)]
        public String paymentMethod;
        /// <summary>
        /// receiverName, senderName and buyerName are 28 characters wide here, while buyerName in
        /// InvoiceOptions is 257, so a name that fits there can be cut here.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 28)]
        public String receiverName;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 28)]
        public String senderName;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 31)]
        public String systemNumber;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 28)]
        public String buyerName;
    }
}
