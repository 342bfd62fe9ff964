/*
 * ItemCode's 10 bytes are padded by two, so BarCodeType sits at 12 and BarRightData at 16, for 20
 * bytes in all.
 */
using System;
using System.Runtime.InteropServices;

namespace YunPosExchange
{
    public struct SM_EANData
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
        public byte[] ItemCode;
        [MarshalAs(UnmanagedType.I4)]
        public Int32 BarCodeType;
        [MarshalAs(UnmanagedType.I4)]
        public Int32 BarRightData;

        public void Initializa()
        {
            ItemCode = new byte[10];
        }
    }
}
