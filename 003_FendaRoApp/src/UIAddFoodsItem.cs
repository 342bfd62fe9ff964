/*
 * Renders one add-on tile with a name, a price text and a minus, count and plus strip. The count
 * exists only as the text of the value label, and the upper limit only as a string in the plus
 * button's Tag. The plus and minus handlers change the count, raise OnValueChanged and request a
 * repaint. The paint handler then switches the tile between highlighted and plain colours
 * depending on whether the count is above zero.
 */
using SqlSugar.Extensions;
using Sunny.UI;
using System;
using System.Windows.Forms;

namespace FendaRo.App
{
   public class UIAddFoodsItem : UIUserControl
    {
        private UIPanel pnlCommand;
        private UILabel lblName;
        private UILabel lblPrice;
        private UISymbolButton btnCut;
        private UISymbolButton btnAdd;
        private UILabel lblValue;
        private System.ComponentModel.IContainer components = null;

        public UIAddFoodsItem()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 按钮值改变时发生
        /// </summary>
        public event EventHandler OnValueChanged;


        public string Type { get; set; }

        public string Food {
            get { return this.lblName.Text; }
            set { this.lblName.Text = value; }
        }
        /// <summary>
        /// 显示的文字
        /// </summary>
        public string Money {
            get { return this.lblPrice.Text; }
            set { this.lblPrice.Text = value; }
        }

        /// <summary>
        /// Hides the inherited Tag and keeps the value on the count label instead; it is used only
        /// when the caller's variable is typed as UIAddFoodsItem.
        /// </summary>
        public string Tag
        {
            get { return this.lblValue.Tag?.ToString(); }
            set
            {
                this.lblValue.Tag = value;
            }
        }
        /// <summary>
        /// 数量
        /// </summary>
        public int Count
        {
            // Parses the number back from the label text and falls back to 0 if the text does not
            // parse.
            get { return this.lblValue.Text.ToInt(0); }
            set
            {
                this.lblValue.Text = value.ToString();
                // At zero, both the count and the minus button are hidden, so the tile shows only
                // the plus button.
                this.lblValue.Visible =  this.btnCut.Visible = value > 0 ;
            }
        }
        /// <summary>
        /// 最大值，=0无限制
        /// </summary>
        public int MaxCount
        {
            get { return this.btnAdd.Tag.ObjToInt(0); }
            set
            {
                this.btnAdd.Tag = value.ToString();
            }
        }

        public event EventHandler OnAddValueError;


        public void btnAdd_Click(object sender, EventArgs e)
        {
            var maxValue = this.btnAdd.Tag.ObjToInt(0);
            // Because && binds tighter than ||, a limit of 0 allows any number of increments.
            // Otherwise both the limit and 99999999 cap the count: with a limit of 3, a count of 2
            // becomes 3, while a count of 3 raises OnAddValueError instead.
            if (maxValue==0 ||  this.Count < maxValue && this.Count< 99999999)
            {
                Count++;
                OnValueChanged?.Invoke(this, EventArgs.Empty); //触发数量改变事件
            }
            else
            {
                OnAddValueError?.Invoke(this, EventArgs.Empty);
            }
            // Repaints in both branches so the paint handler reapplies the colours.
            Invalidate();
        }

        public void btnCut_Click(object sender, EventArgs e)
        {
            // The count stops at 0, and at 0 nothing is raised or repainted.
            if (this.Count>0)
            {
                Count--;
                OnValueChanged?.Invoke(this, EventArgs.Empty); //触发数量改变事件
                Invalidate();
            }
        }

