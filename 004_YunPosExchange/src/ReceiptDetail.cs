/*
 * Mirrors one native receipt line as a fixed run of four-byte integers with byte arrays at set
 * points. It covers item identity, a price at each discount and tax stage, traceability origins,
 * three payment entries and item codes. Field order is the native layout, so the Dummy and Reserve
 * fields hold positions: removing one shifts every later offset.
 */
using System;
using System.Runtime.InteropServices;

namespace YunPosExchange
{
    public struct ReceiptDetail
    {
        [MarshalAs(UnmanagedType.I4)]
        public Int32 RecordNo;

        [MarshalAs(UnmanagedType.I4)]
        public Int32 RecordSize;

        [MarshalAs(UnmanagedType.I4)]
        public Int32 ItemStatus;

        [MarshalAs(UnmanagedType.I4)]
        public Int32 PluNo;

        [MarshalAs(UnmanagedType.I4)]
        public Int32 MG;
        [MarshalAs(UnmanagedType.I4)]
        public Int32 QTY;

        [MarshalAs(UnmanagedType.I4)]
        public Int32 Weight;
        /// <summary>
        /// Uprice through ItPriceAFTTLRD are consecutive integer price stages. This struct applies
        /// no scale to them.
        /// </summary>
        [MarshalAs(UnmanagedType.I4)]
        public Int32 Uprice;
        [MarshalAs(UnmanagedType.I4)]
        public Int32 UpriceAfDisc;
        [MarshalAs(UnmanagedType.I4)]
        public Int32 UPDiscAmt;
        [MarshalAs(UnmanagedType.I4)]
        public Int32 NPrice;
        [MarshalAs(UnmanagedType.I4)]
        public Int32 ActPrice;
        [MarshalAs(UnmanagedType.I4)]
        public Int32 PriceAfDiscTax;
        [MarshalAs(UnmanagedType.I4)]
        public Int32 PriceAfSTTLDisc;
        [MarshalAs(UnmanagedType.I4)]
        public Int32 PriceAfUPOV;
        [MarshalAs(UnmanagedType.I4)]
        public Int32 TTLPriceDiscAmt;
        [MarshalAs(UnmanagedType.I4)]
        public Int32 ItPriceAFTTLRD;
        [MarshalAs(UnmanagedType.I4)]
        public Int32 TaxRtNo;
        [MarshalAs(UnmanagedType.I4)]
        public Int32 Dummy1;
        [MarshalAs(UnmanagedType.I4)]
        public Int32 TaxRt;
        [MarshalAs(UnmanagedType.I4)]
        public Int32 TaxVal;
        [MarshalAs(UnmanagedType.I4)]
        public Int32 TaxValAfSTTLDisc;
        [MarshalAs(UnmanagedType.I4)]
        public Int32 SPPriceNo;
        [MarshalAs(UnmanagedType.I4)]
        public Int32 Dummy2;
        [MarshalAs(UnmanagedType.I4)]
        public Int32 ScaleNo;
        [MarshalAs(UnmanagedType.I4)]
        public Int32 Dummy3;
        [MarshalAs(UnmanagedType.I4)]
        public Int32 ValOfPoint1;
        [MarshalAs(UnmanagedType.I4)]
        public Int32 PriceOfPoint1;
        [MarshalAs(UnmanagedType.I4)]
        public Int32 ValOfPoint2;
        [MarshalAs(UnmanagedType.I4)]
        public Int32 PriceOfPoint2;
        [MarshalAs(UnmanagedType.I4)]
        public Int32 TareVal;
        [MarshalAs(UnmanagedType.I4)]
        public Int32 StPointDiscStat;
        [MarshalAs(UnmanagedType.I4)]
        public Int32 MarkdStat;
        [MarshalAs(UnmanagedType.I4)]
        public Int32 SaleDate;
        [MarshalAs(UnmanagedType.I4)]
        public Int32 SaleTime;
        [MarshalAs(UnmanagedType.I4)]
        public Int32 PublicFreeWT;
        [MarshalAs(UnmanagedType.I4)]
        public Int32 PublicBonus;
        [MarshalAs(UnmanagedType.I4)]
        public Int32 PublicFreeQTY;
        [MarshalAs(UnmanagedType.I4)]
        public Int32 BornCountry;
        [MarshalAs(UnmanagedType.I4)]
        public Int32 FatCountry;
        [MarshalAs(UnmanagedType.I4)]
        public Int32 SlaugHouse;
        [MarshalAs(UnmanagedType.I4)]
        public Int32 SlaugCountry;
        [MarshalAs(UnmanagedType.I4)]
        public Int32 CutHall;
        [MarshalAs(UnmanagedType.I4)]
        public Int32 CutCountry;
        [MarshalAs(UnmanagedType.I4)]
        public Int32 ReferDate;
        [MarshalAs(UnmanagedType.I4)]
        public Int32 OriginCountry;
        /// <summary>
        /// Every field before this is a four-byte integer, and ReferCode's 20 bytes are a multiple
        /// of four. So ReferType starts aligned with no padding.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
        public byte[] ReferCode;
        [MarshalAs(UnmanagedType.I4)]
        public Int32 ReferType;
        [MarshalAs(UnmanagedType.I4)]
        public Int32 ReferSet;
        [MarshalAs(UnmanagedType.I4)]
        public Int32 PayTTLNo;
        [MarshalAs(UnmanagedType.I4)]
        public Int32 Dummy4;
        /// <summary>
        /// The three payment groups repeat the same five fields: number, quantity, amount, euro
        /// amount and a reserve.
        /// </summary>
        [MarshalAs(UnmanagedType.I4)]
        public Int32 PayNo1;
        [MarshalAs(UnmanagedType.I4)]
        public Int32 PayQTY1;
        [MarshalAs(UnmanagedType.I4)]
        public Int32 PayAmt1;
        [MarshalAs(UnmanagedType.I4)]
        public Int32 PayAMtEuro1;
        [MarshalAs(UnmanagedType.I4)]
        public Int32 Reserve1;
        [MarshalAs(UnmanagedType.I4)]
        public Int32 PayNo2;
        [MarshalAs(UnmanagedType.I4)]
        public Int32 PayQTY2;
        [MarshalAs(UnmanagedType.I4)]
        public Int32 PayAmt2;
        [MarshalAs(UnmanagedType.I4)]
        public Int32 PayAMtEuro2;
        [MarshalAs(UnmanagedType.I4)]
        public Int32 Reserve2;
        [MarshalAs(UnmanagedType.I4)]
        public Int32 PayNo3;
        [MarshalAs(UnmanagedType.I4)]
        public Int32 PayQTY3;
        [MarshalAs(UnmanagedType.I4)]
        public Int32 PayAmt3;
        [MarshalAs(UnmanagedType.I4)]
        public Int32 PayAMtEuro3;
        [MarshalAs(UnmanagedType.I4)]
        public Int32 Reserve3;
        /// <summary>
        /// Gtin is 14 bytes, so default packing adds two bytes and Kind begins on the next
        /// four-byte boundary.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 14)]
        public byte[] Gtin;
        [MarshalAs(UnmanagedType.I4)]
        public Int32 Kind;
        [MarshalAs(UnmanagedType.I4)]
        public Int32 Category;
        [MarshalAs(UnmanagedType.I4)]
        public Int32 Breed;
        /// <summary>
        /// LotNo and ContactRef together take 30 + 10 = 40 bytes, a multiple of four, so EatDate
        /// lands aligned.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 30)]
        public byte[] LotNo;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
        public byte[] ContactRef;
        [MarshalAs(UnmanagedType.I4)]
        public Int32 EatDate;

