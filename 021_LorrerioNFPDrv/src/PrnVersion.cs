/*
 * Device name and version buffers of 100 and 10 characters, each holding one character fewer
 * because of the terminator.
 */
using System;
using System.Runtime.InteropServices;

namespace Lorrerio.NFPDrv
{
    [StructLayout(LayoutKind.Sequential)]
    public struct PrnVersion
    {
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 100)]

        public String DeviceName;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 10)]
        public String DeviceVersion;

    };
}
