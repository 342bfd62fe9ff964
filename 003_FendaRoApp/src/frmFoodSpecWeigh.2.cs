/*
 * Collects a dish quantity for an order line, checks it and hands it back through mScaleQty with
 * DialogResult.OK. On load it fills the labels from the ordering record. When the spec is weighed
 * (weighType 1) and a scale type is set, it subscribes to the owner main window's setWeighQty so
 * readings reach A_SetWeighQty, and it unsubscribes when closed. Every text change is filtered to
 * a numeric string and recomputes the amount. The keypad OK button, the Enter key and an INI
 * switch on load all confirm through numPad_OKButtonClick.
 */
using FendaRo.Library;
using FendaRo.Model;
using Sunny.UI;
using SqlSugar;
using SqlSugar.Extensions;
using System;
using System.Windows.Forms;
using System.Media;

namespace FendaRo.App {
    public partial class frmFoodSpecWeigh : UIForm {
        public delegate void SetWeighQty(string data);
        public SetWeighQty setWeighQty;

        private weldetofoodordering ordering = null;
        private weldetofoodspec foodspec = null;
        /// <summary>
        /// Written only after numPad_OKButtonClick accepts the input, so callers should read it
        /// only when the dialog returns OK.
        /// </summary>
        public decimal mScaleQty = 0;// 计量的菜品数量

        public frmFoodSpecWeigh(weldetofoodordering _ordering, weldetofoodspec _foodspec) {
            ordering = _ordering;
            foodspec = _foodspec;

            InitializeComponent();

            // This must come after InitializeComponent, which creates lblScaleQty; KeyPreview lets
            // the form's KeyPress see Enter before the focused control does.
            lblScaleQty.TextBox.GotFocus += new EventHandler(txtQuantity_GotFocus);
            KeyPreview = true;
        }

        private void txtQuantity_GotFocus(object sender, EventArgs e) {
            // Binds the keypad to the quantity box as a Double edit with 3 decimals.
            numPad.SetTextBox((UIEdit)sender, UITextBox.UIEditType.Double, 3);
        }

        private void frmTableOpen_Load(object sender, EventArgs e) {
            try {
                if (null == foodspec) {
                    ShowInfoTip("foodspec is null");
                }
                // "0.###" drops trailing zeros, so 1.500 shows as "1.5" and 2 shows as "2".
                lblScaleQty.Text = ordering.quantity.ToString("0.###");

                if (null != foodspec && foodspec.weighType.ObjToInt() == 1) {
                    if (AppConstVars.mConvert == 2 && AppConstVars.mScaleType > 0) {
                        // The quantity box shrinks to make room for the kilogram panel: 359 - 125
                        // - 2 = 232 wide, and the panel starts at 170 + 232 + 1 = 403.
                        lblScaleQty.Width = pnlAmount.Width - pnlScaleQty.Width-2;
                        pnlScaleQty.Left = lblScaleQty.Left + lblScaleQty.Width+1;
                        pnlScaleQty.Visible = true;
                    }
                    if (AppConstVars.mScaleType > 0) {
                        this.pnlQtyName.Text = "重量";
                        this.pnlTitle.Text = "菜品取重";

                        (this.Owner as FMainWin).setWeighQty += A_SetWeighQty;
                        lblScaleQty.Text = Program.frmMainWin.lblScaleQty.Text;
                        // Seeds the display with the main window's current reading.
                        A_SetWeighQty(lblScaleQty.Text.ConvertToDecimal());

                        specName1.Visible = true;
                        specName2.Visible = true;
                        specName3.Visible = true;
                    }
                }

                specName1.Text = AppConstVars.systemsetup.specName1.ObjToString();
                specName2.Text = AppConstVars.systemsetup.specName2.ObjToString();
                specName3.Text = AppConstVars.systemsetup.specName3.ObjToString();


                lblFoodName.Text = ordering.name;
                txtSpecName.Text = ordering.specName;
                lblPrice.Text = ordering.realPrice.ToString();

                // With GetWeighMode = 1 in the INI Weight section, the dialog confirms at once
                // with the loaded quantity.
                int iFunName1Val = CommFunc.ConvertToInt32(IniFiles.ReadIniData("Weight", "GetWeighMode"));
                if (1 == iFunName1Val)
                    numPad_OKButtonClick(null, null,0,0);
            } catch (Exception ex) {
                UIMessageBox.Show(ex.Message, "出错:", UIStyle.Green);
            }
        }

