/*
 * Holds WinForms print helpers: two modal dialogs, one to edit a scheme's print settings and one
 * to show printer state. GetReportFileName picks the 58 mm or 80 mm report file name from the bill
 * type and checks that it exists under report\template. It then copies it into the report folder
 * under a timestamped name and returns that name. Any problem gives an empty string.
 */
using FendaRo.Library;
using FendaRo.Model;
using System;
using System.IO;
using System.Windows.Forms;

namespace FendaRo.PrintService
{
    public class PrinterUnits
    {
        /// <summary>
        /// 编辑打印驱动类型
        /// </summary>
        /// <param name="_weldetoprintscheme"></param>
        /// <param name="type"></param>
        public static void ShowPrintBillSet(weldetoprintscheme _weldetoprintscheme, weldetoprintbilltemplate _printbilltemplate, int type, int billtypeId, int foodPrintType)
        {
            // ShowDialog does not dispose the form when it closes, so the explicit Dispose below
            // frees it once the dialog returns.
            var frmPrintBillSet = new frmPrintManagerIP(_weldetoprintscheme, _printbilltemplate, type, billtypeId, foodPrintType);
            frmPrintBillSet.ShowDialog();
            frmPrintBillSet.Dispose();
        }
        /// <summary>
        /// 获取模板路径
        /// </summary>
        /// <param name="printbilltype"></param>
        /// <param name="mPageSize"></param>
        /// <returns></returns>
        public static string GetReportFileName(weldetoprintbilltype printbilltype, int mPageSize)
        {
            try
            {
                if (printbilltype == null)
                {
                    return "";
                }
                //模板名称

                string ReportFileName = printbilltype.reportFile58;
                //模板绝对路径
                string SourceFilePath = Application.StartupPath + @"\report\template\";
                // Only 0 selects reportFile58; any other value, such as 80 or 1, selects
                // reportFile80.
                if (mPageSize != 0)
                    ReportFileName = printbilltype.reportFile80;

                SourceFilePath += ReportFileName;
                //判断模板文件是否存在
                if (!File.Exists(SourceFilePath))
                {
                    return "";
                }
                //目标模板后缀名称
                string suffix = "_" + CommFunc.GetTimeStamp().ToString() + ".grf";
                //目标模板名称
                string strTemplatefilename = ReportFileName.Replace(@".grf", suffix);
                //目标模板绝对路径
                string DestFilePath = Application.StartupPath + @"\report\" + strTemplatefilename;
                //复制模板
                System.IO.File.Copy(SourceFilePath, DestFilePath, true);
                // The result is a bare file name relative to the report folder, not a full path.
                return strTemplatefilename;
            }
            catch
            {
                // Every exception, from an IO error to a null file name, ends up as the same empty
                // string as a missing template.
                return "";
            }
        }
        /// <summary>
        /// 查询打印状态
        /// </summary>
        public static void ShowPrinterState()
        {
            frmPrinterState frmPrinterState = new frmPrinterState();
            frmPrinterState.ShowDialog();
            frmPrinterState.Dispose();
        }
    }
}
