/*
 * One payment entry: action, method, an Int64 value and a name of up to 24 characters, in
 * marshalled order.
 */
using System;
using System.Runtime.InteropServices;

namespace Lorrerio.NFPDrv
{
    [StructLayout(LayoutKind.Sequential)]
    public struct Payment
    {
        public Int32 action;
        public Int32 paymentMethod;
        public Int64 value;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 25)]
        public String name;

    };
}
