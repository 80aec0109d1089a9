/*
 * Selects a printout by type, filter and a from-to range; each range bound is a string of up to 19
 * characters.
 */
using System;
using System.Runtime.InteropServices;

namespace Lorrerio.NFPDrv
{
    [StructLayout(LayoutKind.Sequential)]
    public struct PrintoutFromPM
    {
        public Int32 type;
        public Int32 printoutFilter;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 20)]
        public String rangeFrom;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 20)]
        public String rangeTo;
    };
}