        private void UIAddFoodsItem_Paint(object sender, PaintEventArgs e)
        {
            // Colours are chosen from the current count on every paint, which is why the click
            // handlers call Invalidate after changing it.
            if (Count > 0)
            {
                (sender as UIUserControl).FillColor = System.Drawing.Color.PapayaWhip;
                ((UIUserControl)sender).RectColor = System.Drawing.Color.Orange;
                this.pnlCommand.FillColor = System.Drawing.Color.PapayaWhip;
                this.pnlCommand.FillColor2 = System.Drawing.Color.PapayaWhip;
                this.pnlCommand.RectColor = System.Drawing.Color.Orange;
                this.btnCut.RectColor = System.Drawing.Color.Orange;
                this.btnAdd.RectColor = System.Drawing.Color.Orange;
            }
            else
            {
                (sender as UIUserControl).FillColor = System.Drawing.Color.White;
                (sender as UIUserControl).RectColor = System.Drawing.Color.Silver;
                this.pnlCommand.FillColor = System.Drawing.Color.White;
                this.pnlCommand.FillColor2 = System.Drawing.Color.White;
                this.pnlCommand.RectColor = System.Drawing.Color.Silver;
                this.btnCut.RectColor = System.Drawing.Color.Silver;
                this.btnAdd.RectColor = System.Drawing.Color.Silver;
            }
        }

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
            this.pnlCommand = new UIPanel();
            this.lblValue = new UILabel();
            this.btnAdd = new UISymbolButton();
            this.btnCut = new UISymbolButton();
            this.lblName = new UILabel();
            this.lblPrice = new UILabel();
            this.pnlCommand.SuspendLayout();
            this.SuspendLayout();

            this.pnlCommand.Controls.Add(this.lblValue);
            this.pnlCommand.Controls.Add(this.btnAdd);
            this.pnlCommand.Controls.Add(this.btnCut);
            this.pnlCommand.Dock = DockStyle.Bottom;
            this.pnlCommand.FillColor = System.Drawing.Color.MintCream;
            this.pnlCommand.FillColor2 = System.Drawing.Color.MintCream;
            this.pnlCommand.FillColorGradient = true;
            this.pnlCommand.FillDisableColor = System.Drawing.Color.FromArgb(250, 250, 250);
            this.pnlCommand.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.pnlCommand.Location = new System.Drawing.Point(0, 70);
            this.pnlCommand.Margin = new Padding(4, 5, 4, 5);
            this.pnlCommand.MinimumSize = new System.Drawing.Size(1, 1);
            this.pnlCommand.Name = "pnlCommand";
            this.pnlCommand.Radius = 9;
            this.pnlCommand.RadiusSides = UICornerRadiusSides.RightBottom | UICornerRadiusSides.LeftBottom;
            this.pnlCommand.RectColor = System.Drawing.Color.Silver;
            this.pnlCommand.Size = new System.Drawing.Size(168, 40);
            this.pnlCommand.Style = UIStyle.Custom;
            this.pnlCommand.StyleCustomMode = true;
            this.pnlCommand.TabIndex = 0;
            this.pnlCommand.Text = null;
            this.pnlCommand.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;

            this.lblValue.BackColor = System.Drawing.Color.Transparent;
            this.lblValue.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblValue.ForeColor = System.Drawing.Color.Red;
            this.lblValue.Location = new System.Drawing.Point(54, 6);
            this.lblValue.Name = "lblValue";
            this.lblValue.Size = new System.Drawing.Size(59, 26);
            this.lblValue.Style = UIStyle.Custom;
            this.lblValue.StyleCustomMode = true;
            this.lblValue.TabIndex = 2;
            this.lblValue.Text = "0";
            this.lblValue.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

