namespace FendaRo.App
{
    partial class frmSelectFoods
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.pnl_top_cmd = new Sunny.UI.UIPanel();
            this.lblBillName = new Sunny.UI.UILabel();
            this.sbtHome = new Sunny.UI.UISymbolButton();
            this.pnl_tottom = new Sunny.UI.UIPanel();
            this.pnl_left = new Sunny.UI.UIPanel();
            this.layOrdering = new Sunny.UI.UIFlowLayoutPanel();
            this.pnl_left_top = new Sunny.UI.UIPanel();
            this.lblMemberPhone = new Sunny.UI.UILabel();
            this.lblMemberAmount = new Sunny.UI.UILabel();
            this.uiLine2 = new Sunny.UI.UILine();
            this.uiLine1 = new Sunny.UI.UILine();
            this.btnGetMember = new Sunny.UI.UISymbolLabel();
            this.uiSymbolButton8 = new Sunny.UI.UISymbolButton();
            this.pnl_left_bottom = new Sunny.UI.UIPanel();
            this.lblAllAmount = new System.Windows.Forms.Label();
            this.uiLabel4 = new Sunny.UI.UILabel();
            this.btnSetOK = new Sunny.UI.UISymbolButton();
            this.lblSumQuantity = new Sunny.UI.UILabel();
            this.pnl_left_cmd = new Sunny.UI.UIPanel();
            this.btnCancel = new Sunny.UI.UIButton();
            this.btnRemoveRow = new Sunny.UI.UIButton();
            this.pnl_left_number = new Sunny.UI.UIPanel();
            this.btnCutQty = new Sunny.UI.UISymbolButton();
            this.btnAddQty = new Sunny.UI.UISymbolButton();
            this.pnl_center_top_foodtype = new Sunny.UI.UIPanel();
            this.pnl_center_top_foodtype1 = new Sunny.UI.UIPanel();
            this.btnFoodListNext = new Sunny.UI.UISymbolButton();
            this.btnFoodListPre = new Sunny.UI.UISymbolButton();
            this.btnFoodType_1 = new Sunny.UI.UIButton();
            this.btnAllType = new Sunny.UI.UIButton();
            this.btnFoodTypeNext = new Sunny.UI.UISymbolButton();
            this.btnFoodTypePre = new Sunny.UI.UISymbolButton();
            this.fly_foodlist = new Sunny.UI.UIFlowLayoutPanel();
            this.lblQuantity = new Sunny.UI.UILabel();
            this.lblBillCaption = new Sunny.UI.UILabel();
            this.txtInput = new FendaRo.App.UIKeyboardEditBox();
            this.pnl_top_cmd.SuspendLayout();
            this.pnl_left.SuspendLayout();
            this.pnl_left_top.SuspendLayout();
            this.pnl_left_bottom.SuspendLayout();
            this.pnl_left_cmd.SuspendLayout();
            this.pnl_center_top_foodtype.SuspendLayout();
            this.pnl_center_top_foodtype1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnl_top_cmd
            // 
            this.pnl_top_cmd.Controls.Add(this.lblBillCaption);
            this.pnl_top_cmd.Controls.Add(this.txtInput);
            this.pnl_top_cmd.Controls.Add(this.lblBillName);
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
            this.pnl_top_cmd.Size = new System.Drawing.Size(1366, 52);
            this.pnl_top_cmd.Style = Sunny.UI.UIStyle.Custom;
            this.pnl_top_cmd.StyleCustomMode = true;
            this.pnl_top_cmd.TabIndex = 0;
            this.pnl_top_cmd.Text = null;
            this.pnl_top_cmd.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblBillName
            // 
            this.lblBillName.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblBillName.ForeColor = System.Drawing.Color.White;
            this.lblBillName.Location = new System.Drawing.Point(105, 8);
            this.lblBillName.Name = "lblBillName";
            this.lblBillName.Size = new System.Drawing.Size(402, 40);
            this.lblBillName.Style = Sunny.UI.UIStyle.Custom;
            this.lblBillName.StyleCustomMode = true;
            this.lblBillName.TabIndex = 1;
            this.lblBillName.Text = "点餐";
            this.lblBillName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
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
            this.sbtHome.Location = new System.Drawing.Point(0, 6);
            this.sbtHome.MinimumSize = new System.Drawing.Size(1, 1);
            this.sbtHome.Name = "sbtHome";
            this.sbtHome.Radius = 40;
            this.sbtHome.RadiusSides = Sunny.UI.UICornerRadiusSides.RightTop | Sunny.UI.UICornerRadiusSides.RightBottom;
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
            // pnl_tottom
            // 
            this.pnl_tottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnl_tottom.FillColor = System.Drawing.Color.FromArgb(8, 12, 16);
            this.pnl_tottom.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.pnl_tottom.Location = new System.Drawing.Point(0, 783);
            this.pnl_tottom.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.pnl_tottom.MinimumSize = new System.Drawing.Size(1, 1);
            this.pnl_tottom.Name = "pnl_tottom";
            this.pnl_tottom.RadiusSides = Sunny.UI.UICornerRadiusSides.None;
            this.pnl_tottom.RectColor = System.Drawing.Color.FromArgb(8, 12, 16);
            this.pnl_tottom.RectSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.None;
            this.pnl_tottom.Size = new System.Drawing.Size(1366, 5);
            this.pnl_tottom.Style = Sunny.UI.UIStyle.Custom;
            this.pnl_tottom.StyleCustomMode = true;
            this.pnl_tottom.TabIndex = 0;
            this.pnl_tottom.Text = null;
            this.pnl_tottom.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnl_left
            // 
            this.pnl_left.Controls.Add(this.layOrdering);
            this.pnl_left.Controls.Add(this.pnl_left_top);
            this.pnl_left.Controls.Add(this.uiSymbolButton8);
            this.pnl_left.Controls.Add(this.pnl_left_bottom);
            this.pnl_left.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnl_left.FillColor = System.Drawing.Color.White;
            this.pnl_left.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.pnl_left.Location = new System.Drawing.Point(0, 52);
            this.pnl_left.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.pnl_left.MinimumSize = new System.Drawing.Size(1, 1);
            this.pnl_left.Name = "pnl_left";
            this.pnl_left.RadiusSides = Sunny.UI.UICornerRadiusSides.None;
            this.pnl_left.RectColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.pnl_left.RectSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.None;
            this.pnl_left.Size = new System.Drawing.Size(400, 731);
            this.pnl_left.Style = Sunny.UI.UIStyle.Custom;
            this.pnl_left.StyleCustomMode = true;
            this.pnl_left.TabIndex = 1;
            this.pnl_left.Text = null;
            this.pnl_left.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // layOrdering
            // 
            this.layOrdering.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layOrdering.FillColor = System.Drawing.Color.White;
            this.layOrdering.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.layOrdering.Location = new System.Drawing.Point(0, 41);
            this.layOrdering.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.layOrdering.MinimumSize = new System.Drawing.Size(1, 1);
            this.layOrdering.Name = "layOrdering";
            this.layOrdering.Padding = new System.Windows.Forms.Padding(2);
            this.layOrdering.RadiusSides = Sunny.UI.UICornerRadiusSides.None;
            this.layOrdering.RectColor = System.Drawing.Color.White;
            this.layOrdering.ScrollBarBackColor = System.Drawing.Color.White;
            this.layOrdering.ScrollBarColor = System.Drawing.Color.Silver;
            this.layOrdering.ScrollBarHandleWidth = 16;
            this.layOrdering.ScrollBarWidth = 30;
            this.layOrdering.ShowText = false;
            this.layOrdering.Size = new System.Drawing.Size(400, 646);
            this.layOrdering.Style = Sunny.UI.UIStyle.Custom;
            this.layOrdering.StyleCustomMode = true;
            this.layOrdering.TabIndex = 9;
            this.layOrdering.Text = "fly_shipping";
            this.layOrdering.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnl_left_top
            // 
            this.pnl_left_top.BackColor = System.Drawing.Color.White;
            this.pnl_left_top.Controls.Add(this.lblMemberPhone);
            this.pnl_left_top.Controls.Add(this.lblMemberAmount);
            this.pnl_left_top.Controls.Add(this.uiLine2);
            this.pnl_left_top.Controls.Add(this.uiLine1);
            this.pnl_left_top.Controls.Add(this.btnGetMember);
            this.pnl_left_top.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnl_left_top.FillColor = System.Drawing.Color.White;
            this.pnl_left_top.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.pnl_left_top.Location = new System.Drawing.Point(0, 0);
            this.pnl_left_top.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.pnl_left_top.MinimumSize = new System.Drawing.Size(1, 1);
            this.pnl_left_top.Name = "pnl_left_top";
            this.pnl_left_top.Padding = new System.Windows.Forms.Padding(15, 0, 15, 0);
            this.pnl_left_top.Radius = 9;
            this.pnl_left_top.RadiusSides = Sunny.UI.UICornerRadiusSides.None;
            this.pnl_left_top.RectColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.pnl_left_top.RectSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.None;
            this.pnl_left_top.Size = new System.Drawing.Size(400, 41);
            this.pnl_left_top.Style = Sunny.UI.UIStyle.Custom;
            this.pnl_left_top.StyleCustomMode = true;
            this.pnl_left_top.TabIndex = 8;
            this.pnl_left_top.Text = null;
            this.pnl_left_top.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblMemberPhone
            // 
            this.lblMemberPhone.BackColor = System.Drawing.Color.White;
            this.lblMemberPhone.Font = new System.Drawing.Font("宋体", 12F);
            this.lblMemberPhone.ForeColor = System.Drawing.Color.Black;
            this.lblMemberPhone.Location = new System.Drawing.Point(127, 4);
            this.lblMemberPhone.Name = "lblMemberPhone";
            this.lblMemberPhone.Size = new System.Drawing.Size(104, 33);
            this.lblMemberPhone.Style = Sunny.UI.UIStyle.Custom;
            this.lblMemberPhone.StyleCustomMode = true;
            this.lblMemberPhone.TabIndex = 10;
            this.lblMemberPhone.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblMemberAmount
            // 
            this.lblMemberAmount.BackColor = System.Drawing.Color.White;
            this.lblMemberAmount.Font = new System.Drawing.Font("宋体", 12F);
            this.lblMemberAmount.ForeColor = System.Drawing.Color.Black;
            this.lblMemberAmount.Location = new System.Drawing.Point(247, 4);
            this.lblMemberAmount.Name = "lblMemberAmount";
            this.lblMemberAmount.Size = new System.Drawing.Size(132, 33);
            this.lblMemberAmount.Style = Sunny.UI.UIStyle.Custom;
            this.lblMemberAmount.StyleCustomMode = true;
            this.lblMemberAmount.TabIndex = 9;
            this.lblMemberAmount.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // uiLine2
            // 
            this.uiLine2.BackColor = System.Drawing.Color.White;
            this.uiLine2.Direction = Sunny.UI.UILine.LineDirection.Vertical;
            this.uiLine2.FillColor = System.Drawing.Color.White;
            this.uiLine2.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiLine2.LineColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.uiLine2.LineColor2 = System.Drawing.Color.FromArgb(80, 160, 255);
            this.uiLine2.Location = new System.Drawing.Point(238, 11);
            this.uiLine2.MinimumSize = new System.Drawing.Size(1, 1);
            this.uiLine2.Name = "uiLine2";
            this.uiLine2.Size = new System.Drawing.Size(6, 19);
            this.uiLine2.Style = Sunny.UI.UIStyle.Custom;
            this.uiLine2.StyleCustomMode = true;
            this.uiLine2.TabIndex = 3;
            // 
            // uiLine1
            // 
            this.uiLine1.BackColor = System.Drawing.Color.White;
            this.uiLine1.FillColor = System.Drawing.Color.White;
            this.uiLine1.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiLine1.LineColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.uiLine1.LineColor2 = System.Drawing.Color.FromArgb(80, 160, 255);
            this.uiLine1.Location = new System.Drawing.Point(22, 37);
            this.uiLine1.MinimumSize = new System.Drawing.Size(1, 1);
            this.uiLine1.Name = "uiLine1";
            this.uiLine1.Size = new System.Drawing.Size(360, 7);
            this.uiLine1.Style = Sunny.UI.UIStyle.Custom;
            this.uiLine1.StyleCustomMode = true;
            this.uiLine1.TabIndex = 2;
            // 
            // btnGetMember
            // 
            this.btnGetMember.BackColor = System.Drawing.Color.White;
            this.btnGetMember.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnGetMember.Location = new System.Drawing.Point(5, 4);
            this.btnGetMember.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnGetMember.Name = "btnGetMember";
            this.btnGetMember.Size = new System.Drawing.Size(112, 33);
            this.btnGetMember.Style = Sunny.UI.UIStyle.Custom;
            this.btnGetMember.StyleCustomMode = true;
            this.btnGetMember.Symbol = 362533;
            this.btnGetMember.SymbolColor = System.Drawing.Color.FromArgb(195, 152, 74);
            this.btnGetMember.TabIndex = 0;
            this.btnGetMember.Text = "会员登录";
            this.btnGetMember.Click += new System.EventHandler(this.btnGetMember_Click);
            // 
            // uiSymbolButton8
            // 
            this.uiSymbolButton8.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.uiSymbolButton8.BackColor = System.Drawing.Color.FromArgb(249, 235, 235);
            this.uiSymbolButton8.Cursor = System.Windows.Forms.Cursors.Hand;
            this.uiSymbolButton8.FillColor = System.Drawing.Color.FromArgb(203, 83, 85);
            this.uiSymbolButton8.FillColor2 = System.Drawing.Color.FromArgb(230, 80, 80);
            this.uiSymbolButton8.FillHoverColor = System.Drawing.Color.FromArgb(235, 115, 115);
            this.uiSymbolButton8.FillPressColor = System.Drawing.Color.FromArgb(184, 64, 64);
            this.uiSymbolButton8.FillSelectedColor = System.Drawing.Color.FromArgb(184, 64, 64);
            this.uiSymbolButton8.Font = new System.Drawing.Font("宋体", 9.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiSymbolButton8.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.uiSymbolButton8.Location = new System.Drawing.Point(289, 587);
            this.uiSymbolButton8.MinimumSize = new System.Drawing.Size(1, 1);
            this.uiSymbolButton8.Name = "uiSymbolButton8";
            this.uiSymbolButton8.Radius = 9;
            this.uiSymbolButton8.RectColor = System.Drawing.Color.FromArgb(230, 80, 80);
            this.uiSymbolButton8.RectHoverColor = System.Drawing.Color.FromArgb(235, 115, 115);
            this.uiSymbolButton8.RectPressColor = System.Drawing.Color.FromArgb(184, 64, 64);
            this.uiSymbolButton8.RectSelectedColor = System.Drawing.Color.FromArgb(184, 64, 64);
            this.uiSymbolButton8.Size = new System.Drawing.Size(80, 32);
            this.uiSymbolButton8.Style = Sunny.UI.UIStyle.Custom;
            this.uiSymbolButton8.StyleCustomMode = true;
            this.uiSymbolButton8.Symbol = 361701;
            this.uiSymbolButton8.SymbolOffset = new System.Drawing.Point(3, 1);
            this.uiSymbolButton8.SymbolSize = 22;
            this.uiSymbolButton8.TabIndex = 7;
            this.uiSymbolButton8.Text = "选择优惠";
            this.uiSymbolButton8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.uiSymbolButton8.TipsFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiSymbolButton8.Visible = false;
            // 
            // pnl_left_bottom
            // 
            this.pnl_left_bottom.Controls.Add(this.lblAllAmount);
            this.pnl_left_bottom.Controls.Add(this.uiLabel4);
            this.pnl_left_bottom.Controls.Add(this.lblQuantity);
            this.pnl_left_bottom.Controls.Add(this.lblSumQuantity);
            this.pnl_left_bottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnl_left_bottom.FillColor = System.Drawing.Color.White;
            this.pnl_left_bottom.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.pnl_left_bottom.Location = new System.Drawing.Point(0, 687);
            this.pnl_left_bottom.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.pnl_left_bottom.MinimumSize = new System.Drawing.Size(1, 1);
            this.pnl_left_bottom.Name = "pnl_left_bottom";
            this.pnl_left_bottom.Padding = new System.Windows.Forms.Padding(15, 0, 15, 0);
            this.pnl_left_bottom.Radius = 9;
            this.pnl_left_bottom.RadiusSides = Sunny.UI.UICornerRadiusSides.None;
            this.pnl_left_bottom.RectColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.pnl_left_bottom.RectSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.None;
            this.pnl_left_bottom.Size = new System.Drawing.Size(400, 44);
            this.pnl_left_bottom.Style = Sunny.UI.UIStyle.Custom;
            this.pnl_left_bottom.StyleCustomMode = true;
            this.pnl_left_bottom.TabIndex = 4;
            this.pnl_left_bottom.Text = null;
            this.pnl_left_bottom.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblAllAmount
            // 
            this.lblAllAmount.AutoSize = true;
            this.lblAllAmount.BackColor = System.Drawing.Color.Transparent;
            this.lblAllAmount.Font = new System.Drawing.Font("Times New Roman", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAllAmount.ForeColor = System.Drawing.Color.Red;
            this.lblAllAmount.Location = new System.Drawing.Point(242, 10);
            this.lblAllAmount.Name = "lblAllAmount";
            this.lblAllAmount.Size = new System.Drawing.Size(90, 26);
            this.lblAllAmount.TabIndex = 37;
            this.lblAllAmount.Text = "1688.00";
            // 
            // uiLabel4
            // 
            this.uiLabel4.BackColor = System.Drawing.Color.White;
            this.uiLabel4.Font = new System.Drawing.Font("宋体", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiLabel4.ForeColor = System.Drawing.Color.Gray;
            this.uiLabel4.Location = new System.Drawing.Point(182, 6);
            this.uiLabel4.Name = "uiLabel4";
            this.uiLabel4.Size = new System.Drawing.Size(78, 30);
            this.uiLabel4.Style = Sunny.UI.UIStyle.Custom;
            this.uiLabel4.StyleCustomMode = true;
            this.uiLabel4.TabIndex = 142;
            this.uiLabel4.Text = "合计：";
            this.uiLabel4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnSetOK
            // 
            this.btnSetOK.BackColor = System.Drawing.Color.White;
            this.btnSetOK.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSetOK.FillColor = System.Drawing.Color.FromArgb(255, 105, 74);
            this.btnSetOK.FillColor2 = System.Drawing.Color.FromArgb(255, 105, 74);
            this.btnSetOK.FillColorGradient = true;
            this.btnSetOK.FillHoverColor = System.Drawing.Color.FromArgb(235, 115, 115);
            this.btnSetOK.FillPressColor = System.Drawing.Color.FromArgb(184, 64, 64);
            this.btnSetOK.FillSelectedColor = System.Drawing.Color.FromArgb(184, 64, 64);
            this.btnSetOK.Font = new System.Drawing.Font("宋体", 13F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnSetOK.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnSetOK.Location = new System.Drawing.Point(10, 276);
            this.btnSetOK.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnSetOK.Name = "btnSetOK";
            this.btnSetOK.Padding = new System.Windows.Forms.Padding(6);
            this.btnSetOK.RectColor = System.Drawing.Color.FromArgb(244, 43, 36);
            this.btnSetOK.RectHoverColor = System.Drawing.Color.FromArgb(235, 115, 115);
            this.btnSetOK.RectPressColor = System.Drawing.Color.FromArgb(184, 64, 64);
            this.btnSetOK.RectSelectedColor = System.Drawing.Color.FromArgb(184, 64, 64);
            this.btnSetOK.Size = new System.Drawing.Size(92, 70);
            this.btnSetOK.Style = Sunny.UI.UIStyle.Custom;
            this.btnSetOK.StyleCustomMode = true;
            this.btnSetOK.Symbol = 0;
            this.btnSetOK.TabIndex = 140;
            this.btnSetOK.Text = "确定";
            this.btnSetOK.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnSetOK.Click += new System.EventHandler(this.btnSetOK_Click);
            // 
            // lblSumQuantity
            // 
            this.lblSumQuantity.BackColor = System.Drawing.Color.White;
            this.lblSumQuantity.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblSumQuantity.ForeColor = System.Drawing.Color.Gray;
            this.lblSumQuantity.Location = new System.Drawing.Point(3, 5);
            this.lblSumQuantity.Name = "lblSumQuantity";
            this.lblSumQuantity.Size = new System.Drawing.Size(56, 32);
            this.lblSumQuantity.Style = Sunny.UI.UIStyle.Custom;
            this.lblSumQuantity.StyleCustomMode = true;
            this.lblSumQuantity.TabIndex = 8;
            this.lblSumQuantity.Text = "共4项";
            this.lblSumQuantity.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // pnl_left_cmd
            // 
            this.pnl_left_cmd.Controls.Add(this.btnCancel);
            this.pnl_left_cmd.Controls.Add(this.btnRemoveRow);
            this.pnl_left_cmd.Controls.Add(this.btnSetOK);
            this.pnl_left_cmd.Controls.Add(this.pnl_left_number);
            this.pnl_left_cmd.Controls.Add(this.btnCutQty);
            this.pnl_left_cmd.Controls.Add(this.btnAddQty);
            this.pnl_left_cmd.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnl_left_cmd.FillColor = System.Drawing.Color.White;
            this.pnl_left_cmd.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.pnl_left_cmd.Location = new System.Drawing.Point(400, 52);
            this.pnl_left_cmd.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.pnl_left_cmd.MinimumSize = new System.Drawing.Size(1, 1);
            this.pnl_left_cmd.Name = "pnl_left_cmd";
            this.pnl_left_cmd.Radius = 9;
            this.pnl_left_cmd.RadiusSides = Sunny.UI.UICornerRadiusSides.RightTop | Sunny.UI.UICornerRadiusSides.RightBottom;
            this.pnl_left_cmd.RectColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.pnl_left_cmd.RectSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Left;
            this.pnl_left_cmd.Size = new System.Drawing.Size(110, 731);
            this.pnl_left_cmd.Style = Sunny.UI.UIStyle.Custom;
            this.pnl_left_cmd.StyleCustomMode = true;
            this.pnl_left_cmd.TabIndex = 2;
            this.pnl_left_cmd.Text = null;
            this.pnl_left_cmd.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.White;
            this.btnCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCancel.FillColor = System.Drawing.Color.FromArgb(255, 205, 100);
            this.btnCancel.FillColor2 = System.Drawing.Color.FromArgb(230, 80, 80);
            this.btnCancel.FillDisableColor = System.Drawing.Color.White;
            this.btnCancel.FillHoverColor = System.Drawing.Color.FromArgb(235, 115, 115);
            this.btnCancel.FillPressColor = System.Drawing.Color.FromArgb(184, 64, 64);
            this.btnCancel.FillSelectedColor = System.Drawing.Color.FromArgb(184, 64, 64);
            this.btnCancel.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnCancel.ForeColor = System.Drawing.Color.Black;
            this.btnCancel.Location = new System.Drawing.Point(11, 216);
            this.btnCancel.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.RectColor = System.Drawing.Color.Silver;
            this.btnCancel.RectHoverColor = System.Drawing.Color.FromArgb(235, 115, 115);
            this.btnCancel.RectPressColor = System.Drawing.Color.FromArgb(184, 64, 64);
            this.btnCancel.RectSelectedColor = System.Drawing.Color.FromArgb(184, 64, 64);
            this.btnCancel.Size = new System.Drawing.Size(90, 46);
            this.btnCancel.Style = Sunny.UI.UIStyle.Custom;
            this.btnCancel.StyleCustomMode = true;
            this.btnCancel.TabIndex = 15;
            this.btnCancel.Text = "整单取消";
            this.btnCancel.TipsFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnRemoveRow
            // 
            this.btnRemoveRow.BackColor = System.Drawing.Color.White;
            this.btnRemoveRow.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnRemoveRow.FillColor = System.Drawing.Color.FromArgb(255, 205, 100);
            this.btnRemoveRow.FillColor2 = System.Drawing.Color.FromArgb(230, 80, 80);
            this.btnRemoveRow.FillDisableColor = System.Drawing.Color.White;
            this.btnRemoveRow.FillHoverColor = System.Drawing.Color.FromArgb(235, 115, 115);
            this.btnRemoveRow.FillPressColor = System.Drawing.Color.FromArgb(184, 64, 64);
            this.btnRemoveRow.FillSelectedColor = System.Drawing.Color.FromArgb(184, 64, 64);
            this.btnRemoveRow.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnRemoveRow.ForeColor = System.Drawing.Color.Black;
            this.btnRemoveRow.Location = new System.Drawing.Point(11, 156);
            this.btnRemoveRow.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnRemoveRow.Name = "btnRemoveRow";
            this.btnRemoveRow.RectColor = System.Drawing.Color.Silver;
            this.btnRemoveRow.RectHoverColor = System.Drawing.Color.FromArgb(235, 115, 115);
            this.btnRemoveRow.RectPressColor = System.Drawing.Color.FromArgb(184, 64, 64);
            this.btnRemoveRow.RectSelectedColor = System.Drawing.Color.FromArgb(184, 64, 64);
            this.btnRemoveRow.Size = new System.Drawing.Size(90, 46);
            this.btnRemoveRow.Style = Sunny.UI.UIStyle.Custom;
            this.btnRemoveRow.StyleCustomMode = true;
            this.btnRemoveRow.TabIndex = 10;
            this.btnRemoveRow.Text = "删除";
            this.btnRemoveRow.TipsFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnRemoveRow.Click += new System.EventHandler(this.btnRemoveRow_Click);
            // 
            // pnl_left_number
            // 
            this.pnl_left_number.BackColor = System.Drawing.Color.White;
            this.pnl_left_number.BackgroundImage = global::FendaRo.App.Properties.Resources.edit;
            this.pnl_left_number.FillColor = System.Drawing.Color.White;
            this.pnl_left_number.Font = new System.Drawing.Font("宋体", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.pnl_left_number.Location = new System.Drawing.Point(11, 50);
            this.pnl_left_number.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.pnl_left_number.MinimumSize = new System.Drawing.Size(1, 1);
            this.pnl_left_number.Name = "pnl_left_number";
            this.pnl_left_number.Padding = new System.Windows.Forms.Padding(4, 0, 0, 0);
            this.pnl_left_number.Radius = 9;
            this.pnl_left_number.RadiusSides = Sunny.UI.UICornerRadiusSides.None;
            this.pnl_left_number.RectColor = System.Drawing.Color.Silver;
            this.pnl_left_number.RectSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Left | System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
            this.pnl_left_number.Size = new System.Drawing.Size(90, 45);
            this.pnl_left_number.Style = Sunny.UI.UIStyle.Custom;
            this.pnl_left_number.StyleCustomMode = true;
            this.pnl_left_number.TabIndex = 5;
            this.pnl_left_number.Text = "1";
            this.pnl_left_number.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.pnl_left_number.Click += new System.EventHandler(this.pnl_left_number_Click);
            // 
            // btnCutQty
            // 
            this.btnCutQty.BackColor = System.Drawing.Color.White;
            this.btnCutQty.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCutQty.FillColor = System.Drawing.Color.White;
            this.btnCutQty.FillColor2 = System.Drawing.Color.FromArgb(230, 80, 80);
            this.btnCutQty.FillHoverColor = System.Drawing.Color.FromArgb(235, 115, 115);
            this.btnCutQty.FillPressColor = System.Drawing.Color.FromArgb(184, 64, 64);
            this.btnCutQty.FillSelectedColor = System.Drawing.Color.FromArgb(184, 64, 64);
            this.btnCutQty.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnCutQty.ForeColor = System.Drawing.Color.Black;
            this.btnCutQty.Location = new System.Drawing.Point(11, 95);
            this.btnCutQty.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnCutQty.Name = "btnCutQty";
            this.btnCutQty.RadiusSides = Sunny.UI.UICornerRadiusSides.RightBottom | Sunny.UI.UICornerRadiusSides.LeftBottom;
            this.btnCutQty.RectColor = System.Drawing.Color.Silver;
            this.btnCutQty.RectHoverColor = System.Drawing.Color.FromArgb(235, 115, 115);
            this.btnCutQty.RectPressColor = System.Drawing.Color.FromArgb(184, 64, 64);
            this.btnCutQty.RectSelectedColor = System.Drawing.Color.FromArgb(184, 64, 64);
            this.btnCutQty.Size = new System.Drawing.Size(90, 46);
            this.btnCutQty.Style = Sunny.UI.UIStyle.Custom;
            this.btnCutQty.StyleCustomMode = true;
            this.btnCutQty.Symbol = 361543;
            this.btnCutQty.SymbolColor = System.Drawing.Color.Black;
            this.btnCutQty.TabIndex = 4;
            this.btnCutQty.TipsFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnCutQty.Click += new System.EventHandler(this.btnCutQty_Click);
            // 
            // btnAddQty
            // 
            this.btnAddQty.BackColor = System.Drawing.Color.White;
            this.btnAddQty.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnAddQty.FillColor = System.Drawing.Color.White;
            this.btnAddQty.FillColor2 = System.Drawing.Color.FromArgb(230, 80, 80);
            this.btnAddQty.FillHoverColor = System.Drawing.Color.FromArgb(235, 115, 115);
            this.btnAddQty.FillPressColor = System.Drawing.Color.FromArgb(184, 64, 64);
            this.btnAddQty.FillSelectedColor = System.Drawing.Color.FromArgb(184, 64, 64);
            this.btnAddQty.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnAddQty.ForeColor = System.Drawing.Color.Black;
            this.btnAddQty.Location = new System.Drawing.Point(11, 5);
            this.btnAddQty.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnAddQty.Name = "btnAddQty";
            this.btnAddQty.RadiusSides = Sunny.UI.UICornerRadiusSides.LeftTop | Sunny.UI.UICornerRadiusSides.RightTop;
            this.btnAddQty.RectColor = System.Drawing.Color.Silver;
            this.btnAddQty.RectHoverColor = System.Drawing.Color.FromArgb(235, 115, 115);
            this.btnAddQty.RectPressColor = System.Drawing.Color.FromArgb(184, 64, 64);
            this.btnAddQty.RectSelectedColor = System.Drawing.Color.FromArgb(184, 64, 64);
            this.btnAddQty.Size = new System.Drawing.Size(90, 45);
            this.btnAddQty.Style = Sunny.UI.UIStyle.Custom;
            this.btnAddQty.StyleCustomMode = true;
            this.btnAddQty.Symbol = 361544;
            this.btnAddQty.SymbolColor = System.Drawing.Color.Black;
            this.btnAddQty.TabIndex = 3;
            this.btnAddQty.TipsFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnAddQty.Click += new System.EventHandler(this.btnAddQty_Click);
            // 
            // pnl_center_top_foodtype
            // 
            this.pnl_center_top_foodtype.Controls.Add(this.pnl_center_top_foodtype1);
            this.pnl_center_top_foodtype.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnl_center_top_foodtype.FillColor = System.Drawing.Color.FromArgb(8, 12, 16);
            this.pnl_center_top_foodtype.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.pnl_center_top_foodtype.Location = new System.Drawing.Point(510, 52);
            this.pnl_center_top_foodtype.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.pnl_center_top_foodtype.MinimumSize = new System.Drawing.Size(1, 1);
            this.pnl_center_top_foodtype.Name = "pnl_center_top_foodtype";
            this.pnl_center_top_foodtype.Padding = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.pnl_center_top_foodtype.Radius = 10;
            this.pnl_center_top_foodtype.RadiusSides = Sunny.UI.UICornerRadiusSides.RightTop;
            this.pnl_center_top_foodtype.RectColor = System.Drawing.Color.FromArgb(8, 12, 16);
            this.pnl_center_top_foodtype.RectSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
            this.pnl_center_top_foodtype.Size = new System.Drawing.Size(856, 130);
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
            this.pnl_center_top_foodtype1.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.pnl_center_top_foodtype1.Location = new System.Drawing.Point(6, 0);
            this.pnl_center_top_foodtype1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.pnl_center_top_foodtype1.MinimumSize = new System.Drawing.Size(1, 1);
            this.pnl_center_top_foodtype1.Name = "pnl_center_top_foodtype1";
            this.pnl_center_top_foodtype1.Padding = new System.Windows.Forms.Padding(15, 0, 15, 0);
            this.pnl_center_top_foodtype1.Radius = 9;
            this.pnl_center_top_foodtype1.RectColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.pnl_center_top_foodtype1.RectSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.None;
            this.pnl_center_top_foodtype1.Size = new System.Drawing.Size(844, 130);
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
            this.btnFoodListNext.Location = new System.Drawing.Point(763, 67);
            this.btnFoodListNext.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnFoodListNext.Name = "btnFoodListNext";
            this.btnFoodListNext.Radius = 9;
            this.btnFoodListNext.RadiusSides = Sunny.UI.UICornerRadiusSides.RightTop | Sunny.UI.UICornerRadiusSides.RightBottom;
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
            this.btnFoodListNext.TabIndex = 18;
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
            this.btnFoodListPre.Location = new System.Drawing.Point(689, 67);
            this.btnFoodListPre.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnFoodListPre.Name = "btnFoodListPre";
            this.btnFoodListPre.Radius = 9;
            this.btnFoodListPre.RadiusSides = Sunny.UI.UICornerRadiusSides.LeftTop | Sunny.UI.UICornerRadiusSides.LeftBottom;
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
            this.btnFoodListPre.TabIndex = 17;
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
            this.btnFoodType_1.Text = "桂气招牌";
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
            this.btnFoodTypeNext.Location = new System.Drawing.Point(763, 5);
            this.btnFoodTypeNext.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnFoodTypeNext.Name = "btnFoodTypeNext";
            this.btnFoodTypeNext.Radius = 9;
            this.btnFoodTypeNext.RadiusSides = Sunny.UI.UICornerRadiusSides.RightTop | Sunny.UI.UICornerRadiusSides.RightBottom;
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
            this.btnFoodTypePre.Location = new System.Drawing.Point(689, 5);
            this.btnFoodTypePre.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnFoodTypePre.Name = "btnFoodTypePre";
            this.btnFoodTypePre.Radius = 9;
            this.btnFoodTypePre.RadiusSides = Sunny.UI.UICornerRadiusSides.LeftTop | Sunny.UI.UICornerRadiusSides.LeftBottom;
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
            this.fly_foodlist.Location = new System.Drawing.Point(510, 182);
            this.fly_foodlist.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.fly_foodlist.MinimumSize = new System.Drawing.Size(1, 1);
            this.fly_foodlist.Name = "fly_foodlist";
            this.fly_foodlist.Padding = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.fly_foodlist.RectColor = System.Drawing.Color.FromArgb(8, 12, 16);
            this.fly_foodlist.ShowText = false;
            this.fly_foodlist.Size = new System.Drawing.Size(856, 601);
            this.fly_foodlist.Style = Sunny.UI.UIStyle.Custom;
            this.fly_foodlist.TabIndex = 4;
            this.fly_foodlist.Text = "uiFlowLayoutPanel1";
            this.fly_foodlist.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblQuantity
            // 
            this.lblQuantity.AutoSize = true;
            this.lblQuantity.BackColor = System.Drawing.Color.White;
            this.lblQuantity.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblQuantity.ForeColor = System.Drawing.Color.Gray;
            this.lblQuantity.Location = new System.Drawing.Point(76, 14);
            this.lblQuantity.Name = "lblQuantity";
            this.lblQuantity.Size = new System.Drawing.Size(55, 16);
            this.lblQuantity.Style = Sunny.UI.UIStyle.Custom;
            this.lblQuantity.StyleCustomMode = true;
            this.lblQuantity.TabIndex = 139;
            this.lblQuantity.Text = "数量：";
            this.lblQuantity.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblBillCaption
            // 
            this.lblBillCaption.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblBillCaption.ForeColor = System.Drawing.Color.White;
            this.lblBillCaption.Location = new System.Drawing.Point(781, 5);
            this.lblBillCaption.Name = "lblBillCaption";
            this.lblBillCaption.Size = new System.Drawing.Size(402, 40);
            this.lblBillCaption.Style = Sunny.UI.UIStyle.Custom;
            this.lblBillCaption.StyleCustomMode = true;
            this.lblBillCaption.TabIndex = 46;
            this.lblBillCaption.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtInput
            // 
            this.txtInput.FillColor = System.Drawing.Color.FromArgb(84, 85, 102);
            this.txtInput.FillColor2 = System.Drawing.Color.FromArgb(253, 249, 241);
            this.txtInput.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtInput.ForeColor = System.Drawing.Color.White;
            this.txtInput.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtInput.Location = new System.Drawing.Point(514, 5);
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
            this.txtInput.OkButtonClick += new FendaRo.App.UIKeyboardEditBox.OnOkButtonClick(this.txtInput_OkButtonClick);
            this.txtInput.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtInput_KeyPress);
            this.txtInput.TextChanged += new System.EventHandler(this.txtInput_TextChanged);
            this.txtInput.Enter += new System.EventHandler(this.txtInput_Enter);
            this.txtInput.Leave += new System.EventHandler(this.txtInput_Leave);
            // 
            // frmSelectFoods
            // 
            this.AllowShowTitle = false;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(8, 12, 16);
            this.ClientSize = new System.Drawing.Size(1366, 788);
            this.Controls.Add(this.fly_foodlist);
            this.Controls.Add(this.pnl_center_top_foodtype);
            this.Controls.Add(this.pnl_left_cmd);
            this.Controls.Add(this.pnl_left);
            this.Controls.Add(this.pnl_top_cmd);
            this.Controls.Add(this.pnl_tottom);
            this.KeyPreview = true;
            this.MaximumSize = new System.Drawing.Size(1920, 1080);
            this.Name = "frmSelectFoods";
            this.Padding = new System.Windows.Forms.Padding(0);
            this.ShowFullScreen = true;
            this.ShowInTaskbar = false;
            this.ShowTitle = false;
            this.Style = Sunny.UI.UIStyle.Custom;
            this.Text = "Form1";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.ZoomScaleRect = new System.Drawing.Rectangle(15, 15, 800, 450);
            this.ReceiveParams += new Sunny.UI.OnReceiveParams(this.FOrdering_ReceiveParams);
            this.Activated += new System.EventHandler(this.FOrdering_Activated);
            this.Load += new System.EventHandler(this.FOrdering_Load);
            this.Shown += new System.EventHandler(this.Form1_Shown);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.FOrdering_KeyPress);
            this.pnl_top_cmd.ResumeLayout(false);
            this.pnl_left.ResumeLayout(false);
            this.pnl_left_top.ResumeLayout(false);
            this.pnl_left_bottom.ResumeLayout(false);
            this.pnl_left_bottom.PerformLayout();
            this.pnl_left_cmd.ResumeLayout(false);
            this.pnl_center_top_foodtype.ResumeLayout(false);
            this.pnl_center_top_foodtype1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// 上面工具区
        /// </summary>
        private Sunny.UI.UIPanel pnl_top_cmd;

        /// <summary>
        /// 底部
        /// </summary>
        private Sunny.UI.UIPanel pnl_tottom;

        /// <summary>
        /// 左边面板
        /// </summary>
        private Sunny.UI.UIPanel pnl_left;

        /// <summary>
        /// 左边菜品区
        /// </summary>
        private Sunny.UI.UIPanel pnl_left_cmd;

        /// <summary>
        /// 中间菜品区
        /// </summary>
        private Sunny.UI.UIPanel pnl_center_top_foodtype;
        
        /// <summary>
        /// 中间底部菜品菜单区
        /// </summary>
        private Sunny.UI.UIPanel pnl_center_top_foodtype1;

        /// <summary>
        /// 流式菜品
        /// </summary>
        private Sunny.UI.UIFlowLayoutPanel fly_foodlist;

        /// <summary>
        /// 首页
        /// </summary>
        private Sunny.UI.UISymbolButton sbtHome;

        private Sunny.UI.UILabel lblBillName;
        /// <summary>
        /// 左边底部
        /// </summary>
        private Sunny.UI.UIPanel pnl_left_bottom;
        private Sunny.UI.UISymbolButton uiSymbolButton8;
        /// <summary>
        /// 左边顶部
        /// </summary>
        private Sunny.UI.UIPanel pnl_left_top;
        /// <summary>
        /// 订单主表
        /// </summary>
        private Sunny.UI.UIFlowLayoutPanel layOrdering;
        /// <summary>
        /// 修改数量
        /// </summary>
        private Sunny.UI.UISymbolButton btnAddQty;
        /// <summary>
        /// 数量
        /// </summary>
        private Sunny.UI.UIPanel pnl_left_number;

        /// <summary>
        /// 修改数量
        /// </summary>
        private Sunny.UI.UISymbolButton btnCutQty;
        /// <summary>
        /// 删除
        /// </summary>
        private Sunny.UI.UIButton btnRemoveRow;
        private Sunny.UI.UILabel lblSumQuantity;
        private Sunny.UI.UISymbolLabel btnGetMember;
        private Sunny.UI.UILine uiLine1;
        private Sunny.UI.UILabel lblMemberAmount;
        private Sunny.UI.UILine uiLine2;
        /// <summary>
        /// 菜品分类下一页
        /// </summary>
        private Sunny.UI.UISymbolButton btnFoodTypeNext;
        /// <summary>
        /// 菜品分类上一页
        /// </summary>
        private Sunny.UI.UISymbolButton btnFoodTypePre;
        /// <summary>
        /// 菜品类别全部
        /// </summary>
        private Sunny.UI.UIButton btnAllType;
        /// <summary>
        /// 菜品类别
        /// </summary>
        private Sunny.UI.UIButton btnFoodType_1;
        /// <summary>
        /// 菜单总金额
        /// </summary>
        public System.Windows.Forms.Label lblAllAmount;
        private Sunny.UI.UIButton btnCancel;
        /// <summary>
        /// 确定
        /// </summary>
        private Sunny.UI.UISymbolButton btnSetOK;
        private Sunny.UI.UILabel uiLabel4;
        /// <summary>
        /// 搜索框
        /// </summary>
        private UIKeyboardEditBox txtInput;
        private Sunny.UI.UILabel lblMemberPhone;
        private Sunny.UI.UISymbolButton btnFoodListNext;
        private Sunny.UI.UISymbolButton btnFoodListPre;
        private Sunny.UI.UILabel lblQuantity;
        private Sunny.UI.UILabel lblBillCaption;
    }
}
