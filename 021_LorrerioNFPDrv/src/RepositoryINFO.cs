/*
 * Holds two date strings and two Int32 counters. It is the one struct here that names CharSet.Ansi
 * explicitly, and each date buffer is 25 characters wide with 24 usable.
 */
using System;
using System.Runtime.InteropServices;

namespace Lorrerio.NFPDrv
{
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct RepositoryINFO
    {
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 25)]
        public String LastShipmentDate;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 25)]
        public String LastCorrectShipmentDate;

        public Int32 JPKAmount;
        public Int32 LastSendJPK;
    }
}
