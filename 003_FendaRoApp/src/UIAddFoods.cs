/*
 * Shows a fixed-size add-on picker whose scrolling panel callers fill, in display order, with
 * heading separators via AddType and quantity tiles via AddFoods. Pressing the confirm button
 * walks every tile, packs those with a count above zero into UAddFoodItemInfo records, passes the
 * array to DoValueChanged and then closes. The close symbol closes the picker without reporting
 * anything.
 */
using SqlSugar.Extensions;
using Sunny.UI;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace FendaRo.App
{
    /// <summary>
    /// Carries one add-on entry into a tile and back out of the picker; MaxCount defaults to 0,
    /// which the tile treats as no limit.
    /// </summary>
    public class UAddFoodItemInfo {

        public string ItemId { get; set; }
        public string Type { get; set; }
        public string Food { get; set; }
        public string Money { get; set; }
        public int Count { get; set; }
        public int MaxCount { get; set; }

        public UAddFoodItemInfo(string type, string food, string money, int count, string itemId, int maxCount = 0) {
            Type = type;
            Food = food;
            Money = money;
            Count = count;
            ItemId = itemId;
            MaxCount = maxCount;
        }

    }
    public class UIAddFoods : UIDropDownItem
    {
        private UISymbolLabel uiSymbolLabel2;
        private UILabel uiLabel3;
        private UIFlowLayoutPanel uiFlowLayoutPanel2;
        private UIButton uiButton23;
        private System.ComponentModel.IContainer components = null;

        public UIAddFoods()
        {
            InitializeComponent();
        }
        private void uiSymbolLabel2_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        public void AddType(string type) {
            var menu = new UIMenuItemSeparator(type, 40, 260);
            menu.SetOtherMode();
            this.uiFlowLayoutPanel2.Add(menu);
        }

        public void AddFoods(UAddFoodItemInfo info)
        {
            var uiAdd = new UIAddFoodsItem();
            uiAdd.Type = info.Type;
            uiAdd.Food = info.Food;
            uiAdd.Money = info.Money;
            uiAdd.Count = info.Count;
            // Goes through the tile's own Tag property, which stores the id on its count label;
            // confirm reads it back from btn.Tag.
            uiAdd.Tag = info.ItemId;
            this.uiFlowLayoutPanel2.Add(uiAdd);
        }

        private void uiButton23_Click(object sender, EventArgs e)
        {
            var list = new List<UAddFoodItemInfo>();
            // Searches nested controls, so tiles inside the flow panel are found, and separators
            // are skipped because only UIAddFoodsItem is requested.
            foreach (var btn in this.GetControls<UIAddFoodsItem>(true))
            {
                // Tiles left at 0 are dropped; if none were chosen, an empty array is still
                // reported.
                if (btn.Count >0)
                list.Add(new UAddFoodItemInfo(btn.Type, btn.Food, btn.Money, btn.Count, btn.Tag));
               
            }

            DoValueChanged(this, list.ToArray());
            this.Close();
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
            this.uiSymbolLabel2 = new UISymbolLabel();
            this.uiLabel3 = new UILabel();
            this.uiFlowLayoutPanel2 = new UIFlowLayoutPanel();
            this.uiButton23 = new UIButton();
            this.SuspendLayout();

            this.uiSymbolLabel2.BackColor = Color.White;
            this.uiSymbolLabel2.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.uiSymbolLabel2.ForeColor = Color.Gray;
            this.uiSymbolLabel2.Location = new Point(355, 23);
            this.uiSymbolLabel2.MinimumSize = new Size(1, 1);
            this.uiSymbolLabel2.Name = "uiSymbolLabel2";
            this.uiSymbolLabel2.Size = new Size(25, 23);
            this.uiSymbolLabel2.Style = UIStyle.Custom;
            this.uiSymbolLabel2.StyleCustomMode = true;
            this.uiSymbolLabel2.Symbol = 361453;
            this.uiSymbolLabel2.SymbolColor = Color.Gray;
            this.uiSymbolLabel2.SymbolOffset = new Point(1, 1);
            this.uiSymbolLabel2.SymbolSize = 36;
            this.uiSymbolLabel2.TabIndex = 37;
            this.uiSymbolLabel2.Click += new EventHandler(this.uiSymbolLabel2_Click);

            this.uiLabel3.AutoSize = true;
            this.uiLabel3.BackColor = Color.White;
            this.uiLabel3.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.uiLabel3.ForeColor = Color.Black;
            this.uiLabel3.Location = new Point(18, 26);
            this.uiLabel3.Name = "uiLabel3";
            this.uiLabel3.Size = new Size(129, 21);
            this.uiLabel3.Style = UIStyle.Custom;
            this.uiLabel3.StyleCustomMode = true;
            this.uiLabel3.TabIndex = 36;
            this.uiLabel3.Text = "加料-桂花脆皮鸭";
            this.uiLabel3.TextAlign = ContentAlignment.MiddleLeft;

            this.uiFlowLayoutPanel2.FillColor = Color.White;
            this.uiFlowLayoutPanel2.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.uiFlowLayoutPanel2.Location = new Point(15, 74);
            this.uiFlowLayoutPanel2.Margin = new Padding(4, 5, 4, 5);
            this.uiFlowLayoutPanel2.MinimumSize = new Size(1, 1);
            this.uiFlowLayoutPanel2.Name = "uiFlowLayoutPanel2";
            this.uiFlowLayoutPanel2.Padding = new Padding(2);
            this.uiFlowLayoutPanel2.RadiusSides = UICornerRadiusSides.None;
            this.uiFlowLayoutPanel2.RectColor = Color.White;
            this.uiFlowLayoutPanel2.ScrollBarBackColor = Color.White;
            this.uiFlowLayoutPanel2.ScrollBarColor = Color.Silver;
            this.uiFlowLayoutPanel2.ScrollBarHandleWidth = 16;
            this.uiFlowLayoutPanel2.ScrollBarWidth = 30;
            this.uiFlowLayoutPanel2.ShowText = false;
            this.uiFlowLayoutPanel2.Size = new Size(382, 527);
            this.uiFlowLayoutPanel2.Style = UIStyle.Custom;
            this.uiFlowLayoutPanel2.StyleCustomMode = true;
            this.uiFlowLayoutPanel2.TabIndex = 38;
            this.uiFlowLayoutPanel2.Text = "uiFlowLayoutPanel2";
            this.uiFlowLayoutPanel2.TextAlignment = ContentAlignment.MiddleCenter;

            this.uiButton23.BackColor = Color.White;
            this.uiButton23.Cursor = Cursors.Hand;
            this.uiButton23.FillColor = Color.FromArgb(255, 206, 0);
            this.uiButton23.FillColor2 = Color.FromArgb(255, 190, 0);
            this.uiButton23.FillColorGradient = true;
            this.uiButton23.FillHoverColor = Color.FromArgb(227, 175, 83);
            this.uiButton23.FillPressColor = Color.FromArgb(176, 124, 32);
            this.uiButton23.FillSelectedColor = Color.FromArgb(176, 124, 32);
            this.uiButton23.Font = new Font("微软雅黑", 14.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.uiButton23.ForeColor = Color.Black;
            this.uiButton23.ForeHoverColor = Color.Black;
            this.uiButton23.ForePressColor = Color.Black;
            this.uiButton23.Location = new Point(20, 617);
            this.uiButton23.MinimumSize = new Size(1, 1);
            this.uiButton23.Name = "uiButton23";
            this.uiButton23.RectColor = Color.FromArgb(232, 169, 0);
            this.uiButton23.RectHoverColor = Color.FromArgb(227, 175, 83);
            this.uiButton23.RectPressColor = Color.FromArgb(176, 124, 32);
            this.uiButton23.RectSelectedColor = Color.FromArgb(176, 124, 32);
            this.uiButton23.RectSize = 2;
            this.uiButton23.Size = new Size(360, 63);
            this.uiButton23.Style = UIStyle.Custom;
            this.uiButton23.StyleCustomMode = true;
            this.uiButton23.TabIndex = 42;
            this.uiButton23.Tag = "48";
            this.uiButton23.Text = "确认";
            this.uiButton23.TipsFont = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.uiButton23.Click += new EventHandler(this.uiButton23_Click);

            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.Black;
            this.Controls.Add(this.uiButton23);
            this.Controls.Add(this.uiFlowLayoutPanel2);
            this.Controls.Add(this.uiSymbolLabel2);
            this.Controls.Add(this.uiLabel3);
            this.FillColor = Color.White;
            this.FillColor2 = Color.FromArgb(253, 249, 241);
            this.MaximumSize = new Size(400, 708);
            this.MinimumSize = new Size(400, 708);
            this.Name = "UIAddFoods";
            this.Radius = 9;
            this.RadiusSides = UICornerRadiusSides.LeftTop | UICornerRadiusSides.RightBottom | UICornerRadiusSides.LeftBottom;
            this.RectColor = Color.FromArgb(224, 224, 224);
            this.Size = new Size(400, 708);
            this.Style = UIStyle.Custom;
            this.StyleCustomMode = true;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
