/*
 * Receipt opening data: a line count, three 200-character text lines, a symbolPL flag and an id of
 * up to 13 characters.
 */
using System;
using System.Runtime.InteropServices;

namespace Lorrerio.NFPDrv
{
    [StructLayout(LayoutKind.Sequential)]
    public struct StartReceipt
    {
        /// <summary>
        /// numberOfLines is stored separately from the three line buffers below it.
        /// </summary>
        public Int32 numberOfLines;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 200)]
        public String line1;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 200)]
        public String line2;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 200)]
        public String line3;
        public Int32 symbolPL;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 14)]
        public String id;
    };
}
