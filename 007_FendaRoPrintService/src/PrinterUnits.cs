/*
 * Checks whether a printer answers an ICMP ping, and sends kitchen-display (KDS) tickets as plain
 * text over TCP. KDSService.SendToKDS looks up the food categories for a batch of print rows.
 * CreateContent then builds one text block per row, picking the layout from the first row's bill
 * type, and Send writes the text to the scheme's printer IP on port 9100. Send returns an empty
 * string on success and an error text otherwise. Only an empty result makes SendToKDS mark every
 * row in the batch as printed and save them.
 */
using FendaRo.Library;
using FendaRo.Model;
using FendaRo.Services;
using Sunny.UI;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Security.Cryptography;
using System.Drawing.Printing;

namespace FendaRo.PrintService
{
    public class PingPrinter
    {
        /// <summary>
        /// Sends a single echo request with a one-second timeout and returns true only for an
        /// IPStatus.Success reply. Any exception, such as a bad host string or no network, is
        /// turned into false and never reaches the caller.
        /// </summary>
        public bool PingIPAddress(string sIpAddress)
        {
            try
            {
                using (System.Net.NetworkInformation.Ping sPingClass = new System.Net.NetworkInformation.Ping())
                {
                    System.Net.NetworkInformation.PingReply sReply = sPingClass.Send(sIpAddress, 1000);  //尝试1秒内的连通
                    if (sReply.Status == System.Net.NetworkInformation.IPStatus.Success)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
            }
            catch (Exception)
            {
                return false;
            }
        }
    }

    /// <summary>
    /// Holds no fields, so each call builds and sends its own ticket independently of earlier
    /// calls.
    /// </summary>
    public class KDSService
    {
        /// <summary>
        /// 添加打印任务到KDS
        /// </summary>
        /// <param name="printtaskdetail"></param>
        /// <param name="printscheme"></param>
        public async void SendToKDS(List<weldetoprinttaskdetail> printtaskdetail, weldetoprintscheme printscheme)
        {
            // Only a null list is screened here; CreateContent reads index 0, so a caller must
            // pass at least one row.
            if (printtaskdetail == null) return;

            // The ids are passed as they are, duplicates included, one per row.
            var foodTypeIds = printtaskdetail.Select(p => p.foodTypeId).ToList();
            var categoryList = new weldetofoodcategoryServices().QueryAsync(foodTypeIds);

            // An empty result from Send is the success signal; any text means the connection or
            // write failed.
            string rs = await Send(CreateContent(printtaskdetail, categoryList), printscheme);
            if (string.IsNullOrEmpty(rs))
            {
                // The status is set on the in-memory rows before they are saved. On a failed send
                // the rows are neither changed nor saved, so they keep their earlier status.
                printtaskdetail.ForEach(p => p.printStatus = 1);
                new weldetoprinttaskdetailServices().UpdateAsync(printtaskdetail);
            }
        }

        public StringBuilder CreateContent(List<weldetoprinttaskdetail> printtaskdetail, List<weldetofoodcategory> categoryList)
        {
            StringBuilder content = new StringBuilder();
            // The first row's bill type decides the layout for the whole batch. Types 4 and 5 go
            // to Ordering, 8 and 6 go to Notice, and 9 goes to DeskTransfer. Any other type leaves
            // the builder empty, and Send still connects and writes zero bytes.
            int billtypeId = printtaskdetail[0].billtypeId;

            if (billtypeId == 4 || billtypeId == 5)
                content = Ordering(printtaskdetail, categoryList);
            else if (billtypeId == 8 || billtypeId == 6)
                content = Notice(printtaskdetail, categoryList);
            else if (billtypeId == 9)
                content = DeskTransfer(printtaskdetail, categoryList);

            return content;
        }

