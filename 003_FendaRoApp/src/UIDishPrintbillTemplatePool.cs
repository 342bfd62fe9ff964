/*
 * Shows one print-bill template as a 410 by 45 row with a check box and three text columns. It
 * keeps the check box in step with the template's selectedFlag and lets a parent list treat rows
 * as single-select. Clicking the row highlights it, clears the highlight on sibling rows of the
 * same type and raises TableClick. Ticking the box writes the value back to Info and raises
 * CheckBoxChecked. Info must be set before the row paints any text or reports a tick.
 */
using FendaRo.Library;
using FendaRo.Model;
using Sunny.UI;
using SunnyUI.Common;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using static FendaRo.Library.GlobalEnumVars;

namespace FendaRo.App
{
    public class UIDishPrintbillTemplatePool : UIUserControl
    {
        UICheckBox selectedFlag;
        private IContainer components = null;
        public UIDishPrintbillTemplatePool()
        {
            InitializeComponent();

        }

        /// <summary>
        /// Setting this property directly neither updates the check box nor repaints; only the
        /// second constructor copies selectedFlag into the box.
        /// </summary>
        public weldetoprintbilltemplate Info { get; set; }
       
        public UIDishPrintbillTemplatePool(weldetoprintbilltemplate info)
        {
            InitializeComponent();
            this.Info = info;
            // Info is assigned first so the CheckedChanged this may fire finds Info and copies the
            // same value back; no handler can be attached yet, so CheckBoxChecked raises nothing
            // here.
            this.selectedFlag.Checked = info.selectedFlag;
        }
        /// <summary>
        /// Builds a rounded 58 by 25 button using text as both name and caption; Parent = this adds
        /// it to this row's controls at its default location, and no click handler is attached
        /// here.
        /// </summary>
        public UIButton CreateButton(string text)
        {
            var btn = new UIButton
            {
                BackColor = System.Drawing.Color.White,
                Cursor = System.Windows.Forms.Cursors.Hand,
                FillColor = System.Drawing.Color.White,
                FillColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(155)))), ((int)(((byte)(40))))),
                FillHoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(175)))), ((int)(((byte)(83))))),
                FillPressColor = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(124)))), ((int)(((byte)(32))))),
                FillSelectedColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(248)))), ((int)(((byte)(229))))),
                Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134))),
                ForeColor = System.Drawing.Color.Black,
                ForeHoverColor = System.Drawing.Color.Black,
                ForePressColor = System.Drawing.Color.Black,
                ForeSelectedColor = System.Drawing.Color.Black,
                MinimumSize = new System.Drawing.Size(1, 1),
                Name = text,
                Radius = 9,
                RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224))))),
                RectHoverColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(175)))), ((int)(((byte)(83))))),
                RectPressColor = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(124)))), ((int)(((byte)(32))))),
                RectSelectedColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(189)))), ((int)(((byte)(0))))),
                Size = new System.Drawing.Size(58, 25),
                Style = UIStyle.Custom,
                StyleCustomMode = true,
                Text = text,
                Parent = this,
            };
            return btn;
        }
        private void UIFDishPinterSetupItem_Paint(object sender, PaintEventArgs e)
        {

            // The highlight is filled first so the text drawn below sits on top of it; without
            // Info only the highlight appears.
            if (Selected) GraphicsEx.FillRectangle(e.Graphics, SelectedColor, 0, 0, Width, Height);

            if (Info == null) return;
            using (Font font = new Font("微软雅黑", 10.5F))
            {
                // Text starts at x 50, just right of the check box, which spans x 3 to 44.
                GraphicsEx.DrawString(e.Graphics, Info.name, font, Color.Black, new Rectangle(50, 0, Width, Height), ContentAlignment.MiddleLeft);
                // Bill type and food print type are stored as values and drawn as the text
                // EnumHelper returns for them in the PrintbillType and foodPrintType enums.
                GraphicsEx.DrawString(e.Graphics, EnumHelper.GetEnumByValue<GlobalEnumVars.PrintbillType>(Info.billtypeId), font, Color.Black, new Rectangle(170, 0, 118, Height), ContentAlignment.MiddleLeft);
                GraphicsEx.DrawString(e.Graphics,EnumHelper.GetEnumByValue<GlobalEnumVars.foodPrintType>(Info.foodPrintType), font, Color.Black, new Rectangle(260, 0, 119, Height), ContentAlignment.MiddleCenter);

            }
        }

        public event EventHandler CheckBoxChecked;
        /// <summary>
        /// Ticks made while Info is null are neither stored nor reported; the event sender is the
        /// Info template, not this control.
        /// </summary>
        private void uiCheckBox1_CheckedChanged(object sender, EventArgs e)
        {
            if (Info != null)
            {
                Info.selectedFlag = selectedFlag.Checked;
                CheckBoxChecked?.Invoke(this.Info, e);
            }
        }

        /// <summary>
        /// Setting this goes through the check box, so a change runs its CheckedChanged handler,
        /// updating Info and raising CheckBoxChecked.
        /// </summary>
        public bool Checked
        {
            get => selectedFlag.Checked;
            set => selectedFlag.Checked = value;
        }
        bool selected = false;
        /// <summary>
        /// Each change invalidates the control so the paint handler redraws with or without the
        /// highlight.
        /// </summary>
        public bool Selected
        {
            get => selected;
            set
            {
                selected = value;
                Invalidate();
            }
        }
        Color selectedColor = Color.FromArgb(221, 221, 221);
        public Color SelectedColor
        {
            get => selectedColor;
            set
            {
                selectedColor = value;
                Invalidate();
            }
        }

        public event EventHandler ModifyItemClick;
        private void btn_Click(object sender, EventArgs e)
        {
            // Like CheckBoxChecked, passes Info rather than this control as sender.
            ModifyItemClick?.Invoke(this.Info, e);
        }

        public event EventHandler TableClick;

        /// <summary>
        /// Only clicks on the row surface arrive here, not clicks on the check box. Clearing
        /// Selected on every other row of this type that the parent returns leaves at most one of
        /// them highlighted, and TableClick then gets the control itself as sender.
        /// </summary>
        private void UIDishSchemeDetailItem_Click(object sender, EventArgs e)
        {
            Selected = true;
            foreach (var item in this.Parent.GetControls<UIDishPrintbillTemplatePool>(false))
            {
                if (item.Equals(this)) continue;
                item.Selected = false;
            }
            TableClick?.Invoke(this, e);
        }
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
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.selectedFlag = new Sunny.UI.UICheckBox();
            this.SuspendLayout();
            // 
            // selectedFlag
            // 
            this.selectedFlag.BackColor = System.Drawing.Color.Transparent;
            this.selectedFlag.CheckBoxColor = System.Drawing.Color.DarkGray;
            this.selectedFlag.Cursor = System.Windows.Forms.Cursors.Hand;
            this.selectedFlag.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.selectedFlag.Location = new System.Drawing.Point(3, 8);
            this.selectedFlag.MinimumSize = new System.Drawing.Size(1, 1);
            this.selectedFlag.Name = "selectedFlag";
            this.selectedFlag.Size = new System.Drawing.Size(41, 29);
            this.selectedFlag.Style = Sunny.UI.UIStyle.Custom;
            this.selectedFlag.StyleCustomMode = true;
            this.selectedFlag.TabIndex = 0;
            this.selectedFlag.CheckedChanged += new System.EventHandler(this.uiCheckBox1_CheckedChanged);
            // 
            // UIDishPrintbillTemplatePool
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.selectedFlag);
            this.FillColor = System.Drawing.Color.White;
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "UIDishPrintbillTemplatePool";
            this.RadiusSides = Sunny.UI.UICornerRadiusSides.None;
            this.RectColor = System.Drawing.Color.Silver;
            this.RectSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Bottom;
            this.Size = new System.Drawing.Size(410, 45);
            this.Style = Sunny.UI.UIStyle.Custom;
            this.StyleCustomMode = true;
            this.Click += new System.EventHandler(this.UIDishSchemeDetailItem_Click);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.UIFDishPinterSetupItem_Paint);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
