/*
 * Lets the user pick a member spreadsheet, reads eight positional columns from each sheet into a
 * DataTable, writes a validation message onto each row, and hands the table to frmUserImport for
 * review. It also copies a bundled template file to a location the user chooses. btnSelect_Click
 * picks the file and calls GetUseFromExcel, which reads the workbook and then runs CheckExcelFile
 * and CheckExcelFileContent, in that order, before opening the review dialog. The template path is
 * fixed in the constructor and read by label1_Click. When the review dialog returns OK, this
 * form's DialogResult is set to OK as well.
 */
using System.IO;
using Sunny.UI;
using SqlSugar.Extensions;
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace FendaRo.App
{
    public partial class frmUserImportSelect : UIForm
    {
        // 模板文件路径变量
        private string _templateFilePath;

        public frmUserImportSelect()
        {
            InitializeComponent();

            // 设置默认模板文件路径
            string templateDir = Path.Combine(Application.StartupPath);
            // Path.Combine with a single argument returns the startup directory unchanged, so the
            // template is expected beside the executable.
            _templateFilePath = Path.Combine(templateDir, "会员导入模板.xls");
        }

        private void FrmEditInputs_Load(object sender, EventArgs e)
        {
           
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btnSelect_Click(object sender, EventArgs e)
        {
            string strFile = "";
            OpenFileDialog fileDialog = new OpenFileDialog();
            fileDialog.Title = "选择一个文件";
            // When several files are chosen, the loop below keeps only the last name in FileNames,
            // so one click imports one file.
            fileDialog.Multiselect = true;//是否允许选择多个文件                  

            fileDialog.Filter = "Excel文件|*.xls|Excel文件|*.xlsx";
            if (fileDialog.ShowDialog() == DialogResult.OK)
            {
                foreach (string file in fileDialog.FileNames)
                {                                    
                    strFile = file;                   
                }
            }
            // Cancelling the dialog leaves strFile empty, so nothing is read.
            if (string.IsNullOrEmpty(strFile)) return;

            GetUseFromExcel(strFile);         
        }

        private void GetUseFromExcel(string toFileFullPath)
        {
            // Cells are read by position 0 to 7, not by header text, so the sheet's column order
            // must match the order declared here whatever its headers say.
            DataTable dt = new DataTable("Table_New");
            dt.Columns.Add("会员卡号", typeof(string));
            dt.Columns.Add("会员姓名", typeof(string));
            dt.Columns.Add("手机号", typeof(string));
            dt.Columns.Add("当前余额", typeof(decimal));
            dt.Columns.Add("当前赠送余额", typeof(decimal));
            dt.Columns.Add("当前积分", typeof(int));
            dt.Columns.Add("用户等级", typeof(string));
            dt.Columns.Add("折扣", typeof(int));

            try
            {
            // FileShare.ReadWrite lets the file be read while another program still holds it open
            // for writing.
            using (System.IO.FileStream fs = new System.IO.FileStream(toFileFullPath, System.IO.FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
            // WorkbookFactory.Create detects the format from the stream content, so .xls and .xlsx
            // files take the same path.
            NPOI.SS.UserModel.IWorkbook workBook = NPOI.SS.UserModel.WorkbookFactory.Create(fs);
            for (int numSheet = 0; numSheet < workBook.NumberOfSheets; numSheet++)
            {
                NPOI.SS.UserModel.ISheet sheet = workBook.GetSheetAt(numSheet);
                // LastRowNum is zero-based, so with a header in row 0 this allows 500 data rows; a
                // sheet with 501 data rows has LastRowNum 501 and ends the whole import. The limit
                // is checked per sheet, while rows from every sheet go into the same table, and
                // the return discards rows already collected from earlier sheets.
                if (sheet.LastRowNum > 500)
                {
                    UIMessageBox.Show("单次导入不能超过500条", "系统提示");
                    return;
                }

                for (int row = 0; row <= sheet.LastRowNum; row++)
                {
                    NPOI.SS.UserModel.IRow R = sheet.GetRow(row);
                    // Row 0 is treated as the header and skipped; NPOI returns null for rows that
                    // were never written, so blank gaps add no empty entries.
                    if (R != null && row > 0)
                    {
                        DataRow R1 = dt.NewRow();
                        R1["会员卡号"] = FendaRo.Library.CommFunc.ConvertToString(R.GetCell(0));
                        R1["会员姓名"] = FendaRo.Library.CommFunc.ConvertToString(R.GetCell(1));
                        R1["手机号"] = FendaRo.Library.CommFunc.ConvertToString(R.GetCell(2));
                        R1["当前余额"] = FendaRo.Library.CommFunc.ConvertToDecimal(R.GetCell(3));
                        R1["当前赠送余额"] = FendaRo.Library.CommFunc.ConvertToDecimal(R.GetCell(4));
                        // 当前积分 and 折扣 are int columns in this table, while CheckExcelFileContent
                        // later reads 折扣 as a decimal for its comparisons.
                        R1["当前积分"] = FendaRo.Library.CommFunc.ConvertToInt32(R.GetCell(5));
                        R1["用户等级"] = FendaRo.Library.CommFunc.ConvertToString(R.GetCell(6));
                        R1["折扣"] = FendaRo.Library.CommFunc.ConvertToInt32(R.GetCell(7));

                        R1.EndEdit();
                        dt.Rows.Add(R1);
                    }
                }

            }
            }
            }
            catch (Exception ex)
            {
                // Any failure while opening or parsing the workbook ends the import here, before
                // any validation runs.
                UIMessageBox.Show("读取Excel文件失败：" + ex.Message, "系统提示");
                return;
            }

            //检查Excel文件是否符合标准.
            if (!CheckExcelFile(dt)) return;
            //根据数据库检查当前数据.
            dt = CheckExcelFileContent(dt);
            //弹出检查界面.
            frmUserImport frm = new frmUserImport(dt);
            // A form shown with ShowDialog is not disposed when it closes, hence the explicit
            // Dispose right after.
            DialogResult result = frm.ShowDialog();
            frm.Dispose();
            if (result == DialogResult.OK)
            {
                // Setting DialogResult on a form shown modally closes it and passes OK back to its
                // caller.
                this.DialogResult = DialogResult.OK;
            }
        }      

        /// <summary>
        /// 检查Excel的内容
        /// </summary>
        /// <returns></returns>
        private bool CheckExcelFile(DataTable dt)
        {
            // Checks the eight required column names one by one and reports only the first one
            // missing.
            if (!dt.Columns.Contains("会员卡号"))
            {
                UIMessageBox.Show("【会员卡号】的列不存在，无法导入。", true, true);
                return false;
            }
            else if (!dt.Columns.Contains("会员姓名"))
            {
                UIMessageBox.Show("【会员姓名】的列不存在，无法导入。", true, true);
                return false;
            }
            else if (!dt.Columns.Contains("手机号"))
            {
                UIMessageBox.Show("【手机号】的列不存在，无法导入。", true, true);
                return false;
            }
            else if (!dt.Columns.Contains("当前余额"))
            {
                UIMessageBox.Show("【当前余额】的列不存在，无法导入。", true, true);
                return false;
            }
            else if (!dt.Columns.Contains("当前赠送余额"))
            {
                UIMessageBox.Show("【当前赠送余额】的列不存在，无法导入。", true, true);
                return false;
            }
            else if (!dt.Columns.Contains("当前积分"))
            {
                UIMessageBox.Show("【当前积分】的列不存在，无法导入。", true, true);
                return false;
            }
            else if (!dt.Columns.Contains("用户等级"))
            {
                UIMessageBox.Show("【用户等级】的列不存在，无法导入。", true, true);
                return false;
            }
            else if (!dt.Columns.Contains("折扣"))
            {
                UIMessageBox.Show("【折扣】的列不存在，无法导入。", true, true);
                return false;
            }
          
            return true;
        }

        /// <summary>
        /// 数据库检查Excel数据内容
        /// </summary>
        /// <param name="dt"></param>
        private DataTable CheckExcelFileContent(DataTable dt)
        {
            // 提示 holds each row's validation message, and an empty string means no check failed;
            // the table is changed in place and the same instance is returned.
            dt.Columns.Add("提示", typeof(string));

            bool flag = true;
            foreach (DataRow row in dt.Rows)
            {
                // strerr is overwritten by each failing check, so only the last failing check's
                // message survives, in this order of precedence: duplicate card number, discount
                // range, level-discount conflict, mobile. Example: a row with a malformed mobile
                // and a discount of 0 ends up with the discount message.
                string strerr = string.Empty;               
                var UserNumber = row["会员卡号"].ToString();
                var mobile = row["手机号"].ToString();
                var Discount = row["折扣"].ObjToDecimal();
                var UserLevelID = row["用户等级"].ToString();

                // Single quotes are doubled so the value forms a valid string literal in the
                // DataTable.Select filter; the result includes the current row, so a count above 1
                // means a duplicate.
                DataRow[] rows2 = dt.Select($"会员卡号='{UserNumber.Replace("'", "''")}'");

                // An empty mobile skips both the format check and the duplicate check, so any
                // number of rows may leave the mobile blank.
                if (!string.IsNullOrEmpty(mobile))
                {
                    var IsMobile = CommonHelper.IsMobile(mobile);
                    if (!IsMobile)
                    {
                        strerr = "手机号码格式不正确";
                        flag = false;
                    }
                    else
                    {
                        DataRow[] rows1 = dt.Select($"手机号='{mobile.Replace("'", "''")}'");
                        if (rows1.Length > 1)
                        {
                            strerr = "存在相同手机号;";
                            flag = false;
                        }
                    }
                }
               
                // Finds other rows with the same level but a different discount; the current row
                // cannot match itself, so a single hit is enough to flag it. Example: the same
                // level at 90 in one row and 85 in another flags both rows.
                var UserLevel = dt.Select($"用户等级='{UserLevelID.Replace("'", "''")}' and   折扣<>{Discount}");
                if (UserLevel.Length >= 1)
                {
                    strerr = "同一用户等级不能设置不同折扣;";
                    flag = false;
                }

                // Valid discounts are above 0 and at most 100: 100 passes, while 0 or 101 is
                // flagged.
                if (Discount <= 0 || Discount > 100)
                {
                    strerr = "折扣应该在大于0并且小于等于100;";
                    flag = false;
                }

                if (rows2.Length > 1)
                {
                    strerr = "存在相同会员卡号;";
                    flag = false;
                }

                row["提示"] = strerr;
            }

            return dt;
        }

        /// <summary>
        /// Copies the template from the program folder to a path the user picks, overwriting any
        /// file already there.
        /// </summary>
        private void label1_Click(object sender, EventArgs e)
        {
            // 检查文件是否存在
            if (!File.Exists(_templateFilePath))
            {
                // A missing template stops the handler before the save dialog opens.
                MessageBox.Show($"模板文件不存在！\n路径: {_templateFilePath}", "文件不存在",
                       MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
                // 使用SaveFileDialog让用户选择保存位置
                using (SaveFileDialog saveDialog = new SaveFileDialog())
                {
                    saveDialog.Filter = "Excel文件|*.xls|Excel文件|*.xlsx";
                    // FilterIndex is 1-based, so 1 selects the .xls entry, which matches the
                    // template's extension.
                    saveDialog.FilterIndex = 1;
                    saveDialog.RestoreDirectory = true;
                    saveDialog.Title = "保存导入模板文件";
                    saveDialog.FileName = "会员导入模板"; // 默认文件名
                    
                    if (saveDialog.ShowDialog() == DialogResult.OK)
                    {
                        try
                        {                            
                            // The label is disabled during the copy so it cannot start a second
                            // copy; the finally block re-enables it and resets its text whether
                            // the copy succeeds or fails.
                            lbDownloadTemp.Enabled = false;
                            lbDownloadTemp.Text = "正在下载...";

                            // 复制模板文件到用户选择的位置
                            File.Copy(_templateFilePath, saveDialog.FileName, true);

                            MessageBox.Show("模板文件已成功保存！", "成功",
                                           MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        catch (IOException ioEx)
                        {
                            // IOException and UnauthorizedAccessException each get their own
                            // title, and any other exception falls through to the general handler
                            // below.
                            MessageBox.Show($"文件操作失败：{ioEx.Message}", "文件错误",
                                           MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        catch (UnauthorizedAccessException uaEx)
                        {
                            MessageBox.Show($"权限不足：{uaEx.Message}", "权限错误",
                                           MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show($"处理模板时发生错误：{ex.Message}", "错误",
                                           MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        finally
                        {
                            lbDownloadTemp.Enabled = true;
                            lbDownloadTemp.Text = "下载模板";
                        }
                    }
                }
           
        }
    }
}