        public StringBuilder Ordering(List<weldetoprinttaskdetail> printtaskdetail, List<weldetofoodcategory> categoryList)
        {
            GlobalEnumVars.KDSOperationType KDSOperation = GlobalEnumVars.KDSOperationType.即;

            StringBuilder content = new StringBuilder();
            foreach (weldetoprinttaskdetail item in printtaskdetail)
            {
                // Each row starts as 即, so a refund, call-up or urgent row marks only itself.
                KDSOperation = GlobalEnumVars.KDSOperationType.即;
                // A bill type 5 row becomes 退 and skips the call and urgent checks, so a refund is
                // never shown as 叫 or 急.
                if (item.billtypeId == 5)
                {
                    KDSOperation = GlobalEnumVars.KDSOperationType.退;
                }
                else
                {
                    // A call type equal to the Await description gives 叫. A "急" in either remark
                    // is checked afterwards, so urgency overrides the call marker.
                    if (item.callType == EnumHelper.GetEnumDescriptionByKey<GlobalEnumVars.CallType>(GlobalEnumVars.CallType.Await.ToString()))
                        KDSOperation = GlobalEnumVars.KDSOperationType.叫;

                    if (!string.IsNullOrEmpty(item.remark))
                    {
                        if (item.remark.Contains("急")) KDSOperation = GlobalEnumVars.KDSOperationType.急;
                    }
                    if (!string.IsNullOrEmpty(item.detailRemark))
                    {
                        if (item.detailRemark.Contains("急")) KDSOperation = GlobalEnumVars.KDSOperationType.急;
                    }
                }

                // The operation's description text, printed before the biller's name; the bare
                // enum name is printed on its own line below.
                string remark = EnumHelper.GetEnumDescriptionByKey<GlobalEnumVars.KDSOperationType>(KDSOperation.ToString());
                // A row whose food type has no category gets a blank first line, so every block
                // keeps the same line count.
                weldetofoodcategory foodCategory = categoryList.Find(p => p.id == item.foodTypeId);
                string categoryName = string.Empty;
                if (foodCategory != null) categoryName = foodCategory.name;

                content.AppendLine(categoryName);
                content.AppendLine(item.createTime.ToString());
                content.AppendLine(KDSOperation.ToString());
                content.AppendLine("[" + item.deskName + "]");
                content.AppendLine(remark + ":" + item.billerName);
                content.AppendLine(item.name);
                // Refund quantities are printed negated. For example, quantity 2 with spec "份" on
                // a 退 row prints "数量:-2份".
                content.AppendLine("数量:" + (KDSOperation.ToString() == GlobalEnumVars.KDSOperationType.退.ToString() ? -item.quantity : item.quantity) + item.specName);
                content.AppendLine("人数:" + item.person);
                // Notes are joined with commas in a fixed order: task title, feed title, detail
                // remark, order remark. If none are present, an empty line is still written,
                // keeping the block's shape.
                List<string> notes = new List<string>();
                if (!string.IsNullOrEmpty(item.taskTitle)) notes.Add(item.taskTitle);
                if (!string.IsNullOrEmpty(item.feedTitle)) notes.Add(item.feedTitle);
                if (!string.IsNullOrEmpty(item.detailRemark)) notes.Add(item.detailRemark);
                if (!string.IsNullOrEmpty(item.remark)) notes.Add(item.remark);

                content.AppendLine(string.Join(",", notes));
                content.AppendLine("菜品编号:" + item.detailId.ToString());
                // Closes the block for this row, so a batch of three rows yields three
                // "[CUT]"-separated tickets.
                content.AppendLine("[CUT]");

            }

            return content;
        }

        /// <summary>
        /// Builds one fixed-shape block per row with the operation name, desk and dish. Bill type 6
        /// keeps the default 催 (hurry) operation.
        /// </summary>
        public StringBuilder Notice(List<weldetoprinttaskdetail> printtaskdetail, List<weldetofoodcategory> categoryList)
        {
            // Bill type 8 switches to the 划菜 notice; the value persists for the remaining rows
            // once set, as a batch holds one bill type.
            GlobalEnumVars.KDSOperationType KDSOperation = GlobalEnumVars.KDSOperationType.催;

            StringBuilder content = new StringBuilder();
            foreach (weldetoprinttaskdetail item in printtaskdetail)
            {
                if (item.billtypeId == 8)
                {
                    KDSOperation = GlobalEnumVars.KDSOperationType.起菜;
                }

                string remark = EnumHelper.GetEnumDescriptionByKey<GlobalEnumVars.KDSOperationType>(KDSOperation.ToString());
                weldetofoodcategory foodCategory = categoryList.Find(p => p.id == item.foodTypeId);
                string categoryName = string.Empty;
                if (foodCategory != null) categoryName = foodCategory.name;

                content.AppendLine(categoryName);
                content.AppendLine(item.createTime.ToString());
                content.AppendLine(" ");
                content.AppendLine(KDSOperation.ToString());
                content.AppendLine("[" + item.deskName + "]");
                content.AppendLine(" ");
                content.AppendLine(item.name);
                content.AppendLine(" ");
                content.AppendLine(" ");
                content.AppendLine("菜品编号:" + item.detailId.ToString());
                content.AppendLine("[CUT]");

            }

            return content;
        }

