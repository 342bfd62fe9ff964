/*
 * Shows a drop-down of three buttons whose Tag strings are "1", "2" and "3". Clicking any of them
 * closes the drop-down and passes that Tag through DoValueChanged, so whoever handles the change
 * tells the buttons apart by Tag alone.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Sunny.UI;

namespace FendaRo.App
{


    /// <summary>
    ///寄存的弹框控件
    /// </summary>
    public class UIDepositary :UIDropDownItem
    {
        private UIButton btnSetFeed;
        private UIButton btnTableMerge;
        private UIPanel pnlTeskType;
        private UILabel uiLabel45;
        private UIPanel uiPanel1;
        private UIPanel uiPanel2;
        private UILabel uiLabel2;
        private UILabel uiLabel1;
        private UIButton btnStock;
        /// <summary>
        /// Never assigned by InitializeComponent, so Dispose must null-check it.
        /// </summary>
        private IContainer components = null;

        public UIDepositary()
        {
            this.InitializeComponent();
        }

        private void btnTableMerge_Click(object sender, EventArgs e)
        {
            // All three buttons share this handler, so the cast relies on every sender being a
            // UIButton.
            var item= (UIButton)sender;
            this.Close();
            this.DoValueChanged(sender, item.Tag);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.btnSetFeed = new UIButton();
            this.btnTableMerge = new UIButton();
            this.pnlTeskType = new UIPanel();
            this.uiLabel45 = new UILabel();
            this.uiPanel1 = new UIPanel();
            this.uiLabel2 = new UILabel();
            this.uiPanel2 = new UIPanel();
            this.uiLabel1 = new UILabel();
            this.btnStock = new UIButton();
            this.pnlTeskType.SuspendLayout();
            this.uiPanel1.SuspendLayout();
            this.uiPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnSetFeed
            // 
            this.btnSetFeed.BackColor = System.Drawing.Color.White;
            this.btnSetFeed.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSetFeed.FillColor = System.Drawing.Color.FromArgb(255, 205, 100);
            this.btnSetFeed.FillColor2 = System.Drawing.Color.FromArgb(230, 80, 80);
            this.btnSetFeed.FillDisableColor = System.Drawing.Color.White;
            this.btnSetFeed.FillHoverColor = System.Drawing.Color.FromArgb(235, 115, 115);
            this.btnSetFeed.FillPressColor = System.Drawing.Color.FromArgb(184, 64, 64);
            this.btnSetFeed.FillSelectedColor = System.Drawing.Color.FromArgb(184, 64, 64);
            this.btnSetFeed.Font = new System.Drawing.Font("宋体", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnSetFeed.ForeColor = System.Drawing.Color.Black;
            this.btnSetFeed.Location = new System.Drawing.Point(10, 10);
            this.btnSetFeed.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnSetFeed.Name = "btnSetFeed";
            this.btnSetFeed.Radius = 9;
            this.btnSetFeed.RectColor = System.Drawing.Color.Silver;
            this.btnSetFeed.RectHoverColor = System.Drawing.Color.FromArgb(235, 115, 115);
            this.btnSetFeed.RectPressColor = System.Drawing.Color.FromArgb(184, 64, 64);
            this.btnSetFeed.RectSelectedColor = System.Drawing.Color.FromArgb(184, 64, 64);
            this.btnSetFeed.Size = new System.Drawing.Size(165, 47);
            this.btnSetFeed.Style = UIStyle.Custom;
            this.btnSetFeed.StyleCustomMode = true;
            this.btnSetFeed.TabIndex = 4;
            this.btnSetFeed.Tag = "2";
            this.btnSetFeed.Text = "领出";
            this.btnSetFeed.TipsFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnSetFeed.Click += new System.EventHandler(this.btnTableMerge_Click);
            // 
            // btnTableMerge
            // 
            this.btnTableMerge.BackColor = System.Drawing.Color.White;
           this.btnTableMerge.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnTableMerge.FillColor = System.Drawing.Color.FromArgb(255, 205, 100);
            this.btnTableMerge.FillColor2 = System.Drawing.Color.FromArgb(230, 80, 80);
            this.btnTableMerge.FillDisableColor = System.Drawing.Color.White;
            this.btnTableMerge.FillHoverColor = System.Drawing.Color.FromArgb(235, 115, 115);
            this.btnTableMerge.FillPressColor = System.Drawing.Color.FromArgb(184, 64, 64);
            this.btnTableMerge.FillSelectedColor = System.Drawing.Color.FromArgb(184, 64, 64);
            this.btnTableMerge.Font = new System.Drawing.Font("宋体", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnTableMerge.ForeColor = System.Drawing.Color.Black;
            this.btnTableMerge.Location = new System.Drawing.Point(9, 10);
            this.btnTableMerge.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnTableMerge.Name = "btnTableMerge";
            this.btnTableMerge.Radius = 9;
            this.btnTableMerge.RectColor = System.Drawing.Color.Silver;
            this.btnTableMerge.RectHoverColor = System.Drawing.Color.FromArgb(235, 115, 115);
            this.btnTableMerge.RectPressColor = System.Drawing.Color.FromArgb(184, 64, 64);
            this.btnTableMerge.RectSelectedColor = System.Drawing.Color.FromArgb(184, 64, 64);
            this.btnTableMerge.Size = new System.Drawing.Size(165, 49);
            this.btnTableMerge.Style = UIStyle.Custom;
            this.btnTableMerge.StyleCustomMode = true;
            this.btnTableMerge.TabIndex = 3;
            this.btnTableMerge.Tag = "1";
            this.btnTableMerge.Text = "存入";
            this.btnTableMerge.TipsFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnTableMerge.Click += new System.EventHandler(this.btnTableMerge_Click);
            // 
            // pnlTeskType
            // 
            this.pnlTeskType.BackColor =System.Drawing.Color.FromArgb(240, 240, 240);
            this.pnlTeskType.Controls.Add(this.uiLabel45);
            this.pnlTeskType.Controls.Add(this.btnTableMerge);
            this.pnlTeskType.FillColor = System.Drawing.Color.White;
            this.pnlTeskType.Font = new System.Drawing.Font("微软雅黑", 12F,System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.pnlTeskType.Location = new System.Drawing.Point(17, 25);
            this.pnlTeskType.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.pnlTeskType.MinimumSize = new System.Drawing.Size(1, 1);
            this.pnlTeskType.Name = "pnlTeskType";
            this.pnlTeskType.Radius = 15;
            this.pnlTeskType.RectColor = System.Drawing.Color.FromArgb(240,240,240);
            this.pnlTeskType.Size = new System.Drawing.Size(310,98);
            this.pnlTeskType.Style = UIStyle.Custom;
            this.pnlTeskType.StyleCustomMode = true;
            this.pnlTeskType.TabIndex = 7;
            this.pnlTeskType.Text = null;
            this.pnlTeskType.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // uiLabel45
            // 
            this.uiLabel45.AutoSize = true;
            this.uiLabel45.BackColor = System.Drawing.Color.White;
            this.uiLabel45.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiLabel45.ForeColor = System.Drawing.Color.Gray;
            this.uiLabel45.Location = new System.Drawing.Point(7, 65);
            this.uiLabel45.Name = "uiLabel45";
            this.uiLabel45.Size = new System.Drawing.Size(275, 20);
            this.uiLabel45.Style = UIStyle.Custom;
            this.uiLabel45.StyleCustomMode = true;
            this.uiLabel45.TabIndex = 11;
            this.uiLabel45.Text = "注：对物品进行存入，寄存只对会员有效。";
            this.uiLabel45.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // uiPanel1
            // 
            this.uiPanel1.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.uiPanel1.Controls.Add(this.uiLabel2);
            this.uiPanel1.Controls.Add(this.btnSetFeed);
            this.uiPanel1.FillColor = System.Drawing.Color.White;
            this.uiPanel1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiPanel1.Location = new System.Drawing.Point(17, 129);
            this.uiPanel1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiPanel1.MinimumSize = new System.Drawing.Size(1, 1);
            this.uiPanel1.Name = "uiPanel1";
            this.uiPanel1.Radius = 15;
            this.uiPanel1.RectColor =  System.Drawing.Color.FromArgb(240,240,240);
            this.uiPanel1.Size = new System.Drawing.Size(310, 98);
            this.uiPanel1.Style = UIStyle.Custom;
            this.uiPanel1.StyleCustomMode = true;
            this.uiPanel1.TabIndex = 8;
            this.uiPanel1.Text = null;
            this.uiPanel1.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // uiLabel2
            // 
            this.uiLabel2.AutoSize = true;
            this.uiLabel2.BackColor = System.Drawing.Color.White;
            this.uiLabel2.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiLabel2.ForeColor = System.Drawing.Color.Gray;
            this.uiLabel2.Location = new System.Drawing.Point(9, 63);
            this.uiLabel2.Name = "uiLabel2";
            this.uiLabel2.Size = new System.Drawing.Size(219, 20);
            this.uiLabel2.Style = UIStyle.Custom;
            this.uiLabel2.StyleCustomMode = true;
            this.uiLabel2.TabIndex = 11;
            this.uiLabel2.Text = "注：对寄存的物品进行领出操作。";
            this.uiLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // uiPanel2
            // 
            this.uiPanel2.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.uiPanel2.Controls.Add(this.uiLabel1);
            this.uiPanel2.Controls.Add(this.btnStock);
            this.uiPanel2.FillColor = System.Drawing.Color.White;
            this.uiPanel2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiPanel2.Location = new System.Drawing.Point(16, 235);
            this.uiPanel2.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiPanel2.MinimumSize = new System.Drawing.Size(1, 1);
            this.uiPanel2.Name = "uiPanel2";
            this.uiPanel2.Radius = 15;
            this.uiPanel2.RectColor = System.Drawing.Color.FromArgb(240,240,240);
            this.uiPanel2.Size = new System.Drawing.Size(310, 98);
            this.uiPanel2.Style =UIStyle.Custom;
            this.uiPanel2.StyleCustomMode = true;
            this.uiPanel2.TabIndex = 9;
            this.uiPanel2.Text = null;
            this.uiPanel2.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // uiLabel1
            // 
            this.uiLabel1.AutoSize = true;
            this.uiLabel1.BackColor = System.Drawing.Color.White;
            this.uiLabel1.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiLabel1.ForeColor = System.Drawing.Color.Gray;
            this.uiLabel1.Location = new System.Drawing.Point(9, 63);
            this.uiLabel1.Name = "uiLabel1";
            this.uiLabel1.Size = new System.Drawing.Size(163, 20);
            this.uiLabel1.Style = UIStyle.Custom;
            this.uiLabel1.StyleCustomMode = true;
            this.uiLabel1.TabIndex = 11;
            this.uiLabel1.Text = "注：寄存的物品结存情况";
            this.uiLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnStock
            // 
            this.btnStock.BackColor = System.Drawing.Color.White;
            this.btnStock.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnStock.FillColor = System.Drawing.Color.FromArgb(255, 205, 100);
            this.btnStock.FillColor2 = System.Drawing.Color.FromArgb(230, 80, 80);
            this.btnStock.FillDisableColor = System.Drawing.Color.White;
            this.btnStock.FillHoverColor = System.Drawing.Color.FromArgb(235, 115, 115);
            this.btnStock.FillPressColor = System.Drawing.Color.FromArgb(184, 64, 64);
            this.btnStock.FillSelectedColor = System.Drawing.Color.FromArgb(184, 64, 64);
            this.btnStock.Font = new System.Drawing.Font("宋体", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnStock.ForeColor = System.Drawing.Color.Black;
            this.btnStock.Location = new System.Drawing.Point(10, 10);
            this.btnStock.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnStock.Name = "btnStock";
            this.btnStock.Radius = 9;
            this.btnStock.RectColor = System.Drawing.Color.Silver;
            this.btnStock.RectHoverColor = System.Drawing.Color.FromArgb(235, 115, 115);
            this.btnStock.RectPressColor = System.Drawing.Color.FromArgb(184, 64, 64);
            this.btnStock.RectSelectedColor = System.Drawing.Color.FromArgb(184, 64, 64);
            this.btnStock.Size = new System.Drawing.Size(165, 47);
            this.btnStock.Style = UIStyle.Custom;
            this.btnStock.StyleCustomMode = true;
            this.btnStock.TabIndex = 4;
            this.btnStock.Tag = "3";
            this.btnStock.Text = "结存";
            this.btnStock.TipsFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnStock.Click += new System.EventHandler(this.btnTableMerge_Click);
            // 
            // UIDepositary
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Black;
            this.Controls.Add(this.uiPanel2);
            this.Controls.Add(this.uiPanel1);
            this.Controls.Add(this.pnlTeskType);
            this.FillColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.MaximumSize = new System.Drawing.Size(400, 708);
            this.MinimumSize = new System.Drawing.Size(100, 200);
            this.Name = "UIDepositary";
            this.Radius = 10;
            this.RadiusSides = ((UICornerRadiusSides)((((UICornerRadiusSides.LeftTop | UICornerRadiusSides.RightTop) | UICornerRadiusSides.RightBottom) | UICornerRadiusSides.LeftBottom)));
            this.RectColor = System.Drawing.Color.FromArgb(224,224,224);
            this.Size = new System.Drawing.Size(339, 351);
            this.Style = UIStyle.Custom;
            this.StyleCustomMode = true;
            this.pnlTeskType.ResumeLayout(false);
            this.pnlTeskType.PerformLayout();
            this.uiPanel1.ResumeLayout(false);
            this.uiPanel1.PerformLayout();
            this.uiPanel2.ResumeLayout(false);
            this.uiPanel2.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
