/*
 * Describes one sale line as a sequential struct that mixes Int32 flags, fixed string buffers and
 * Int64 amounts, in marshalled order.
 */
using System;
using System.Runtime.InteropServices;

namespace Lorrerio.NFPDrv
{
    [StructLayout(LayoutKind.Sequential)]
    public struct Item
    {
        public Int32 numberOfLine;
        public Int32 discountType;
        public Int32 discountDescription;
        public Int32 fItemDescription;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 61)]
        public String name;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
        public String plu;
        /// <summary>
        /// Int64 fields align to 8 bytes under default packing, so padding may sit between the
        /// string buffers above and this field.
        /// </summary>
        public Int64 quantity;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 11)]
        public String qtty;
        /// <summary>
        /// Holds a single character before the terminator.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 2)]
        public String ptu;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 20)]
        public String unit;
        public Int64 price;
        public Int64 brutto;
        public Int64 discount;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 41)]
        public String discountName;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 200)]
        public String itemDescription;

    };
}
