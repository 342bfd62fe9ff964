/*
 * Reads two machine identifiers: an IPv4 address from DNS resolution of the host name, and the
 * first disk serial from a WMI query. Each falls back when nothing is found, to loopback for the
 * address and to null for the serial.
 */
using System;
using System.Linq;
using System.Management;
using System.Net;
using System.Net.Sockets;

namespace FendaRo.Library
{
    /// <summary>
    /// 本机硬件信息：IP 地址、硬盘序列号。
    /// </summary>
    public class GetHardwareInfo
    {
        /// <summary>本机第一个非回环 IPv4 地址，没有时为 127.0.0.1</summary>
        public string GetIPAddress()
        {
            // Addresses come in the order the resolver returns them, so on a machine with several
            // adapters that order decides which one is picked.
            var address = Dns.GetHostAddresses(Dns.GetHostName())
                .FirstOrDefault(a => a.AddressFamily == AddressFamily.InterNetwork && !IPAddress.IsLoopback(a));
            return (address ?? IPAddress.Loopback).ToString();
        }

        /// <summary>第一块硬盘的序列号；查询不到（如没有 WMI）时为 null</summary>
        public string GetDiskSerialNumber()
        {
            try
            {
                using (var searcher = new ManagementObjectSearcher("SELECT SerialNumber FROM Win32_PhysicalMedia"))
                {
                    foreach (ManagementObject disk in searcher.Get())
                    {
                        // Serials can come padded with spaces, hence the Trim; blank or missing
                        // serials move on to the next disk.
                        string serial = disk["SerialNumber"]?.ToString().Trim();
                        if (!string.IsNullOrEmpty(serial)) return serial;
                    }
                }
            }
            catch (Exception)
            {
            }
            // Any WMI failure is swallowed and also ends here.
            return null;
        }
    }
}
