/*
 * Wraps a single Int32 mode in a sequential struct.
 */
using System;
using System.Runtime.InteropServices;

namespace Lorrerio.NFPDrv
{
    [StructLayout(LayoutKind.Sequential)]
    public struct TotalizersMode
    {
        public Int32 mode;

    };
}
