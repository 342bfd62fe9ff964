/*
 * One text block: a font-size integer at offset 0 and 100 text bytes from offset 4, for 104 bytes.
 * Initialize allocates the text bytes.
 */
using System;
using System.Runtime.InteropServices;

namespace YunPosExchange
{
    public struct SM_ASCII_TXT
    {
        [MarshalAs(UnmanagedType.I4)]
        public Int32 TwsFontSize;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 100)]
        public byte[] TxtValue;

        public void Initialize()
        {
            TxtValue = new byte[100];
        }
    }
}
