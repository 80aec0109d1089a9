/*
 * Describes a report request by begin and end dates, a type, a cashier, a cash number and a
 * begin-to-end number range, all marshalled in field order.
 */
using System;
using System.Runtime.InteropServices;

namespace Lorrerio.NFPDrv
{
    [StructLayout(LayoutKind.Sequential)]
    public struct PeriodicReport
    {
        /// <summary>
        /// Each date part keeps at most two characters before the terminator; a longer value is
        /// cut.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 3)]
        public String beginYear;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 3)]
        public String beginMonth;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 3)]
        public String beginDay;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 3)]
        public String endYear;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 3)]
        public String endMonth;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 3)]
        public String endDay;
        public Int32 type;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 33)]
        public String cashier;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 9)]
        public String cashNumber;
        /// <summary>
        /// beginNr and endNr are strings of up to 10 characters, not integers.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 11)]
        public String beginNr;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 11)]
        public String endNr;
    };
}
