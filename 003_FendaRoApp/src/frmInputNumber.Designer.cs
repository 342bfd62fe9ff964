namespace FendaRo.App
{
    partial class frmInputNumber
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
            this.btnExit = new System.Windows.Forms.Button();
            this.txtNumber = new Sunny.UI.UITextBox();
            this.uiPanel3 = new Sunny.UI.UIPanel();
            this.numPad = new FendaRo.App.UINumKeybord();
            this.SuspendLayout();
            // 
            // btnExit
            // 
            this.btnExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnExit.Location = new System.Drawing.Point(558, 42);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(75, 23);
            this.btnExit.TabIndex = 7;
            this.btnExit.Text = "button1";
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // txtNumber
            // 
            this.txtNumber.ButtonFillColor = System.Drawing.Color.Transparent;
            this.txtNumber.ButtonForeColor = System.Drawing.Color.Silver;
            this.txtNumber.ButtonForeHoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(128)))), ((int)(((byte)(204)))));
            this.txtNumber.ButtonForePressColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(128)))), ((int)(((byte)(204)))));
            this.txtNumber.ButtonRectColor = System.Drawing.Color.Transparent;
            this.txtNumber.ButtonSymbol = 61453;
            this.txtNumber.ButtonSymbolOffset = new System.Drawing.Point(0, 0);
            this.txtNumber.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtNumber.Font = new System.Drawing.Font("微软雅黑", 23F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtNumber.Location = new System.Drawing.Point(131, 55);
            this.txtNumber.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtNumber.MinimumSize = new System.Drawing.Size(1, 1);
            this.txtNumber.Name = "txtNumber";
            this.txtNumber.Padding = new System.Windows.Forms.Padding(5);
            this.txtNumber.RadiusSides = ((Sunny.UI.UICornerRadiusSides)((Sunny.UI.UICornerRadiusSides.RightTop | Sunny.UI.UICornerRadiusSides.RightBottom)));
            this.txtNumber.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.txtNumber.ShowText = false;
            this.txtNumber.Size = new System.Drawing.Size(360, 47);
            this.txtNumber.Style = Sunny.UI.UIStyle.Custom;
            this.txtNumber.StyleCustomMode = true;
            this.txtNumber.TabIndex = 191;
            this.txtNumber.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtNumber.Watermark = "";
            // 
            // uiPanel3
            // 
            this.uiPanel3.FillColor = System.Drawing.Color.White;
            this.uiPanel3.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiPanel3.Location = new System.Drawing.Point(7, 55);
            this.uiPanel3.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.uiPanel3.MinimumSize = new System.Drawing.Size(1, 1);
            this.uiPanel3.Name = "uiPanel3";
            this.uiPanel3.RadiusSides = ((Sunny.UI.UICornerRadiusSides)((Sunny.UI.UICornerRadiusSides.LeftTop | Sunny.UI.UICornerRadiusSides.LeftBottom)));
            this.uiPanel3.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.uiPanel3.Size = new System.Drawing.Size(125, 47);
            this.uiPanel3.Style = Sunny.UI.UIStyle.Custom;
            this.uiPanel3.StyleCustomMode = true;
            this.uiPanel3.TabIndex = 190;
            this.uiPanel3.Text = "请输入";
            this.uiPanel3.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // numPad
            // 
            this.numPad.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.numPad.BackColor = System.Drawing.Color.White;
            this.numPad.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.numPad.FillColor = System.Drawing.Color.White;
            this.numPad.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.numPad.Location = new System.Drawing.Point(2, 121);
            this.numPad.Margin = new System.Windows.Forms.Padding(2759);
            this.numPad.MaximumSize = new System.Drawing.Size(500, 313);
            this.numPad.MinimumSize = new System.Drawing.Size(500, 313);
            this.numPad.Name = "numPad";
            this.numPad.RadiusSides = Sunny.UI.UICornerRadiusSides.None;
            this.numPad.RectSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.None;
            this.numPad.Size = new System.Drawing.Size(500, 313);
            this.numPad.Style = Sunny.UI.UIStyle.Custom;
            this.numPad.TabIndex = 195;
            this.numPad.Text = null;
            this.numPad.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.numPad.OKButtonClick += new FendaRo.App.UINumKeybord.OnOKButtonClick(this.numPad_OKButtonClick);
            // 
            // frmInputNumber
            // 
            this.BackColor = System.Drawing.Color.White;
            this.CancelButton = this.btnExit;
            this.ClientSize = new System.Drawing.Size(507, 445);
            this.Controls.Add(this.numPad);
            this.Controls.Add(this.txtNumber);
            this.Controls.Add(this.uiPanel3);
            this.Controls.Add(this.btnExit);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmInputNumber";
            this.ShowInTaskbar = false;
            this.Style = Sunny.UI.UIStyle.Custom;
            this.Text = "输入框";
            this.TitleColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.ZoomScaleRect = new System.Drawing.Rectangle(15, 15, 538, 445);
            this.Shown += new System.EventHandler(this.frmInputTxt_Shown);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Button btnExit;
        public Sunny.UI.UITextBox txtNumber;
        private Sunny.UI.UIPanel uiPanel3;
        private UINumKeybord numPad;
    }
}
