/*
 * Holds status as a flat run of Int32 fields: error, flags, reset number, date, seven ptu values,
 * a receipt amount, seven totalizers and cash. These are followed by a unique number buffer of up
 * to 14 characters.
 */
using System;
using System.Runtime.InteropServices;

namespace Lorrerio.NFPDrv
{
    [StructLayout(LayoutKind.Sequential)]
    public struct ReadSTATUS
    {
        public Int32 lastError;
        public Int32 fiscal;
        public Int32 transaction;
        public Int32 transactionOK;
        public Int32 resetNumber;
        public Int32 Year;
        public Int32 Month;
        public Int32 Day;
        /// <summary>
        /// The seven ptu and seven totalizer fields are separate Int32 slots, and each letter must
        /// keep its position for the marshalled offsets to stay valid.
        /// </summary>
        public Int32 ptuA;
        public Int32 ptuB;
        public Int32 ptuC;
        public Int32 ptuD;
        public Int32 ptuE;
        public Int32 ptuF;
        public Int32 ptuG;
        public Int32 receiptAmount;
        public Int32 totalizerA;
        public Int32 totalizerB;
        public Int32 totalizerC;
        public Int32 totalizerD;
        public Int32 totalizerE;
        public Int32 totalizerF;
        public Int32 totalizerG;
        public Int32 cash;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 15)]
        public String uniqueNumber;

    };
}
