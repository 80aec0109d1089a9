/*
 * Serial connection settings: a port name of up to 9 characters, line parameters, read and write
 * timeouts, flow control, a Thread value and mTimeout, all Int32 after the name, in marshalled
 * order.
 */
using System;
using System.Runtime.InteropServices;

namespace Lorrerio.NFPDrv
{
    [StructLayout(LayoutKind.Sequential)]
    public struct SerialPortParameters
    {
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 10)]
        public String com_name;

        public Int32 BaudRate;
        public Int32 ByteSize;
        public Int32 StopBits;
        public Int32 Parity;

        public Int32 ReadTimeout;
        public Int32 WriteTimeout;

        public Int32 FlowControl;

        public Int32 Thread;
        public Int32 mTimeout;
    };
}