            this.btnAdd.BackColor = System.Drawing.Color.Transparent;
            this.btnAdd.Cursor = Cursors.Hand;
            this.btnAdd.Dock = DockStyle.Right;
            this.btnAdd.FillColor = System.Drawing.Color.Transparent;
            this.btnAdd.FillColor2 = System.Drawing.Color.Transparent;
            this.btnAdd.FillColorGradient = true;
            this.btnAdd.FillHoverColor = System.Drawing.Color.FromArgb(227, 175, 83);
            this.btnAdd.FillPressColor = System.Drawing.Color.FromArgb(176, 124, 32);
            this.btnAdd.FillSelectedColor = System.Drawing.Color.FromArgb(176, 124, 32);
            this.btnAdd.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnAdd.Location = new System.Drawing.Point(118, 0);
            this.btnAdd.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Radius = 9;
            this.btnAdd.RadiusSides = UICornerRadiusSides.RightBottom;
            this.btnAdd.RectColor = System.Drawing.Color.Silver;
            this.btnAdd.RectHoverColor = System.Drawing.Color.FromArgb(227, 175, 83);
            this.btnAdd.RectPressColor = System.Drawing.Color.FromArgb(176, 124, 32);
            this.btnAdd.RectSelectedColor = System.Drawing.Color.FromArgb(176, 124, 32);
            this.btnAdd.Size = new System.Drawing.Size(50, 40);
            this.btnAdd.Style = UIStyle.Custom;
            this.btnAdd.StyleCustomMode = true;
            this.btnAdd.Symbol = 361543;
            this.btnAdd.SymbolColor = System.Drawing.Color.Black;
            this.btnAdd.TabIndex = 1;
            this.btnAdd.TipsFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnAdd.Click += new EventHandler(this.btnAdd_Click);

            this.btnCut.BackColor = System.Drawing.Color.Transparent;
            this.btnCut.Cursor = Cursors.Hand;
            this.btnCut.Dock = DockStyle.Left;
            this.btnCut.FillColor = System.Drawing.Color.Transparent;
            this.btnCut.FillColor2 = System.Drawing.Color.Transparent;
            this.btnCut.FillColorGradient = true;
            this.btnCut.FillHoverColor = System.Drawing.Color.FromArgb(227, 175, 83);
            this.btnCut.FillPressColor = System.Drawing.Color.FromArgb(176, 124, 32);
            this.btnCut.FillSelectedColor = System.Drawing.Color.FromArgb(176, 124, 32);
            this.btnCut.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnCut.Location = new System.Drawing.Point(0, 0);
            this.btnCut.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnCut.Name = "btnCut";
            this.btnCut.Radius = 9;
            this.btnCut.RadiusSides = UICornerRadiusSides.LeftBottom;
            this.btnCut.RectColor = System.Drawing.Color.Silver;
            this.btnCut.RectHoverColor = System.Drawing.Color.FromArgb(227, 175, 83);
            this.btnCut.RectPressColor = System.Drawing.Color.FromArgb(176, 124, 32);
            this.btnCut.RectSelectedColor = System.Drawing.Color.FromArgb(176, 124, 32);
            this.btnCut.Size = new System.Drawing.Size(50, 40);
            this.btnCut.Style = UIStyle.Custom;
            this.btnCut.StyleCustomMode = true;
            this.btnCut.Symbol = 361544;
            this.btnCut.SymbolColor = System.Drawing.Color.Black;
            this.btnCut.TabIndex = 0;
            this.btnCut.TipsFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnCut.Click += new EventHandler(this.btnCut_Click);

            this.lblName.BackColor = System.Drawing.Color.Transparent;
            this.lblName.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblName.Location = new System.Drawing.Point(4, 10);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(159, 25);
            this.lblName.Style = UIStyle.Custom;
            this.lblName.TabIndex = 1;
            this.lblName.Text = "花生米";
            this.lblName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

            this.lblPrice.BackColor = System.Drawing.Color.Transparent;
            this.lblPrice.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblPrice.Location = new System.Drawing.Point(4, 41);
            this.lblPrice.Name = "lblPrice";
            this.lblPrice.Size = new System.Drawing.Size(159, 23);
            this.lblPrice.Style = UIStyle.Custom;
            this.lblPrice.TabIndex = 2;
            this.lblPrice.Text = "￥93";
            this.lblPrice.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.lblPrice);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.pnlCommand);
            this.FillColor = System.Drawing.Color.White;
            this.FillColor2 = System.Drawing.Color.WhiteSmoke;
            this.Name = "UIAddFoodsItem";
            this.Radius = 9;
            this.RectColor = System.Drawing.Color.Silver;
            this.Size = new System.Drawing.Size(168, 110);
            this.Style = UIStyle.Custom;
            this.StyleCustomMode = true;
            this.Paint += new PaintEventHandler(this.UIAddFoodsItem_Paint);
            this.pnlCommand.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
