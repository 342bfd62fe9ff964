using FendaRo.Library;
using FendaRo.Model;
using Sunny.UI;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace FendaRo.App
{
    /// <summary>
    /// Drop-down of the ordering page for one dish line. type 1 (打折): a percentage from the
    /// preset keys or typed (1-100, within the role's discount limit); type 3 (改价): a new unit
    /// price. OK raises ValueChanged with a DicountInfo(type, value, text) that
    /// weldetofoodorderingServices.UpdateDiscount applies.
    /// </summary>
    public class UIDiscounts : UIDropDownItem
    {
        public UILabel lbl_caption;
        private readonly UITextBox txtValue;
        private readonly int mType;
        private readonly weldetofoodordering ordering;

        public UIDiscounts(weldetofoodordering ordering, int type)
        {
            this.ordering = ordering;
            mType = type;
            Size = new Size(360, 250);
            FillColor = Color.White;
            Font = new Font("微软雅黑", 12F);

            lbl_caption = new UILabel { Location = new Point(10, 8), Size = new Size(340, 28), Font = new Font("微软雅黑", 12F, FontStyle.Bold) };
            var lblHint = new UILabel { Location = new Point(10, 40), Size = new Size(340, 24) };
            txtValue = new UITextBox { Location = new Point(10, 68), Size = new Size(250, 34), Type = UITextBox.UIEditType.Double };
            var btnOk = new UIButton { Text = "确定", Location = new Point(270, 68), Size = new Size(80, 34) };
            btnOk.Click += (s, e) => DoOK();
            txtValue.KeyDown += (s, e) => { if (e.KeyCode == Keys.Enter) DoOK(); };
            Controls.AddRange(new Control[] { lbl_caption, lblHint, txtValue, btnOk });

            if (mType == (int)GlobalEnumVars.DiscountMode.ChangPrice)
            {
                lblHint.Text = "原价：" + ordering.price.ToString("0.##") + "，请输入新单价";
                txtValue.Text = ordering.realPrice.ToString("0.##");
            }
            else
            {
                lblHint.Text = "折扣（%），如 88 表示八八折";
                int x = 10, y = 112;
                foreach (var rate in new[] { 95, 90, 88, 85, 80, 75, 70, 60 })
                {
                    var btn = new UIButton { Text = (rate / 10m).ToString("0.#") + "折", Tag = rate, Location = new Point(x, y), Size = new Size(80, 40) };
                    btn.Click += (s, e) => { txtValue.Text = ((UIButton)s).Tag.ToString(); DoOK(); };
                    Controls.Add(btn);
                    x += 86;
                    if (x > 300) { x = 10; y += 46; }
                }
            }
        }

        private void DoOK()
        {
            decimal value = CommFunc.ConvertToDecimal(txtValue.Text);
            string desc;
            if (mType == (int)GlobalEnumVars.DiscountMode.ChangPrice)
            {
                if (value < 0) { UIMessageTip.ShowWarning(this, "价格不能为负数"); return; }
                desc = "改价" + value.ToString("0.##");
            }
            else
            {
                if (value <= 0 || value > 100) { UIMessageTip.ShowWarning(this, "折扣应在1到100之间"); return; }
                if (!ProcessUtil.GetUserRole(12, value)) return;
                desc = "打折" + value.ToString("0.##") + "%";
            }
            DoValueChanged(this, new DicountInfo(mType, value, desc));
            Close();
        }
    }
}
