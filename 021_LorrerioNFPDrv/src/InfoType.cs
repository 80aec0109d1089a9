/*
 * Wraps a single Int32 selector in a sequential struct for marshalling.
 */
using System;
using System.Runtime.InteropServices;

namespace Lorrerio.NFPDrv
{
    [StructLayout(LayoutKind.Sequential)]
    public struct InfoType
    {
        public Int32 infoType;

    };
}
