/*
 * Image record laid out in declaration order for marshalling; bmpPath holds at most 255 characters
 * before its terminator.
 */
using System;
using System.Runtime.InteropServices;

namespace Lorrerio.NFPDrv
{
    [StructLayout(LayoutKind.Sequential)]
    public struct IMG
    {
        public Int32 imgId;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)] 
        public String bmpPath;
        public Int32 totalLen;

        /// <summary>
        /// crc reserves 5 characters, so only 4 are usable.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 5)]
        public String crc;

    };
}
