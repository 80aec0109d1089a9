/*
 * Network connection settings: a host of up to 127 characters, an Int32 port and mTimeout.
 */
using System;
using System.Runtime.InteropServices;

namespace Lorrerio.NFPDrv
{
    [StructLayout(LayoutKind.Sequential)]
    public struct TCPIPPortParameters
    {
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
        public String host;
        public Int32 port;
        public Int32 mTimeout;
    };
}
