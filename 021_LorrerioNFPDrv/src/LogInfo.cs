/*
 * Holds one log record as a status code followed by fixed-size text buffers for start and end
 * dates, level, module, data and packet id.
 */
using System;
using System.Runtime.InteropServices;

namespace Lorrerio.NFPDrv
{
    [StructLayout(LayoutKind.Sequential)]
    public struct LogInfo
    {
        public Int32 status;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 30)]
        public String startDate;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 30)]
        public String endDate;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 15)]
        public String logLevel;
        /// <summary>
        /// This attribute still applies to the field after the blank line, so module keeps up to 14
        /// characters.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 15)]

        public String module;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1024)]

        public String data;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 5)]
        public String packetID;

    };
}
