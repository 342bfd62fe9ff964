/*
 * Edits one printed line of a bill template, which is either a data line split across up to six
 * column editors, a blank line, or a separator line. The constructor puts editors e0 to e5 into
 * Items under keys 0 to 5. SetLine then loads an existing MenuLine into the controls, and GetLine
 * writes the control values back into it. The font size and column count together set TotalCount,
 * the number of characters available on the line. CheckData requires the weights of the enabled
 * editors to add up to exactly that number. Centered alignment hides the line-type radio buttons
 * and shows the single-line checkbox instead.
 */
using FendaRo.Library;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;

namespace FendaRo.PrintService
{
    public partial class frmBillTemplateEdit : Sunny.UI.UIEditForm
    {
        public frmBillTemplateEdit(PageSize pageSize, VerticalAlignment align,int _billtypeId)
        {
            InitializeComponent();
            Items.TryAdd(0, e0);
            Items.TryAdd(1, e1);
            Items.TryAdd(2, e2);
            Items.TryAdd(3, e3);
            Items.TryAdd(4, e4);
            Items.TryAdd(5, e5);
            billtypeId = _billtypeId;
            PageSize = pageSize;
            VerAlign = align;
            cbSingle.Visible = align == VerticalAlignment.Center;
            rbData.Checked = true;

            rbData.Visible = rbBlank.Visible = rbLine.Visible = align != VerticalAlignment.Center;

            foreach (var o in Items.Values)
            {
                o.Init(billtypeId);
                o.VerAlign = align;
            }
            // These assignments come after Items is filled, because the cbColumn change handler
            // they can trigger reads Items[0] to Items[5].
            edtFontSize.SelectedIndex = 0;
            cbColumn.SelectedIndex = 0;
        }

        public PageSize PageSize;
        private readonly VerticalAlignment VerAlign;
        public bool MultiLine
        {
            get { return cbSingle.Checked; }
            set { cbSingle.Checked = value; }
        }
        private MenuLine line;
        public int billtypeId = 1;
        public ConcurrentDictionary<int, UIEditor> Items = new ConcurrentDictionary<int, UIEditor>();
        /// <summary>
        /// Blank and separator lines skip validation entirely. With a single column, e0's weight is
        /// forced to TotalCount, so the sum always matches.
        /// </summary>
        protected override bool CheckData()
        {

            if (!rbData.Checked)
            {
                return true;
            }
            if (CommFunc.ConvertToInt32(cbColumn.Text) == 1) 
            {
                e0.Weight = TotalCount; 
            }

            int sum = 0;
            foreach (var item in Items.Values.Where(x => x.Enabled))
            {
                sum += item.Weight;
                if (!item.Check(rbBlank.Checked))           
                    return false;
            }

            if (sum != TotalCount)
            {
                ShowWarningTip("字符个数与可用字符个数不等，请检查。", 1000, true);
                return false;
            }
            return base.CheckData();
        }

        /// <summary>
        /// A null value is ignored. The font size and column count are stored one-based and mapped
        /// to zero-based combo indexes. Checking rbData first leaves the line as a data line when
        /// neither flag is set. Keeping the reference means GetLine later updates this same object.
        /// </summary>
        public void SetLine(MenuLine value)
        {
            if (value == null) return;
            line = value;

            edtFontSize.SelectedIndex = line.FontSize - 1;
            cbColumn.SelectedIndex = line.Items.Count - 1;
            if(value.VerAlign!=VerticalAlignment.Center)
            {
                rbData.Checked = true;

                if (line.IsLine) rbLine.Checked = true;
                if (line.IsBlank) rbBlank.Checked = true;
            }

            for (int i = 0; i < line.Items.Count; i++)
            {
                Items[i].SetItem(line.Items[i]);
            }
        }

        /// <summary>
        /// For a blank or separator line, only the flags and alignment are updated, and the earlier
        /// FontSize and Items are kept. A data line rebuilds Items from editors 0 through the
        /// selected index, so index 2 gives three items.
        /// </summary>
        public MenuLine GetLine()
        {
            if (line == null) line = new MenuLine();
            line.VerAlign = VerAlign;
            line.IsLine = rbLine.Checked;
            line.IsBlank = rbBlank.Checked;
            if (rbLine.Checked)
            {
                line.IsLine = true;
                return line;
            }
            else if (rbBlank.Checked)
            {
                line.IsBlank = true;
                return line;
            }
            else
            {
                line.FontSize = edtFontSize.SelectedIndex + 1;
                line.Items.Clear();

                for (int i = 0; i < 6; i++)
                {
                    if (cbColumn.SelectedIndex >= i)
                        line.Items.Add(Items[i].GetItem());
                }

                return line;
            }

        }

        /// <summary>
        /// An editor is enabled only on a data line and only up to the chosen column count. The
        /// label is refreshed because TotalCount depends on the column count.
        /// </summary>
        private void cbColumn_SelectedIndexChanged(object sender, EventArgs e)
        {
            for (int i = 0; i < 6; i++)
            {
                Items[i].Enabled = rbData.Checked && cbColumn.SelectedIndex >= i;
            }

            lblCount.Text = "可用字符个数为：" + (TotalCount).ToString();
        }

        private void edtFontSize_SelectedIndexChanged(object sender, EventArgs e)
        {
            lblCount.Text = "可用字符个数为：" + (TotalCount).ToString();
        }

        /// <summary>
        /// 总共可以使用的字符个数
        /// </summary>
        private int TotalCount
        {
            get
            {
                // One character is subtracted for each column beyond the first. For example, if
                // CharCount returns 32 and three columns are chosen (index 2), this gives 30.
                return PageSizeHelper.CharCount(PageSize, CommFunc.ConvertToInt32(edtFontSize.Text)) - cbColumn.SelectedIndex;
            }
        }

        /// <summary>
        /// Each radio button reruns the column handler, so the editors are enabled or disabled to
        /// match the new line type.
        /// </summary>
        private void rbData_ValueChanged(object sender, bool value)
        {
            cbColumn_SelectedIndexChanged(null, null);
        }

        private void rbBlank_ValueChanged(object sender, bool value)
        {
            cbColumn_SelectedIndexChanged(null, null);
        }

        private void rbLine_ValueChanged(object sender, bool value)
        {
            cbColumn_SelectedIndexChanged(null, null);
        }
    }
}
