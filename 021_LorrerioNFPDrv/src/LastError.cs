/*
 * Groups device and driver error codes with 100-character descriptions and three nested status
 * structs, in field order.
 */
using System;
using System.Runtime.InteropServices;

namespace Lorrerio.NFPDrv
{
    [StructLayout(LayoutKind.Sequential)]
    public struct LastError
    {
        public Int32 errorCodeFromDevice;
        public Int32 errorCodeFromDriver;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 100)]
        public String errorDescriptionDevice;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 100)]
        public String errorDescriptionDriver;
        /// <summary>
        /// The nested structs are laid out inline, so changes to their layouts change this struct's
        /// size and offsets.
        /// </summary>
        public DLEStatus dle;
        public DLE2Status dle2;
        public ENQStatus enq;

    };
}
