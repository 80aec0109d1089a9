/*
 * Carries state, range, document type and identifier settings as a sequential struct; rangeFrom
 * and rangeTo each keep up to 19 characters.
 */
using System;
using System.Runtime.InteropServices;

namespace Lorrerio.NFPDrv
{
    [StructLayout(LayoutKind.Sequential)]
    public struct JPK
    {
        public Int32 state;
        public Int32 rangeType;
        public Int32 documentType;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 20)]
        public String rangeFrom;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 20)]
        public String rangeTo;
        /// <summary>
        /// Default packing may insert padding before this Int64 to reach an 8-byte boundary.
        /// </summary>
        public Int64 jpkID;
        public Int32 isIDZ;

        public Int32 value;
        public Int32 reportNr;
        public Int32 receiptNr;
    };
}
