namespace FendaRo.App
{
    partial class FMainWin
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
        private void InitializeComponent()
        {
            this.lblScaleQty = new System.Windows.Forms.Label();
            this.pnlScaleQty = new Sunny.UI.UIPanel();
            this.pnl_port = new System.Windows.Forms.Panel();
            this.rtb_log = new System.Windows.Forms.RichTextBox();
            this.pnl_port.SuspendLayout();
            this.SuspendLayout();
            // 
            // Aside
            // 
            this.Aside.LineColor = System.Drawing.Color.Black;
            this.Aside.Size = new System.Drawing.Size(230, 480);
            this.Aside.Visible = false;
            // 
            // lblScaleQty
            // 
            this.lblScaleQty.BackColor = System.Drawing.Color.Transparent;
            this.lblScaleQty.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblScaleQty.ForeColor = System.Drawing.Color.Crimson;
            this.lblScaleQty.Location = new System.Drawing.Point(94, 5);
            this.lblScaleQty.Name = "lblScaleQty";
            this.lblScaleQty.Size = new System.Drawing.Size(79, 31);
            this.lblScaleQty.TabIndex = 26;
            this.lblScaleQty.Text = "0.000";
            this.lblScaleQty.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblScaleQty.TextChanged += new System.EventHandler(this.lblScaleQty_TextChanged);
            // 
            // pnlScaleQty
            // 
            this.pnlScaleQty.FillColor = System.Drawing.Color.White;
            this.pnlScaleQty.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.pnlScaleQty.ForeColor = System.Drawing.Color.Black;
            this.pnlScaleQty.Location = new System.Drawing.Point(11, 5);
            this.pnlScaleQty.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.pnlScaleQty.MinimumSize = new System.Drawing.Size(1, 1);
            this.pnlScaleQty.Name = "pnlScaleQty";
            this.pnlScaleQty.RadiusSides = ((Sunny.UI.UICornerRadiusSides)(Sunny.UI.UICornerRadiusSides.LeftTop | Sunny.UI.UICornerRadiusSides.LeftBottom));
            this.pnlScaleQty.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.pnlScaleQty.Size = new System.Drawing.Size(76, 28);
            this.pnlScaleQty.Style = Sunny.UI.UIStyle.Custom;
            this.pnlScaleQty.StyleCustomMode = true;
            this.pnlScaleQty.TabIndex = 273;
            this.pnlScaleQty.Text = "重量";
            this.pnlScaleQty.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnl_port
            // 
            this.pnl_port.Controls.Add(this.rtb_log);
            this.pnl_port.Controls.Add(this.lblScaleQty);
            this.pnl_port.Controls.Add(this.pnlScaleQty);
            this.pnl_port.Location = new System.Drawing.Point(6, 133);
            this.pnl_port.Name = "pnl_port";
            this.pnl_port.Size = new System.Drawing.Size(218, 362);
            this.pnl_port.TabIndex = 275;
            this.pnl_port.Visible = false;
            // 
            // rtb_log
            // 
            this.rtb_log.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.rtb_log.Location = new System.Drawing.Point(0, 41);
            this.rtb_log.Name = "rtb_log";
            this.rtb_log.Size = new System.Drawing.Size(218, 321);
            this.rtb_log.TabIndex = 274;
            this.rtb_log.Text = "";
            // 
            // FMainWin
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(843, 515);
            this.Controls.Add(this.pnl_port);
            this.MaximumSize = new System.Drawing.Size(1920, 1080);
            this.Name = "FMainWin";
            this.ShowFullScreen = true;
            this.Text = "云点餐饮前台";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.ZoomScaleRect = new System.Drawing.Rectangle(15, -20, 1024, 720);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FMainWin_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FMainWin_FormClosed);
            this.Load += new System.EventHandler(this.FMainWin_Load);
            this.Shown += new System.EventHandler(this.FMainWin_Shown);
            this.Controls.SetChildIndex(this.Aside, 0);
            this.Controls.SetChildIndex(this.pnl_port, 0);
            this.pnl_port.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
