/*
 * Mirrors a native PLU record. Integer settings come first, then nested structs for EAN data, a
 * multi-barcode and a discount, then fixed arrays of text blocks for commodity, ingredient and
 * special-message lines. Field order sets the native layout, so moving or resizing any field
 * changes every offset after it. Initialize must fill the nested arrays before the record is
 * marshalled.
 */
using System.Runtime.InteropServices;

namespace YunPosExchange
{
    public struct PluFIle
    {
        [MarshalAs(UnmanagedType.I4)]
        public int PLUNo;
        [MarshalAs(UnmanagedType.I4)]
        public int WeightUnit;
        [MarshalAs(UnmanagedType.I4)]
        public int UPriceOverride;
        [MarshalAs(UnmanagedType.I4)]
        public int UPrice;
        [MarshalAs(UnmanagedType.I4)]
        public int LabelFormat1;
        [MarshalAs(UnmanagedType.I4)]
        public int LabelFormat2;
        [MarshalAs(UnmanagedType.I4)]
        public int BarFormat;
        [MarshalAs(UnmanagedType.I4)]
        public int EANFlags;
        [MarshalAs(UnmanagedType.Struct)]
        public SM_EANData EAN_Data;
        [MarshalAs(UnmanagedType.I4)]
        public int MG;
        [MarshalAs(UnmanagedType.I4)]
        public int SBDate;
        [MarshalAs(UnmanagedType.I4)]
        public int UBDate;
        [MarshalAs(UnmanagedType.I4)]
        public int Cost;
        [MarshalAs(UnmanagedType.I4)]
        public int Tare;
        [MarshalAs(UnmanagedType.I4)]
        public int QTY;
        [MarshalAs(UnmanagedType.I4)]
        public int TaxNo;
        [MarshalAs(UnmanagedType.I4)]
        public int Traceability;
        [MarshalAs(UnmanagedType.I4)]
        public int TraceabilityL;
        [MarshalAs(UnmanagedType.Struct)]
        public MutilBarcode MBarcode1;
        [MarshalAs(UnmanagedType.Struct)]
        public SMDiscount Discount;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public SM_ASCII_TXT[] Commodity;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 15)]
        public SM_ASCII_TXT[] Ingredient;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 30)]
        public SM_ASCII_TXT[] SPMessage;

        /// <summary>
        /// Each SM_ASCII_TXT is a struct, so it is set up in place through its array slot. Calling
        /// Initialize on a copy taken out of the array would leave the slot's TxtValue null.
        /// </summary>
        public void Initialize()
        {
            EAN_Data = new SM_EANData();
            // SM_EANData names its setup method Initializa. The other structs use Initialize.
            EAN_Data.Initializa();
            MBarcode1 = new MutilBarcode();
            MBarcode1.Initialize();
            // SMDiscount gets only its default value here, with no setup call.
            Discount = new SMDiscount();
            Commodity = new SM_ASCII_TXT[4];
            // The lengths 4, 15 and 30 match the SizeConst values on Commodity, Ingredient and
            // SPMessage.
            for (int i = 0; i < Commodity.Length; i++)
            {
                Commodity[i] = new SM_ASCII_TXT();
                Commodity[i].Initialize();
            }

            Ingredient = new SM_ASCII_TXT[15];
            for (int i = 0; i < Ingredient.Length; i++)
            {
                Ingredient[i] = new SM_ASCII_TXT();
                Ingredient[i].Initialize();
            }

            SPMessage = new SM_ASCII_TXT[30];
            for (int i = 0; i < SPMessage.Length; i++)
            {
                SPMessage[i] = new SM_ASCII_TXT();
                SPMessage[i].Initialize();
            }
        }
    }
}
