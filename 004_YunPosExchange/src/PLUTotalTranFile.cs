/*
 * Mirrors one native transaction total record: integers for PLU, prices, weight, quantity, date,
 * time and scale, plus fixed byte arrays for trace code, item code and item name. A default
 * instance has null arrays, and Initialize gives each one its declared length.
 */
using System;
using System.Runtime.InteropServices;

namespace YunPosExchange
{
    public struct PLUTotalTranFile
    {
        [MarshalAs(UnmanagedType.I4)]
        public Int32 RecordNo;
        [MarshalAs(UnmanagedType.I4)]
        public Int32 PLUNo;
        [MarshalAs(UnmanagedType.I4)]
        public Int32 UPrice;
        [MarshalAs(UnmanagedType.I4)]
        public Int32 Weight;
        [MarshalAs(UnmanagedType.I4)]
        public Int32 QTY;
        [MarshalAs(UnmanagedType.I4)]
        public Int32 TPrice;
        [MarshalAs(UnmanagedType.I4)]
        public Int32 Date;
        [MarshalAs(UnmanagedType.I4)]
        public Int32 Time;
        /// <summary>
        /// Eight integers end at offset 32, so TraceCode's 9 bytes end at 41. Default packing adds
        /// three bytes, so Reserve starts at 44. ItemCode then starts at 60 and ItemName ends at
        /// 124, the record size.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 9)]
        public byte[] TraceCode;
        [MarshalAs(UnmanagedType.I4)]
        public Int32 Reserve;
        [MarshalAs(UnmanagedType.I4)]
        public Int32 ScaleNo;
        [MarshalAs(UnmanagedType.I4)]
        public Int32 BPrice;
        [MarshalAs(UnmanagedType.I4)]
        public Int32 APrice;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 14)]
        public byte[] ItemCode;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 50)]
        public byte[] ItemName;

        public void Initialize()
        {
            TraceCode = new byte[9];
            ItemCode = new byte[14];
            ItemName = new byte[50];
        }
    }
}
