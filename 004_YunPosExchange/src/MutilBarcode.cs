/*
 * MutilBarData runs from offset 4 to 53. Three padding bytes follow, so MutilBarType sits at 56
 * and the struct is 60 bytes. Initialize sizes the array.
 */
using System;
using System.Runtime.InteropServices;

namespace YunPosExchange
{
    public struct MutilBarcode
    {
        [MarshalAs(UnmanagedType.I4)]
        public Int32 MutilBarFunc;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 49)]
        public byte[] MutilBarData;
        [MarshalAs(UnmanagedType.I4)]
        public Int32 MutilBarType;
        public void Initialize()
        {
            MutilBarData = new byte[49];
        }
    }
}
