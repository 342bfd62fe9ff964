using FendaRo.App.Units;
using Sunny.UI;
using System.Drawing;
using System.Windows.Forms;

namespace FendaRo.App
{
    partial class fpgGiftSum
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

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

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle6 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle7 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle8 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle9 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle10 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle11 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle12 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle13 = new DataGridViewCellStyle();
            pnlBotton = new UIPanel();
            btnPg3 = new UIPagination();
            dgvFooter = new UIDataGridViewFooter();
            pnlCenter = new UIPanel();
            dgvDotGiveRefundList = new UIDataGridView();
            pnlTop = new UIPanel();
            tab3_txtName = new UIKeyboardTextBox();
            uiPanel25 = new UIPanel();
            tab3_txtType = new UIKeyboardTextBox();
            uiPanel26 = new UIPanel();
            foodTypeName = new DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumn6 = new DataGridViewTextBoxColumn();
            quantity = new DataGridViewTextBoxColumn();
            amount = new DataGridViewTextBoxColumn();
            refQuantity = new DataGridViewTextBoxColumn();
            refAmount = new DataGridViewTextBoxColumn();
            giveQuantity = new DataGridViewTextBoxColumn();
            giveAmount = new DataGridViewTextBoxColumn();
            saleQuantity = new DataGridViewTextBoxColumn();
            saleAmount = new DataGridViewTextBoxColumn();
            reduceAmount = new DataGridViewTextBoxColumn();
            pnlBotton.SuspendLayout();
            pnlCenter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)dgvDotGiveRefundList).BeginInit();
            pnlTop.SuspendLayout();
            SuspendLayout();
            // 
            // pnlBotton
            // 
            pnlBotton.Controls.Add(btnPg3);
            pnlBotton.Controls.Add(dgvFooter);
            pnlBotton.Dock = DockStyle.Bottom;
            pnlBotton.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            pnlBotton.Location = new Point(0, 586);
            pnlBotton.Margin = new Padding(4, 5, 4, 5);
            pnlBotton.MinimumSize = new System.Drawing.Size(1, 1);
            pnlBotton.Name = "pnlBotton";
            pnlBotton.RectSides = ToolStripStatusLabelBorderSides.None;
            pnlBotton.Size = new Size(1203, 73);
            pnlBotton.TabIndex = 133;
            pnlBotton.Text = null;
            pnlBotton.TextAlignment = ContentAlignment.MiddleCenter;
            // 
            // btnPg3
            // 
            btnPg3.AutoValidate = AutoValidate.EnableAllowFocusChange;
            btnPg3.BackColor = Color.White;
            btnPg3.Dock = DockStyle.Bottom;
            btnPg3.FillColor = Color.FromArgb(248, 248, 248);
            btnPg3.FillColor2 = Color.FromArgb(248, 248, 248);
            btnPg3.Font = new Font("微软雅黑", 12F);
            btnPg3.Location = new Point(0, 30);
            btnPg3.Margin = new Padding(4, 5, 4, 5);
            btnPg3.MinimumSize = new System.Drawing.Size(1, 1);
            btnPg3.Name = "btnPg3";
            btnPg3.PageSize = 200;
            btnPg3.RectColor = Color.FromArgb(140, 140, 140);
            btnPg3.RectSides = ToolStripStatusLabelBorderSides.None;
            btnPg3.ShowJumpButton = false;
            btnPg3.ShowText = false;
            btnPg3.Size = new Size(1203, 43);
            btnPg3.Style = UIStyle.Custom;
            btnPg3.StyleCustomMode = true;
            btnPg3.TabIndex = 129;
            btnPg3.Text = null;
            btnPg3.TextAlignment = ContentAlignment.MiddleCenter;
            btnPg3.PageChanged += btnPg3_PageChanged;
            // 
            // dgvFooter
            // 
            dgvFooter.DataGridView = null;
            dgvFooter.Dock = System.Windows.Forms.DockStyle.Top;
            dgvFooter.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            dgvFooter.Location = new System.Drawing.Point(0, 0);
            dgvFooter.MinimumSize = new System.Drawing.Size(1, 1);
            dgvFooter.Name = "dgvFooter";
            dgvFooter.RadiusSides = UICornerRadiusSides.None;
            dgvFooter.RectSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Left | System.Windows.Forms.ToolStripStatusLabelBorderSides.Bottom | System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
            dgvFooter.Size = new System.Drawing.Size(1203, 29);
            dgvFooter.TabIndex = 128;
            // 
            // pnlCenter
            // 
            pnlCenter.Controls.Add(dgvDotGiveRefundList);
            pnlCenter.Dock = DockStyle.Fill;
            pnlCenter.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            pnlCenter.Location = new Point(0, 53);
            pnlCenter.Margin = new Padding(4, 5, 4, 5);
            pnlCenter.MinimumSize = new System.Drawing.Size(1, 1);
            pnlCenter.Name = "pnlCenter";
            pnlCenter.RectSides = ToolStripStatusLabelBorderSides.None;
            pnlCenter.Size = new Size(1203, 606);
            pnlCenter.TabIndex = 132;
            pnlCenter.Text = null;
            pnlCenter.TextAlignment = ContentAlignment.MiddleCenter;
            // 
            // dgvDotGiveRefundList
            // 
            dgvDotGiveRefundList.AllowUserToAddRows = false;
            dgvDotGiveRefundList.AllowUserToDeleteRows = false;
            dgvDotGiveRefundList.AllowUserToResizeColumns = false;
            dgvDotGiveRefundList.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = Color.FromArgb(243, 249, 255);
            dgvDotGiveRefundList.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            dgvDotGiveRefundList.BackgroundColor = Color.FromArgb(243, 249, 255);
            dgvDotGiveRefundList.CellBorderStyle = DataGridViewCellBorderStyle.SingleVertical;
            dgvDotGiveRefundList.ClipboardCopyMode = DataGridViewClipboardCopyMode.EnableAlwaysIncludeHeaderText;
            dgvDotGiveRefundList.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = Color.FromArgb(238, 238, 238);
            dataGridViewCellStyle2.Font = new Font("微软雅黑", 12F);
            dataGridViewCellStyle2.ForeColor = Color.FromArgb(64, 64, 64);
            dataGridViewCellStyle2.SelectionBackColor = Color.FromArgb(238, 238, 238);
            dataGridViewCellStyle2.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.True;
            dgvDotGiveRefundList.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            dgvDotGiveRefundList.ColumnHeadersHeight = 35;
            dgvDotGiveRefundList.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dgvDotGiveRefundList.Columns.AddRange(new DataGridViewColumn[] { foodTypeName, dataGridViewTextBoxColumn6, quantity, amount, refQuantity, refAmount, giveQuantity, giveAmount, saleQuantity, saleAmount, reduceAmount });
            dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = Color.White;
            dataGridViewCellStyle3.Font = new Font("微软雅黑", 12F);
            dataGridViewCellStyle3.ForeColor = Color.FromArgb(48, 48, 48);
            dataGridViewCellStyle3.SelectionBackColor = Color.FromArgb(220, 236, 255);
            dataGridViewCellStyle3.SelectionForeColor = Color.FromArgb(48, 48, 48);
            dataGridViewCellStyle3.WrapMode = DataGridViewTriState.False;
            dgvDotGiveRefundList.DefaultCellStyle = dataGridViewCellStyle3;
            dgvDotGiveRefundList.Dock = DockStyle.Fill;
            dgvDotGiveRefundList.EnableHeadersVisualStyles = false;
            dgvDotGiveRefundList.Font = new Font("微软雅黑", 12F);
            dgvDotGiveRefundList.GridColor = Color.Gainsboro;
            dgvDotGiveRefundList.Location = new Point(0, 0);
            dgvDotGiveRefundList.Name = "dgvDotGiveRefundList";
            dgvDotGiveRefundList.ReadOnly = true;
            dgvDotGiveRefundList.RectColor = Color.LightGray;
            dataGridViewCellStyle4.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = Color.FromArgb(243, 249, 255);
            dataGridViewCellStyle4.Font = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Point, 134);
            dataGridViewCellStyle4.ForeColor = Color.FromArgb(48, 48, 48);
            dataGridViewCellStyle4.SelectionBackColor = Color.FromArgb(80, 160, 255);
            dataGridViewCellStyle4.SelectionForeColor = Color.FromArgb(48, 48, 48);
            dataGridViewCellStyle4.WrapMode = DataGridViewTriState.True;
            dgvDotGiveRefundList.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            dgvDotGiveRefundList.RowHeadersVisible = false;
            dataGridViewCellStyle5.BackColor = Color.White;
            dataGridViewCellStyle5.Font = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Point, 134);
            dataGridViewCellStyle5.ForeColor = Color.FromArgb(48, 48, 48);
            dataGridViewCellStyle5.SelectionBackColor = Color.FromArgb(220, 236, 255);
            dataGridViewCellStyle5.SelectionForeColor = Color.FromArgb(48, 48, 48);
            dgvDotGiveRefundList.RowsDefaultCellStyle = dataGridViewCellStyle5;
            dgvDotGiveRefundList.RowTemplate.Height = 29;
            dgvDotGiveRefundList.ScrollBarRectColor = Color.FromArgb(80, 160, 255);
            dgvDotGiveRefundList.SelectedIndex = -1;
            dgvDotGiveRefundList.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgvDotGiveRefundList.Size = new Size(1203, 606);
            dgvDotGiveRefundList.Style = UIStyle.Custom;
            dgvDotGiveRefundList.StyleCustomMode = true;
            dgvDotGiveRefundList.TabIndex = 126;
            // 
            // pnlTop
            // 
            pnlTop.Controls.Add(tab3_txtName);
            pnlTop.Controls.Add(uiPanel25);
            pnlTop.Controls.Add(tab3_txtType);
            pnlTop.Controls.Add(uiPanel26);
            pnlTop.Dock = DockStyle.Top;
            pnlTop.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            pnlTop.Location = new Point(0, 0);
            pnlTop.Margin = new Padding(4, 5, 4, 5);
            pnlTop.MinimumSize = new System.Drawing.Size(1, 1);
            pnlTop.Name = "pnlTop";
            pnlTop.RectSides = ToolStripStatusLabelBorderSides.None;
            pnlTop.Size = new Size(1203, 53);
            pnlTop.TabIndex = 131;
            pnlTop.Text = null;
            pnlTop.TextAlignment = ContentAlignment.MiddleCenter;
            // 
            // tab3_txtName
            // 
            tab3_txtName.BackColor = Color.White;
            tab3_txtName.FillColor = Color.White;
            tab3_txtName.FillColor2 = Color.FromArgb(253, 249, 241);
            tab3_txtName.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            tab3_txtName.ForeColor = Color.DimGray;
            tab3_txtName.Location = new Point(350, 10);
            tab3_txtName.Margin = new Padding(4, 5, 4, 5);
            tab3_txtName.MinimumSize = new System.Drawing.Size(63, 0);
            tab3_txtName.Name = "tab3_txtName";
            tab3_txtName.Padding = new Padding(5, 0, 60, 2);
            tab3_txtName.Radius = 3;
            tab3_txtName.RectColor = Color.LightGray;
            tab3_txtName.ShowText = false;
            tab3_txtName.Size = new Size(159, 36);
            tab3_txtName.Style = UIStyle.Custom;
            tab3_txtName.StyleCustomMode = true;
            tab3_txtName.SymbolDropDown = 261724;
            tab3_txtName.SymbolNormal = 261724;
            tab3_txtName.SymbolSize = 40;
            tab3_txtName.TabIndex = 203;
            tab3_txtName.TextAlignment = ContentAlignment.MiddleLeft;
            tab3_txtName.Watermark = "菜品名称";
            // 
            // uiPanel25
            // 
            uiPanel25.FillColor = Color.White;
            uiPanel25.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            uiPanel25.Location = new Point(265, 10);
            uiPanel25.Margin = new Padding(4, 5, 4, 5);
            uiPanel25.MinimumSize = new System.Drawing.Size(1, 1);
            uiPanel25.Name = "uiPanel25";
            uiPanel25.Radius = 3;
            uiPanel25.RadiusSides = UICornerRadiusSides.LeftTop | UICornerRadiusSides.LeftBottom;
            uiPanel25.RectColor = Color.FromArgb(224, 224, 224);
            uiPanel25.Size = new Size(86, 36);
            uiPanel25.Style = UIStyle.Custom;
            uiPanel25.StyleCustomMode = true;
            uiPanel25.TabIndex = 202;
            uiPanel25.Text = "菜品名称";
            uiPanel25.TextAlignment = ContentAlignment.MiddleCenter;
            // 
            // tab3_txtType
            // 
            tab3_txtType.BackColor = Color.White;
            tab3_txtType.FillColor = Color.White;
            tab3_txtType.FillColor2 = Color.FromArgb(253, 249, 241);
            tab3_txtType.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            tab3_txtType.ForeColor = Color.DimGray;
            tab3_txtType.Location = new Point(98, 10);
            tab3_txtType.Margin = new Padding(4, 5, 4, 5);
            tab3_txtType.MinimumSize = new System.Drawing.Size(63, 0);
            tab3_txtType.Name = "tab3_txtType";
            tab3_txtType.Padding = new Padding(5, 0, 60, 2);
            tab3_txtType.Radius = 3;
            tab3_txtType.RectColor = Color.LightGray;
            tab3_txtType.ShowText = false;
            tab3_txtType.Size = new Size(159, 36);
            tab3_txtType.Style = UIStyle.Custom;
            tab3_txtType.StyleCustomMode = true;
            tab3_txtType.SymbolDropDown = 261724;
            tab3_txtType.SymbolNormal = 261724;
            tab3_txtType.SymbolSize = 40;
            tab3_txtType.TabIndex = 201;
            tab3_txtType.TextAlignment = ContentAlignment.MiddleLeft;
            tab3_txtType.Watermark = "菜品分类";
            // 
            // uiPanel26
            // 
            uiPanel26.FillColor = Color.White;
            uiPanel26.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            uiPanel26.Location = new Point(13, 10);
            uiPanel26.Margin = new Padding(4, 5, 4, 5);
            uiPanel26.MinimumSize = new System.Drawing.Size(1, 1);
            uiPanel26.Name = "uiPanel26";
            uiPanel26.Radius = 3;
            uiPanel26.RadiusSides = UICornerRadiusSides.LeftTop | UICornerRadiusSides.LeftBottom;
            uiPanel26.RectColor = Color.FromArgb(224, 224, 224);
            uiPanel26.Size = new Size(86, 36);
            uiPanel26.Style = UIStyle.Custom;
            uiPanel26.StyleCustomMode = true;
            uiPanel26.TabIndex = 200;
            uiPanel26.Text = "菜品分类";
            uiPanel26.TextAlignment = ContentAlignment.MiddleCenter;
            // 
            // foodTypeName
            // 
            foodTypeName.DataPropertyName = "foodTypeName";
            foodTypeName.HeaderText = "分类名称";
            foodTypeName.Name = "foodTypeName";
            foodTypeName.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn6
            // 
            dataGridViewTextBoxColumn6.DataPropertyName = "name";
            dataGridViewTextBoxColumn6.HeaderText = "菜品名称";
            dataGridViewTextBoxColumn6.Name = "dataGridViewTextBoxColumn6";
            dataGridViewTextBoxColumn6.ReadOnly = true;
            dataGridViewTextBoxColumn6.Width = 150;
            // 
            // quantity
            // 
            quantity.DataPropertyName = "quantity";
            quantity.HeaderText = "点菜数量";
            quantity.Name = "quantity";
            quantity.ReadOnly = true;
            quantity.Width = 90;
            // 
            // amount
            // 
            amount.DataPropertyName = "amount";
            dataGridViewCellStyle6.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle6.Format = "N2";
            dataGridViewCellStyle6.NullValue = null;
            amount.DefaultCellStyle = dataGridViewCellStyle6;
            amount.HeaderText = "点菜金额";
            amount.Name = "amount";
            amount.ReadOnly = true;
            // 
            // refQuantity
            // 
            refQuantity.DataPropertyName = "refQuantity";
            dataGridViewCellStyle7.Alignment = DataGridViewContentAlignment.MiddleRight;
            refQuantity.DefaultCellStyle = dataGridViewCellStyle7;
            refQuantity.HeaderText = "退菜数量";
            refQuantity.Name = "refQuantity";
            refQuantity.ReadOnly = true;
            refQuantity.Width = 90;
            // 
            // refAmount
            // 
            refAmount.DataPropertyName = "refAmount";
            dataGridViewCellStyle8.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle8.Format = "N2";
            dataGridViewCellStyle8.NullValue = null;
            refAmount.DefaultCellStyle = dataGridViewCellStyle8;
            refAmount.HeaderText = "退菜金额";
            refAmount.Name = "refAmount";
            refAmount.ReadOnly = true;
            // 
            // giveQuantity
            // 
            giveQuantity.DataPropertyName = "giveQuantity";
            dataGridViewCellStyle9.Alignment = DataGridViewContentAlignment.MiddleRight;
            giveQuantity.DefaultCellStyle = dataGridViewCellStyle9;
            giveQuantity.HeaderText = "赠菜数量";
            giveQuantity.Name = "giveQuantity";
            giveQuantity.ReadOnly = true;
            giveQuantity.Width = 90;
            // 
            // giveAmount
            // 
            giveAmount.DataPropertyName = "giveAmount";
            dataGridViewCellStyle10.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle10.Format = "N2";
            dataGridViewCellStyle10.NullValue = null;
            giveAmount.DefaultCellStyle = dataGridViewCellStyle10;
            giveAmount.HeaderText = "赠菜金额";
            giveAmount.Name = "giveAmount";
            giveAmount.ReadOnly = true;
            // 
            // saleQuantity
            // 
            saleQuantity.DataPropertyName = "saleQuantity";
            dataGridViewCellStyle11.Alignment = DataGridViewContentAlignment.MiddleRight;
            saleQuantity.DefaultCellStyle = dataGridViewCellStyle11;
            saleQuantity.HeaderText = "销售数量";
            saleQuantity.Name = "saleQuantity";
            saleQuantity.ReadOnly = true;
            saleQuantity.Width = 90;
            // 
            // saleAmount
            // 
            saleAmount.DataPropertyName = "saleAmount";
            dataGridViewCellStyle12.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle12.Format = "N2";
            dataGridViewCellStyle12.NullValue = null;
            saleAmount.DefaultCellStyle = dataGridViewCellStyle12;
            saleAmount.HeaderText = "销售金额";
            saleAmount.Name = "saleAmount";
            saleAmount.ReadOnly = true;
            // 
            // reduceAmount
            // 
            reduceAmount.DataPropertyName = "reduceAmount";
            dataGridViewCellStyle13.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle13.Format = "N2";
            dataGridViewCellStyle13.NullValue = null;
            reduceAmount.DefaultCellStyle = dataGridViewCellStyle13;
            reduceAmount.HeaderText = "优惠金额";
            reduceAmount.Name = "reduceAmount";
            reduceAmount.ReadOnly = true;
            // 
            // fpgGiftSum
            // 
            AutoScaleMode = AutoScaleMode.None;
            ClientSize = new Size(1203, 659);
            Controls.Add(pnlCenter);
            Controls.Add(pnlBotton);
            Controls.Add(pnlTop);
            Name = "fpgGiftSum";
            PageIndex = 1003;
            Text = "赠品统计";
            ReceiveParams += fpgGiftSum_ReceiveParams;
            pnlBotton.ResumeLayout(false);
            pnlCenter.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)dgvDotGiveRefundList).EndInit();
            pnlTop.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion

        private UIPanel pnlBotton;
        private UIPanel pnlCenter;
        private UIPanel pnlTop;

        private UIKeyboardTextBox tab3_txtName;
        private UIPanel uiPanel25;
        private UIKeyboardTextBox tab3_txtType;
        private UIPanel uiPanel26;
        private UIDataGridView dgvDotGiveRefundList;
        private UIDataGridViewFooter dgvFooter;
        private UIPagination btnPg3;
        private DataGridViewTextBoxColumn foodTypeName;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn6;
        private DataGridViewTextBoxColumn quantity;
        private DataGridViewTextBoxColumn amount;
        private DataGridViewTextBoxColumn refQuantity;
        private DataGridViewTextBoxColumn refAmount;
        private DataGridViewTextBoxColumn giveQuantity;
        private DataGridViewTextBoxColumn giveAmount;
        private DataGridViewTextBoxColumn saleQuantity;
        private DataGridViewTextBoxColumn saleAmount;
        private DataGridViewTextBoxColumn reduceAmount;
    }
}
