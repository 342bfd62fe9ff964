/*
 * Lays out one record for native marshalling: three integers take 12 bytes, Name covers 12 to 28
 * and TaxRateNo sits at 28, for 32 bytes in all. Initialize gives Name its 16 bytes.
 */
using System;
using System.Runtime.InteropServices;

namespace YunPosExchange
{
    public struct MGFile
    {
        [MarshalAs(UnmanagedType.I4)]
        public Int32 RecordNo;
        [MarshalAs(UnmanagedType.I4)]
        public Int32 RecSize;
        [MarshalAs(UnmanagedType.I4)]
        public Int32 LnDeptNo;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public byte[] Name;
        [MarshalAs(UnmanagedType.I4)]
        public Int32 TaxRateNo;

        public void Initialize()
        {
            Name = new byte[16];
        }
    }
}
