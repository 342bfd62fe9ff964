namespace FendaRo.App
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    partial class frmUserImportSelect
    {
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

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmUserImportSelect));
            this.btnSelect = new Sunny.UI.UIButton();
            this.lbDownloadTemp = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // btnSelect
            // 
            this.btnSelect.BackColor = System.Drawing.Color.White;
            this.btnSelect.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSelect.FillColor = System.Drawing.Color.LightGray;
            this.btnSelect.FillColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(206)))), ((int)(((byte)(0)))));
            this.btnSelect.FillHoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(175)))), ((int)(((byte)(83)))));
            this.btnSelect.FillPressColor = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(124)))), ((int)(((byte)(32)))));
            this.btnSelect.FillSelectedColor = System.Drawing.Color.White;
            this.btnSelect.Font = new System.Drawing.Font("宋体", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnSelect.ForeColor = System.Drawing.Color.Black;
            this.btnSelect.ForeHoverColor = System.Drawing.Color.Black;
            this.btnSelect.ForePressColor = System.Drawing.Color.Black;
            this.btnSelect.ForeSelectedColor = System.Drawing.Color.Black;
            this.btnSelect.Location = new System.Drawing.Point(241, 71);
            this.btnSelect.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.Radius = 9;
            this.btnSelect.RectColor = System.Drawing.Color.Silver;
            this.btnSelect.RectHoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(175)))), ((int)(((byte)(83)))));
            this.btnSelect.RectPressColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btnSelect.RectSelectedColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btnSelect.ShowTips = true;
            this.btnSelect.Size = new System.Drawing.Size(135, 33);
            this.btnSelect.Style = Sunny.UI.UIStyle.Custom;
            this.btnSelect.StyleCustomMode = true;
            this.btnSelect.TabIndex = 169;
            this.btnSelect.Text = "选择文件";
            this.btnSelect.TipsFont = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnSelect.Click += new System.EventHandler(this.btnSelect_Click);
            // 
            // lbDownloadTemp
            // 
            this.lbDownloadTemp.AutoSize = true;
            this.lbDownloadTemp.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbDownloadTemp.ForeColor = System.Drawing.Color.RoyalBlue;
            this.lbDownloadTemp.Location = new System.Drawing.Point(261, 131);
            this.lbDownloadTemp.Name = "lbDownloadTemp";
            this.lbDownloadTemp.Size = new System.Drawing.Size(88, 25);
            this.lbDownloadTemp.TabIndex = 170;
            this.lbDownloadTemp.Text = "下载模版";
            this.lbDownloadTemp.Click += new System.EventHandler(this.label1_Click);
            // 
            // frmUserImportSelect
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(600, 200);
            this.ControlBoxFillHoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(175)))), ((int)(((byte)(83)))));
            this.Controls.Add(this.lbDownloadTemp);
            this.Controls.Add(this.btnSelect);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmUserImportSelect";
            this.RectColor = System.Drawing.Color.White;
            this.ShowInTaskbar = false;
            this.ShowTitleIcon = true;
            this.Style = Sunny.UI.UIStyle.Custom;
            this.Text = "会员导入";
            this.TitleColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.ZoomScaleRect = new System.Drawing.Rectangle(15, 15, 800, 373);
            this.Load += new System.EventHandler(this.FrmEditInputs_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        private Sunny.UI.UIButton btnSelect;
        private Label lbDownloadTemp;
        #endregion
    }
}
