/*
 * Sequential struct that pairs a number and a label with an Int64 identifier and three Int32
 * counters.
 */
using System;
using System.Runtime.InteropServices;

namespace Lorrerio.NFPDrv
{
    [StructLayout(LayoutKind.Sequential)]
    public struct PM
    {
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 6)]
        public String PMNumber;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 25)]
        public String PMlable;
        /// <summary>
        /// Default packing may pad before this Int64 so that it starts on an 8-byte boundary.
        /// </summary>
        public Int64 JPKID;
        public Int32 firstDRNumber;
        public Int32 usedSpaceAmount;
        public Int32 freeSpaceAmount;

    };
}
