/*
 * Declares two value types that pass data to native code by value. Their fields sit in declaration
 * order, with fixed-size text buffers stored inline.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace Lorrerio.NFPDrv
{
    /// <summary>
    /// C# structs use sequential layout by default, so field order and types set the native
    /// offsets; moving or retyping a field shifts every field after it.
    /// </summary>
    public struct EndReceipt
    {
        public int action;
        public int discount;
        public int numberOfLines;
        public int discountType;
        /// <summary>
        /// ByValTStr with SizeConst 33 reserves 33 characters inline, one of them for the
        /// terminating null, so at most 32 characters are sent.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 33)] public string cashierName;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 41)] public string line1;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 41)] public string line2;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 41)] public string line3;
        public Int64 value;
        public Int64 total;
        public Int64 discountValue;
    }

    /// <summary>
    /// Its native counterpart must match this exact interleaving of int, Int64 and text fields.
    /// </summary>
    public struct EndReceiptWithPaymentMethods1
    {
        public int DiscountType;

        public int fCash;
        public int fCard;
        public int fCheque;
        public int fBon;
        public int fContainerIn;
        public int fContainerOut;
        public int fRest;

        public Int64 sum;
        public Int64 discount;
        public Int64 cash;
        public Int64 card;
        public Int64 cheque;
        public Int64 bon;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 41)] public string line1;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 41)] public string line2;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 41)] public string line3;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 41)] public string line4;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 41)] public string line5;
        /// <summary>
        /// These 17-character buffers hold at most 16 characters each.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 17)] public string cardName;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 17)] public string chequeName;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 17)] public string bonName;
        public Int64 containerIn;
        public Int64 containerOut;
        public Int64 rest;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 33)] public string casheirName;
    }
}
