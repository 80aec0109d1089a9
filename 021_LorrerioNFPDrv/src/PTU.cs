/*
 * Holds a rate count, a cash number, a cashier and seven Int32 fields A to G. These are followed
 * by a date and time split into separate Int32 parts and a mode.
 */
using System;
using System.Runtime.InteropServices;

namespace Lorrerio.NFPDrv
{
    [StructLayout(LayoutKind.Sequential)]
    public struct PTU
    {
        public Int32 numberOfRates;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 10)]
        public String cashNumber;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 35)]
        public String cashier;
        /// <summary>
        /// A through G are consecutive Int32 slots, so their order fixes where each one lands in
        /// the marshalled layout.
        /// </summary>
        public Int32 A;
        public Int32 B;
        public Int32 C;
        public Int32 D;
        public Int32 E;
        public Int32 F;
        public Int32 G;
        public Int32 year;
        public Int32 month;
        public Int32 day;
        public Int32 hour;
        public Int32 minute;
        public Int32 second;
        public Int32 mode;

    };
}
