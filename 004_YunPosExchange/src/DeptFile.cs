/*
 * Lays out one department record for native marshalling: RecordNo at offset 0, RecSize at 4, a
 * 16-byte Name from 8 to 24 and CodeType at 24, for 28 bytes in all. Initialize sizes Name to
 * match.
 */
using System;
using System.Runtime.InteropServices;

namespace YunPosExchange
{
    public struct DeptFile
    {
        [MarshalAs(UnmanagedType.I4)]
        public Int32 RecordNo;

        [MarshalAs(UnmanagedType.I4)]
        public Int32 RecSize;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public byte[] Name;
        [MarshalAs(UnmanagedType.I4)]
        public Int32 CodeType;

        public void Initialize()
        {
            Name = new byte[16];
        }
    }
}
