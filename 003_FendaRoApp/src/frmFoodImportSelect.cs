/*
 * Lets the user pick an Excel workbook of dishes, loads its rows into a DataTable, marks problem
 * rows and hands the table to a frmFoodImport dialog. Control runs from btnSelect_Click, which
 * picks the file, to GetOrderFromExcel, which reads every sheet with NPOI and then calls
 * CheckExcelFile and CheckExcelFileContent before opening frmFoodImport. If that dialog returns
 * OK, this form's DialogResult becomes OK. Separately, clicking the download label copies a
 * template workbook from the application folder to a path the user chooses.
 */
using System;
using System.Data;
using System.Windows.Forms;
using FendaRo.Model;
using FendaRo.Library;

namespace FendaRo.App
{
    /// <summary>
    /// 菜品导入
    /// </summary>
    public class frmFoodImportSelect : Sunny.UI.UIForm
    {
        /// <summary>
        /// Set once in the constructor and read only by label1_Click.
        /// </summary>
        private string _templateFilePath; // 模版文件存储路径
        private Sunny.UI.UIButton btnSelect;
        private Label lbDownloadTemp;
        private System.ComponentModel.IContainer components = null;


        public frmFoodImportSelect()
        {
            InitializeComponent();
            string path = Application.StartupPath; // 应用程序启动路径
            // The template is expected beside the executable; a missing file is only reported when
            // the user clicks the download label.
            _templateFilePath = System.IO.Path.Combine(path, "菜品导入模板.xls");
        }

        private void FrmEditInputs_Load(object sender, EventArgs e)
        {
           
        }

