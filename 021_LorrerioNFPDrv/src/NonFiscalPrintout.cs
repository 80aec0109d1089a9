/*
 * Describes a printout as Int32 number and format flags, eight main line buffers, three additional
 * line buffers and a system number. Every line buffer is 49 characters wide and holds 48
 * characters before the terminator.
 */
using System;
using System.Runtime.InteropServices;

namespace Lorrerio.NFPDrv
{
    [StructLayout(LayoutKind.Sequential)]
    public struct NonFiscalPrintout
    {
        public Int32 printOutNumber;
        public Int32 headerNumber;
        public Int32 lineNumber;
        public Int32 printOutOption;
        public Int32 textBoldFormat;
        public Int32 textInversFormat;
        public Int32 font;
        public Int32 textCenterFormat;
        public Int32 fontAtributes;
        /// <summary>
        /// Each line buffer takes its full 49 characters in the marshalled layout even when the
        /// string is shorter, so the eight main lines reserve 8 × 49 = 392 characters.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 49)]
        public String line1;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 49)]
        public String line2;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 49)]
        public String line3;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 49)]
        public String line4;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 49)]
        public String line5;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 49)]
        public String line6;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 49)]
        public String line7;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 49)]
        public String line8;
        /// <summary>
        /// Its offset depends on every buffer above it, so changing any SizeConst above shifts this
        /// field and all fields after it.
        /// </summary>
        public Int32 isSystemNumber;
        public Int32 additionalLineNumber;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 49)]
        public String additionalLine1;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 49)]
        public String additionalLine2;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 49)]
        public String additionalLine3;
        /// <summary>
        /// Only 17 characters wide, with 16 usable, unlike the 31-character systemNumber in the
        /// invoice structs.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 17)]
        public String systemNumber;
    }
}