        [MarshalAs(UnmanagedType.I4)]
        public Int32 TraceWT;
        [MarshalAs(UnmanagedType.I4)]
        public Int32 TraceID;
        [MarshalAs(UnmanagedType.I4)]
        public Int32 PriceBfDisc;
        /// <summary>
        /// ItemCode's 14 bytes leave two padding bytes before IPAddrTail. ItemName's 50 bytes leave
        /// two before SellDate, and PluEan's 14 leave two before ScalePtNo.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 14)]
        public byte[] ItemCode;
        [MarshalAs(UnmanagedType.I4)]
        public Int32 IPAddrTail;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 50)]
        public byte[] ItemName;
        [MarshalAs(UnmanagedType.I4)]
        public Int32 SellDate;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 14)]
        public byte[] PluEan;
        [MarshalAs(UnmanagedType.I4)]
        public Int32 ScalePtNo;
        [MarshalAs(UnmanagedType.I4)]
        public Int32 Dummy5;
        [MarshalAs(UnmanagedType.I4)]
        public Int32 ClerkNo;

        /// <summary>
        /// 初始化数组
        /// </summary>
        public void Initialize()
        {
            // Seven arrays, each sized to its SizeConst in field order: 20, 14, 30, 10, 14, 50 and
            // 14 bytes.
            ReferCode = new byte[20];
            Gtin = new byte[14];
            LotNo = new byte[30];
            ContactRef = new byte[10];
            ItemCode = new byte[14];
            ItemName = new byte[50];
            PluEan = new byte[14];
        }
    }
}
