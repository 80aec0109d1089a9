/*
 * Holds a single serviceman name of at most 15 characters.
 */
using System;
using System.Runtime.InteropServices;

namespace Lorrerio.NFPDrv
{
    [StructLayout(LayoutKind.Sequential)]
    public struct ServiceReveiw
    {
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
        public String serviceman;
    }
}
