/*
 * An action code with an item name, a single-character ptu and two Int64 amounts, laid out
 * sequentially.
 */
using System;
using System.Runtime.InteropServices;

namespace Lorrerio.NFPDrv
{
    [StructLayout(LayoutKind.Sequential)]
    public struct Prepayment
    {
        public Int32 action;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 61)]
        public String itemName;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 2)]
        public String ptu;
        /// <summary>
        /// Padding may come before this Int64 to reach 8-byte alignment.
        /// </summary>
        public Int64 value;
        public Int64 extra;

    };
}
