/*
 * Wraps a single Int32 end flag in a sequential struct.
 */
using System;
using System.Runtime.InteropServices;

namespace Lorrerio.NFPDrv
{
    [StructLayout(LayoutKind.Sequential)]
    public struct PrintEnd
    {
        public Int32 end;

    };
}