        /// <summary>
        /// Only direct children of the form are visited, so text boxes nested inside panels or
        /// other containers keep their text.
        /// </summary>
        private void SetControlClear()
        {
            foreach (Control c in this.Controls)
            {
                if (c is Sunny.UI.UITextBox)
                {
                    c.Text = "";
                }
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnSelect_Click(object sender, EventArgs e)
        {
            // Stays empty when the dialog is cancelled, which the guard below uses to stop early.
            string toFileFullPath = "";
            OpenFileDialog openFileDialog = new OpenFileDialog(); //调用打开文件对话框
            openFileDialog.Title = "选择一个文件";
            openFileDialog.Multiselect = true;
            openFileDialog.Filter = "Excel文件|*.xls|Excel文件|*.xlsx";
            if (openFileDialog.ShowDialog() == DialogResult.OK) //打开文件进行判断
            {
                // Multiselect is on, but the loop overwrites the path each time, so only the last
                // selected file is imported.
                foreach (string fileName in openFileDialog.FileNames)
                {
                    toFileFullPath = fileName; //文件物理路径
                }
            }
            if (string.IsNullOrEmpty(toFileFullPath)) return;
            GetOrderFromExcel(toFileFullPath);
        }



        /// <summary>
        /// 从Excel文件读取菜品信息
        /// </summary>
        private void GetOrderFromExcel(string toFileFullPath)
        {
            //创建dt,接受导入的数据
            System.Data.DataTable dt = new System.Data.DataTable("Table_New");
            dt.Columns.Add("菜品分类", typeof(string));
            dt.Columns.Add("菜品编码", typeof(string));
            dt.Columns.Add("菜品名称", typeof(string));
            dt.Columns.Add("规格", typeof(string));
            dt.Columns.Add("销售价", typeof(decimal));
            dt.Columns.Add("会员价", typeof(decimal));
            dt.Columns.Add("出品部门", typeof(string));
            // The two helper columns hold composite keys that CheckExcelFileContent uses to find
            // duplicate rows.
            dt.Columns.Add("spec", typeof(string));
            dt.Columns.Add("food", typeof(string));

            NPOI.SS.UserModel.IWorkbook workbook;
            using (System.IO.FileStream fs = new System.IO.FileStream(toFileFullPath, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.ReadWrite))//打开资源文件
            {
                // WorkbookFactory accepts both .xls and .xlsx content from the same stream,
                // matching the two dialog filters.
                workbook = NPOI.SS.UserModel.WorkbookFactory.Create(fs);
            }
            for (int i = 0; i < workbook.NumberOfSheets; i++) //循环sheet个数
            {
                NPOI.SS.UserModel.ISheet sheet = workbook.GetSheetAt(i);
                // LastRowNum is the zero-based index of the last row, so 500 allows rows 0 to 500,
                // one header plus 500 data rows, and 501 is rejected. The limit is checked per
                // sheet, and returning discards rows already read from earlier sheets.
                if (sheet.LastRowNum > 500)
                {
                    Sunny.UI.UIMessageBox.Show("单次导入不能超过500条", "系统提示", Sunny.UI.UIStyle.Red, Sunny.UI.UIMessageBoxButtons.OK, true, true);
                    return;
                }
                for (int j = 0; j <= sheet.LastRowNum; j++) //遍历行
                {
                    NPOI.SS.UserModel.IRow row = sheet.GetRow(j); //读取当前行数据
                    // Row 0 of every sheet is treated as the header, and rows NPOI never created
                    // come back null and are skipped.
                    if (row != null && j > 0)//排除第一行标题
                    {
                        // Cells are read by position, columns 0 to 6, not by header text, so the
                        // sheet's column order must match the template. The spec key joins code,
                        // name and spec with underscores, and the food key joins code and name,
                        // for example "A01_Rice_Large" and "A01_Rice".
                        System.Data.DataRow dr = dt.NewRow();


                        //菜品分类
                        dr["菜品分类"] = Library.CommFunc.ConvertToString(row.GetCell(0));
                        //菜品编码
                        dr["菜品编码"] = Library.CommFunc.ConvertToString(row.GetCell(1));
                        //菜品名称      
                        dr["菜品名称"] = Library.CommFunc.ConvertToString(row.GetCell(2));
                        //规格
                        dr["规格"] = Library.CommFunc.ConvertToString(row.GetCell(3));
                        //销售价
                        dr["销售价"] = Library.CommFunc.ConvertToDecimal(row.GetCell(4));
                        //会员价
                        dr["会员价"] = Library.CommFunc.ConvertToDecimal(row.GetCell(5));
                        //出品部门 
                        dr["出品部门"] = Library.CommFunc.ConvertToString(row.GetCell(6));
                        //规格判重用
                        dr["spec"] = Library.CommFunc.ConvertToString(row.GetCell(1)) + "_" +
                            Library.CommFunc.ConvertToString(row.GetCell(2)) + "_" +
                            Library.CommFunc.ConvertToString(row.GetCell(3));
                        //菜品判重用
                        dr["food"] = Library.CommFunc.ConvertToString(row.GetCell(1)) + "_" +
                            Library.CommFunc.ConvertToString(row.GetCell(2));
                        dr.EndEdit();
                        // Rows from all sheets go into this one table, so the duplicate checks
                        // below compare across sheets.
                        dt.Rows.Add(dr);
                    }
                }
            }
            //检查EXCEL文件内容格式正确性
            if (!CheckExcelFile(dt)) return;
            //数据重复性判断
            dt = CheckExcelFileContent(dt);
            // The table passed on includes the 提示 column, whose text is empty for rows with no
            // problem.
            var frm = new frmFoodImport(dt);
            if (frm.ShowDialog() == DialogResult.OK)
            {
                this.DialogResult = DialogResult.OK;
            }
            // The dialog is disposed after it closes, whatever result it returned.
            frm.Dispose();
        }

        /// <summary>
        /// 检查菜品规格重复及分类一致性
        /// </summary>
        private DataTable CheckExcelFileContent(DataTable dt)
        {

            // The column is added to the table passed in and the same instance is returned;
            // calling this twice on one table would throw because the column name already exists.
            dt.Columns.Add("提示", typeof(string));
            foreach (DataRow row in dt.Rows)
            {
                string result = string.Empty;
                // Single quotes are doubled so the values can sit inside quoted literals in the
                // DataTable.Select filter expressions below.
                string spec = row["spec"].ToString().Replace("'", "''");
                string food = row["food"].ToString().Replace("'", "''");
                string category = row["菜品分类"].ToString().Replace("'", "''");
                // The row always matches itself, so more than one match means another row shares
                // its code, name and spec; both rows get the message.
                DataRow[] dataRowSpec = dt.Select("spec='" + spec + "'");
                // The row itself is excluded by the category inequality, so any match is another
                // row with the same code and name but a different category.
                DataRow[] dataRowfood = dt.Select("food='" + food + "' and   菜品分类<>'" + category + "'");
                if (dataRowSpec.Length > 1)
                {
                    result = "存在相同规格菜品;";
                }
                if (dataRowfood.Length>0)
                {
                    result += "同一菜品不允许设置不同分类;";
                }
                // Both messages end with a semicolon and may be combined, for example
                // "存在相同规格菜品;同一菜品不允许设置不同分类;".
                row["提示"] = result;
            }

     

            return dt;
        }

        /// <summary>
        ///  检查EXCEL文件内容格式正确性
        /// </summary>
        private bool CheckExcelFile(DataTable dt)
        {
            // Columns are checked in a fixed order and the method stops at the first missing one,
            // so only one message is ever shown.
            if (!dt.Columns.Contains("菜品分类"))
            {
                Sunny.UI.UIMessageBox.Show($"【菜品分类】的列不存在，无法导入。");
                return false;
            }
            if (!dt.Columns.Contains("菜品编码"))
            {
                Sunny.UI.UIMessageBox.Show($"【菜品编码】的列不存在，无法导入。");
                return false;
            }
            if (!dt.Columns.Contains("菜品名称"))
            {
                Sunny.UI.UIMessageBox.Show($"【菜品名称】的列不存在，无法导入。");
                return false;
            }
            if (!dt.Columns.Contains("规格"))
            {
                Sunny.UI.UIMessageBox.Show($"【规格】的列不存在，无法导入。");
                return false;
            }
            if (!dt.Columns.Contains("销售价"))
            {
                Sunny.UI.UIMessageBox.Show($"【销售价】的列不存在，无法导入。");
                return false;
            }
            if (!dt.Columns.Contains("会员价"))
            {
                Sunny.UI.UIMessageBox.Show($"【会员价】的列不存在，无法导入。");
                return false;
            }
            if (!dt.Columns.Contains("出品部门"))
            {
                Sunny.UI.UIMessageBox.Show($"【出品部门】的列不存在，无法导入。");
                return false;
            }
            return true;
        }

        private void label1_Click(object sender, EventArgs e)
        {
            // Checked before the save dialog opens, so the user is not asked for a target path
            // when nothing can be copied.
            if (!System.IO.File.Exists(_templateFilePath))
            {
                MessageBox.Show($"模板文件不存在！\n路径: {_templateFilePath}", "文件不存在",
                               MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // 配置对话框
            using (SaveFileDialog sfd = new SaveFileDialog())
            {
                // FilterIndex 1 preselects the .xls filter; the copy below does not convert the
                // file, so the saved content is the template's own format.
                sfd.Filter = "Excel文件|*.xls|Excel文件|*.xlsx";
                sfd.FilterIndex = 1;
                sfd.RestoreDirectory = true;
                sfd.Title = "保存导入模板文件";
                sfd.FileName = "菜品导入模板"; // 默认文件名

                if (sfd.ShowDialog() == DialogResult.OK)
                {
                    try
                    {
                        // 禁用按钮防止重复触发
                        lbDownloadTemp.Enabled = false;
                        // The label is disabled during the copy so that repeated clicks cannot
                        // start a second copy.
                        lbDownloadTemp.Text = "正在下载...";

                        // 执行文件保存（覆盖已有文件）
                        System.IO.File.Copy(_templateFilePath, sfd.FileName, overwrite: true);

                        // 成功提示
                        MessageBox.Show("模板文件已成功保存！", "成功",
                                       MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    catch (System.IO.IOException ex)
                    {
                        // UnauthorizedAccessException does not derive from IOException, so each of
                        // the two specific handlers catches its own case before the general one.
                        MessageBox.Show($"文件操作失败：{ex.Message}", "文件错误",
                                      MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    catch (UnauthorizedAccessException ex)
                    {
                        MessageBox.Show($"权限不足：{ex.Message}", "权限错误",
                                      MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show($"处理模板时发生错误：{ex.Message}", "错误",
                                      MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    finally
                    {
                        // 无论成功失败都恢复按钮状态
                        lbDownloadTemp.Enabled = true;
                        lbDownloadTemp.Text = "下载模板";
                    }
                }
            }
        }

        /// <summary>
        /// Builds the button and the download label and wires their Click events and the form's
        /// Load event to the handlers above.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmFoodImportSelect));
            this.btnSelect = new Sunny.UI.UIButton();
            this.lbDownloadTemp = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // btnSelect
            // 
            this.btnSelect.BackColor = System.Drawing.Color.White;
            this.btnSelect.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSelect.FillColor = System.Drawing.Color.LightGray;
            this.btnSelect.FillColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(206)))), ((int)(((byte)(0)))));
            this.btnSelect.FillHoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(175)))), ((int)(((byte)(83)))));
            this.btnSelect.FillPressColor = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(124)))), ((int)(((byte)(32)))));
            this.btnSelect.FillSelectedColor = System.Drawing.Color.White;
            this.btnSelect.Font = new System.Drawing.Font("宋体", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnSelect.ForeColor = System.Drawing.Color.Black;
            this.btnSelect.ForeHoverColor = System.Drawing.Color.Black;
            this.btnSelect.ForePressColor = System.Drawing.Color.Black;
            this.btnSelect.ForeSelectedColor = System.Drawing.Color.Black;
            this.btnSelect.Location = new System.Drawing.Point(241, 71);
            this.btnSelect.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.Radius = 9;
            this.btnSelect.RectColor = System.Drawing.Color.Silver;
            this.btnSelect.RectHoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(175)))), ((int)(((byte)(83)))));
            this.btnSelect.RectPressColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btnSelect.RectSelectedColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btnSelect.ShowTips = true;
            this.btnSelect.Size = new System.Drawing.Size(135, 33);
            this.btnSelect.Style = Sunny.UI.UIStyle.Custom;
            this.btnSelect.StyleCustomMode = true;
            this.btnSelect.TabIndex = 169;
            this.btnSelect.Text = "选择文件";
            this.btnSelect.TipsFont = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnSelect.Click += new System.EventHandler(this.btnSelect_Click);
            // 
            // lbDownloadTemp
            // 
            this.lbDownloadTemp.AutoSize = true;
            this.lbDownloadTemp.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbDownloadTemp.ForeColor = System.Drawing.Color.RoyalBlue;
            this.lbDownloadTemp.Location = new System.Drawing.Point(261, 131);
            this.lbDownloadTemp.Name = "lbDownloadTemp";
            this.lbDownloadTemp.Size = new System.Drawing.Size(88, 25);
            this.lbDownloadTemp.TabIndex = 170;
            this.lbDownloadTemp.Text = "下载模版";
            this.lbDownloadTemp.Click += new System.EventHandler(this.label1_Click);
            // 
            // frmFoodImportSelect
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(600, 200);
            this.ControlBoxFillHoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(175)))), ((int)(((byte)(83)))));
            this.Controls.Add(this.lbDownloadTemp);
            this.Controls.Add(this.btnSelect);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmFoodImportSelect";
            this.RectColor = System.Drawing.Color.White;
            this.ShowInTaskbar = false;
            this.ShowTitleIcon = true;
            this.Style = Sunny.UI.UIStyle.Custom;
            this.Text = "菜品导入";
            this.TitleColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.ZoomScaleRect = new System.Drawing.Rectangle(15, 15, 800, 373);
            this.Load += new System.EventHandler(this.FrmEditInputs_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Disposes the designer container when disposing explicitly, then lets the base form
        /// release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
