/*
 * Adds a network session layer over the native printer calls of PrinterBaseIP, sharing the handle
 * held in m_Inited. OpenNetSev initialises the native network layer unless a positive handle is
 * already stored, ConnectNetPort turns a dotted IPv4 string into the packed value the native
 * connect takes, ReadFromNetPort sends a fixed query on the handle, and CloseNetPor closes it.
 */
using FendaRo.Library;
using System;
using System.Net;
using System.Text;

namespace FendaRo.PrintService
{
    public class JsPrinter : PrinterBaseIP
    {
        /// <summary>
        /// 打印机的IP地址
        /// </summary>
        public string printerIP { get; set; }
        /// <summary>
        /// 初始化网络句柄
        /// </summary>
        /// <returns></returns>
        public bool OpenNetSev()
        {
            if (m_Inited > 0)
            {
                return true;
            }
            // 连接打印机之前初始化句柄
            string ip = printerIP;
            // Returns the native initialiser's result; m_Inited is not changed here, so a handle
            // of 0 also leads back to this call.
            bool fs = InitNetSev();
            return fs;
        }

        /// <summary>
        /// （关闭网络端口（可以关闭打印机连接））
        /// </summary>
        public bool CloseNetPor()
        {
            if (base.m_Inited < 0)
                return true;
            // Only the handle is closed; the native result is ignored and m_Inited keeps its
            // value.
            UInt16 fs = (UInt16)m_Inited;
            CloseNetPor(fs);
            return true;
        }

        /// <summary>
        /// 连接打印机（打开网络）
        /// </summary>
        /// <param name="ipAddr"></param>
        /// <returns></returns>
        public int ConnectNetPort(string ipAddr)
        {

            // Port 9100 and a 5000 timeout are fixed; the native result is returned without being
            // stored in m_Inited.
            return ConnectNetPort(IpStringToUint(ipAddr), 9100, 5000);
        }

        /// <summary>
        /// 查询打印机状态
        /// </summary>
        /// <returns></returns>
        public int ReadFromNetPort()
        {
            string s = " ";
            if (this.m_Inited < 0)       // 无效的句柄，必须小于0　成功返回大于0
                return m_Inited;
            byte[] data = System.Text.Encoding.Default.GetBytes(s);
            byte[] data1 = new byte[1];
            Array.Copy(data, 0, data1, 0, data.Length);
            UInt16 fs = (UInt16)m_Inited;
            byte[] queryCommand = { 0x1D, 0x6B, 0x01 };
            // Five bytes (3 + one char + 1); only queryCommand is copied in, so the frame sent is
            // 1D 6B 01 00 00.
            byte[] Command = new byte[3 + s.Length + 1];
            Array.Copy(queryCommand, 0, Command, 0, queryCommand.Length);
            UInt16 length = (UInt16)Command.Length;

            int ret = WriteToNetPort(fs, Command, length);
            return ret;
        }

        /// <summary>
        /// 将点分十进制IP地址转成UINT
        /// </summary>
        /// <param name="ipString"></param>
        /// <returns></returns>
        public uint IpStringToUint(string ipString)
        {
            IPAddress orgip = IPAddress.Parse(ipString);
            byte[] s = orgip.GetAddressBytes();
            uint ipUint = 0;
            ipUint |= (uint)s[0] << 24;
            ipUint += (uint)s[1] << 16;
            ipUint += (uint)s[2] << 8;
            ipUint += (uint)s[3];
            return ipUint;
        }
    }



}
