using System.Runtime.InteropServices;

namespace YunPosExchange
{
    // Records of the scale vendor's SMScaleAPI.dll that DllCall and PluFIle name but that were
    // missing. Their layouts are unknown and nothing calls the scale DLL, so they are empty: they
    // let DllCall compile, and must get the vendor's fields before any of those calls is used.

    [StructLayout(LayoutKind.Sequential)]
    public struct ReceiptTotal { }

    [StructLayout(LayoutKind.Sequential)]
    public struct StockOperation { }

    [StructLayout(LayoutKind.Sequential)]
    public struct FlexiBarcode { }

    [StructLayout(LayoutKind.Sequential)]
    public struct PresetKey { }

    /// <summary>Discount part embedded in PluFIle; its size moves every later PluFIle field.</summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct SMDiscount { }
}
