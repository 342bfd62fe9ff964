namespace FendaRo.App
{
    partial class UIMultiButtons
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
            this.panel = new Sunny.UI.UIFlowLayoutPanel();
            this.SuspendLayout();
            // 
            // panel
            // 
            this.panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel.FillColor = System.Drawing.Color.White;
            this.panel.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.panel.Location = new System.Drawing.Point(0, 0);
            this.panel.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.panel.MinimumSize = new System.Drawing.Size(1, 1);
            this.panel.Name = "panel";
            this.panel.Padding = new System.Windows.Forms.Padding(2);
            this.panel.RadiusSides = Sunny.UI.UICornerRadiusSides.None;
            this.panel.RectColor = System.Drawing.Color.White;
            this.panel.ScrollBarBackColor = System.Drawing.Color.White;
            this.panel.ScrollBarColor = System.Drawing.Color.Silver;
            this.panel.ScrollBarHandleWidth = 16;
            this.panel.ScrollBarWidth = 30;
            this.panel.ShowText = false;
            this.panel.Size = new System.Drawing.Size(591, 441);
            this.panel.Style = Sunny.UI.UIStyle.Custom;
            this.panel.StyleCustomMode = true;
            this.panel.TabIndex = 10;
            this.panel.Text = "uiFlowLayoutPanel2";
            this.panel.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // UIMultiButtons
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.panel);
            this.FillColor = System.Drawing.Color.White;
            this.Name = "UIMultiButtons";
            this.RadiusSides = Sunny.UI.UICornerRadiusSides.None;
            this.RectColor = System.Drawing.Color.White;
            this.RectSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.None;
            this.Size = new System.Drawing.Size(591, 441);
            this.Style = Sunny.UI.UIStyle.Custom;
            this.StyleCustomMode = true;
            this.ResumeLayout(false);

        }

        private Sunny.UI.UIFlowLayoutPanel panel;
    }
}
