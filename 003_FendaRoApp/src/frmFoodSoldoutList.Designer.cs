namespace FendaRo.App
{
    partial class frmFoodSoldoutList
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            this.pnl_top_cmd = new Sunny.UI.UIPanel();
            this.txtInput = new UIKeyboardTextBox();
            this.sbtHome = new Sunny.UI.UISymbolButton();
            this.pnl_left = new Sunny.UI.UIPanel();
            this.dgvFoodList = new Sunny.UI.UIDataGridView();
            this.pnl_left_top = new Sunny.UI.UIPanel();
            this.btnClearAll = new Sunny.UI.UISymbolLabel();
            this.lblSoldoutMsg = new System.Windows.Forms.Label();
            this.uiLine2 = new Sunny.UI.UILine();
            this.pnl_left_bottom = new Sunny.UI.UIPanel();
            this.pnl_center_top_foodtype = new Sunny.UI.UIPanel();
            this.pnl_center_top_foodtype1 = new Sunny.UI.UIPanel();
            this.btnFoodListNext = new Sunny.UI.UISymbolButton();
            this.btnFoodListPre = new Sunny.UI.UISymbolButton();
            this.btnFoodType_1 = new Sunny.UI.UIButton();
            this.btnAllType = new Sunny.UI.UIButton();
            this.btnFoodTypeNext = new Sunny.UI.UISymbolButton();
            this.btnFoodTypePre = new Sunny.UI.UISymbolButton();
            this.fly_foodlist = new Sunny.UI.UIFlowLayoutPanel();
            this.id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.foodId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.foodNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.foodName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.specName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.autoSoldoutTitle = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.posPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pnl_top_cmd.SuspendLayout();
            this.pnl_left.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvFoodList)).BeginInit();
            this.pnl_left_top.SuspendLayout();
            this.pnl_center_top_foodtype.SuspendLayout();
            this.pnl_center_top_foodtype1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnl_top_cmd
            // 
            this.pnl_top_cmd.Controls.Add(this.txtInput);
            this.pnl_top_cmd.Controls.Add(this.sbtHome);
            this.pnl_top_cmd.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnl_top_cmd.FillColor = System.Drawing.Color.FromArgb(8, 12, 16);
            this.pnl_top_cmd.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.pnl_top_cmd.Location = new System.Drawing.Point(0, 0);
            this.pnl_top_cmd.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.pnl_top_cmd.MinimumSize = new System.Drawing.Size(1, 1);
            this.pnl_top_cmd.Name = "pnl_top_cmd";
            this.pnl_top_cmd.RadiusSides = Sunny.UI.UICornerRadiusSides.None;
            this.pnl_top_cmd.RectColor = System.Drawing.Color.FromArgb(8, 12, 16);
            this.pnl_top_cmd.RectSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.None;
            this.pnl_top_cmd.Size = new System.Drawing.Size(1366, 60);
            this.pnl_top_cmd.Style = Sunny.UI.UIStyle.Custom;
            this.pnl_top_cmd.StyleCustomMode = true;
            this.pnl_top_cmd.TabIndex = 0;
            this.pnl_top_cmd.Text = null;
            this.pnl_top_cmd.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtInput
            // 
            this.txtInput.FillColor = System.Drawing.Color.FromArgb(84, 85, 102);
            this.txtInput.FillColor2 = System.Drawing.Color.FromArgb(253, 249, 241);
            this.txtInput.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtInput.ForeColor = System.Drawing.Color.White;
            this.txtInput.Location = new System.Drawing.Point(510, 8);
            this.txtInput.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtInput.MinimumSize = new System.Drawing.Size(63, 0);
            this.txtInput.Name = "txtInput";
            this.txtInput.Padding = new System.Windows.Forms.Padding(5, 0, 60, 2);
            this.txtInput.Radius = 9;
            this.txtInput.RectColor = System.Drawing.Color.White;
            this.txtInput.RectSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.None;
            this.txtInput.ShowText = false;
            this.txtInput.Size = new System.Drawing.Size(260, 42);
            this.txtInput.Style = Sunny.UI.UIStyle.Custom;
            this.txtInput.StyleCustomMode = true;
            this.txtInput.SymbolDropDown = 261724;
            this.txtInput.SymbolNormal = 261724;
            this.txtInput.SymbolSize = 40;
            this.txtInput.TabIndex = 45;
            this.txtInput.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtInput.Watermark = "桌台名称/首字母/助记码";
            this.txtInput.ValueChanged += new UIKeyboardTextBox.OnValueChanged(this.txtInput_ValueChanged);
            // 
            // sbtHome
            // 
            this.sbtHome.Cursor = System.Windows.Forms.Cursors.Hand;
            this.sbtHome.FillColor = System.Drawing.Color.FromArgb(84, 85, 102);
            this.sbtHome.FillColor2 = System.Drawing.Color.FromArgb(230, 80, 80);
            this.sbtHome.FillHoverColor = System.Drawing.Color.FromArgb(235, 115, 115);
            this.sbtHome.FillPressColor = System.Drawing.Color.FromArgb(184, 64, 64);
            this.sbtHome.FillSelectedColor = System.Drawing.Color.FromArgb(184, 64, 64);
            this.sbtHome.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.sbtHome.Location = new System.Drawing.Point(0, 10);
            this.sbtHome.MinimumSize = new System.Drawing.Size(1, 1);
            this.sbtHome.Name = "sbtHome";
            this.sbtHome.Radius = 40;
            this.sbtHome.RadiusSides = ((Sunny.UI.UICornerRadiusSides)((Sunny.UI.UICornerRadiusSides.RightTop | Sunny.UI.UICornerRadiusSides.RightBottom)));
            this.sbtHome.RectColor = System.Drawing.Color.FromArgb(84, 85, 102);
            this.sbtHome.RectHoverColor = System.Drawing.Color.FromArgb(235, 115, 115);
            this.sbtHome.RectPressColor = System.Drawing.Color.FromArgb(184, 64, 64);
            this.sbtHome.RectSelectedColor = System.Drawing.Color.FromArgb(184, 64, 64);
            this.sbtHome.Size = new System.Drawing.Size(100, 40);
            this.sbtHome.Style = Sunny.UI.UIStyle.Custom;
            this.sbtHome.StyleCustomMode = true;
            this.sbtHome.Symbol = 61514;
            this.sbtHome.TabIndex = 0;
            this.sbtHome.Text = "返回";
            this.sbtHome.TipsFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.sbtHome.Click += new System.EventHandler(this.sbtHome_Click);
            // 
            // pnl_left
            // 
            this.pnl_left.Controls.Add(this.dgvFoodList);
            this.pnl_left.Controls.Add(this.pnl_left_top);
            this.pnl_left.Controls.Add(this.pnl_left_bottom);
            this.pnl_left.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnl_left.FillColor = System.Drawing.Color.White;
            this.pnl_left.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.pnl_left.Location = new System.Drawing.Point(0, 60);
            this.pnl_left.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.pnl_left.MinimumSize = new System.Drawing.Size(1, 1);
            this.pnl_left.Name = "pnl_left";
            this.pnl_left.Radius = 9;
            this.pnl_left.RectColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.pnl_left.Size = new System.Drawing.Size(505, 764);
            this.pnl_left.Style = Sunny.UI.UIStyle.Custom;
            this.pnl_left.StyleCustomMode = true;
            this.pnl_left.TabIndex = 1;
            this.pnl_left.Text = null;
            this.pnl_left.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // dgvFoodList
            // 
            this.dgvFoodList.AllowUserToAddRows = false;
            this.dgvFoodList.AllowUserToDeleteRows = false;
            this.dgvFoodList.AllowUserToResizeColumns = false;
            this.dgvFoodList.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(243, 249, 255);
            this.dgvFoodList.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvFoodList.BackgroundColor = System.Drawing.Color.White;
            this.dgvFoodList.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.SingleVertical;
            this.dgvFoodList.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableAlwaysIncludeHeaderText;
            this.dgvFoodList.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
            dataGridViewCellStyle2.Font = new System.Drawing.Font("微软雅黑", 12F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(238, 238, 238);
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvFoodList.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvFoodList.ColumnHeadersHeight = 30;
            this.dgvFoodList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvFoodList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.id,
            this.foodId,
            this.foodNumber,
            this.foodName,
            this.specName,
            this.autoSoldoutTitle,
            this.posPrice});
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("微软雅黑", 12F);
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.FromArgb(48, 48, 48);
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(220, 236, 255);
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.FromArgb(48, 48, 48);
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvFoodList.DefaultCellStyle = dataGridViewCellStyle3;
            this.dgvFoodList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvFoodList.EnableHeadersVisualStyles = false;
            this.dgvFoodList.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.dgvFoodList.GridColor = System.Drawing.Color.White;
            this.dgvFoodList.Location = new System.Drawing.Point(0, 51);
            this.dgvFoodList.Name = "dgvFoodList";
            this.dgvFoodList.ReadOnly = true;
            this.dgvFoodList.RectColor = System.Drawing.Color.LightGray;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.FromArgb(243, 249, 255);
            dataGridViewCellStyle4.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.FromArgb(48, 48, 48);
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.FromArgb(80, 160, 255);
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.FromArgb(48, 48, 48);
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvFoodList.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dgvFoodList.RowHeadersVisible = false;
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle5.ForeColor = System.Drawing.Color.FromArgb(48, 48, 48);
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.Color.FromArgb(220, 236, 255);
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.Color.FromArgb(48, 48, 48);
            this.dgvFoodList.RowsDefaultCellStyle = dataGridViewCellStyle5;
            this.dgvFoodList.RowTemplate.Height = 35;
            this.dgvFoodList.ScrollBarRectColor = System.Drawing.Color.FromArgb(80, 160, 255);
            this.dgvFoodList.SelectedIndex = -1;
            this.dgvFoodList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvFoodList.Size = new System.Drawing.Size(505, 693);
            this.dgvFoodList.Style = Sunny.UI.UIStyle.Custom;
            this.dgvFoodList.StyleCustomMode = true;
            this.dgvFoodList.TabIndex = 126;
            this.dgvFoodList.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvFoodList_CellDoubleClick);
            // 
            // pnl_left_top
            // 
            this.pnl_left_top.BackColor = System.Drawing.Color.Transparent;
            this.pnl_left_top.Controls.Add(this.btnClearAll);
            this.pnl_left_top.Controls.Add(this.lblSoldoutMsg);
            this.pnl_left_top.Controls.Add(this.uiLine2);
            this.pnl_left_top.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnl_left_top.FillColor = System.Drawing.Color.White;
            this.pnl_left_top.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.pnl_left_top.Location = new System.Drawing.Point(0, 0);
            this.pnl_left_top.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.pnl_left_top.MinimumSize = new System.Drawing.Size(1, 1);
            this.pnl_left_top.Name = "pnl_left_top";
            this.pnl_left_top.Padding = new System.Windows.Forms.Padding(15, 0, 15, 0);
            this.pnl_left_top.Radius = 20;
            this.pnl_left_top.RectColor = System.Drawing.Color.White;
            this.pnl_left_top.Size = new System.Drawing.Size(505, 51);
            this.pnl_left_top.Style = Sunny.UI.UIStyle.Custom;
            this.pnl_left_top.StyleCustomMode = true;
            this.pnl_left_top.TabIndex = 8;
            this.pnl_left_top.Text = null;
            this.pnl_left_top.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnClearAll
            // 
            this.btnClearAll.BackColor = System.Drawing.Color.White;
            this.btnClearAll.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnClearAll.Location = new System.Drawing.Point(278, 8);
            this.btnClearAll.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnClearAll.Name = "btnClearAll";
            this.btnClearAll.Size = new System.Drawing.Size(160, 35);
            this.btnClearAll.Style = Sunny.UI.UIStyle.Custom;
            this.btnClearAll.StyleCustomMode = true;
            this.btnClearAll.Symbol = 61453;
            this.btnClearAll.SymbolColor = System.Drawing.Color.FromArgb(195, 152, 74);
            this.btnClearAll.TabIndex = 212;
            this.btnClearAll.Text = "清除全部沽清";
            this.btnClearAll.Click += new System.EventHandler(this.btnClearAll_Click);
            // 
            // lblSoldoutMsg
            // 
            this.lblSoldoutMsg.AutoSize = true;
            this.lblSoldoutMsg.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblSoldoutMsg.ForeColor = System.Drawing.Color.DimGray;
            this.lblSoldoutMsg.Location = new System.Drawing.Point(13, 18);
            this.lblSoldoutMsg.Name = "lblSoldoutMsg";
            this.lblSoldoutMsg.Size = new System.Drawing.Size(178, 16);
            this.lblSoldoutMsg.TabIndex = 211;
            this.lblSoldoutMsg.Text = "设置沽清菜品数：34个";
            // 
            // uiLine2
            // 
            this.uiLine2.BackColor = System.Drawing.Color.White;
            this.uiLine2.Direction = Sunny.UI.UILine.LineDirection.Vertical;
            this.uiLine2.FillColor = System.Drawing.Color.White;
            this.uiLine2.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiLine2.LineColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.uiLine2.LineColor2 = System.Drawing.Color.FromArgb(80, 160, 255);
            this.uiLine2.Location = new System.Drawing.Point(238, 14);
            this.uiLine2.MinimumSize = new System.Drawing.Size(1, 1);
            this.uiLine2.Name = "uiLine2";
            this.uiLine2.Size = new System.Drawing.Size(6, 19);
            this.uiLine2.Style = Sunny.UI.UIStyle.Custom;
            this.uiLine2.StyleCustomMode = true;
            this.uiLine2.TabIndex = 3;
            // 
            // pnl_left_bottom
            // 
            this.pnl_left_bottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnl_left_bottom.FillColor = System.Drawing.Color.White;
            this.pnl_left_bottom.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.pnl_left_bottom.Location = new System.Drawing.Point(0, 744);
            this.pnl_left_bottom.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.pnl_left_bottom.MinimumSize = new System.Drawing.Size(1, 1);
            this.pnl_left_bottom.Name = "pnl_left_bottom";
            this.pnl_left_bottom.Padding = new System.Windows.Forms.Padding(15, 0, 15, 0);
            this.pnl_left_bottom.Radius = 9;
            this.pnl_left_bottom.RadiusSides = Sunny.UI.UICornerRadiusSides.None;
            this.pnl_left_bottom.RectColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.pnl_left_bottom.RectSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.None;
            this.pnl_left_bottom.Size = new System.Drawing.Size(505, 20);
            this.pnl_left_bottom.Style = Sunny.UI.UIStyle.Custom;
            this.pnl_left_bottom.StyleCustomMode = true;
            this.pnl_left_bottom.TabIndex = 4;
            this.pnl_left_bottom.Text = null;
            this.pnl_left_bottom.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnl_center_top_foodtype
            // 
            this.pnl_center_top_foodtype.Controls.Add(this.pnl_center_top_foodtype1);
            this.pnl_center_top_foodtype.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnl_center_top_foodtype.FillColor = System.Drawing.Color.FromArgb(8, 12, 16);
            this.pnl_center_top_foodtype.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.pnl_center_top_foodtype.Location = new System.Drawing.Point(505, 60);
            this.pnl_center_top_foodtype.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.pnl_center_top_foodtype.MinimumSize = new System.Drawing.Size(1, 1);
            this.pnl_center_top_foodtype.Name = "pnl_center_top_foodtype";
            this.pnl_center_top_foodtype.Padding = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.pnl_center_top_foodtype.Radius = 10;
            this.pnl_center_top_foodtype.RadiusSides = Sunny.UI.UICornerRadiusSides.RightTop;
            this.pnl_center_top_foodtype.RectColor = System.Drawing.Color.FromArgb(8, 12, 16);
            this.pnl_center_top_foodtype.RectSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
            this.pnl_center_top_foodtype.Size = new System.Drawing.Size(861, 130);
            this.pnl_center_top_foodtype.Style = Sunny.UI.UIStyle.Custom;
            this.pnl_center_top_foodtype.StyleCustomMode = true;
            this.pnl_center_top_foodtype.TabIndex = 3;
            this.pnl_center_top_foodtype.Text = null;
            this.pnl_center_top_foodtype.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnl_center_top_foodtype1
            // 
            this.pnl_center_top_foodtype1.Controls.Add(this.btnFoodListNext);
            this.pnl_center_top_foodtype1.Controls.Add(this.btnFoodListPre);
            this.pnl_center_top_foodtype1.Controls.Add(this.btnFoodType_1);
            this.pnl_center_top_foodtype1.Controls.Add(this.btnAllType);
            this.pnl_center_top_foodtype1.Controls.Add(this.btnFoodTypeNext);
            this.pnl_center_top_foodtype1.Controls.Add(this.btnFoodTypePre);
            this.pnl_center_top_foodtype1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnl_center_top_foodtype1.FillColor = System.Drawing.Color.White;
            this.pnl_center_top_foodtype1.FillColor2 = System.Drawing.Color.White;
            this.pnl_center_top_foodtype1.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.pnl_center_top_foodtype1.Location = new System.Drawing.Point(6, 0);
            this.pnl_center_top_foodtype1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.pnl_center_top_foodtype1.MinimumSize = new System.Drawing.Size(1, 1);
            this.pnl_center_top_foodtype1.Name = "pnl_center_top_foodtype1";
            this.pnl_center_top_foodtype1.Padding = new System.Windows.Forms.Padding(15, 0, 15, 0);
            this.pnl_center_top_foodtype1.Radius = 9;
            this.pnl_center_top_foodtype1.RectSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.None;
            this.pnl_center_top_foodtype1.Size = new System.Drawing.Size(849, 130);
            this.pnl_center_top_foodtype1.Style = Sunny.UI.UIStyle.Custom;
            this.pnl_center_top_foodtype1.StyleCustomMode = true;
            this.pnl_center_top_foodtype1.TabIndex = 3;
            this.pnl_center_top_foodtype1.Text = null;
            this.pnl_center_top_foodtype1.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnFoodListNext
            // 
            this.btnFoodListNext.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnFoodListNext.BackColor = System.Drawing.Color.White;
            this.btnFoodListNext.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnFoodListNext.Enabled = false;
            this.btnFoodListNext.FillColor = System.Drawing.Color.White;
            this.btnFoodListNext.FillColor2 = System.Drawing.Color.FromArgb(230, 80, 80);
            this.btnFoodListNext.FillDisableColor = System.Drawing.Color.White;
            this.btnFoodListNext.FillHoverColor = System.Drawing.Color.FromArgb(235, 115, 115);
            this.btnFoodListNext.FillPressColor = System.Drawing.Color.FromArgb(184, 64, 64);
            this.btnFoodListNext.FillSelectedColor = System.Drawing.Color.FromArgb(184, 64, 64);
            this.btnFoodListNext.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnFoodListNext.ForeColor = System.Drawing.Color.Black;
            this.btnFoodListNext.ForeDisableColor = System.Drawing.Color.LightGray;
            this.btnFoodListNext.Location = new System.Drawing.Point(770, 66);
            this.btnFoodListNext.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnFoodListNext.Name = "btnFoodListNext";
            this.btnFoodListNext.Radius = 9;
            this.btnFoodListNext.RadiusSides = ((Sunny.UI.UICornerRadiusSides)((Sunny.UI.UICornerRadiusSides.RightTop | Sunny.UI.UICornerRadiusSides.RightBottom)));
            this.btnFoodListNext.RectColor = System.Drawing.Color.LightGray;
            this.btnFoodListNext.RectDisableColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.btnFoodListNext.RectHoverColor = System.Drawing.Color.FromArgb(235, 115, 115);
            this.btnFoodListNext.RectPressColor = System.Drawing.Color.FromArgb(184, 64, 64);
            this.btnFoodListNext.RectSelectedColor = System.Drawing.Color.FromArgb(184, 64, 64);
            this.btnFoodListNext.Size = new System.Drawing.Size(75, 55);
            this.btnFoodListNext.Style = Sunny.UI.UIStyle.Custom;
            this.btnFoodListNext.StyleCustomMode = true;
            this.btnFoodListNext.Symbol = 61518;
            this.btnFoodListNext.SymbolColor = System.Drawing.Color.Black;
            this.btnFoodListNext.SymbolDisableColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.btnFoodListNext.TabIndex = 16;
            this.btnFoodListNext.Tag = "1";
            this.btnFoodListNext.TipsFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnFoodListNext.Click += new System.EventHandler(this.btnFoodListNext_Click);
            // 
            // btnFoodListPre
            // 
            this.btnFoodListPre.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnFoodListPre.BackColor = System.Drawing.Color.White;
            this.btnFoodListPre.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnFoodListPre.Enabled = false;
            this.btnFoodListPre.FillColor = System.Drawing.Color.White;
            this.btnFoodListPre.FillColor2 = System.Drawing.Color.FromArgb(230, 80, 80);
            this.btnFoodListPre.FillDisableColor = System.Drawing.Color.White;
            this.btnFoodListPre.FillHoverColor = System.Drawing.Color.FromArgb(235, 115, 115);
            this.btnFoodListPre.FillPressColor = System.Drawing.Color.FromArgb(184, 64, 64);
            this.btnFoodListPre.FillSelectedColor = System.Drawing.Color.FromArgb(184, 64, 64);
            this.btnFoodListPre.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnFoodListPre.ForeColor = System.Drawing.Color.Black;
            this.btnFoodListPre.ForeDisableColor = System.Drawing.Color.LightGray;
            this.btnFoodListPre.Location = new System.Drawing.Point(696, 66);
            this.btnFoodListPre.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnFoodListPre.Name = "btnFoodListPre";
            this.btnFoodListPre.Radius = 9;
            this.btnFoodListPre.RadiusSides = ((Sunny.UI.UICornerRadiusSides)((Sunny.UI.UICornerRadiusSides.LeftTop | Sunny.UI.UICornerRadiusSides.LeftBottom)));
            this.btnFoodListPre.RectColor = System.Drawing.Color.LightGray;
            this.btnFoodListPre.RectDisableColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.btnFoodListPre.RectHoverColor = System.Drawing.Color.FromArgb(235, 115, 115);
            this.btnFoodListPre.RectPressColor = System.Drawing.Color.FromArgb(184, 64, 64);
            this.btnFoodListPre.RectSelectedColor = System.Drawing.Color.FromArgb(184, 64, 64);
            this.btnFoodListPre.Size = new System.Drawing.Size(75, 55);
            this.btnFoodListPre.Style = Sunny.UI.UIStyle.Custom;
            this.btnFoodListPre.StyleCustomMode = true;
            this.btnFoodListPre.Symbol = 61514;
            this.btnFoodListPre.SymbolColor = System.Drawing.Color.Black;
            this.btnFoodListPre.SymbolDisableColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.btnFoodListPre.TabIndex = 15;
            this.btnFoodListPre.TipsFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnFoodListPre.Click += new System.EventHandler(this.btnFoodListPre_Click);
            // 
            // btnFoodType_1
            // 
            this.btnFoodType_1.BackColor = System.Drawing.Color.White;
            this.btnFoodType_1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnFoodType_1.FillColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.btnFoodType_1.FillColor2 = System.Drawing.Color.FromArgb(140, 140, 140);
            this.btnFoodType_1.FillHoverColor = System.Drawing.Color.FromArgb(227, 175, 83);
            this.btnFoodType_1.FillPressColor = System.Drawing.Color.FromArgb(176, 124, 32);
            this.btnFoodType_1.FillSelectedColor = System.Drawing.Color.FromArgb(255, 189, 0);
            this.btnFoodType_1.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnFoodType_1.ForeColor = System.Drawing.Color.Black;
            this.btnFoodType_1.ForeHoverColor = System.Drawing.Color.Black;
            this.btnFoodType_1.ForePressColor = System.Drawing.Color.Black;
            this.btnFoodType_1.ForeSelectedColor = System.Drawing.Color.Black;
            this.btnFoodType_1.Location = new System.Drawing.Point(111, 6);
            this.btnFoodType_1.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnFoodType_1.Name = "btnFoodType_1";
            this.btnFoodType_1.Radius = 9;
            this.btnFoodType_1.RectColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.btnFoodType_1.RectHoverColor = System.Drawing.Color.FromArgb(227, 175, 83);
            this.btnFoodType_1.RectPressColor = System.Drawing.Color.FromArgb(176, 124, 32);
            this.btnFoodType_1.RectSelectedColor = System.Drawing.Color.FromArgb(255, 189, 0);
            this.btnFoodType_1.ShowTips = true;
            this.btnFoodType_1.Size = new System.Drawing.Size(100, 50);
            this.btnFoodType_1.Style = Sunny.UI.UIStyle.Custom;
            this.btnFoodType_1.StyleCustomMode = true;
            this.btnFoodType_1.TabIndex = 14;
            this.btnFoodType_1.Text = "特色推荐";
            this.btnFoodType_1.TipsFont = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnFoodType_1.Click += new System.EventHandler(this.btnFoodType_1_Click);
            // 
            // btnAllType
            // 
            this.btnAllType.BackColor = System.Drawing.Color.White;
            this.btnAllType.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnAllType.FillColor = System.Drawing.Color.FromArgb(255, 205, 0);
            this.btnAllType.FillColor2 = System.Drawing.Color.FromArgb(220, 155, 40);
            this.btnAllType.FillHoverColor = System.Drawing.Color.FromArgb(227, 175, 83);
            this.btnAllType.FillPressColor = System.Drawing.Color.FromArgb(176, 124, 32);
            this.btnAllType.FillSelectedColor = System.Drawing.Color.FromArgb(176, 124, 32);
            this.btnAllType.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnAllType.ForeColor = System.Drawing.Color.Black;
            this.btnAllType.Location = new System.Drawing.Point(9, 6);
            this.btnAllType.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnAllType.Name = "btnAllType";
            this.btnAllType.Radius = 9;
            this.btnAllType.RectColor = System.Drawing.Color.FromArgb(255, 205, 0);
            this.btnAllType.RectHoverColor = System.Drawing.Color.FromArgb(227, 175, 83);
            this.btnAllType.RectPressColor = System.Drawing.Color.FromArgb(176, 124, 32);
            this.btnAllType.RectSelectedColor = System.Drawing.Color.FromArgb(176, 124, 32);
            this.btnAllType.Size = new System.Drawing.Size(100, 50);
            this.btnAllType.Style = Sunny.UI.UIStyle.Custom;
            this.btnAllType.StyleCustomMode = true;
            this.btnAllType.TabIndex = 13;
            this.btnAllType.Text = "全部";
            this.btnAllType.TipsColor = System.Drawing.Color.FromArgb(255, 205, 0);
            this.btnAllType.TipsFont = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnAllType.TipsForeColor = System.Drawing.Color.Black;
            this.btnAllType.TipsText = "463";
            this.btnAllType.Click += new System.EventHandler(this.btnAllType_Click);
            // 
            // btnFoodTypeNext
            // 
            this.btnFoodTypeNext.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnFoodTypeNext.BackColor = System.Drawing.Color.White;
            this.btnFoodTypeNext.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnFoodTypeNext.Enabled = false;
            this.btnFoodTypeNext.FillColor = System.Drawing.Color.White;
            this.btnFoodTypeNext.FillColor2 = System.Drawing.Color.FromArgb(230, 80, 80);
            this.btnFoodTypeNext.FillDisableColor = System.Drawing.Color.White;
            this.btnFoodTypeNext.FillHoverColor = System.Drawing.Color.FromArgb(235, 115, 115);
            this.btnFoodTypeNext.FillPressColor = System.Drawing.Color.FromArgb(184, 64, 64);
            this.btnFoodTypeNext.FillSelectedColor = System.Drawing.Color.FromArgb(184, 64, 64);
            this.btnFoodTypeNext.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnFoodTypeNext.ForeColor = System.Drawing.Color.Black;
            this.btnFoodTypeNext.ForeDisableColor = System.Drawing.Color.LightGray;
            this.btnFoodTypeNext.Location = new System.Drawing.Point(770, 5);
            this.btnFoodTypeNext.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnFoodTypeNext.Name = "btnFoodTypeNext";
            this.btnFoodTypeNext.Radius = 9;
            this.btnFoodTypeNext.RadiusSides = ((Sunny.UI.UICornerRadiusSides)((Sunny.UI.UICornerRadiusSides.RightTop | Sunny.UI.UICornerRadiusSides.RightBottom)));
            this.btnFoodTypeNext.RectColor = System.Drawing.Color.LightGray;
            this.btnFoodTypeNext.RectDisableColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.btnFoodTypeNext.RectHoverColor = System.Drawing.Color.FromArgb(235, 115, 115);
            this.btnFoodTypeNext.RectPressColor = System.Drawing.Color.FromArgb(184, 64, 64);
            this.btnFoodTypeNext.RectSelectedColor = System.Drawing.Color.FromArgb(184, 64, 64);
            this.btnFoodTypeNext.Size = new System.Drawing.Size(75, 55);
            this.btnFoodTypeNext.Style = Sunny.UI.UIStyle.Custom;
            this.btnFoodTypeNext.StyleCustomMode = true;
            this.btnFoodTypeNext.Symbol = 361697;
            this.btnFoodTypeNext.SymbolColor = System.Drawing.Color.Black;
            this.btnFoodTypeNext.SymbolDisableColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.btnFoodTypeNext.TabIndex = 12;
            this.btnFoodTypeNext.Tag = "1";
            this.btnFoodTypeNext.TipsFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnFoodTypeNext.Click += new System.EventHandler(this.btnFoodTypeNext_Click);
            // 
            // btnFoodTypePre
            // 
            this.btnFoodTypePre.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnFoodTypePre.BackColor = System.Drawing.Color.White;
            this.btnFoodTypePre.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnFoodTypePre.Enabled = false;
            this.btnFoodTypePre.FillColor = System.Drawing.Color.White;
            this.btnFoodTypePre.FillColor2 = System.Drawing.Color.FromArgb(230, 80, 80);
            this.btnFoodTypePre.FillDisableColor = System.Drawing.Color.White;
            this.btnFoodTypePre.FillHoverColor = System.Drawing.Color.FromArgb(235, 115, 115);
            this.btnFoodTypePre.FillPressColor = System.Drawing.Color.FromArgb(184, 64, 64);
            this.btnFoodTypePre.FillSelectedColor = System.Drawing.Color.FromArgb(184, 64, 64);
            this.btnFoodTypePre.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnFoodTypePre.ForeColor = System.Drawing.Color.Black;
            this.btnFoodTypePre.ForeDisableColor = System.Drawing.Color.LightGray;
            this.btnFoodTypePre.Location = new System.Drawing.Point(696, 5);
            this.btnFoodTypePre.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnFoodTypePre.Name = "btnFoodTypePre";
            this.btnFoodTypePre.Radius = 9;
            this.btnFoodTypePre.RadiusSides = ((Sunny.UI.UICornerRadiusSides)((Sunny.UI.UICornerRadiusSides.LeftTop | Sunny.UI.UICornerRadiusSides.LeftBottom)));
            this.btnFoodTypePre.RectColor = System.Drawing.Color.LightGray;
            this.btnFoodTypePre.RectDisableColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.btnFoodTypePre.RectHoverColor = System.Drawing.Color.FromArgb(235, 115, 115);
            this.btnFoodTypePre.RectPressColor = System.Drawing.Color.FromArgb(184, 64, 64);
            this.btnFoodTypePre.RectSelectedColor = System.Drawing.Color.FromArgb(184, 64, 64);
            this.btnFoodTypePre.Size = new System.Drawing.Size(75, 55);
            this.btnFoodTypePre.Style = Sunny.UI.UIStyle.Custom;
            this.btnFoodTypePre.StyleCustomMode = true;
            this.btnFoodTypePre.Symbol = 361696;
            this.btnFoodTypePre.SymbolColor = System.Drawing.Color.Black;
            this.btnFoodTypePre.SymbolDisableColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.btnFoodTypePre.TabIndex = 11;
            this.btnFoodTypePre.TipsFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnFoodTypePre.Click += new System.EventHandler(this.btnFoodTypePre_Click);
            // 
            // fly_foodlist
            // 
            this.fly_foodlist.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fly_foodlist.FillColor = System.Drawing.Color.FromArgb(8, 12, 16);
            this.fly_foodlist.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.fly_foodlist.Location = new System.Drawing.Point(505, 190);
            this.fly_foodlist.Margin = new System.Windows.Forms.Padding(20);
            this.fly_foodlist.MinimumSize = new System.Drawing.Size(1, 1);
            this.fly_foodlist.Name = "fly_foodlist";
            this.fly_foodlist.Padding = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.fly_foodlist.RectColor = System.Drawing.Color.FromArgb(8, 12, 16);
            this.fly_foodlist.ShowText = false;
            this.fly_foodlist.Size = new System.Drawing.Size(861, 634);
            this.fly_foodlist.Style = Sunny.UI.UIStyle.Custom;
            this.fly_foodlist.TabIndex = 4;
            this.fly_foodlist.Text = null;
            this.fly_foodlist.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // id
            // 
            this.id.DataPropertyName = "id";
            this.id.HeaderText = "id";
            this.id.Name = "id";
            this.id.ReadOnly = true;
            this.id.Visible = false;
            this.id.Width = 80;
            // 
            // foodId
            // 
            this.foodId.DataPropertyName = "foodId";
            this.foodId.HeaderText = "foodId";
            this.foodId.Name = "foodId";
            this.foodId.ReadOnly = true;
            this.foodId.Visible = false;
            // 
            // foodNumber
            // 
            this.foodNumber.DataPropertyName = "foodNumber";
            this.foodNumber.HeaderText = "菜品编码";
            this.foodNumber.Name = "foodNumber";
            this.foodNumber.ReadOnly = true;
            this.foodNumber.Width = 110;
            // 
            // foodName
            // 
            this.foodName.DataPropertyName = "foodName";
            this.foodName.HeaderText = "菜品名称";
            this.foodName.Name = "foodName";
            this.foodName.ReadOnly = true;
            this.foodName.Width = 160;
            // 
            // specName
            // 
            this.specName.DataPropertyName = "specName";
            this.specName.HeaderText = "规格";
            this.specName.Name = "specName";
            this.specName.ReadOnly = true;
            this.specName.Width = 80;
            // 
            // autoSoldoutTitle
            // 
            this.autoSoldoutTitle.DataPropertyName = "autoSoldoutTitle";
            dataGridViewCellStyle6.Format = "N0";
            dataGridViewCellStyle6.NullValue = null;
            this.autoSoldoutTitle.DefaultCellStyle = dataGridViewCellStyle6;
            this.autoSoldoutTitle.HeaderText = "周期数量";
            this.autoSoldoutTitle.Name = "autoSoldoutTitle";
            this.autoSoldoutTitle.ReadOnly = true;
            this.autoSoldoutTitle.Width = 80;
            // 
            // posPrice
            // 
            this.posPrice.DataPropertyName = "soldout";
            dataGridViewCellStyle7.Format = "N0";
            dataGridViewCellStyle7.NullValue = null;
            this.posPrice.DefaultCellStyle = dataGridViewCellStyle7;
            this.posPrice.HeaderText = "可售数量";
            this.posPrice.Name = "posPrice";
            this.posPrice.ReadOnly = true;
            this.posPrice.Width = 80;
            // 
            // frmFoodSoldoutList
            // 
            this.AllowShowTitle = false;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(8, 12, 16);
            this.ClientSize = new System.Drawing.Size(1366, 824);
            this.Controls.Add(this.fly_foodlist);
            this.Controls.Add(this.pnl_center_top_foodtype);
            this.Controls.Add(this.pnl_left);
            this.Controls.Add(this.pnl_top_cmd);
            this.MaximumSize = new System.Drawing.Size(1920, 1080);
            this.Name = "frmFoodSoldoutList";
            this.Padding = new System.Windows.Forms.Padding(0);
            this.ShowFullScreen = true;
            this.ShowInTaskbar = false;
            this.ShowRadius = false;
            this.ShowRect = false;
            this.ShowTitle = false;
            this.Style = Sunny.UI.UIStyle.Custom;
            this.Text = "Form1";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.ZoomScaleRect = new System.Drawing.Rectangle(15, 15, 800, 450);
            this.Activated += new System.EventHandler(this.FOrdering_Activated);
            this.Load += new System.EventHandler(this.FOrdering_Load);
            this.Shown += new System.EventHandler(this.Form1_Shown);
            this.pnl_top_cmd.ResumeLayout(false);
            this.pnl_left.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvFoodList)).EndInit();
            this.pnl_left_top.ResumeLayout(false);
            this.pnl_left_top.PerformLayout();
            this.pnl_center_top_foodtype.ResumeLayout(false);
            this.pnl_center_top_foodtype1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Sunny.UI.UIPanel pnl_top_cmd;
        private Sunny.UI.UIPanel pnl_left;
        private Sunny.UI.UIPanel pnl_center_top_foodtype;
        private Sunny.UI.UIPanel pnl_center_top_foodtype1;
        private Sunny.UI.UIFlowLayoutPanel fly_foodlist;
        private Sunny.UI.UISymbolButton sbtHome;
        private Sunny.UI.UIPanel pnl_left_top;
        private Sunny.UI.UILine uiLine2;
        private Sunny.UI.UISymbolButton btnFoodTypeNext;
        private Sunny.UI.UISymbolButton btnFoodTypePre;
        private Sunny.UI.UIButton btnAllType;
        private Sunny.UI.UIButton btnFoodType_1;
        private UIKeyboardTextBox txtInput;
        private Sunny.UI.UIDataGridView dgvFoodList;
        private Sunny.UI.UIPanel pnl_left_bottom;
        private System.Windows.Forms.Label lblSoldoutMsg;
        private Sunny.UI.UISymbolLabel btnClearAll;
        private Sunny.UI.UISymbolButton btnFoodListNext;
        private Sunny.UI.UISymbolButton btnFoodListPre;
        private System.Windows.Forms.DataGridViewTextBoxColumn id;
        private System.Windows.Forms.DataGridViewTextBoxColumn foodId;
        private System.Windows.Forms.DataGridViewTextBoxColumn foodNumber;
        private System.Windows.Forms.DataGridViewTextBoxColumn foodName;
        private System.Windows.Forms.DataGridViewTextBoxColumn specName;
        private System.Windows.Forms.DataGridViewTextBoxColumn autoSoldoutTitle;
        private System.Windows.Forms.DataGridViewTextBoxColumn posPrice;
    }
}
