using System.Drawing;
using Sunny.UI;

namespace FendaRo.App
{
    partial class UIFoodSpecItem
    {
        private UITextBox txtPurPrice;
        private UITextBox txtVipPrice;
        private UITextBox txtPosPrice;
        private UITextBox lblSpecName;
        private UITextBox txtCode;
        private UISwitch swhIsDefault;
        private UISymbolButton btnDelete;
        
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
        
        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.txtPurPrice = new Sunny.UI.UITextBox();
            this.txtVipPrice = new Sunny.UI.UITextBox();
            this.txtPosPrice = new Sunny.UI.UITextBox();
            this.lblSpecName = new Sunny.UI.UITextBox();
            this.txtCode = new Sunny.UI.UITextBox();
            this.swhIsDefault = new Sunny.UI.UISwitch();
            this.btnDelete = new Sunny.UI.UISymbolButton();
            this.SuspendLayout();
            //
            // txtPurPrice
            //
            this.txtPurPrice.ButtonSymbolOffset = new System.Drawing.Point(0, 0);
            this.txtPurPrice.ButtonWidth = 100;
            this.txtPurPrice.CanEmpty = true;
            this.txtPurPrice.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtPurPrice.DoubleValue = 1D;
            this.txtPurPrice.EnterAsTab = true;
            this.txtPurPrice.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.txtPurPrice.Location = new System.Drawing.Point(434, 7);
            this.txtPurPrice.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtPurPrice.Maximum = 999999D;
            this.txtPurPrice.Minimum = 0D;
            this.txtPurPrice.MinimumSize = new System.Drawing.Size(1, 1);
            this.txtPurPrice.Name = "txtPurPrice";
            this.txtPurPrice.Padding = new System.Windows.Forms.Padding(5);
            this.txtPurPrice.RectColor = System.Drawing.Color.Silver;
            this.txtPurPrice.ShowText = false;
            this.txtPurPrice.Size = new System.Drawing.Size(82, 31);
            this.txtPurPrice.Style = Sunny.UI.UIStyle.Custom;
            this.txtPurPrice.StyleCustomMode = true;
            this.txtPurPrice.TabIndex = 3;
            this.txtPurPrice.Text = "1.00";
            this.txtPurPrice.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtPurPrice.Type = Sunny.UI.UITextBox.UIEditType.Double;
            this.txtPurPrice.Watermark = "";
            //
            // txtVipPrice
            //
            this.txtVipPrice.ButtonSymbolOffset = new System.Drawing.Point(0, 0);
            this.txtVipPrice.ButtonWidth = 100;
            this.txtVipPrice.CanEmpty = true;
            this.txtVipPrice.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtVipPrice.DoubleValue = 1D;
            this.txtVipPrice.EnterAsTab = true;
            this.txtVipPrice.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.txtVipPrice.Location = new System.Drawing.Point(344, 7);
            this.txtVipPrice.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtVipPrice.Maximum = 999999D;
            this.txtVipPrice.Minimum = 0D;
            this.txtVipPrice.MinimumSize = new System.Drawing.Size(1, 1);
            this.txtVipPrice.Name = "txtVipPrice";
            this.txtVipPrice.Padding = new System.Windows.Forms.Padding(5);
            this.txtVipPrice.RectColor = System.Drawing.Color.Silver;
            this.txtVipPrice.ShowText = false;
            this.txtVipPrice.Size = new System.Drawing.Size(82, 31);
            this.txtVipPrice.Style = Sunny.UI.UIStyle.Custom;
            this.txtVipPrice.StyleCustomMode = true;
            this.txtVipPrice.TabIndex = 2;
            this.txtVipPrice.Text = "1.00";
            this.txtVipPrice.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtVipPrice.Type = Sunny.UI.UITextBox.UIEditType.Double;
            this.txtVipPrice.Watermark = "";
            //
            // txtPosPrice
            //
            this.txtPosPrice.ButtonSymbolOffset = new System.Drawing.Point(0, 0);
            this.txtPosPrice.ButtonWidth = 100;
            this.txtPosPrice.CanEmpty = true;
            this.txtPosPrice.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtPosPrice.DoubleValue = 1D;
            this.txtPosPrice.EnterAsTab = true;
            this.txtPosPrice.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.txtPosPrice.Location = new System.Drawing.Point(254, 7);
            this.txtPosPrice.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtPosPrice.Maximum = 999999D;
            this.txtPosPrice.Minimum = 0D;
            this.txtPosPrice.MinimumSize = new System.Drawing.Size(1, 1);
            this.txtPosPrice.Name = "txtPosPrice";
            this.txtPosPrice.Padding = new System.Windows.Forms.Padding(5);
            this.txtPosPrice.RectColor = System.Drawing.Color.Silver;
            this.txtPosPrice.ShowText = false;
            this.txtPosPrice.Size = new System.Drawing.Size(82, 31);
            this.txtPosPrice.Style = Sunny.UI.UIStyle.Custom;
            this.txtPosPrice.StyleCustomMode = true;
            this.txtPosPrice.TabIndex = 1;
            this.txtPosPrice.Text = "1.00";
            this.txtPosPrice.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtPosPrice.Type = Sunny.UI.UITextBox.UIEditType.Double;
            this.txtPosPrice.Watermark = "";
            //
            // lblSpecName
            //
            this.lblSpecName.ButtonSymbolOffset = new System.Drawing.Point(0, 0);
            this.lblSpecName.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.lblSpecName.EnterAsTab = true;
            this.lblSpecName.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblSpecName.Location = new System.Drawing.Point(117, 7);
            this.lblSpecName.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.lblSpecName.MinimumSize = new System.Drawing.Size(1, 1);
            this.lblSpecName.Name = "lblSpecName";
            this.lblSpecName.Padding = new System.Windows.Forms.Padding(5);
            this.lblSpecName.RectColor = System.Drawing.Color.Silver;
            this.lblSpecName.ShowText = false;
            this.lblSpecName.Size = new System.Drawing.Size(130, 31);
            this.lblSpecName.Style = Sunny.UI.UIStyle.Custom;
            this.lblSpecName.StyleCustomMode = true;
            this.lblSpecName.TabIndex = 0;
            this.lblSpecName.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblSpecName.Watermark = "";
            //
            // txtCode
            //
            this.txtCode.ButtonSymbolOffset = new System.Drawing.Point(0, 0);
            this.txtCode.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtCode.EnterAsTab = true;
            this.txtCode.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtCode.Location = new System.Drawing.Point(525, 7);
            this.txtCode.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtCode.MinimumSize = new System.Drawing.Size(1, 1);
            this.txtCode.Name = "txtCode";
            this.txtCode.Padding = new System.Windows.Forms.Padding(5);
            this.txtCode.RectColor = System.Drawing.Color.Silver;
            this.txtCode.ShowText = false;
            this.txtCode.Size = new System.Drawing.Size(188, 31);
            this.txtCode.Style = Sunny.UI.UIStyle.Custom;
            this.txtCode.StyleCustomMode = true;
            this.txtCode.TabIndex = 4;
            this.txtCode.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtCode.Watermark = "";
            //
            // swhIsDefault
            //
            this.swhIsDefault.ActiveText = "是";
            this.swhIsDefault.Font = new System.Drawing.Font("宋体", 12F);
            this.swhIsDefault.InActiveText = "否";
            this.swhIsDefault.Location = new System.Drawing.Point(20, 8);
            this.swhIsDefault.MinimumSize = new System.Drawing.Size(1, 1);
            this.swhIsDefault.Name = "swhIsDefault";
            this.swhIsDefault.RectSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.None;
            this.swhIsDefault.Size = new System.Drawing.Size(75, 29);
            this.swhIsDefault.Style = Sunny.UI.UIStyle.Custom;
            this.swhIsDefault.SwitchShape = Sunny.UI.UISwitch.UISwitchShape.Square;
            this.swhIsDefault.TabIndex = 266;
            this.swhIsDefault.Text = "uiSwitch2";
            //
            // btnDelete
            //
            this.btnDelete.BackColor = System.Drawing.Color.White;
            this.btnDelete.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnDelete.FillColor = System.Drawing.Color.White;
            this.btnDelete.FillColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(80)))), ((int)(((byte)(80)))));
            this.btnDelete.FillHoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(115)))), ((int)(((byte)(115)))));
            this.btnDelete.FillPressColor = System.Drawing.Color.FromArgb(((int)(((byte)(184)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.btnDelete.FillSelectedColor = System.Drawing.Color.FromArgb(((int)(((byte)(184)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.btnDelete.Font = new System.Drawing.Font("宋体", 10F);
            this.btnDelete.ForeColor = System.Drawing.Color.RoyalBlue;
            this.btnDelete.Location = new System.Drawing.Point(724, 5);
            this.btnDelete.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.RectColor = System.Drawing.Color.Transparent;
            this.btnDelete.RectHoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(115)))), ((int)(((byte)(115)))));
            this.btnDelete.RectPressColor = System.Drawing.Color.FromArgb(((int)(((byte)(184)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.btnDelete.RectSelectedColor = System.Drawing.Color.FromArgb(((int)(((byte)(184)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.btnDelete.Size = new System.Drawing.Size(54, 34);
            this.btnDelete.Style = Sunny.UI.UIStyle.Custom;
            this.btnDelete.StyleCustomMode = true;
            this.btnDelete.Symbol = 0;
            this.btnDelete.TabIndex = 267;
            this.btnDelete.Tag = "7";
            this.btnDelete.Text = "删除";
            this.btnDelete.TipsFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            //
            // UIFoodSpecItem
            //
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.swhIsDefault);
            this.Controls.Add(this.txtCode);
            this.Controls.Add(this.lblSpecName);
            this.Controls.Add(this.txtPosPrice);
            this.Controls.Add(this.txtVipPrice);
            this.Controls.Add(this.txtPurPrice);
            this.FillColor = System.Drawing.Color.White;
            this.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.Name = "UIFoodSpecItem";
            this.RadiusSides = Sunny.UI.UICornerRadiusSides.None;
            this.RectColor = System.Drawing.Color.WhiteSmoke;
            this.RectSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Bottom;
            this.Size = new System.Drawing.Size(790, 45);
            this.Style = Sunny.UI.UIStyle.Custom;
            this.StyleCustomMode = true;
            this.ResumeLayout(false);
        }

        #endregion
    }
}