        public void A_SetWeighQty(decimal dQty) {
            A_SetLog( dQty.ToString());
            if (null != foodspec && foodspec.weighType.ObjToInt() == 1) {
                // 1公斤  对应2斤
                if (AppConstVars.mConvert == 2 && AppConstVars.mScaleType > 0) {// 转换重量转换成2倍 
                    // In conversion mode 2 the quantity keeps the raw reading and the side panel
                    // shows half of it, so a reading of 3 displays "1.5公斤".
                    pnlScaleQty.Text = (dQty/2).ToString() + "公斤";
                    lblScaleQty.Text = dQty.ToString();
                } else {
                    lblScaleQty.Text = dQty.ToString();
                }
            }
        }
        public void A_SetLog(string msg) {
            try {
                // Invoke runs the update on the form's UI thread, and any exception it raises is
                // swallowed. The log is cleared once it passes 5000 characters.
                this.Invoke(new Action(() => {
                    if (this.rtb_log.Text.Length > 5000)
                        this.rtb_log.Text = string.Empty;
                    this.rtb_log.AppendText( msg);
                    this.rtb_log.HideSelection = false;
                }));
            } catch (Exception) {
            }
        }

        private void numPad_OKButtonClick(object sender, string text, int intvalue, double doublevalue) {
            //检查是否录入数量，并可转换成合法数
            if (lblScaleQty.Text.ConvertToDecimal() <= 0) {
                UIMessageBox.Show("没有录入正确的数量值。", "出错:", UIStyle.Green);
                return;
            }
            // 检查起售数量
            if (ordering.upSell > 0 && (lblScaleQty.Text.ConvertToDecimal() < ordering.upSell.ConvertToDecimal())) {
                UIMessageBox.Show(string.Format("起售数量 ：{0}。", ordering.upSell), "出错:", UIStyle.Green);
                return;
            }

            mScaleQty = lblScaleQty.Text.ConvertToDecimal();
            // Setting DialogResult closes the modal dialog with that result.
            this.DialogResult = DialogResult.OK;
        }

        private void txtQuantity_TextChanged(object sender, EventArgs e) {
            // 使用过滤方式，强制文本框只能输入数值和单小数点
            UITextBox textbox = (UITextBox)sender;
            string strtemp = textbox.Text;

            #region 数据内容合法检查
            string strValue = "";
            bool blHasDot = false;
            bool blHasNeg = false;
            // Keeps one leading '-', the digits, and the first '.' or '。' (written as '.'), so
            // "1.2.3a" becomes "1.23".
            foreach (var item in strtemp) {
                if ((item == '-') && blHasNeg == false && strValue.Length == 0) {
                    // 类似“-123.345” 合法，
                    // 类似 "123.345-"、"12-3.3453"不合法
                    strValue += item;
                    blHasNeg = true;
                } else if (Char.IsDigit(item)) {
                    strValue += item;
                } else if ((item == '.' || item == '。') && blHasDot == false) {
                    strValue += ".";
                    blHasDot = true;
                }
            }

            if (strValue == "-") {
                strValue = "";
            }
            if (strValue != strtemp) {
                // Writing Text back raises TextChanged again; that second pass finds the text
                // already clean and does not rewrite it.
                textbox.Text = strValue;
                textbox.SelectionStart = strValue.Length;
            }

            textbox.Text = strValue.Replace("。", ".");

            textbox.Focus();
            #endregion

            // Amount is realPrice times quantity; 25.00 × 1.5 gives "37.50" under "0.00#".
            lblAmount.Text = (ordering.realPrice * lblScaleQty.Text.ConvertToDecimal()).ToString("0.00#");
        }

        private void frmFoodSpecWeigh_Shown(object sender, EventArgs e) {
            lblScaleQty.Focus();
            lblScaleQty.SelectionStart = 0;
            // Selects the whole entry so the next input replaces it.
            lblScaleQty.SelectionLength = 100;
        }

        private void btnExit_Click(object sender, EventArgs e) {
            this.DialogResult = DialogResult.Cancel;
        }

        private void uiPanel3_DoubleClick(object sender, EventArgs e) {
            // The form is 576 wide; widening it to 1200 brings rtb_log, placed at x 659, into
            // view.
            if (lblScaleQty.Text == "609")
                this.Width = 1200;
        }

        /// <summary>
        /// Shared by all three spec buttons; only a non-empty caption replaces the spec name.
        /// </summary>
        private void specName1_Click(object sender, EventArgs e) {
            UIButton k = (sender as UIButton);
            string keyValue = k.Text;
            if (!string.IsNullOrEmpty(keyValue))

                txtSpecName.Text = keyValue;

            lblScaleQty.Focus();
            lblScaleQty.SelectionStart = 0;
            lblScaleQty.SelectionLength = 100;
        }

        private void frmFoodSpecWeigh_FormClosed(object sender, FormClosedEventArgs e) {
            (this.Owner as FMainWin).setWeighQty -= A_SetWeighQty;
        }

        private void frmFoodSpecWeigh_KeyPress(object sender, KeyPressEventArgs e) {
            // Enter confirms the same way the keypad OK button does.
            if (e.KeyChar == '\r')// 扫描枪回车触发 
                numPad_OKButtonClick(null, null, 0, 0);
        }
    }
}
