/*
 * Pairs a state code with a report number for marshalling.
 */
using System;
using System.Runtime.InteropServices;

namespace Lorrerio.NFPDrv
{
    [StructLayout(LayoutKind.Sequential)]
    public struct ProtectedMemory
    {
        public Int32 state;
        public Int32 reportNr;

    };
}
