/*
 * Mirrors the native record for marshaling: a handle followed by an inline, fixed-size UTF-16
 * description.
 */
using System;
using System.Runtime.InteropServices;

namespace FendaRo.Library.Tools
{
    /// <summary>
    /// dxva2 的 PHYSICAL_MONITOR：物理显示器句柄与描述（DialogTool 调亮度用）。
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    public struct PhysicalMonitor
    {
        public IntPtr hPhysicalMonitor;

        /// <summary>
        /// The 128 characters are reserved inline, and longer text is cut.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
        public string szPhysicalMonitorDescription;
    }
}
