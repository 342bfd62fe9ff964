namespace FendaRo.App
{
    partial class frmCustomerDisplay
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.WebBrowser browser = new System.Windows.Forms.WebBrowser();

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle14 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle15 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle16 = new System.Windows.Forms.DataGridViewCellStyle();
            this.pnlData = new System.Windows.Forms.Panel();
            this.pnlGrid = new System.Windows.Forms.Panel();
            this.gridPos = new System.Windows.Forms.DataGridView();
            this.name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.realPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.quantity = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.allAmount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.foodImage = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.binDetail = new System.Windows.Forms.BindingSource(this.components);
            this.pnlDataFooter = new System.Windows.Forms.Panel();
            this.pnl_MemberAmt = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lbl_MemberInt = new System.Windows.Forms.Label();
            this.lbl_MemberAmt = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.lbl_MemberName = new System.Windows.Forms.Label();
            this.pnlDataSum = new System.Windows.Forms.Panel();
            this.lblDataSum = new System.Windows.Forms.Label();
            this.lblDataSumt = new System.Windows.Forms.Label();
            this.lblAmount = new System.Windows.Forms.Label();
            this.lbQty = new System.Windows.Forms.Label();
            this.pnl_AdvUrl = new System.Windows.Forms.Panel();
            this.pic_GoodImg = new System.Windows.Forms.PictureBox();
            this.pnlData.SuspendLayout();
            this.pnlGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridPos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.binDetail)).BeginInit();
            this.pnlDataFooter.SuspendLayout();
            this.pnl_MemberAmt.SuspendLayout();
            this.pnlDataSum.SuspendLayout();
            this.pnl_AdvUrl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic_GoodImg)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlData
            // 
            this.pnlData.Controls.Add(this.pnlGrid);
            this.pnlData.Controls.Add(this.pnlDataFooter);
            this.pnlData.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlData.Location = new System.Drawing.Point(635, 0);
            this.pnlData.Name = "pnlData";
            this.pnlData.Size = new System.Drawing.Size(410, 511);
            this.pnlData.TabIndex = 0;
            // 
            // pnlGrid
            // 
            this.pnlGrid.Controls.Add(this.gridPos);
            this.pnlGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlGrid.Location = new System.Drawing.Point(0, 210);
            this.pnlGrid.Name = "pnlGrid";
            this.pnlGrid.Size = new System.Drawing.Size(410, 301);
            this.pnlGrid.TabIndex = 19;
            // 
            // gridPos
            // 
            this.gridPos.AllowUserToAddRows = false;
            this.gridPos.AllowUserToDeleteRows = false;
            this.gridPos.AllowUserToResizeRows = false;
            this.gridPos.AutoGenerateColumns = false;
            this.gridPos.BackgroundColor = System.Drawing.Color.FromArgb(243, 251, 227);
            this.gridPos.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.gridPos.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.SingleHorizontal;
            this.gridPos.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle11.BackColor = System.Drawing.Color.FromArgb(92, 46, 75);
            dataGridViewCellStyle11.Font = new System.Drawing.Font("宋体", 12F);
            dataGridViewCellStyle11.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle11.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle11.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.gridPos.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle11;
            this.gridPos.ColumnHeadersHeight = 40;
            this.gridPos.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.name,
            this.realPrice,
            this.quantity,
            this.allAmount,
            this.foodImage});
            this.gridPos.DataSource = this.binDetail;
            this.gridPos.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridPos.EnableHeadersVisualStyles = false;
            this.gridPos.GridColor = System.Drawing.Color.White;
            this.gridPos.Location = new System.Drawing.Point(0, 0);
            this.gridPos.Name = "gridPos";
            this.gridPos.ReadOnly = true;
            this.gridPos.RowHeadersVisible = false;
            this.gridPos.RowHeadersWidth = 50;
            dataGridViewCellStyle12.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.gridPos.RowsDefaultCellStyle = dataGridViewCellStyle12;
            this.gridPos.RowTemplate.Height = 45;
            this.gridPos.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.gridPos.Size = new System.Drawing.Size(410, 301);
            this.gridPos.TabIndex = 18;
            this.gridPos.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridPos_CellClick);
            this.gridPos.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.gridPos_CellPainting);
            // 
            // name
            // 
            this.name.DataPropertyName = "name";
            dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle13.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.name.DefaultCellStyle = dataGridViewCellStyle13;
            this.name.HeaderText = "品名";
            this.name.Name = "name";
            this.name.ReadOnly = true;
            this.name.Width = 165;
            // 
            // realPrice
            // 
            this.realPrice.DataPropertyName = "realPrice";
            dataGridViewCellStyle14.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle14.Format = "N2";
            dataGridViewCellStyle14.NullValue = null;
            this.realPrice.DefaultCellStyle = dataGridViewCellStyle14;
            this.realPrice.HeaderText = "单价";
            this.realPrice.Name = "realPrice";
            this.realPrice.ReadOnly = true;
            this.realPrice.Width = 70;
            // 
            // quantity
            // 
            this.quantity.DataPropertyName = "quantity";
            dataGridViewCellStyle15.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.quantity.DefaultCellStyle = dataGridViewCellStyle15;
            this.quantity.HeaderText = "数量";
            this.quantity.Name = "quantity";
            this.quantity.ReadOnly = true;
            this.quantity.Width = 70;
            // 
            // allAmount
            // 
            this.allAmount.DataPropertyName = "allAmount";
            dataGridViewCellStyle16.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle16.Format = "#0.00##";
            this.allAmount.DefaultCellStyle = dataGridViewCellStyle16;
            this.allAmount.HeaderText = "小计";
            this.allAmount.Name = "allAmount";
            this.allAmount.ReadOnly = true;
            this.allAmount.Width = 101;
            // 
            // foodImage
            // 
            this.foodImage.DataPropertyName = "foodImage";
            this.foodImage.HeaderText = "菜品图片";
            this.foodImage.Name = "foodImage";
            this.foodImage.ReadOnly = true;
            this.foodImage.Visible = false;
            // 
            // pnlDataFooter
            // 
            this.pnlDataFooter.BackColor = System.Drawing.Color.FromArgb(64, 54, 114);
            this.pnlDataFooter.Controls.Add(this.pnl_MemberAmt);
            this.pnlDataFooter.Controls.Add(this.lbl_MemberName);
            this.pnlDataFooter.Controls.Add(this.pnlDataSum);
            this.pnlDataFooter.Controls.Add(this.lblAmount);
            this.pnlDataFooter.Controls.Add(this.lbQty);
            this.pnlDataFooter.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlDataFooter.Location = new System.Drawing.Point(0, 0);
            this.pnlDataFooter.Name = "pnlDataFooter";
            this.pnlDataFooter.Size = new System.Drawing.Size(410, 210);
            this.pnlDataFooter.TabIndex = 18;
            // 
            // pnl_MemberAmt
            // 
            this.pnl_MemberAmt.Controls.Add(this.panel2);
            this.pnl_MemberAmt.Controls.Add(this.panel1);
            this.pnl_MemberAmt.Controls.Add(this.lbl_MemberInt);
            this.pnl_MemberAmt.Controls.Add(this.lbl_MemberAmt);
            this.pnl_MemberAmt.Controls.Add(this.label2);
            this.pnl_MemberAmt.Controls.Add(this.label1);
            this.pnl_MemberAmt.Location = new System.Drawing.Point(0, 58);
            this.pnl_MemberAmt.Name = "pnl_MemberAmt";
            this.pnl_MemberAmt.Size = new System.Drawing.Size(409, 98);
            this.pnl_MemberAmt.TabIndex = 23;
            // 
            // panel2
            // 
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Location = new System.Drawing.Point(202, 14);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1, 70);
            this.panel2.TabIndex = 5;
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Location = new System.Drawing.Point(59, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(287, 1);
            this.panel1.TabIndex = 4;
            // 
            // lbl_MemberInt
            // 
            this.lbl_MemberInt.Font = new System.Drawing.Font("黑体", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_MemberInt.ForeColor = System.Drawing.Color.White;
            this.lbl_MemberInt.Location = new System.Drawing.Point(234, 52);
            this.lbl_MemberInt.Name = "lbl_MemberInt";
            this.lbl_MemberInt.Size = new System.Drawing.Size(139, 24);
            this.lbl_MemberInt.TabIndex = 3;
            this.lbl_MemberInt.Text = "0";
            this.lbl_MemberInt.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_MemberAmt
            // 
            this.lbl_MemberAmt.Font = new System.Drawing.Font("黑体", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_MemberAmt.ForeColor = System.Drawing.Color.White;
            this.lbl_MemberAmt.Location = new System.Drawing.Point(27, 49);
            this.lbl_MemberAmt.Name = "lbl_MemberAmt";
            this.lbl_MemberAmt.Size = new System.Drawing.Size(156, 30);
            this.lbl_MemberAmt.TabIndex = 2;
            this.lbl_MemberAmt.Text = "15";
            this.lbl_MemberAmt.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("黑体", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.label2.Location = new System.Drawing.Point(278, 15);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(51, 19);
            this.label2.TabIndex = 1;
            this.label2.Text = "积分";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("黑体", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.label1.Location = new System.Drawing.Point(80, 14);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(51, 19);
            this.label1.TabIndex = 0;
            this.label1.Text = "余额";
            // 
            // lbl_MemberName
            // 
            this.lbl_MemberName.Dock = System.Windows.Forms.DockStyle.Top;
            this.lbl_MemberName.Font = new System.Drawing.Font("黑体", 21F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_MemberName.ForeColor = System.Drawing.Color.White;
            this.lbl_MemberName.Location = new System.Drawing.Point(0, 0);
            this.lbl_MemberName.Name = "lbl_MemberName";
            this.lbl_MemberName.Size = new System.Drawing.Size(410, 58);
            this.lbl_MemberName.TabIndex = 22;
            this.lbl_MemberName.Text = "您好!欢迎光临.";
            this.lbl_MemberName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl_MemberName.DoubleClick += new System.EventHandler(this.lbl_MemberName_DoubleClick);
            // 
            // pnlDataSum
            // 
            this.pnlDataSum.BackColor = System.Drawing.Color.FromArgb(128, 64, 64);
            this.pnlDataSum.Controls.Add(this.lblDataSum);
            this.pnlDataSum.Controls.Add(this.lblDataSumt);
            this.pnlDataSum.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlDataSum.Location = new System.Drawing.Point(0, 156);
            this.pnlDataSum.Name = "pnlDataSum";
            this.pnlDataSum.Size = new System.Drawing.Size(410, 54);
            this.pnlDataSum.TabIndex = 20;
            // 
            // lblDataSum
            // 
            this.lblDataSum.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblDataSum.Font = new System.Drawing.Font("Times New Roman", 36F, System.Drawing.FontStyle.Bold);
            this.lblDataSum.ForeColor = System.Drawing.Color.Yellow;
            this.lblDataSum.Location = new System.Drawing.Point(86, 0);
            this.lblDataSum.Name = "lblDataSum";
            this.lblDataSum.Size = new System.Drawing.Size(324, 54);
            this.lblDataSum.TabIndex = 1;
            this.lblDataSum.Text = "0.0";
            this.lblDataSum.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblDataSumt
            // 
            this.lblDataSumt.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblDataSumt.Font = new System.Drawing.Font("黑体", 21F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblDataSumt.ForeColor = System.Drawing.Color.White;
            this.lblDataSumt.Location = new System.Drawing.Point(0, 0);
            this.lblDataSumt.Name = "lblDataSumt";
            this.lblDataSumt.Size = new System.Drawing.Size(86, 54);
            this.lblDataSumt.TabIndex = 0;
            this.lblDataSumt.Text = "总计:";
            this.lblDataSumt.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblAmount
            // 
            this.lblAmount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblAmount.AutoSize = true;
            this.lblAmount.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblAmount.Location = new System.Drawing.Point(-108, 169);
            this.lblAmount.Name = "lblAmount";
            this.lblAmount.Size = new System.Drawing.Size(85, 16);
            this.lblAmount.TabIndex = 19;
            this.lblAmount.Text = "应收金额:";
            // 
            // lbQty
            // 
            this.lbQty.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lbQty.AutoSize = true;
            this.lbQty.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbQty.Location = new System.Drawing.Point(-274, 169);
            this.lbQty.Name = "lbQty";
            this.lbQty.Size = new System.Drawing.Size(85, 16);
            this.lbQty.TabIndex = 17;
            this.lbQty.Text = "合计数量:";
            // 
            // pnl_AdvUrl
            // 
            this.pnl_AdvUrl.Controls.Add(this.pic_GoodImg);
            this.pnl_AdvUrl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnl_AdvUrl.Location = new System.Drawing.Point(0, 0);
            this.pnl_AdvUrl.Name = "pnl_AdvUrl";
            this.pnl_AdvUrl.Size = new System.Drawing.Size(635, 511);
            this.pnl_AdvUrl.TabIndex = 2;
            // 
            // pic_GoodImg
            // 
            this.pic_GoodImg.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pic_GoodImg.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pic_GoodImg.Location = new System.Drawing.Point(0, 0);
            this.pic_GoodImg.Name = "pic_GoodImg";
            this.pic_GoodImg.Size = new System.Drawing.Size(635, 511);
            this.pic_GoodImg.TabIndex = 0;
            this.pic_GoodImg.TabStop = false;
            // 
            // frmCustomerDisplay
            // 
            this.AllowShowTitle = false;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1045, 511);
            this.Controls.Add(this.pnl_AdvUrl);
            this.Controls.Add(this.pnlData);
            this.MaximumSize = new System.Drawing.Size(1366, 768);
            this.Name = "frmCustomerDisplay";
            this.Padding = new System.Windows.Forms.Padding(0);
            this.ShowFullScreen = true;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.ShowTitle = false;
            this.Text = "";
            this.TopMost = true;
            this.ZoomScaleRect = new System.Drawing.Rectangle(15, 15, 1045, 449);
            this.Load += new System.EventHandler(this.frmCustomerDisplay_Load);
            this.pnlData.ResumeLayout(false);
            this.pnlGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridPos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.binDetail)).EndInit();
            this.pnlDataFooter.ResumeLayout(false);
            this.pnlDataFooter.PerformLayout();
            this.pnl_MemberAmt.ResumeLayout(false);
            this.pnl_MemberAmt.PerformLayout();
            this.pnlDataSum.ResumeLayout(false);
            this.pnl_AdvUrl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pic_GoodImg)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnlData;
        private System.Windows.Forms.Panel pnlDataFooter;
        private System.Windows.Forms.Panel pnlGrid;
        private System.Windows.Forms.DataGridView gridPos;
        private System.Windows.Forms.Label lblAmount;
        private System.Windows.Forms.Label lbQty;
        private System.Windows.Forms.Panel pnlDataSum;
        private System.Windows.Forms.Label lblDataSum;
        private System.Windows.Forms.Label lblDataSumt;
        private System.Windows.Forms.Panel pnl_AdvUrl;
        private System.Windows.Forms.Label lbl_MemberName;
        private System.Windows.Forms.Panel pnl_MemberAmt;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lbl_MemberInt;
        private System.Windows.Forms.Label lbl_MemberAmt;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.PictureBox pic_GoodImg;
        public System.Windows.Forms.BindingSource binDetail;
        private System.Windows.Forms.DataGridViewTextBoxColumn name;
        private System.Windows.Forms.DataGridViewTextBoxColumn realPrice;
        private System.Windows.Forms.DataGridViewTextBoxColumn quantity;
        private System.Windows.Forms.DataGridViewTextBoxColumn allAmount;
        private System.Windows.Forms.DataGridViewTextBoxColumn foodImage;
    }
}
