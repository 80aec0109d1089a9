/*
 * Name and version buffers of 100 and 10 characters, the same widths as PrnVersion, with 99 and 9
 * characters usable.
 */
using System;
using System.Runtime.InteropServices;

namespace Lorrerio.NFPDrv
{
    [StructLayout(LayoutKind.Sequential)]
    public struct VersionInfo
    {
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 100)]
        public String name;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 10)]
        public String version;

    };
}
