namespace FendaRo.App
{
    partial class frmPassword
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Sunny.UI.UITextBox txtSendKey;
        private System.Windows.Forms.Button btnExit;
        private Sunny.UI.UITextBox txtSendKey1;
        private Sunny.UI.UITextBox txtSendKey2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private UINumKeybord numPad;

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
        /// 设计器支持所需的方法 - 不要修改该方法的内容
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.btnExit = new System.Windows.Forms.Button();
            this.txtSendKey = new Sunny.UI.UITextBox();
            this.txtSendKey1 = new Sunny.UI.UITextBox();
            this.txtSendKey2 = new Sunny.UI.UITextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.numPad = new UINumKeybord();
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
            // txtSendKey
            // 
            this.txtSendKey.ButtonFillColor = System.Drawing.Color.Transparent;
            this.txtSendKey.ButtonForeColor = System.Drawing.Color.Silver;
            this.txtSendKey.ButtonForeHoverColor = System.Drawing.Color.FromArgb(64, 128, 204);
            this.txtSendKey.ButtonForePressColor = System.Drawing.Color.FromArgb(64, 128, 204);
            this.txtSendKey.ButtonRectColor = System.Drawing.Color.Transparent;
            this.txtSendKey.ButtonSymbol = 61453;
            this.txtSendKey.ButtonSymbolOffset = new System.Drawing.Point(0, 0);
            this.txtSendKey.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtSendKey.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtSendKey.Location = new System.Drawing.Point(144, 48);
            this.txtSendKey.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtSendKey.MinimumSize = new System.Drawing.Size(1, 1);
            this.txtSendKey.Name = "txtSendKey";
            this.txtSendKey.Padding = new System.Windows.Forms.Padding(5);
            this.txtSendKey.PasswordChar = '*';
            this.txtSendKey.RectColor = System.Drawing.Color.DarkGray;
            this.txtSendKey.ShowText = false;
            this.txtSendKey.Size = new System.Drawing.Size(376, 39);
            this.txtSendKey.Style = Sunny.UI.UIStyle.Custom;
            this.txtSendKey.StyleCustomMode = true;
            this.txtSendKey.TabIndex = 188;
            this.txtSendKey.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtSendKey.Watermark = "";
            this.txtSendKey.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtKey_KeyDown);
            // 
            // txtSendKey1
            // 
            this.txtSendKey1.ButtonFillColor = System.Drawing.Color.Transparent;
            this.txtSendKey1.ButtonForeColor = System.Drawing.Color.Silver;
            this.txtSendKey1.ButtonForeHoverColor = System.Drawing.Color.FromArgb(64, 128, 204);
            this.txtSendKey1.ButtonForePressColor = System.Drawing.Color.FromArgb(64, 128, 204);
            this.txtSendKey1.ButtonRectColor = System.Drawing.Color.Transparent;
            this.txtSendKey1.ButtonSymbol = 61453;
            this.txtSendKey1.ButtonSymbolOffset = new System.Drawing.Point(0, 0);
            this.txtSendKey1.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtSendKey1.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtSendKey1.Location = new System.Drawing.Point(144, 89);
            this.txtSendKey1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtSendKey1.MinimumSize = new System.Drawing.Size(1, 1);
            this.txtSendKey1.Name = "txtSendKey1";
            this.txtSendKey1.Padding = new System.Windows.Forms.Padding(5);
            this.txtSendKey1.PasswordChar = '*';
            this.txtSendKey1.RectColor = System.Drawing.Color.DarkGray;
            this.txtSendKey1.ShowText = false;
            this.txtSendKey1.Size = new System.Drawing.Size(376, 39);
            this.txtSendKey1.Style = Sunny.UI.UIStyle.Custom;
            this.txtSendKey1.StyleCustomMode = true;
            this.txtSendKey1.TabIndex = 189;
            this.txtSendKey1.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtSendKey1.Watermark = "";
            // 
            // txtSendKey2
            // 
            this.txtSendKey2.ButtonFillColor = System.Drawing.Color.Transparent;
            this.txtSendKey2.ButtonForeColor = System.Drawing.Color.Silver;
            this.txtSendKey2.ButtonForeHoverColor = System.Drawing.Color.FromArgb(64, 128, 204);
            this.txtSendKey2.ButtonForePressColor = System.Drawing.Color.FromArgb(64, 128, 204);
            this.txtSendKey2.ButtonRectColor = System.Drawing.Color.Transparent;
            this.txtSendKey2.ButtonSymbol = 61453;
            this.txtSendKey2.ButtonSymbolOffset = new System.Drawing.Point(0, 0);
            this.txtSendKey2.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtSendKey2.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtSendKey2.Location = new System.Drawing.Point(144, 130);
            this.txtSendKey2.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtSendKey2.MinimumSize = new System.Drawing.Size(1, 1);
            this.txtSendKey2.Name = "txtSendKey2";
            this.txtSendKey2.Padding = new System.Windows.Forms.Padding(5);
            this.txtSendKey2.PasswordChar = '*';
            this.txtSendKey2.RectColor = System.Drawing.Color.DarkGray;
            this.txtSendKey2.ShowText = false;
            this.txtSendKey2.Size = new System.Drawing.Size(376, 39);
            this.txtSendKey2.Style = Sunny.UI.UIStyle.Custom;
            this.txtSendKey2.StyleCustomMode = true;
            this.txtSendKey2.TabIndex = 189;
            this.txtSendKey2.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtSendKey2.Watermark = "";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.DimGray;
            this.label1.Location = new System.Drawing.Point(38, 54);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(79, 16);
            this.label1.TabIndex = 190;
            this.label1.Text = "*当前密码";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.Color.DimGray;
            this.label2.Location = new System.Drawing.Point(38, 95);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(63, 16);
            this.label2.TabIndex = 191;
            this.label2.Text = "*新密码";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ForeColor = System.Drawing.Color.DimGray;
            this.label3.Location = new System.Drawing.Point(38, 137);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(79, 16);
            this.label3.TabIndex = 192;
            this.label3.Text = "*确认密码";
            // 
            // numPad
            // 
            this.numPad.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.numPad.BackColor = System.Drawing.Color.White;
            this.numPad.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.numPad.FillColor = System.Drawing.Color.White;
            this.numPad.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.numPad.Location = new System.Drawing.Point(30, 180);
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
            this.numPad.OKButtonClick += new UINumKeybord.OnOKButtonClick(this.numPad_OKButtonClick);
            // 
            // frmPassword
            // 
            this.BackColor = System.Drawing.Color.White;
            this.CancelButton = this.btnExit;
            this.ClientSize = new System.Drawing.Size(538, 512);
            this.Controls.Add(this.numPad);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtSendKey2);
            this.Controls.Add(this.txtSendKey1);
            this.Controls.Add(this.txtSendKey);
            this.Controls.Add(this.btnExit);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmPassword";
            this.RectColor = System.Drawing.Color.FromArgb(220, 155, 40);
            this.ShowInTaskbar = false;
            this.Style = Sunny.UI.UIStyle.Custom;
            this.Text = "修改密码";
            this.TitleColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.ZoomScaleRect = new System.Drawing.Rectangle(15, 15, 538, 445);
            this.Shown += new System.EventHandler(this.frmInputTxt_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