        public StringBuilder DeskTransfer(List<weldetoprinttaskdetail> printtaskdetail, List<weldetofoodcategory> categoryList)
        {
            // Desk transfers always use 换台. The desk slot is printed as "[]", and the move itself
            // goes on the text line below.
            GlobalEnumVars.KDSOperationType KDSOperation = GlobalEnumVars.KDSOperationType.换台;

            StringBuilder content = new StringBuilder();
            foreach (weldetoprinttaskdetail item in printtaskdetail)
            {
                weldetofoodcategory foodCategory = categoryList.Find(p => p.id == item.foodTypeId);
                string categoryName = string.Empty;
                if (foodCategory != null) categoryName = foodCategory.name;

                content.AppendLine(categoryName);
                content.AppendLine(item.createTime.ToString());
                content.AppendLine(" ");
                content.AppendLine(KDSOperation.ToString());
                content.AppendLine("[]");
                content.AppendLine(" ");
                // The task title holds the source desk and deskName the target. For example,
                // taskTitle "A1" and deskName "B2" print "[A1]换到了[B2]".
                content.AppendLine("[" + item.taskTitle + "]换到了[" + item.deskName + "]");
                content.AppendLine(" ");
                content.AppendLine(item.person.ToString());
                content.AppendLine(" ");
                content.AppendLine("[CUT]");
            }

            return content;
        }

        /// <summary>
        /// Connects synchronously to the scheme's printer IP on port 9100, encodes the text as GBK,
        /// writes it, then awaits one read of up to 1024 bytes. The reply is decoded as UTF-8 and
        /// only logged to the console; its content does not affect the result.
        /// </summary>
        public async Task<string> Send(StringBuilder content, weldetoprintscheme printscheme)
        {
            string msg = string.Empty;
            string host = printscheme.printerIP; // 服务器IP地址  
            int port = 9100; // 端口号  
            int timeout = 3000;

            System.Net.Sockets.TcpClient tcpClient = null;
            try
            {
                tcpClient = new System.Net.Sockets.TcpClient();
                tcpClient.Connect(host, port);

                if (tcpClient.Connected)
                {
                    var networkStream = tcpClient.GetStream();

                    Encoding gbk = Encoding.GetEncoding("GBK");
                    // GBK is used for the outgoing bytes, so the Chinese labels reach the device
                    // in that code page.
                    byte[] data = gbk.GetBytes(content.ToString());

                    // 发送数据到服务器  
                    await networkStream.WriteAsync(data, 0, data.Length);

                    // 接收服务器响应  
                    byte[] buffer = new byte[1024];
                    var bytesRead = await networkStream.ReadAsync(buffer, 0, buffer.Length);
                    string responseText = System.Text.Encoding.UTF8.GetString(buffer, 0, bytesRead);
                    Console.WriteLine($"Received from server: {responseText}");

                    // 关闭NetworkStream和TcpClient  
                    networkStream.Close();
                }
            }
            catch (System.Net.Sockets.SocketException e)
            {
                // Each catch only sets the message, so control always reaches the cleanup below
                // and the caller sees a non-empty string.
                msg = "KDS处理连接错误";
            }
            catch (TimeoutException e)
            {
                msg = "KDS连接超时";
            }
            catch (Exception ex)
            {
                msg = ex.Message;
            }

            // 无论如何都要关闭连接  
            if (tcpClient != null)
            {
                // Cleanup runs after the catches, so it covers both success and failure. Close is
                // called only while still connected, and Dispose is always called once a client
                // exists.
                if (tcpClient.Connected)
                {
                    tcpClient.Close();
                }
                // 释放TcpClient  
                tcpClient.Dispose();
            }

            return msg;
        }
    }
}
