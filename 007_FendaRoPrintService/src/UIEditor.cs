/*
 * Edits one print-layout MenuItem row: a title with its alignment, a character count, and a data
 * field picked from a drop-down whose value is copied into a hidden text box. Init fills the
 * drop-down and sets default alignments. SetItem loads an item into the controls and keeps that
 * instance, and GetItem writes the controls back into it, or into a new one if none was set. The
 * drop-down is disabled while code fills or sets it, so its change handler does not overwrite the
 * hidden field then.
 */
using FendaRo.Library;
using FendaRo.Model;
using Sunny.UI;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;

namespace FendaRo.PrintService
{
    public partial class UIEditor : UIPanel
    {
        public VerticalAlignment VerAlign { get; set; }
        /// <summary>
        /// 打印的列
        /// </summary>
        public int Column { get; set; }

        public void Init(int billtypeId)
        {
            dataAlign.SelectedIndex = 1;
            edtAlign.SelectedIndex = 0;
            MenuObject mo = new MenuObject();
            cbmPrintField.Items.Clear();
            List<ComboxListDto> dyltems = new List<ComboxListDto>();
            // The blank first entry lets a row have no data field; it is selected below.
            dyltems.Add(new ComboxListDto { name = "", value = "" });
            var dytl = ModelHelper.GetCustomAttribute<MenuObject>(mo);
            dyltems.AddRange(dytl);
            cbmPrintField.Enabled = false;
            cbmPrintField.DataSource = dyltems;
            cbmPrintField.DisplayMember = "name";
            cbmPrintField.ValueMember = "value";
            if (dyltems.Count > 0) this.cbmPrintField.SelectedValue = "";
            cbmPrintField.Enabled = true;
        }
        /// <summary>
        /// With center, both title and data are required; otherwise either is enough. For example,
        /// center false, empty title and data "Qty" pass with no warning.
        /// </summary>
        public bool Check(bool center)
        {
            bool succ;
            if (center) succ = edtText.Text.IsValid() && edtDataPropertyName.Text.IsValid();
            else succ = edtText.Text.IsValid() || edtDataPropertyName.Text.IsValid();
            if (!succ)
            {
                if (edtText.Text.IsNullOrEmpty()) UIMessageTip.ShowWarning(edtText, "文本不能为空", 1000, false);
                if (center && edtDataPropertyName.Text.IsNullOrEmpty()) UIMessageTip.ShowWarning(edtDataPropertyName, "数据不能为空", 1000, false);
            }
            return succ;
        }

        /// <summary>
        /// GetItem changes this same instance, so the object passed to SetItem is updated in place.
        /// </summary>
        private MenuItem item;

        public void SetItem(MenuItem value)
        {
            if (value == null) return;
            item = value;
            edtText.Text = value.Text;
            // The enum value is used directly as the list index.
            edtAlign.SelectedIndex = (int)item.TextAlign;
            edtDataPropertyName.Text = value.DataPropertyName;
            edtWeight.IntValue = value.Weight;
            edtText.Text = value.Text;
            dataAlign.SelectedIndex = -1;
            dataAlign.SelectedIndex = (int)item.DataAlign;

            cbmPrintField.Enabled = false;
            cbmPrintField.SelectedValue = value.DataPropertyName;
            cbmPrintField.Enabled = true;
        }

        public MenuItem GetItem()
        {
            if (edtAlign.SelectedIndex < 0) edtAlign.SelectedIndex = 0;
            // A negative index would cast to an invalid alignment, so the first entry is used.
            if (dataAlign.SelectedIndex < 0) dataAlign.SelectedIndex = 0;
            if (item == null) item = new MenuItem();
            item.Text = edtText.Text;
            item.TextAlign = (eTextAlignMode)edtAlign.SelectedIndex;
            item.DataPropertyName = edtDataPropertyName.Text;
            item.Weight = edtWeight.IntValue;
            item.DataAlign = (eTextAlignMode)dataAlign.SelectedIndex;
            // If the row is not vertically centred, a middle or right title with a data field
            // forces the data to the same alignment. For example, TextAlign Right with data "Qty"
            // gives DataAlign Right, whatever dataAlign shows.
            if (this.VerAlign != VerticalAlignment.Center && item.Text.IsValid())
            {
                if (item.TextAlign == eTextAlignMode.Middle)
                {
                    if (item.DataPropertyName.IsValid())
                        item.DataAlign = eTextAlignMode.Middle;
                }
                if (item.TextAlign == eTextAlignMode.Right)
                {
                    if (item.DataPropertyName.IsValid())
                        item.DataAlign = eTextAlignMode.Right;
                }
            }
            return item;
        }

        /// <summary>
        /// Reads and writes edtWeight, which the designer limits to integers from 1 to 100.
        /// </summary>
        [DefaultValue(8)]
        public int Weight
        {
            get => edtWeight.IntValue;
            set => edtWeight.IntValue = value;
        }

        public UIEditor()
        {
            InitializeComponent();
            ShowText = false;
        }

        private void cbmPrintField_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbmPrintField.Enabled)
                this.edtDataPropertyName.Text = cbmPrintField.SelectedValue.ToString();
        }
    }
}
