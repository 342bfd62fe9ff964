namespace FendaRo.App
{
    partial class UINumKeybord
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
            this.uiSymbolButton1 = new Sunny.UI.UISymbolButton();
            this.uiSymbolButton3 = new Sunny.UI.UISymbolButton();
            this.uiSymbolButton4 = new Sunny.UI.UISymbolButton();
            this.uiSymbolButton5 = new Sunny.UI.UISymbolButton();
            this.uiSymbolButton7 = new Sunny.UI.UISymbolButton();
            this.uiSymbolButton8 = new Sunny.UI.UISymbolButton();
            this.uiSymbolButton9 = new Sunny.UI.UISymbolButton();
            this.uiSymbolButton11 = new Sunny.UI.UISymbolButton();
            this.uiSymbolButton12 = new Sunny.UI.UISymbolButton();
            this.uiSymbolButton13 = new Sunny.UI.UISymbolButton();
            this.uiSymbolButton14 = new Sunny.UI.UISymbolButton();
            this.uiSymbolButton16 = new Sunny.UI.UISymbolButton();
            this.SuspendLayout();
            // 
            // uiSymbolButton1
            // 
            this.uiSymbolButton1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.uiSymbolButton1.FillColor = System.Drawing.Color.FromArgb(223, 223, 223);
            this.uiSymbolButton1.FillColor2 = System.Drawing.Color.FromArgb(255, 184, 0);
            this.uiSymbolButton1.FillHoverColor = System.Drawing.Color.FromArgb(255, 198, 51);
            this.uiSymbolButton1.FillPressColor = System.Drawing.Color.FromArgb(204, 148, 0);
            this.uiSymbolButton1.FillSelectedColor = System.Drawing.Color.FromArgb(204, 148, 0);
            this.uiSymbolButton1.Font = new System.Drawing.Font("微软雅黑", 18F);
            this.uiSymbolButton1.ForeColor = System.Drawing.Color.Black;
            this.uiSymbolButton1.Location = new System.Drawing.Point(4, 9);
            this.uiSymbolButton1.MinimumSize = new System.Drawing.Size(1, 1);
            this.uiSymbolButton1.Name = "uiSymbolButton1";
            this.uiSymbolButton1.RectColor = System.Drawing.Color.FromArgb(223, 223, 223);
            this.uiSymbolButton1.RectHoverColor = System.Drawing.Color.FromArgb(255, 198, 51);
            this.uiSymbolButton1.RectPressColor = System.Drawing.Color.FromArgb(204, 148, 0);
            this.uiSymbolButton1.RectSelectedColor = System.Drawing.Color.FromArgb(204, 148, 0);
            this.uiSymbolButton1.Size = new System.Drawing.Size(98, 66);
            this.uiSymbolButton1.Style = Sunny.UI.UIStyle.Custom;
            this.uiSymbolButton1.StyleCustomMode = true;
            this.uiSymbolButton1.Symbol = 0;
            this.uiSymbolButton1.TabIndex = 0;
            this.uiSymbolButton1.Tag = "49";
            this.uiSymbolButton1.TagString = "1";
            this.uiSymbolButton1.Text = "1";
            this.uiSymbolButton1.TipsFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiSymbolButton1.Click += new System.EventHandler(this.uiSymbolButton1_Click);
            // 
            // uiSymbolButton3
            // 
            this.uiSymbolButton3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.uiSymbolButton3.FillColor = System.Drawing.Color.FromArgb(223, 223, 223);
            this.uiSymbolButton3.FillColor2 = System.Drawing.Color.FromArgb(255, 184, 0);
            this.uiSymbolButton3.FillHoverColor = System.Drawing.Color.FromArgb(255, 198, 51);
            this.uiSymbolButton3.FillPressColor = System.Drawing.Color.FromArgb(204, 148, 0);
            this.uiSymbolButton3.FillSelectedColor = System.Drawing.Color.FromArgb(204, 148, 0);
            this.uiSymbolButton3.Font = new System.Drawing.Font("微软雅黑", 18F);
            this.uiSymbolButton3.ForeColor = System.Drawing.Color.Black;
            this.uiSymbolButton3.Location = new System.Drawing.Point(109, 9);
            this.uiSymbolButton3.MinimumSize = new System.Drawing.Size(1, 1);
            this.uiSymbolButton3.Name = "uiSymbolButton3";
            this.uiSymbolButton3.RectColor = System.Drawing.Color.FromArgb(223, 223, 223);
            this.uiSymbolButton3.RectHoverColor = System.Drawing.Color.FromArgb(255, 198, 51);
            this.uiSymbolButton3.RectPressColor = System.Drawing.Color.FromArgb(204, 148, 0);
            this.uiSymbolButton3.RectSelectedColor = System.Drawing.Color.FromArgb(204, 148, 0);
            this.uiSymbolButton3.Size = new System.Drawing.Size(98, 66);
            this.uiSymbolButton3.Style = Sunny.UI.UIStyle.Custom;
            this.uiSymbolButton3.StyleCustomMode = true;
            this.uiSymbolButton3.Symbol = 0;
            this.uiSymbolButton3.TabIndex = 2;
            this.uiSymbolButton3.Tag = "50";
            this.uiSymbolButton3.TagString = "2";
            this.uiSymbolButton3.Text = "2";
            this.uiSymbolButton3.TipsFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiSymbolButton3.Click += new System.EventHandler(this.uiSymbolButton1_Click);
            // 
            // uiSymbolButton4
            // 
            this.uiSymbolButton4.Cursor = System.Windows.Forms.Cursors.Hand;
            this.uiSymbolButton4.FillColor = System.Drawing.Color.FromArgb(223, 223, 223);
            this.uiSymbolButton4.FillColor2 = System.Drawing.Color.FromArgb(255, 184, 0);
            this.uiSymbolButton4.FillHoverColor = System.Drawing.Color.FromArgb(255, 198, 51);
            this.uiSymbolButton4.FillPressColor = System.Drawing.Color.FromArgb(204, 148, 0);
            this.uiSymbolButton4.FillSelectedColor = System.Drawing.Color.FromArgb(204, 148, 0);
            this.uiSymbolButton4.Font = new System.Drawing.Font("微软雅黑", 18F);
            this.uiSymbolButton4.ForeColor = System.Drawing.Color.Black;
            this.uiSymbolButton4.Location = new System.Drawing.Point(214, 9);
            this.uiSymbolButton4.MinimumSize = new System.Drawing.Size(1, 1);
            this.uiSymbolButton4.Name = "uiSymbolButton4";
            this.uiSymbolButton4.RectColor = System.Drawing.Color.FromArgb(223, 223, 223);
            this.uiSymbolButton4.RectHoverColor = System.Drawing.Color.FromArgb(255, 198, 51);
            this.uiSymbolButton4.RectPressColor = System.Drawing.Color.FromArgb(204, 148, 0);
            this.uiSymbolButton4.RectSelectedColor = System.Drawing.Color.FromArgb(204, 148, 0);
            this.uiSymbolButton4.Size = new System.Drawing.Size(98, 66);
            this.uiSymbolButton4.Style = Sunny.UI.UIStyle.Custom;
            this.uiSymbolButton4.StyleCustomMode = true;
            this.uiSymbolButton4.Symbol = 0;
            this.uiSymbolButton4.TabIndex = 3;
            this.uiSymbolButton4.Tag = "51";
            this.uiSymbolButton4.TagString = "3";
            this.uiSymbolButton4.Text = "3";
            this.uiSymbolButton4.TipsFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiSymbolButton4.Click += new System.EventHandler(this.uiSymbolButton1_Click);
            // 
            // uiSymbolButton5
            // 
            this.uiSymbolButton5.Cursor = System.Windows.Forms.Cursors.Hand;
            this.uiSymbolButton5.FillColor = System.Drawing.Color.FromArgb(255, 184, 0);
            this.uiSymbolButton5.FillColor2 = System.Drawing.Color.FromArgb(255, 184, 0);
            this.uiSymbolButton5.FillHoverColor = System.Drawing.Color.FromArgb(255, 198, 51);
            this.uiSymbolButton5.FillPressColor = System.Drawing.Color.FromArgb(204, 148, 0);
            this.uiSymbolButton5.FillSelectedColor = System.Drawing.Color.FromArgb(204, 148, 0);
            this.uiSymbolButton5.Font = new System.Drawing.Font("微软雅黑", 18F);
            this.uiSymbolButton5.Location = new System.Drawing.Point(320, 9);
            this.uiSymbolButton5.MinimumSize = new System.Drawing.Size(1, 1);
            this.uiSymbolButton5.Name = "uiSymbolButton5";
            this.uiSymbolButton5.RectColor = System.Drawing.Color.FromArgb(255, 184, 0);
            this.uiSymbolButton5.RectHoverColor = System.Drawing.Color.FromArgb(255, 198, 51);
            this.uiSymbolButton5.RectPressColor = System.Drawing.Color.FromArgb(204, 148, 0);
            this.uiSymbolButton5.RectSelectedColor = System.Drawing.Color.FromArgb(204, 148, 0);
            this.uiSymbolButton5.Size = new System.Drawing.Size(98, 66);
            this.uiSymbolButton5.Style = Sunny.UI.UIStyle.Custom;
            this.uiSymbolButton5.StyleCustomMode = true;
            this.uiSymbolButton5.Symbol = 362810;
            this.uiSymbolButton5.SymbolColor = System.Drawing.Color.WhiteSmoke;
            this.uiSymbolButton5.SymbolOffset = new System.Drawing.Point(-6, 0);
            this.uiSymbolButton5.SymbolSize = 36;
            this.uiSymbolButton5.TabIndex = 4;
            this.uiSymbolButton5.Tag = "8";
            this.uiSymbolButton5.TagString = "{BACKSPACE}";
            this.uiSymbolButton5.TipsFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiSymbolButton5.Click += new System.EventHandler(this.uiSymbolButton1_Click);
            // 
            // uiSymbolButton7
            // 
            this.uiSymbolButton7.Cursor = System.Windows.Forms.Cursors.Hand;
            this.uiSymbolButton7.FillColor = System.Drawing.Color.FromArgb(223, 223, 223);
            this.uiSymbolButton7.FillColor2 = System.Drawing.Color.FromArgb(255, 184, 0);
            this.uiSymbolButton7.FillHoverColor = System.Drawing.Color.FromArgb(255, 198, 51);
            this.uiSymbolButton7.FillPressColor = System.Drawing.Color.FromArgb(204, 148, 0);
            this.uiSymbolButton7.FillSelectedColor = System.Drawing.Color.FromArgb(204, 148, 0);
            this.uiSymbolButton7.Font = new System.Drawing.Font("微软雅黑", 18F);
            this.uiSymbolButton7.ForeColor = System.Drawing.Color.Black;
            this.uiSymbolButton7.Location = new System.Drawing.Point(214, 85);
            this.uiSymbolButton7.MinimumSize = new System.Drawing.Size(1, 1);
            this.uiSymbolButton7.Name = "uiSymbolButton7";
            this.uiSymbolButton7.RectColor = System.Drawing.Color.FromArgb(223, 223, 223);
            this.uiSymbolButton7.RectHoverColor = System.Drawing.Color.FromArgb(255, 198, 51);
            this.uiSymbolButton7.RectPressColor = System.Drawing.Color.FromArgb(204, 148, 0);
            this.uiSymbolButton7.RectSelectedColor = System.Drawing.Color.FromArgb(204, 148, 0);
            this.uiSymbolButton7.Size = new System.Drawing.Size(98, 66);
            this.uiSymbolButton7.Style = Sunny.UI.UIStyle.Custom;
            this.uiSymbolButton7.StyleCustomMode = true;
            this.uiSymbolButton7.Symbol = 0;
            this.uiSymbolButton7.TabIndex = 7;
            this.uiSymbolButton7.Tag = "54";
            this.uiSymbolButton7.TagString = "6";
            this.uiSymbolButton7.Text = "6";
            this.uiSymbolButton7.TipsFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiSymbolButton7.Click += new System.EventHandler(this.uiSymbolButton1_Click);
            // 
            // uiSymbolButton8
            // 
            this.uiSymbolButton8.Cursor = System.Windows.Forms.Cursors.Hand;
            this.uiSymbolButton8.FillColor = System.Drawing.Color.FromArgb(223, 223, 223);
            this.uiSymbolButton8.FillColor2 = System.Drawing.Color.FromArgb(255, 184, 0);
            this.uiSymbolButton8.FillHoverColor = System.Drawing.Color.FromArgb(255, 198, 51);
            this.uiSymbolButton8.FillPressColor = System.Drawing.Color.FromArgb(204, 148, 0);
            this.uiSymbolButton8.FillSelectedColor = System.Drawing.Color.FromArgb(204, 148, 0);
            this.uiSymbolButton8.Font = new System.Drawing.Font("微软雅黑", 18F);
            this.uiSymbolButton8.ForeColor = System.Drawing.Color.Black;
            this.uiSymbolButton8.Location = new System.Drawing.Point(109, 85);
            this.uiSymbolButton8.MinimumSize = new System.Drawing.Size(1, 1);
            this.uiSymbolButton8.Name = "uiSymbolButton8";
            this.uiSymbolButton8.RectColor = System.Drawing.Color.FromArgb(223, 223, 223);
            this.uiSymbolButton8.RectHoverColor = System.Drawing.Color.FromArgb(255, 198, 51);
            this.uiSymbolButton8.RectPressColor = System.Drawing.Color.FromArgb(204, 148, 0);
            this.uiSymbolButton8.RectSelectedColor = System.Drawing.Color.FromArgb(204, 148, 0);
            this.uiSymbolButton8.Size = new System.Drawing.Size(98, 66);
            this.uiSymbolButton8.Style = Sunny.UI.UIStyle.Custom;
            this.uiSymbolButton8.StyleCustomMode = true;
            this.uiSymbolButton8.Symbol = 0;
            this.uiSymbolButton8.TabIndex = 6;
            this.uiSymbolButton8.Tag = "53";
            this.uiSymbolButton8.TagString = "5";
            this.uiSymbolButton8.Text = "5";
            this.uiSymbolButton8.TipsFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiSymbolButton8.Click += new System.EventHandler(this.uiSymbolButton1_Click);
            // 
            // uiSymbolButton9
            // 
            this.uiSymbolButton9.Cursor = System.Windows.Forms.Cursors.Hand;
            this.uiSymbolButton9.FillColor = System.Drawing.Color.FromArgb(223, 223, 223);
            this.uiSymbolButton9.FillColor2 = System.Drawing.Color.FromArgb(255, 184, 0);
            this.uiSymbolButton9.FillHoverColor = System.Drawing.Color.FromArgb(255, 198, 51);
            this.uiSymbolButton9.FillPressColor = System.Drawing.Color.FromArgb(204, 148, 0);
            this.uiSymbolButton9.FillSelectedColor = System.Drawing.Color.FromArgb(204, 148, 0);
            this.uiSymbolButton9.Font = new System.Drawing.Font("微软雅黑", 18F);
            this.uiSymbolButton9.ForeColor = System.Drawing.Color.Black;
            this.uiSymbolButton9.Location = new System.Drawing.Point(4, 85);
            this.uiSymbolButton9.MinimumSize = new System.Drawing.Size(1, 1);
            this.uiSymbolButton9.Name = "uiSymbolButton9";
            this.uiSymbolButton9.RectColor = System.Drawing.Color.FromArgb(223, 223, 223);
            this.uiSymbolButton9.RectHoverColor = System.Drawing.Color.FromArgb(255, 198, 51);
            this.uiSymbolButton9.RectPressColor = System.Drawing.Color.FromArgb(204, 148, 0);
            this.uiSymbolButton9.RectSelectedColor = System.Drawing.Color.FromArgb(204, 148, 0);
            this.uiSymbolButton9.Size = new System.Drawing.Size(98, 66);
            this.uiSymbolButton9.Style = Sunny.UI.UIStyle.Custom;
            this.uiSymbolButton9.StyleCustomMode = true;
            this.uiSymbolButton9.Symbol = 0;
            this.uiSymbolButton9.TabIndex = 5;
            this.uiSymbolButton9.Tag = "52";
            this.uiSymbolButton9.TagString = "4";
            this.uiSymbolButton9.Text = "4";
            this.uiSymbolButton9.TipsFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiSymbolButton9.Click += new System.EventHandler(this.uiSymbolButton1_Click);
            // 
            // uiSymbolButton11
            // 
            this.uiSymbolButton11.Cursor = System.Windows.Forms.Cursors.Hand;
            this.uiSymbolButton11.FillColor = System.Drawing.Color.FromArgb(223, 223, 223);
            this.uiSymbolButton11.FillColor2 = System.Drawing.Color.FromArgb(255, 184, 0);
            this.uiSymbolButton11.FillHoverColor = System.Drawing.Color.FromArgb(255, 198, 51);
            this.uiSymbolButton11.FillPressColor = System.Drawing.Color.FromArgb(204, 148, 0);
            this.uiSymbolButton11.FillSelectedColor = System.Drawing.Color.FromArgb(204, 148, 0);
            this.uiSymbolButton11.Font = new System.Drawing.Font("微软雅黑", 18F);
            this.uiSymbolButton11.ForeColor = System.Drawing.Color.Black;
            this.uiSymbolButton11.Location = new System.Drawing.Point(214, 161);
            this.uiSymbolButton11.MinimumSize = new System.Drawing.Size(1, 1);
            this.uiSymbolButton11.Name = "uiSymbolButton11";
            this.uiSymbolButton11.RectColor = System.Drawing.Color.FromArgb(223, 223, 223);
            this.uiSymbolButton11.RectHoverColor = System.Drawing.Color.FromArgb(255, 198, 51);
            this.uiSymbolButton11.RectPressColor = System.Drawing.Color.FromArgb(204, 148, 0);
            this.uiSymbolButton11.RectSelectedColor = System.Drawing.Color.FromArgb(204, 148, 0);
            this.uiSymbolButton11.Size = new System.Drawing.Size(98, 66);
            this.uiSymbolButton11.Style = Sunny.UI.UIStyle.Custom;
            this.uiSymbolButton11.StyleCustomMode = true;
            this.uiSymbolButton11.Symbol = 0;
            this.uiSymbolButton11.TabIndex = 11;
            this.uiSymbolButton11.Tag = "57";
            this.uiSymbolButton11.TagString = "9";
            this.uiSymbolButton11.Text = "9";
            this.uiSymbolButton11.TipsFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiSymbolButton11.Click += new System.EventHandler(this.uiSymbolButton1_Click);
            // 
            // uiSymbolButton12
            // 
            this.uiSymbolButton12.Cursor = System.Windows.Forms.Cursors.Hand;
            this.uiSymbolButton12.FillColor = System.Drawing.Color.FromArgb(223, 223, 223);
            this.uiSymbolButton12.FillColor2 = System.Drawing.Color.FromArgb(255, 184, 0);
            this.uiSymbolButton12.FillHoverColor = System.Drawing.Color.FromArgb(255, 198, 51);
            this.uiSymbolButton12.FillPressColor = System.Drawing.Color.FromArgb(204, 148, 0);
            this.uiSymbolButton12.FillSelectedColor = System.Drawing.Color.FromArgb(204, 148, 0);
            this.uiSymbolButton12.Font = new System.Drawing.Font("微软雅黑", 18F);
            this.uiSymbolButton12.ForeColor = System.Drawing.Color.Black;
            this.uiSymbolButton12.Location = new System.Drawing.Point(109, 161);
            this.uiSymbolButton12.MinimumSize = new System.Drawing.Size(1, 1);
            this.uiSymbolButton12.Name = "uiSymbolButton12";
            this.uiSymbolButton12.RectColor = System.Drawing.Color.FromArgb(223, 223, 223);
            this.uiSymbolButton12.RectHoverColor = System.Drawing.Color.FromArgb(255, 198, 51);
            this.uiSymbolButton12.RectPressColor = System.Drawing.Color.FromArgb(204, 148, 0);
            this.uiSymbolButton12.RectSelectedColor = System.Drawing.Color.FromArgb(204, 148, 0);
            this.uiSymbolButton12.Size = new System.Drawing.Size(98, 66);
            this.uiSymbolButton12.Style = Sunny.UI.UIStyle.Custom;
            this.uiSymbolButton12.StyleCustomMode = true;
            this.uiSymbolButton12.Symbol = 0;
            this.uiSymbolButton12.TabIndex = 10;
            this.uiSymbolButton12.Tag = "56";
            this.uiSymbolButton12.TagString = "8";
            this.uiSymbolButton12.Text = "8";
            this.uiSymbolButton12.TipsFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiSymbolButton12.Click += new System.EventHandler(this.uiSymbolButton1_Click);
            // 
            // uiSymbolButton13
            // 
            this.uiSymbolButton13.Cursor = System.Windows.Forms.Cursors.Hand;
            this.uiSymbolButton13.FillColor = System.Drawing.Color.FromArgb(223, 223, 223);
            this.uiSymbolButton13.FillColor2 = System.Drawing.Color.FromArgb(255, 184, 0);
            this.uiSymbolButton13.FillHoverColor = System.Drawing.Color.FromArgb(255, 198, 51);
            this.uiSymbolButton13.FillPressColor = System.Drawing.Color.FromArgb(204, 148, 0);
            this.uiSymbolButton13.FillSelectedColor = System.Drawing.Color.FromArgb(204, 148, 0);
            this.uiSymbolButton13.Font = new System.Drawing.Font("微软雅黑", 18F);
            this.uiSymbolButton13.ForeColor = System.Drawing.Color.Black;
            this.uiSymbolButton13.Location = new System.Drawing.Point(4, 161);
            this.uiSymbolButton13.MinimumSize = new System.Drawing.Size(1, 1);
            this.uiSymbolButton13.Name = "uiSymbolButton13";
            this.uiSymbolButton13.RectColor = System.Drawing.Color.FromArgb(223, 223, 223);
            this.uiSymbolButton13.RectHoverColor = System.Drawing.Color.FromArgb(255, 198, 51);
            this.uiSymbolButton13.RectPressColor = System.Drawing.Color.FromArgb(204, 148, 0);
            this.uiSymbolButton13.RectSelectedColor = System.Drawing.Color.FromArgb(204, 148, 0);
            this.uiSymbolButton13.Size = new System.Drawing.Size(98, 66);
            this.uiSymbolButton13.Style = Sunny.UI.UIStyle.Custom;
            this.uiSymbolButton13.StyleCustomMode = true;
            this.uiSymbolButton13.Symbol = 0;
            this.uiSymbolButton13.TabIndex = 9;
            this.uiSymbolButton13.Tag = "55";
            this.uiSymbolButton13.TagString = "7";
            this.uiSymbolButton13.Text = "7";
            this.uiSymbolButton13.TipsFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiSymbolButton13.Click += new System.EventHandler(this.uiSymbolButton1_Click);
            // 
            // uiSymbolButton14
            // 
            this.uiSymbolButton14.Cursor = System.Windows.Forms.Cursors.Hand;
            this.uiSymbolButton14.FillColor = System.Drawing.Color.FromArgb(223, 223, 223);
            this.uiSymbolButton14.FillColor2 = System.Drawing.Color.FromArgb(255, 184, 0);
            this.uiSymbolButton14.FillHoverColor = System.Drawing.Color.FromArgb(255, 198, 51);
            this.uiSymbolButton14.FillPressColor = System.Drawing.Color.FromArgb(204, 148, 0);
            this.uiSymbolButton14.FillSelectedColor = System.Drawing.Color.FromArgb(204, 148, 0);
            this.uiSymbolButton14.Font = new System.Drawing.Font("微软雅黑", 18F);
            this.uiSymbolButton14.ForeColor = System.Drawing.Color.Black;
            this.uiSymbolButton14.Location = new System.Drawing.Point(320, 85);
            this.uiSymbolButton14.MinimumSize = new System.Drawing.Size(1, 1);
            this.uiSymbolButton14.Name = "uiSymbolButton14";
            this.uiSymbolButton14.RectColor = System.Drawing.Color.FromArgb(223, 223, 223);
            this.uiSymbolButton14.RectHoverColor = System.Drawing.Color.FromArgb(255, 198, 51);
            this.uiSymbolButton14.RectPressColor = System.Drawing.Color.FromArgb(204, 148, 0);
            this.uiSymbolButton14.RectSelectedColor = System.Drawing.Color.FromArgb(204, 148, 0);
            this.uiSymbolButton14.Size = new System.Drawing.Size(98, 66);
            this.uiSymbolButton14.Style = Sunny.UI.UIStyle.Custom;
            this.uiSymbolButton14.StyleCustomMode = true;
            this.uiSymbolButton14.Symbol = 0;
            this.uiSymbolButton14.TabIndex = 15;
            this.uiSymbolButton14.Tag = "110";
            this.uiSymbolButton14.TagString = ".";
            this.uiSymbolButton14.Text = ".";
            this.uiSymbolButton14.TipsFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiSymbolButton14.Click += new System.EventHandler(this.uiSymbolButton1_Click);
            // 
            // uiSymbolButton16
            // 
            this.uiSymbolButton16.Cursor = System.Windows.Forms.Cursors.Hand;
            this.uiSymbolButton16.FillColor = System.Drawing.Color.FromArgb(223, 223, 223);
            this.uiSymbolButton16.FillColor2 = System.Drawing.Color.FromArgb(255, 184, 0);
            this.uiSymbolButton16.FillHoverColor = System.Drawing.Color.FromArgb(255, 198, 51);
            this.uiSymbolButton16.FillPressColor = System.Drawing.Color.FromArgb(204, 148, 0);
            this.uiSymbolButton16.FillSelectedColor = System.Drawing.Color.FromArgb(204, 148, 0);
            this.uiSymbolButton16.Font = new System.Drawing.Font("微软雅黑", 18F);
            this.uiSymbolButton16.ForeColor = System.Drawing.Color.Black;
            this.uiSymbolButton16.Location = new System.Drawing.Point(320, 161);
            this.uiSymbolButton16.MinimumSize = new System.Drawing.Size(1, 1);
            this.uiSymbolButton16.Name = "uiSymbolButton16";
            this.uiSymbolButton16.RectColor = System.Drawing.Color.FromArgb(223, 223, 223);
            this.uiSymbolButton16.RectHoverColor = System.Drawing.Color.FromArgb(255, 198, 51);
            this.uiSymbolButton16.RectPressColor = System.Drawing.Color.FromArgb(204, 148, 0);
            this.uiSymbolButton16.RectSelectedColor = System.Drawing.Color.FromArgb(204, 148, 0);
            this.uiSymbolButton16.Size = new System.Drawing.Size(98, 66);
            this.uiSymbolButton16.Style = Sunny.UI.UIStyle.Custom;
            this.uiSymbolButton16.StyleCustomMode = true;
            this.uiSymbolButton16.Symbol = 0;
            this.uiSymbolButton16.TabIndex = 13;
            this.uiSymbolButton16.Tag = "48";
            this.uiSymbolButton16.TagString = "0";
            this.uiSymbolButton16.Text = "0";
            this.uiSymbolButton16.TipsFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiSymbolButton16.Click += new System.EventHandler(this.uiSymbolButton1_Click);
            // 
            // UINumKeybord
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.uiSymbolButton16);
            this.Controls.Add(this.uiSymbolButton14);
            this.Controls.Add(this.uiSymbolButton11);
            this.Controls.Add(this.uiSymbolButton12);
            this.Controls.Add(this.uiSymbolButton13);
            this.Controls.Add(this.uiSymbolButton7);
            this.Controls.Add(this.uiSymbolButton8);
            this.Controls.Add(this.uiSymbolButton9);
            this.Controls.Add(this.uiSymbolButton5);
            this.Controls.Add(this.uiSymbolButton4);
            this.Controls.Add(this.uiSymbolButton3);
            this.Controls.Add(this.uiSymbolButton1);
            this.FillColor = System.Drawing.Color.White;
            this.FillColor2 = System.Drawing.Color.White;
            this.FillDisableColor = System.Drawing.Color.White;
            this.Name = "UINumKeybord";
            this.RadiusSides = Sunny.UI.UICornerRadiusSides.None;
            this.RectSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.None;
            this.Size = new System.Drawing.Size(429, 239);
            this.Style = Sunny.UI.UIStyle.Custom;
            this.ResumeLayout(false);

        }

        private Sunny.UI.UISymbolButton uiSymbolButton1;
        private Sunny.UI.UISymbolButton uiSymbolButton3;
        private Sunny.UI.UISymbolButton uiSymbolButton4;
        private Sunny.UI.UISymbolButton uiSymbolButton5;
        private Sunny.UI.UISymbolButton uiSymbolButton7;
        private Sunny.UI.UISymbolButton uiSymbolButton8;
        private Sunny.UI.UISymbolButton uiSymbolButton9;
        private Sunny.UI.UISymbolButton uiSymbolButton11;
        private Sunny.UI.UISymbolButton uiSymbolButton12;
        private Sunny.UI.UISymbolButton uiSymbolButton13;
        private Sunny.UI.UISymbolButton uiSymbolButton14;
        private Sunny.UI.UISymbolButton uiSymbolButton16;
    }
}
