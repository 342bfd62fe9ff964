namespace FendaRo.App {
    partial class frmFoodSpecWeigh {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.lblScaleQty = new Sunny.UI.UITextBox();
            this.uiPanel1 = new Sunny.UI.UIPanel();
            this.pnlQtyName = new Sunny.UI.UIPanel();
            this.uiPanel2 = new Sunny.UI.UIPanel();
            this.uiPanel5 = new Sunny.UI.UIPanel();
            this.txtSpecName = new System.Windows.Forms.Label();
            this.uiPanel4 = new Sunny.UI.UIPanel();
            this.uiPanel6 = new Sunny.UI.UIPanel();
            this.lblFoodName = new System.Windows.Forms.Label();
            this.uiPanel7 = new Sunny.UI.UIPanel();
            this.lblPrice = new System.Windows.Forms.Label();
            this.pnlAmount = new Sunny.UI.UIPanel();
            this.lblAmount = new System.Windows.Forms.Label();
            this.uiPanel9 = new Sunny.UI.UIPanel();
            this.label1 = new System.Windows.Forms.Label();
            this.lblState = new System.Windows.Forms.Label();
            this.btnOpenPort = new Sunny.UI.UIButton();
            this.rtb_log = new System.Windows.Forms.RichTextBox();
            this.pnlTitle = new Sunny.UI.UIPanel();
            this.uiSymbolButton1 = new Sunny.UI.UISymbolButton();
            this.btnExit = new Sunny.UI.UISymbolButton();
            this.pnlScaleQty = new Sunny.UI.UIPanel();
            this.specName3 = new Sunny.UI.UIButton();
            this.specName2 = new Sunny.UI.UIButton();
            this.specName1 = new Sunny.UI.UIButton();
            this.numPad = new UINumKeybord();
            this.uiPanel5.SuspendLayout();
            this.uiPanel6.SuspendLayout();
            this.uiPanel7.SuspendLayout();
            this.pnlAmount.SuspendLayout();
            this.pnlTitle.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblScaleQty
            // 
            this.lblScaleQty.ButtonFillColor = System.Drawing.Color.Transparent;
            this.lblScaleQty.ButtonForeColor = System.Drawing.Color.Silver;
            this.lblScaleQty.ButtonForeHoverColor = System.Drawing.Color.FromArgb(64, 128, 204);
            this.lblScaleQty.ButtonForePressColor = System.Drawing.Color.FromArgb(64, 128, 204);
            this.lblScaleQty.ButtonRectColor = System.Drawing.Color.Transparent;
            this.lblScaleQty.ButtonSymbol = 61453;
            this.lblScaleQty.ButtonSymbolOffset = new System.Drawing.Point(0, 0);
            this.lblScaleQty.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.lblScaleQty.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblScaleQty.ForeColor = System.Drawing.Color.FromArgb(255, 129, 50);
            this.lblScaleQty.Location = new System.Drawing.Point(170, 319);
            this.lblScaleQty.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.lblScaleQty.MaxLength = 7;
            this.lblScaleQty.MinimumSize = new System.Drawing.Size(1, 1);
            this.lblScaleQty.Name = "lblScaleQty";
            this.lblScaleQty.Padding = new System.Windows.Forms.Padding(5);
            this.lblScaleQty.RadiusSides = Sunny.UI.UICornerRadiusSides.RightTop | Sunny.UI.UICornerRadiusSides.RightBottom;
            this.lblScaleQty.RectColor = System.Drawing.Color.FromArgb(255, 189, 0);
            this.lblScaleQty.ShowText = false;
            this.lblScaleQty.Size = new System.Drawing.Size(358, 47);
            this.lblScaleQty.Style = Sunny.UI.UIStyle.Custom;
            this.lblScaleQty.StyleCustomMode = true;
            this.lblScaleQty.TabIndex = 260;
            this.lblScaleQty.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblScaleQty.Watermark = "";
            this.lblScaleQty.TextChanged += new System.EventHandler(this.txtQuantity_TextChanged);
            // 
            // uiPanel1
            // 
            this.uiPanel1.FillColor = System.Drawing.Color.White;
            this.uiPanel1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiPanel1.ForeColor = System.Drawing.Color.Gray;
            this.uiPanel1.Location = new System.Drawing.Point(46, 146);
            this.uiPanel1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiPanel1.MinimumSize = new System.Drawing.Size(1, 1);
            this.uiPanel1.Name = "uiPanel1";
            this.uiPanel1.RadiusSides = Sunny.UI.UICornerRadiusSides.LeftTop | Sunny.UI.UICornerRadiusSides.LeftBottom;
            this.uiPanel1.RectColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.uiPanel1.Size = new System.Drawing.Size(125, 47);
            this.uiPanel1.Style = Sunny.UI.UIStyle.Custom;
            this.uiPanel1.StyleCustomMode = true;
            this.uiPanel1.TabIndex = 257;
            this.uiPanel1.Text = "菜品规格";
            this.uiPanel1.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnlQtyName
            // 
            this.pnlQtyName.FillColor = System.Drawing.Color.White;
            this.pnlQtyName.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.pnlQtyName.ForeColor = System.Drawing.Color.Gray;
            this.pnlQtyName.Location = new System.Drawing.Point(46, 319);
            this.pnlQtyName.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.pnlQtyName.MinimumSize = new System.Drawing.Size(1, 1);
            this.pnlQtyName.Name = "pnlQtyName";
            this.pnlQtyName.RadiusSides = Sunny.UI.UICornerRadiusSides.LeftTop | Sunny.UI.UICornerRadiusSides.LeftBottom;
            this.pnlQtyName.RectColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.pnlQtyName.Size = new System.Drawing.Size(125, 47);
            this.pnlQtyName.Style = Sunny.UI.UIStyle.Custom;
            this.pnlQtyName.StyleCustomMode = true;
            this.pnlQtyName.TabIndex = 256;
            this.pnlQtyName.Text = "数量";
            this.pnlQtyName.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.pnlQtyName.DoubleClick += new System.EventHandler(this.uiPanel3_DoubleClick);
            // 
            // uiPanel2
            // 
            this.uiPanel2.FillColor = System.Drawing.Color.White;
            this.uiPanel2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiPanel2.ForeColor = System.Drawing.Color.Gray;
            this.uiPanel2.Location = new System.Drawing.Point(46, 203);
            this.uiPanel2.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiPanel2.MinimumSize = new System.Drawing.Size(1, 1);
            this.uiPanel2.Name = "uiPanel2";
            this.uiPanel2.RadiusSides = Sunny.UI.UICornerRadiusSides.LeftTop | Sunny.UI.UICornerRadiusSides.LeftBottom;
            this.uiPanel2.RectColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.uiPanel2.Size = new System.Drawing.Size(125, 47);
            this.uiPanel2.Style = Sunny.UI.UIStyle.Custom;
            this.uiPanel2.StyleCustomMode = true;
            this.uiPanel2.TabIndex = 255;
            this.uiPanel2.Text = "售价";
            this.uiPanel2.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // uiPanel5
            // 
            this.uiPanel5.Controls.Add(this.txtSpecName);
            this.uiPanel5.FillColor = System.Drawing.Color.White;
            this.uiPanel5.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiPanel5.Location = new System.Drawing.Point(170, 146);
            this.uiPanel5.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiPanel5.MinimumSize = new System.Drawing.Size(1, 1);
            this.uiPanel5.Name = "uiPanel5";
            this.uiPanel5.Padding = new System.Windows.Forms.Padding(5);
            this.uiPanel5.RadiusSides = Sunny.UI.UICornerRadiusSides.RightTop | Sunny.UI.UICornerRadiusSides.RightBottom;
            this.uiPanel5.RectColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.uiPanel5.Size = new System.Drawing.Size(86, 47);
            this.uiPanel5.Style = Sunny.UI.UIStyle.Custom;
            this.uiPanel5.StyleCustomMode = true;
            this.uiPanel5.TabIndex = 258;
            this.uiPanel5.Text = null;
            this.uiPanel5.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtSpecName
            // 
            this.txtSpecName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtSpecName.Font = new System.Drawing.Font("宋体", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtSpecName.ForeColor = System.Drawing.Color.DimGray;
            this.txtSpecName.Location = new System.Drawing.Point(5, 5);
            this.txtSpecName.Margin = new System.Windows.Forms.Padding(0);
            this.txtSpecName.Name = "txtSpecName";
            this.txtSpecName.Size = new System.Drawing.Size(76, 37);
            this.txtSpecName.TabIndex = 151;
            this.txtSpecName.Text = "份";
            this.txtSpecName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // uiPanel4
            // 
            this.uiPanel4.FillColor = System.Drawing.Color.White;
            this.uiPanel4.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiPanel4.ForeColor = System.Drawing.Color.Gray;
            this.uiPanel4.Location = new System.Drawing.Point(46, 92);
            this.uiPanel4.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiPanel4.MinimumSize = new System.Drawing.Size(1, 1);
            this.uiPanel4.Name = "uiPanel4";
            this.uiPanel4.RadiusSides = Sunny.UI.UICornerRadiusSides.LeftTop | Sunny.UI.UICornerRadiusSides.LeftBottom;
            this.uiPanel4.RectColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.uiPanel4.Size = new System.Drawing.Size(125, 47);
            this.uiPanel4.Style = Sunny.UI.UIStyle.Custom;
            this.uiPanel4.StyleCustomMode = true;
            this.uiPanel4.TabIndex = 262;
            this.uiPanel4.Text = "菜品名称";
            this.uiPanel4.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // uiPanel6
            // 
            this.uiPanel6.Controls.Add(this.lblFoodName);
            this.uiPanel6.FillColor = System.Drawing.Color.White;
            this.uiPanel6.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiPanel6.Location = new System.Drawing.Point(170, 92);
            this.uiPanel6.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiPanel6.MinimumSize = new System.Drawing.Size(1, 1);
            this.uiPanel6.Name = "uiPanel6";
            this.uiPanel6.RadiusSides = Sunny.UI.UICornerRadiusSides.RightTop | Sunny.UI.UICornerRadiusSides.RightBottom;
            this.uiPanel6.RectColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.uiPanel6.Size = new System.Drawing.Size(359, 47);
            this.uiPanel6.Style = Sunny.UI.UIStyle.Custom;
            this.uiPanel6.StyleCustomMode = true;
            this.uiPanel6.TabIndex = 263;
            this.uiPanel6.Text = null;
            this.uiPanel6.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblFoodName
            // 
            this.lblFoodName.Font = new System.Drawing.Font("宋体", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblFoodName.ForeColor = System.Drawing.Color.DimGray;
            this.lblFoodName.Location = new System.Drawing.Point(3, 7);
            this.lblFoodName.Name = "lblFoodName";
            this.lblFoodName.Size = new System.Drawing.Size(353, 33);
            this.lblFoodName.TabIndex = 151;
            this.lblFoodName.Text = "现金";
            this.lblFoodName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // uiPanel7
            // 
            this.uiPanel7.Controls.Add(this.lblPrice);
            this.uiPanel7.FillColor = System.Drawing.Color.White;
            this.uiPanel7.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiPanel7.Location = new System.Drawing.Point(170, 203);
            this.uiPanel7.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiPanel7.MinimumSize = new System.Drawing.Size(1, 1);
            this.uiPanel7.Name = "uiPanel7";
            this.uiPanel7.RadiusSides = Sunny.UI.UICornerRadiusSides.RightTop | Sunny.UI.UICornerRadiusSides.RightBottom;
            this.uiPanel7.RectColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.uiPanel7.Size = new System.Drawing.Size(359, 47);
            this.uiPanel7.Style = Sunny.UI.UIStyle.Custom;
            this.uiPanel7.StyleCustomMode = true;
            this.uiPanel7.TabIndex = 264;
            this.uiPanel7.Text = null;
            this.uiPanel7.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblPrice
            // 
            this.lblPrice.Font = new System.Drawing.Font("宋体", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblPrice.ForeColor = System.Drawing.Color.DimGray;
            this.lblPrice.Location = new System.Drawing.Point(3, 7);
            this.lblPrice.Name = "lblPrice";
            this.lblPrice.Size = new System.Drawing.Size(330, 33);
            this.lblPrice.TabIndex = 151;
            this.lblPrice.Text = "25.00";
            this.lblPrice.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlAmount
            // 
            this.pnlAmount.Controls.Add(this.lblAmount);
            this.pnlAmount.FillColor = System.Drawing.Color.White;
            this.pnlAmount.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.pnlAmount.Location = new System.Drawing.Point(169, 259);
            this.pnlAmount.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.pnlAmount.MinimumSize = new System.Drawing.Size(1, 1);
            this.pnlAmount.Name = "pnlAmount";
            this.pnlAmount.RadiusSides = Sunny.UI.UICornerRadiusSides.RightTop | Sunny.UI.UICornerRadiusSides.RightBottom;
            this.pnlAmount.RectColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.pnlAmount.Size = new System.Drawing.Size(359, 47);
            this.pnlAmount.Style = Sunny.UI.UIStyle.Custom;
            this.pnlAmount.StyleCustomMode = true;
            this.pnlAmount.TabIndex = 266;
            this.pnlAmount.Text = null;
            this.pnlAmount.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblAmount
            // 
            this.lblAmount.Font = new System.Drawing.Font("宋体", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblAmount.ForeColor = System.Drawing.Color.FromArgb(255, 129, 50);
            this.lblAmount.Location = new System.Drawing.Point(4, 8);
            this.lblAmount.Name = "lblAmount";
            this.lblAmount.Size = new System.Drawing.Size(310, 33);
            this.lblAmount.TabIndex = 151;
            this.lblAmount.Text = "25.00";
            this.lblAmount.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // uiPanel9
            // 
            this.uiPanel9.FillColor = System.Drawing.Color.White;
            this.uiPanel9.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiPanel9.ForeColor = System.Drawing.Color.Gray;
            this.uiPanel9.Location = new System.Drawing.Point(45, 259);
            this.uiPanel9.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiPanel9.MinimumSize = new System.Drawing.Size(1, 1);
            this.uiPanel9.Name = "uiPanel9";
            this.uiPanel9.RadiusSides = Sunny.UI.UICornerRadiusSides.LeftTop | Sunny.UI.UICornerRadiusSides.LeftBottom;
            this.uiPanel9.RectColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.uiPanel9.Size = new System.Drawing.Size(125, 47);
            this.uiPanel9.Style = Sunny.UI.UIStyle.Custom;
            this.uiPanel9.StyleCustomMode = true;
            this.uiPanel9.TabIndex = 265;
            this.uiPanel9.Text = "金额";
            this.uiPanel9.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("宋体", 13F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.ForeColor = System.Drawing.Color.Gray;
            this.label1.Location = new System.Drawing.Point(53, 717);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(84, 18);
            this.label1.TabIndex = 267;
            this.label1.Text = "称状态：";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblState
            // 
            this.lblState.AutoSize = true;
            this.lblState.Font = new System.Drawing.Font("宋体", 13F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblState.ForeColor = System.Drawing.Color.Gray;
            this.lblState.Location = new System.Drawing.Point(130, 718);
            this.lblState.Name = "lblState";
            this.lblState.Size = new System.Drawing.Size(103, 18);
            this.lblState.TabIndex = 268;
            this.lblState.Text = "连接正常：";
            this.lblState.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnOpenPort
            // 
            this.btnOpenPort.BackColor = System.Drawing.Color.White;
            this.btnOpenPort.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnOpenPort.FillColor = System.Drawing.Color.White;
            this.btnOpenPort.FillColor2 = System.Drawing.Color.FromArgb(220, 155, 40);
            this.btnOpenPort.FillHoverColor = System.Drawing.Color.FromArgb(227, 175, 83);
            this.btnOpenPort.FillPressColor = System.Drawing.Color.FromArgb(176, 124, 32);
            this.btnOpenPort.FillSelectedColor = System.Drawing.Color.FromArgb(255, 248, 229);
            this.btnOpenPort.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnOpenPort.ForeColor = System.Drawing.Color.FromArgb(255, 142, 37);
            this.btnOpenPort.ForeHoverColor = System.Drawing.Color.Black;
            this.btnOpenPort.ForePressColor = System.Drawing.Color.Black;
            this.btnOpenPort.ForeSelectedColor = System.Drawing.Color.Black;
            this.btnOpenPort.Location = new System.Drawing.Point(473, 713);
            this.btnOpenPort.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnOpenPort.Name = "btnOpenPort";
            this.btnOpenPort.Radius = 9;
            this.btnOpenPort.RectColor = System.Drawing.Color.White;
            this.btnOpenPort.RectHoverColor = System.Drawing.Color.FromArgb(227, 175, 83);
            this.btnOpenPort.RectPressColor = System.Drawing.Color.FromArgb(176, 124, 32);
            this.btnOpenPort.RectSelectedColor = System.Drawing.Color.FromArgb(255, 189, 0);
            this.btnOpenPort.Size = new System.Drawing.Size(52, 28);
            this.btnOpenPort.Style = Sunny.UI.UIStyle.Custom;
            this.btnOpenPort.StyleCustomMode = true;
            this.btnOpenPort.TabIndex = 269;
            this.btnOpenPort.Tag = "48";
            this.btnOpenPort.Text = "连接";
            this.btnOpenPort.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            // 
            // rtb_log
            // 
            this.rtb_log.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.rtb_log.Location = new System.Drawing.Point(659, 63);
            this.rtb_log.Name = "rtb_log";
            this.rtb_log.Size = new System.Drawing.Size(0, 625);
            this.rtb_log.TabIndex = 270;
            this.rtb_log.Text = "";
            // 
            // pnlTitle
            // 
            this.pnlTitle.Controls.Add(this.uiSymbolButton1);
            this.pnlTitle.Controls.Add(this.btnExit);
            this.pnlTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTitle.FillColor = System.Drawing.Color.FromArgb(8, 12, 16);
            this.pnlTitle.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.pnlTitle.ForeColor = System.Drawing.Color.White;
            this.pnlTitle.Location = new System.Drawing.Point(0, 0);
            this.pnlTitle.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.pnlTitle.MinimumSize = new System.Drawing.Size(1, 1);
            this.pnlTitle.Name = "pnlTitle";
            this.pnlTitle.RadiusSides = Sunny.UI.UICornerRadiusSides.None;
            this.pnlTitle.RectColor = System.Drawing.Color.FromArgb(8, 12, 16);
            this.pnlTitle.RectSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.None;
            this.pnlTitle.Size = new System.Drawing.Size(576, 60);
            this.pnlTitle.Style = Sunny.UI.UIStyle.Custom;
            this.pnlTitle.StyleCustomMode = true;
            this.pnlTitle.TabIndex = 271;
            this.pnlTitle.Text = "菜品数量";
            this.pnlTitle.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // uiSymbolButton1
            // 
            this.uiSymbolButton1.BackColor = System.Drawing.Color.FromArgb(8, 12, 16);
            this.uiSymbolButton1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.uiSymbolButton1.Dock = System.Windows.Forms.DockStyle.Right;
            this.uiSymbolButton1.FillColor = System.Drawing.Color.Transparent;
            this.uiSymbolButton1.FillColor2 = System.Drawing.Color.FromArgb(220, 155, 40);
            this.uiSymbolButton1.FillHoverColor = System.Drawing.Color.FromArgb(227, 175, 83);
            this.uiSymbolButton1.FillPressColor = System.Drawing.Color.FromArgb(176, 124, 32);
            this.uiSymbolButton1.FillSelectedColor = System.Drawing.Color.FromArgb(176, 124, 32);
            this.uiSymbolButton1.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiSymbolButton1.Location = new System.Drawing.Point(512, 0);
            this.uiSymbolButton1.MinimumSize = new System.Drawing.Size(1, 1);
            this.uiSymbolButton1.Name = "uiSymbolButton1";
            this.uiSymbolButton1.Radius = 0;
            this.uiSymbolButton1.RectColor = System.Drawing.Color.Transparent;
            this.uiSymbolButton1.RectHoverColor = System.Drawing.Color.FromArgb(227, 175, 83);
            this.uiSymbolButton1.RectPressColor = System.Drawing.Color.FromArgb(176, 124, 32);
            this.uiSymbolButton1.RectSelectedColor = System.Drawing.Color.FromArgb(176, 124, 32);
            this.uiSymbolButton1.Size = new System.Drawing.Size(64, 60);
            this.uiSymbolButton1.Style = Sunny.UI.UIStyle.Custom;
            this.uiSymbolButton1.StyleCustomMode = true;
            this.uiSymbolButton1.Symbol = 61453;
            this.uiSymbolButton1.TabIndex = 1;
            this.uiSymbolButton1.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiSymbolButton1.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // btnExit
            // 
            this.btnExit.BackColor = System.Drawing.Color.FromArgb(8, 12, 16);
            this.btnExit.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnExit.FillColor = System.Drawing.Color.FromArgb(73, 75, 85);
            this.btnExit.FillColor2 = System.Drawing.Color.FromArgb(220, 155, 40);
            this.btnExit.FillHoverColor = System.Drawing.Color.FromArgb(227, 175, 83);
            this.btnExit.FillPressColor = System.Drawing.Color.FromArgb(176, 124, 32);
            this.btnExit.FillSelectedColor = System.Drawing.Color.FromArgb(176, 124, 32);
            this.btnExit.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnExit.Location = new System.Drawing.Point(0, 10);
            this.btnExit.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnExit.Name = "btnExit";
            this.btnExit.Radius = 40;
            this.btnExit.RadiusSides = Sunny.UI.UICornerRadiusSides.RightTop | Sunny.UI.UICornerRadiusSides.RightBottom;
            this.btnExit.RectColor = System.Drawing.Color.FromArgb(73, 75, 85);
            this.btnExit.RectHoverColor = System.Drawing.Color.FromArgb(227, 175, 83);
            this.btnExit.RectPressColor = System.Drawing.Color.FromArgb(176, 124, 32);
            this.btnExit.RectSelectedColor = System.Drawing.Color.FromArgb(176, 124, 32);
            this.btnExit.Size = new System.Drawing.Size(100, 40);
            this.btnExit.Style = Sunny.UI.UIStyle.Custom;
            this.btnExit.StyleCustomMode = true;
            this.btnExit.Symbol = 61514;
            this.btnExit.TabIndex = 0;
            this.btnExit.Text = "返回";
            this.btnExit.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // pnlScaleQty
            // 
            this.pnlScaleQty.FillColor = System.Drawing.Color.White;
            this.pnlScaleQty.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.pnlScaleQty.ForeColor = System.Drawing.Color.Black;
            this.pnlScaleQty.Location = new System.Drawing.Point(527, 319);
            this.pnlScaleQty.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.pnlScaleQty.MinimumSize = new System.Drawing.Size(1, 1);
            this.pnlScaleQty.Name = "pnlScaleQty";
            this.pnlScaleQty.RadiusSides = Sunny.UI.UICornerRadiusSides.LeftTop | Sunny.UI.UICornerRadiusSides.LeftBottom;
            this.pnlScaleQty.RectColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.pnlScaleQty.Size = new System.Drawing.Size(125, 47);
            this.pnlScaleQty.Style = Sunny.UI.UIStyle.Custom;
            this.pnlScaleQty.StyleCustomMode = true;
            this.pnlScaleQty.TabIndex = 272;
            this.pnlScaleQty.Text = "重量";
            this.pnlScaleQty.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.pnlScaleQty.Visible = false;
            // 
            // specName3
            // 
            this.specName3.BackColor = System.Drawing.Color.White;
            this.specName3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.specName3.FillColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.specName3.FillColor2 = System.Drawing.Color.FromArgb(220, 155, 40);
            this.specName3.FillHoverColor = System.Drawing.Color.FromArgb(227, 175, 83);
            this.specName3.FillPressColor = System.Drawing.Color.FromArgb(176, 124, 32);
            this.specName3.FillSelectedColor = System.Drawing.Color.FromArgb(176, 124, 32);
            this.specName3.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.specName3.ForeColor = System.Drawing.Color.Black;
            this.specName3.ForeHoverColor = System.Drawing.Color.Black;
            this.specName3.ForePressColor = System.Drawing.Color.Black;
            this.specName3.Location = new System.Drawing.Point(441, 146);
            this.specName3.MinimumSize = new System.Drawing.Size(1, 1);
            this.specName3.Name = "specName3";
            this.specName3.RectColor = System.Drawing.Color.FromArgb(238, 238, 238);
            this.specName3.RectHoverColor = System.Drawing.Color.FromArgb(227, 175, 83);
            this.specName3.RectPressColor = System.Drawing.Color.FromArgb(176, 124, 32);
            this.specName3.RectSelectedColor = System.Drawing.Color.FromArgb(176, 124, 32);
            this.specName3.Size = new System.Drawing.Size(88, 47);
            this.specName3.Style = Sunny.UI.UIStyle.Custom;
            this.specName3.StyleCustomMode = true;
            this.specName3.TabIndex = 275;
            this.specName3.Tag = "80";
            this.specName3.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.specName3.Visible = false;
            this.specName3.Click += new System.EventHandler(this.specName1_Click);
            // 
            // specName2
            // 
            this.specName2.BackColor = System.Drawing.Color.White;
            this.specName2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.specName2.FillColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.specName2.FillColor2 = System.Drawing.Color.FromArgb(220, 155, 40);
            this.specName2.FillHoverColor = System.Drawing.Color.FromArgb(227, 175, 83);
            this.specName2.FillPressColor = System.Drawing.Color.FromArgb(176, 124, 32);
            this.specName2.FillSelectedColor = System.Drawing.Color.FromArgb(176, 124, 32);
            this.specName2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.specName2.ForeColor = System.Drawing.Color.Black;
            this.specName2.ForeHoverColor = System.Drawing.Color.Black;
            this.specName2.ForePressColor = System.Drawing.Color.Black;
            this.specName2.Location = new System.Drawing.Point(350, 146);
            this.specName2.MinimumSize = new System.Drawing.Size(1, 1);
            this.specName2.Name = "specName2";
            this.specName2.RectColor = System.Drawing.Color.FromArgb(238, 238, 238);
            this.specName2.RectHoverColor = System.Drawing.Color.FromArgb(227, 175, 83);
            this.specName2.RectPressColor = System.Drawing.Color.FromArgb(176, 124, 32);
            this.specName2.RectSelectedColor = System.Drawing.Color.FromArgb(176, 124, 32);
            this.specName2.Size = new System.Drawing.Size(87, 47);
            this.specName2.Style = Sunny.UI.UIStyle.Custom;
            this.specName2.StyleCustomMode = true;
            this.specName2.TabIndex = 274;
            this.specName2.Tag = "58";
            this.specName2.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.specName2.Visible = false;
            this.specName2.Click += new System.EventHandler(this.specName1_Click);
            // 
            // specName1
            // 
            this.specName1.BackColor = System.Drawing.Color.White;
            this.specName1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.specName1.FillColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.specName1.FillColor2 = System.Drawing.Color.FromArgb(220, 155, 40);
            this.specName1.FillHoverColor = System.Drawing.Color.FromArgb(227, 175, 83);
            this.specName1.FillPressColor = System.Drawing.Color.FromArgb(176, 124, 32);
            this.specName1.FillSelectedColor = System.Drawing.Color.FromArgb(176, 124, 32);
            this.specName1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.specName1.ForeColor = System.Drawing.Color.Black;
            this.specName1.ForeHoverColor = System.Drawing.Color.Black;
            this.specName1.ForePressColor = System.Drawing.Color.Black;
            this.specName1.Location = new System.Drawing.Point(259, 146);
            this.specName1.MinimumSize = new System.Drawing.Size(1, 1);
            this.specName1.Name = "specName1";
            this.specName1.RectColor = System.Drawing.Color.FromArgb(238, 238, 238);
            this.specName1.RectHoverColor = System.Drawing.Color.FromArgb(227, 175, 83);
            this.specName1.RectPressColor = System.Drawing.Color.FromArgb(176, 124, 32);
            this.specName1.RectSelectedColor = System.Drawing.Color.FromArgb(176, 124, 32);
            this.specName1.Size = new System.Drawing.Size(87, 47);
            this.specName1.Style = Sunny.UI.UIStyle.Custom;
            this.specName1.StyleCustomMode = true;
            this.specName1.TabIndex = 273;
            this.specName1.Tag = "48";
            this.specName1.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.specName1.Visible = false;
            this.specName1.Click += new System.EventHandler(this.specName1_Click);
            // 
            // numPad
            // 
            this.numPad.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.numPad.BackColor = System.Drawing.Color.White;
            this.numPad.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.numPad.FillColor = System.Drawing.Color.White;
            this.numPad.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.numPad.Location = new System.Drawing.Point(36, 368);
            this.numPad.Margin = new System.Windows.Forms.Padding(2759);
            this.numPad.MaximumSize = new System.Drawing.Size(500, 313);
            this.numPad.MinimumSize = new System.Drawing.Size(500, 313);
            this.numPad.Name = "numPad";
            this.numPad.RadiusSides = Sunny.UI.UICornerRadiusSides.None;
            this.numPad.RectSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.None;
            this.numPad.Size = new System.Drawing.Size(500, 313);
            this.numPad.Style = Sunny.UI.UIStyle.Custom;
            this.numPad.TabIndex = 254;
            this.numPad.Text = null;
            this.numPad.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.numPad.OKButtonClick += new UINumKeybord.OnOKButtonClick(this.numPad_OKButtonClick);
            // 
            // frmFoodSpecWeigh
            // 
            this.AllowShowTitle = false;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(576, 700);
            this.ControlBoxFillHoverColor = System.Drawing.Color.FromArgb(227, 175, 83);
            this.Controls.Add(this.specName3);
            this.Controls.Add(this.specName2);
            this.Controls.Add(this.specName1);
            this.Controls.Add(this.pnlScaleQty);
            this.Controls.Add(this.pnlTitle);
            this.Controls.Add(this.rtb_log);
            this.Controls.Add(this.btnOpenPort);
            this.Controls.Add(this.lblState);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.pnlAmount);
            this.Controls.Add(this.uiPanel9);
            this.Controls.Add(this.uiPanel7);
            this.Controls.Add(this.uiPanel4);
            this.Controls.Add(this.uiPanel6);
            this.Controls.Add(this.lblScaleQty);
            this.Controls.Add(this.uiPanel1);
            this.Controls.Add(this.pnlQtyName);
            this.Controls.Add(this.uiPanel2);
            this.Controls.Add(this.uiPanel5);
            this.Controls.Add(this.numPad);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmFoodSpecWeigh";
            this.Padding = new System.Windows.Forms.Padding(0);
            this.RectColor = System.Drawing.Color.FromArgb(220, 155, 40);
            this.ShowInTaskbar = false;
            this.ShowRadius = false;
            this.ShowShadow = true;
            this.ShowTitle = false;
            this.Style = Sunny.UI.UIStyle.Custom;
            this.Text = "菜品取重";
            this.TitleColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.ZoomScaleRect = new System.Drawing.Rectangle(15, 15, 538, 445);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmFoodSpecWeigh_FormClosed);
            this.Load += new System.EventHandler(this.frmTableOpen_Load);
            this.Shown += new System.EventHandler(this.frmFoodSpecWeigh_Shown);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.frmFoodSpecWeigh_KeyPress);
            this.uiPanel5.ResumeLayout(false);
            this.uiPanel6.ResumeLayout(false);
            this.uiPanel7.ResumeLayout(false);
            this.pnlAmount.ResumeLayout(false);
            this.pnlTitle.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Sunny.UI.UITextBox lblScaleQty;
        private Sunny.UI.UIPanel uiPanel1;
        private Sunny.UI.UIPanel pnlQtyName;
        private Sunny.UI.UIPanel uiPanel2;
        private Sunny.UI.UIPanel uiPanel5;
        public System.Windows.Forms.Label txtSpecName;
        private UINumKeybord numPad;
        private Sunny.UI.UIPanel uiPanel4;
        private Sunny.UI.UIPanel uiPanel6;
        private System.Windows.Forms.Label lblFoodName;
        private Sunny.UI.UIPanel uiPanel7;
        private System.Windows.Forms.Label lblPrice;
        private Sunny.UI.UIPanel pnlAmount;
        private System.Windows.Forms.Label lblAmount;
        private Sunny.UI.UIPanel uiPanel9;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblState;
        private Sunny.UI.UIButton btnOpenPort;
        private System.Windows.Forms.RichTextBox rtb_log;
        private Sunny.UI.UIPanel pnlTitle;
        private Sunny.UI.UISymbolButton uiSymbolButton1;
        private Sunny.UI.UISymbolButton btnExit;
        private Sunny.UI.UIPanel pnlScaleQty;
        private Sunny.UI.UIButton specName3;
        private Sunny.UI.UIButton specName2;
        private Sunny.UI.UIButton specName1;
    }
}
