/*
 * Demonstrates a multi-select button group. Two buttons each clear it and refill it with the same
 * six items, one with AutoWidth on and the other with a fixed 130x40 item size. An up-down control
 * sets MaxSelected, a warning tip appears when the selection limit is exceeded, and the list box
 * is rebuilt from SelectedButtons after every selection change.
 */
using Sunny.UI;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace FendaRo.App
{
    public class FButtons : UIForm
    {
        private IContainer components = null;

        private UIMultiButtons uiMultiButtons1;

        private UIButton uiButton1;

        private UIButton uiButton2;

        private UIIntegerUpDown uiIntegerUpDown1;

        private UILabel uiLabel1;

        private UIListBox uiListBox1;

        private UILabel uiLabel2;

        public FButtons()
        {
            InitializeComponent();
        }

        private void uiButton1_Click(object sender, EventArgs e)
        {
            // Clearing first keeps repeated clicks from stacking duplicate copies of the six
            // items.
            uiMultiButtons1.Clear();
            uiMultiButtons1.AutoWidth = true;
            uiMultiButtons1.Add("未按要求制作", 1L, false, "");
            uiMultiButtons1.Add("不新鲜", 2L, false, "");
            uiMultiButtons1.Add("发现异物", 3L, false, "");
            uiMultiButtons1.Add("上菜慢", 4L, false, "");
            uiMultiButtons1.Add("错点", 5L, false, "");
            uiMultiButtons1.Add("其他", 6L, false, "");
        }

        private void uiIntegerUpDown1_ValueChanged(object sender, int value)
        {
            // The up-down is bounded to 1..200 in InitializeComponent, so this path never sets
            // MaxSelected below 1.
            uiMultiButtons1.MaxSelected = value;
        }

        private void uiButton2_Click(object sender, EventArgs e)
        {
            uiMultiButtons1.Clear();
            uiMultiButtons1.AutoWidth = false;
            // This replaces the 108x40 item size set in InitializeComponent.
            uiMultiButtons1.ItemSize = new Size(130, 40);
            uiMultiButtons1.Add("未按要求制作", 1L, false, "");
            uiMultiButtons1.Add("不新鲜", 2L, false, "");
            uiMultiButtons1.Add("发现异物", 3L, false, "");
            uiMultiButtons1.Add("上菜慢", 4L, false, "");
            uiMultiButtons1.Add("错点", 5L, false, "");
            uiMultiButtons1.Add("其他", 6L, false, "");
        }

        private void uiMultiButtons1_OnOverSelectedCount(object sender, EventArgs e)
        {
            // MaxSelected is read when the tip is shown, so the message reports the limit
            // currently chosen in the up-down.
            UIMessageTip.ShowWarning("可选中数量已经超过" + uiMultiButtons1.MaxSelected + "个，请重新选择。", 1000, false, null, false);
        }

        private void uiMultiButtons1_SelectedChanged(object sender, EventArgs e)
        {
            // The list is emptied before the current selection is added, so it shows only the
            // current selection instead of piling up earlier entries.
            uiListBox1.Items.Clear();
            ListBox.ObjectCollection items = uiListBox1.Items;
            object[] selectedButtons = uiMultiButtons1.SelectedButtons;
            items.AddRange(selectedButtons);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Both MaxSelected and the up-down's Value start at 1, so the limit and the displayed
        /// number agree before any ValueChanged event fires.
        /// </summary>
        private void InitializeComponent()
        {
            uiButton1 = new UIButton();
            uiButton2 = new UIButton();
            uiIntegerUpDown1 = new UIIntegerUpDown();
            uiLabel1 = new UILabel();
            uiListBox1 = new UIListBox();
            uiLabel2 = new UILabel();
            uiMultiButtons1 = new UIMultiButtons();
            SuspendLayout();
            uiButton1.Cursor = Cursors.Hand;
            uiButton1.FillColor = Color.FromArgb(220, 155, 40);
            uiButton1.FillColor2 = Color.FromArgb(220, 155, 40);
            uiButton1.FillHoverColor = Color.FromArgb(227, 175, 83);
            uiButton1.FillPressColor = Color.FromArgb(176, 124, 32);
            uiButton1.FillSelectedColor = Color.FromArgb(176, 124, 32);
            uiButton1.Font = new Font("宋体", 12f, FontStyle.Regular, GraphicsUnit.Point, 134);
            uiButton1.Location = new Point(85, 492);
            uiButton1.MinimumSize = new Size(1, 1);
            uiButton1.Name = "uiButton1";
            uiButton1.RectColor = Color.FromArgb(220, 155, 40);
            uiButton1.RectHoverColor = Color.FromArgb(227, 175, 83);
            uiButton1.RectPressColor = Color.FromArgb(176, 124, 32);
            uiButton1.RectSelectedColor = Color.FromArgb(176, 124, 32);
            uiButton1.Size = new Size(100, 35);
            uiButton1.Style = UIStyle.Orange;
            uiButton1.TabIndex = 1;
            uiButton1.Text = "自动宽度";
            uiButton1.TipsFont = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            uiButton1.Click += new EventHandler(uiButton1_Click);
            uiButton2.Cursor = Cursors.Hand;
            uiButton2.FillColor = Color.FromArgb(220, 155, 40);
            uiButton2.FillColor2 = Color.FromArgb(220, 155, 40);
            uiButton2.FillHoverColor = Color.FromArgb(227, 175, 83);
            uiButton2.FillPressColor = Color.FromArgb(176, 124, 32);
            uiButton2.FillSelectedColor = Color.FromArgb(176, 124, 32);
            uiButton2.Font = new Font("宋体", 12f, FontStyle.Regular, GraphicsUnit.Point, 134);
            uiButton2.Location = new Point(208, 492);
            uiButton2.MinimumSize = new Size(1, 1);
            uiButton2.Name = "uiButton2";
            uiButton2.RectColor = Color.FromArgb(220, 155, 40);
            uiButton2.RectHoverColor = Color.FromArgb(227, 175, 83);
            uiButton2.RectPressColor = Color.FromArgb(176, 124, 32);
            uiButton2.RectSelectedColor = Color.FromArgb(176, 124, 32);
            uiButton2.Size = new Size(100, 35);
            uiButton2.Style = UIStyle.Orange;
            uiButton2.TabIndex = 2;
            uiButton2.Text = "固定宽度";
            uiButton2.TipsFont = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            uiButton2.Click += new EventHandler(uiButton2_Click);
            uiIntegerUpDown1.FillColor = Color.FromArgb(253, 249, 241);
            uiIntegerUpDown1.FillColor2 = Color.FromArgb(253, 249, 241);
            uiIntegerUpDown1.Font = new Font("宋体", 12f, FontStyle.Regular, GraphicsUnit.Point, 134);
            uiIntegerUpDown1.Location = new Point(429, 495);
            uiIntegerUpDown1.Margin = new Padding(4, 5, 4, 5);
            uiIntegerUpDown1.Maximum = 200;
            uiIntegerUpDown1.Minimum = 1;
            uiIntegerUpDown1.MinimumSize = new Size(100, 0);
            uiIntegerUpDown1.Name = "uiIntegerUpDown1";
            uiIntegerUpDown1.RectColor = Color.FromArgb(220, 155, 40);
            uiIntegerUpDown1.ShowText = false;
            uiIntegerUpDown1.Size = new Size(116, 29);
            uiIntegerUpDown1.Style = UIStyle.Orange;
            uiIntegerUpDown1.TabIndex = 3;
            uiIntegerUpDown1.Text = "uiIntegerUpDown1";
            uiIntegerUpDown1.TextAlignment = ContentAlignment.MiddleCenter;
            uiIntegerUpDown1.Value = 1;
            uiIntegerUpDown1.ValueChanged += new UIIntegerUpDown.OnValueChanged(uiIntegerUpDown1_ValueChanged);
            uiLabel1.Font = new Font("宋体", 12f, FontStyle.Regular, GraphicsUnit.Point, 134);
            uiLabel1.Location = new Point(348, 498);
            uiLabel1.Name = "uiLabel1";
            uiLabel1.Size = new Size(74, 23);
            uiLabel1.Style = UIStyle.Orange;
            uiLabel1.TabIndex = 4;
            uiLabel1.Text = "最大个数";
            uiLabel1.TextAlign = ContentAlignment.MiddleLeft;
            uiListBox1.FillColor = Color.White;
            uiListBox1.FillColor2 = Color.FromArgb(253, 249, 241);
            uiListBox1.Font = new Font("宋体", 12f, FontStyle.Regular, GraphicsUnit.Point, 134);
            uiListBox1.HoverColor = Color.FromArgb(248, 235, 212);
            uiListBox1.ItemSelectBackColor = Color.FromArgb(220, 155, 40);
            uiListBox1.ItemSelectForeColor = Color.FromArgb(253, 249, 241);
            uiListBox1.Location = new Point(752, 84);
            uiListBox1.Margin = new Padding(4, 5, 4, 5);
            uiListBox1.MinimumSize = new Size(1, 1);
            uiListBox1.Name = "uiListBox1";
            uiListBox1.Padding = new Padding(2);
            uiListBox1.RectColor = Color.FromArgb(220, 155, 40);
            uiListBox1.ScrollBarBackColor = Color.FromArgb(253, 249, 241);
            uiListBox1.ScrollBarColor = Color.FromArgb(220, 155, 40);
            uiListBox1.ShowText = false;
            uiListBox1.Size = new Size(270, 382);
            uiListBox1.Style = UIStyle.Orange;
            uiListBox1.TabIndex = 5;
            uiListBox1.Text = "uiListBox1";
            uiLabel2.Font = new Font("宋体", 12f, FontStyle.Regular, GraphicsUnit.Point, 134);
            uiLabel2.Location = new Point(749, 56);
            uiLabel2.Name = "uiLabel2";
            uiLabel2.Size = new Size(74, 23);
            uiLabel2.Style = UIStyle.Orange;
            uiLabel2.TabIndex = 6;
            uiLabel2.Text = "选择结果";
            uiLabel2.TextAlign = ContentAlignment.MiddleLeft;
            uiMultiButtons1.AutoWidth = false;
            uiMultiButtons1.BackColor = Color.White;
            uiMultiButtons1.FillColor = Color.White;
            uiMultiButtons1.FillColorXp = Color.White;
            uiMultiButtons1.Font = new Font("宋体", 12f, FontStyle.Regular, GraphicsUnit.Point, 134);
            uiMultiButtons1.ItemSize = new Size(108, 40);
            uiMultiButtons1.Location = new Point(85, 84);
            uiMultiButtons1.MaxSelected = 1;
            uiMultiButtons1.MinimumSize = new Size(1, 1);
            uiMultiButtons1.Name = "uiMultiButtons1";
            uiMultiButtons1.RadiusSides = UICornerRadiusSides.None;
            uiMultiButtons1.RectColor = Color.White;
            uiMultiButtons1.RectSides = ToolStripStatusLabelBorderSides.None;
            uiMultiButtons1.SelectedBtn = null;
            uiMultiButtons1.Size = new Size(562, 382);
            uiMultiButtons1.Style = UIStyle.Custom;
            uiMultiButtons1.StyleCustomMode = true;
            uiMultiButtons1.TabIndex = 0;
            uiMultiButtons1.Text = "uiMultiButtons1";
            uiMultiButtons1.TextAlignment = ContentAlignment.MiddleCenter;
            uiMultiButtons1.SelectedChanged += new EventHandler(uiMultiButtons1_SelectedChanged);
            uiMultiButtons1.OnOverSelectedCount += new EventHandler(uiMultiButtons1_OnOverSelectedCount);
            AutoScaleMode = AutoScaleMode.None;
            ClientSize = new Size(1065, 712);
            ControlBoxFillHoverColor = Color.FromArgb(227, 175, 83);
            Controls.Add(uiLabel2);
            Controls.Add(uiListBox1);
            Controls.Add(uiLabel1);
            Controls.Add(uiIntegerUpDown1);
            Controls.Add(uiButton2);
            Controls.Add(uiButton1);
            Controls.Add(uiMultiButtons1);
            Name = "FButtons";
            RectColor = Color.FromArgb(220, 155, 40);
            Style = UIStyle.Orange;
            Text = "FButtons";
            TitleColor = Color.FromArgb(220, 155, 40);
            ZoomScaleRect = new Rectangle(15, 15, 800, 450);
            ResumeLayout(false);
        }
    }
}
