/*
 * Runs a payment dialog that takes a scanned payment code and charges PaymentModel.payAmount,
 * either through the sxfPay gateway or, for codes shorter than 15 characters (paymentId 104),
 * through CardPaymentService. Load and Shown fill the fields and may submit at once. Enter or the
 * submit button goes through btn_SendPay_Click, which derives the payment type and starts a worker
 * thread that marshals the actual call back onto the UI thread. A pending, failed or thrown
 * gateway call moves on to polling tradeQuery on another thread, and the stop button ends that
 * polling by clearing AppConstVars.isQueryPay through setTastState. Success or manual confirmation
 * writes responseCode and status to PaymentModel and closes with DialogResult.OK, but FormClosing
 * refuses any close while txtPayCode still holds text.
 */
using FendaRo.App.Units;
using FendaRo.App.Units.Helper;
using FendaRo.Library;
using FendaRo.Model;
using SqlSugar;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Sunny.UI;
using Yitter.IdGenerator;

namespace FendaRo.App
{
    public partial class frmXyxPay : UIForm
    {
        /// <summary>
        /// Set true once a submission starts. btnQueryAgin_Click refuses to query until it is set,
        /// and A_SetPaySDK_SXF, A_SetPaySDK_SXF_ThreadPay and A_SetPaySDK_XYX_ThreadPay each return
        /// at once while it is true. The gateway path never resets it in this class, while the card
        /// path sets it back to false when it finishes.
        /// </summary>
        bool isSendPay = false;
        /// <summary>
        /// Filled with the two panels in Load, so otherSetStateControls can enable or disable them
        /// together.
        /// </summary>
        List<Control> stateControls = new List<Control>();
        /// <summary>
        /// Replaced by the constructor argument. The form reads payAmount, paymentCode, payCode and
        /// goods from it and writes paymentCode, paymentId, responseCode and status into it.
        /// </summary>
        public weldetofoodorderpayment PaymentModel = new weldetofoodorderpayment();     //自己定义的参数

        /// <summary>
        /// Built in a field initializer from AppConstVars.systemsetup, so it exists before the
        /// constructor body and InitializeComponent run.
        /// </summary>
        SxfPay sxfPay = new SxfPay(AppConstVars.systemsetup);
        public frmXyxPay(weldetofoodorderpayment _PaymentResult)
        {
            PaymentModel = _PaymentResult;
            InitializeComponent();
        }
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Clearing the code first lets the close through, because FormClosing cancels any
            // close while txtPayCode has text. Esc also lands here, since the designer makes
            // btnCancel the CancelButton.
            this.txtPayCode.Text = "";
            this.Close();
        }

        private void frmMicroPay_Load(object sender, EventArgs e)
        {
            this.stateControls.Add(this.pnl_Data);
            this.stateControls.Add(this.pnlTool);

            btn_SendPay.Text = "提交(Enter)";
            btn_SendPay.BackgroundImage = null;
            lbl_msg1.Text = "";

            //显示支付原价
            this.txtAmount.Text = PaymentModel.payAmount.ToString("#0.00");
            // The box starts with PaymentModel.paymentCode, the same field that each submission
            // later overwrites with a freshly generated trade number.
            this.txtPayCode.Text = PaymentModel.paymentCode;

            // This runs after txtPayCode has been filled from paymentCode. The type is therefore
            // derived from that value here, and again from the code itself when it is submitted.
            SetAutoPayType();
            this.txtPayType.Text = EnumHelper.GetDescByValue<GlobalEnumVars.Payment>(PaymentModel.paymentId);
        }
        /// <summary>
        /// 窗口显示完成后设置处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmMicroPay_Shown(object sender, EventArgs e)
        {
            // Any payCode other than the empty string is copied into the box and submitted
            // straight away, so a caller that already holds the scanned code skips manual entry.
            if (PaymentModel.payCode != "")
            {
                this.txtPayCode.Text = PaymentModel.payCode;
                this.btn_SendPay_Click(null, null);
            }
            else
            {

            }
            // Focus goes to the code box in both branches so a scanner can type into it directly.
            this.txtPayCode.Focus();
        }

        private void otherSetStateControls(bool _Enabled)
        {
            foreach (Control item in this.stateControls)
            {
                // Control.Invoke runs each Enabled change on the control's own UI thread.
                item.Invoke(new MethodInvoker(delegate ()
                {
                    item.Enabled = _Enabled;
                }));
            }
            // True restores the submit caption, the default cursor and the focus on the code box.
            // False blanks the caption and shows the Loading image with a wait cursor. Refresh
            // repaints immediately in both cases.
            if (_Enabled)
            {
                btn_SendPay.Text = "提交(Enter)";
                btn_SendPay.BackgroundImage = null;
                this.Cursor = Cursors.Default;
                this.Refresh();
                this.txtPayCode.Focus();
            }
            else
            {
                btn_SendPay.Text = "";
                btn_SendPay.BackgroundImage = global::FendaRo.App.Properties.Resources.Loading;
                this.Cursor = Cursors.WaitCursor;
                this.Refresh();
            }
        }

        /// <summary>
        /// 正式的支付
        /// </summary>
        public void A_SetPaySDK_SXF()
        {
            // Returns when a submission has already started, so a repeated Enter or click does not
            // charge twice.
            if (isSendPay) return;
            // Each attempt gets a new trade number from CommFunc.GetCorpNextId, built from the
            // store id and a Yitter id. Later queries look up this same number.
            PaymentModel.paymentCode = CommFunc.GetCorpNextId(AppConstVars.sysUser.storeId, YitIdHelper.NextId()).ToString();

            this.lbl_msg1.Text = "提示：正在处理,请稍候........";

            // State 1 hides every action button and disables the data panel and Cancel. It also
            // turns AppConstVars.isQueryPay on before the gateway is called.
            this.setTastState(1);
            isSendPay = true;
            string strShow = this.txtPayType.Text + ",单号[" + PaymentModel.paymentCode + "]，支付金额[" + this.txtAmount.Text + "]";

            try
            {
                bool isSuccess = false;
                string retCode = "";   //应答码
                string msg = "";
                String responseCode = ""; //微信平台返回单号

                try
                {
                    // txtAmount holds payAmount formatted with "#0.00", so the decimal sent is the
                    // two-decimal rounding; for example, 12.456 is charged as 12.46. An exception
                    // here is only logged and leaves isSuccess false, so control continues into
                    // the failure branch below.
                    isSuccess = sxfPay.SetPay(PaymentModel.paymentCode, txtPayCode.Text, txtAmount.Text.ConvertToDecimal(), ref retCode, ref msg, ref responseCode);
                }
                catch (Exception ex)
                {
                    this.lbl_msg1.Text = "错误：" + ex.Message;
                    this.txt_Msg.Text = this.txt_Msg.Text + ";" + this.lbl_msg1.Text;
                }

                if (isSuccess)
                {
                    // The code is cleared before DialogResult is set, otherwise FormClosing would
                    // cancel the close.
                    this.txtPayCode.Text = "";
                    this.btnQueryAgin.Enabled = true;
                    this.btnQueryAgin.Visible = true;

                    // A pending reply does not close the form. It hands over to
                    // btnQueryAgin_Click, which starts polling the same trade number because
                    // isSendPay is already true.
                    if (retCode == "2002")   //处理中msg
                    {
                        btnQueryAgin_Click(null, null);   //isSendPay  已经改为true;
                    }
                    else
                    {

                        // Any other success code records the gateway's responseCode and status 1.
                        // Setting DialogResult then closes the modal form.
                        PaymentModel.responseCode = responseCode;
                        PaymentModel.status = 1;

                        DialogResult = DialogResult.OK;
                    }
                }
                else
                {
                    // Null characters are stripped from the gateway message before it is shown and
                    // appended to the txt_Msg log.
                    this.lbl_msg1.Text = "返回失败：" + msg.Replace("\0", "");
                    this.txt_Msg.Text = this.txt_Msg.Text + ";" + this.lbl_msg1.Text;

                    this.txtPayCode.Text = "";
                    this.txtPayCode.Focus();

                    this.btnQueryAgin.Enabled = true;
                    this.btnQueryAgin.Visible = true;

                    //如果是超时 查询一下支付结果
                    btnQueryAgin_Click(null, null);   //isSendPay  已经改为true;
                }

            }
            catch (Exception ex)
            {
                // Covers exceptions outside the SetPay call and follows the same steps as the
                // failure branch, ending in a query.
                this.lbl_msg1.Text = "错误：" + ex.Message.Replace("\0", "");
                this.txt_Msg.Text = this.txt_Msg.Text + ";" + this.lbl_msg1.Text;

                this.txtPayCode.Text = "";
                this.txtPayCode.Focus();

                this.btnQueryAgin.Enabled = true;
                this.btnQueryAgin.Visible = true;

                btnQueryAgin_Click(null, null);

            }
        }

        /// <summary>
        /// Chooses paymentId from the code's length and first character. The result feeds the
        /// routing in btn_SendPay_Click and the type text.
        /// </summary>
        private void SetAutoPayType()
        {
            string tmpPayCode = this.txtPayCode.Text;
            // Codes shorter than 15 characters, including an empty box, select 104, which
            // btn_SendPay_Click sends to the card service.
            if (tmpPayCode.Length < 15)
                this.PaymentModel.paymentId = 104;
            else
            {
                // A leading "1", "2" or "6" maps to the paymentId of that digit; for example, an
                // 18-character code starting with "13" gives 1. Any other leading character leaves
                // paymentId unchanged.
                string _Type = tmpPayCode.Substring(0, 1);
                if (_Type == "1")
                    this.PaymentModel.paymentId = 1;
                else if (_Type == "2")
                    this.PaymentModel.paymentId = 2;
                else if (_Type == "6")
                    this.PaymentModel.paymentId = 6;
            }
        }

        private void frmMicroPay_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A non-empty txtPayCode cancels every close, including one started by setting
            // DialogResult. That is why the success paths and btnCancel_Click clear the box first.
            if (this.txtPayCode.Text != "")
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// KeyPreview is on in the designer, so these keys reach the form before the focused
        /// control sees them.
        /// </summary>
        private void frmMicroPay_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Enter submits only a code of exactly 18 or 19 characters. Any other length, such
                // as 16, clears the box with an error, so codes shorter than 15 reach the card
                // path only through the button or Shown.
                if (this.txtPayCode.TextLength == 18 || this.txtPayCode.TextLength == 19)
                {
                    e.Handled = true;
                    btn_SendPay_Click(this.btn_SendPay, null);
                }
                else
                {
                    this.lbl_msg1.Text = "错误：输入的支付码无效。";
                    this.txtPayCode.Clear();
                    if (this.txtPayCode.Enabled) this.txtPayCode.Focus();
                }
            }
            else if (e.KeyCode == Keys.F4)
            {
                // Each shortcut checks the same Visible or Enabled flag as its button, so a hidden
                // or disabled action cannot be fired from the keyboard.
                if (this.btnStopQuery.Visible) btnStopQuery_Click(this.btnStopQuery, null);
            }
            else if (e.KeyCode == Keys.F5)
            {
                if (this.btnQueryAgin.Enabled) btnQueryAgin_Click(this.btnQueryAgin, null);
            }
            else if (e.KeyCode == Keys.F6)
            {
                if (this.btnConfirmPayed.Enabled) btnConfirmPayed_Click(this.btnConfirmPayed, null);
            }
        }

        private void panel4_Click(object sender, EventArgs e)
        {
            this.txtPayCode.Focus();
            // Selects up to 220 characters from the start, which covers the whole code for any
            // code of that length or less, so the next scan replaces it.
            this.txtPayCode.SelectionStart = 0;
            txtPayCode.SelectionLength = 220;
        }

        private void btnQueryAgin_Click(object sender, EventArgs e)
        {
            // Runs before the isSendPay check, so the confirm button and the label6/label7 hints
            // appear even when the query is refused. setTastState(2) then hides the confirm button
            // again but leaves the hints visible.
            this.setConfirmPayed();
            if (!this.isSendPay)
            {
                txt_Msg.Text = "错误：没有支付完成.";
                return;
            }

            setTastState(2);

            // Only mobilePayType 1 has a query path. Any other value writes a parameter error and
            // leaves the buttons in state 2, with Stop visible.
            switch (AppConstVars.systemsetup.mobilePayType)
            {
                case 1:
                    A_getQueryAgin_Sxf(this.PaymentModel.paymentCode);
                    break;
                default:
                    this.txt_Msg.Text = "支付参数错误.";
                    break;
            }
        }

        private void A_SxfPayTradeQuery(string sBillCode)
        {
            // Runs on the worker thread started by A_getQueryAgin_Sxf and repeats tradeQuery with
            // no delay between passes. A paid result stores responseCode, sets status 1 and
            // DialogResult OK, then returns.
            while (true)
            {
                bool isPay = false;
                string retCode = "";   //应答码
                string msg = "";
                string responseCode = ""; //微信平台返回单号
                bool isQuery = false;

                isPay = sxfPay.tradeQuery(sBillCode, ref msg, ref responseCode, ref retCode, ref isQuery);

                if (isPay)
                {
                    this.PaymentModel.responseCode = responseCode;
                    this.PaymentModel.status = 1;

                    DialogResult = DialogResult.OK;
                    return;
                }

                // The loop goes round again only while both AppConstVars.isQueryPay and isQuery
                // are true. Pressing Stop clears the flag through setTastState(3), and the loop
                // ends after the current call. `&` evaluates both sides but gives the same result
                // as `&&` here.
                if ((AppConstVars.isQueryPay) & isQuery) continue;

                break;

            }
        }
        /// <summary>
        /// 现场再次查询
        /// </summary>
        private void A_getQueryAgin_Sxf(string sBillCode)
        {
            this.lbl_msg1.Text = "提示：正在处理,请稍候........";
            string strShow = this.txtPayType.Text + ",查询单号[" + this.PaymentModel.paymentCode + "]";
            try
            {
                try
                {
                    // Stop is shown before the thread starts so the polling can be ended. The
                    // thread queries PaymentModel.paymentCode, the number generated by the last
                    // submission.
                    btnStopQuery.Visible = true;

                    // 1024 * 512 gives the worker a 524,288-byte stack. Start returns immediately,
                    // so this method finishes while polling continues.
                    var _thread = new Thread(() => A_SxfPayTradeQuery(PaymentModel.paymentCode), 1024 * 512);
                    _thread.Name = string.Format("Thread{0}", PaymentModel.paymentCode);
                    _thread.Start();

                }
                catch (Exception ex)
                {
                    this.lbl_msg1.Text = "查询错误：" + ex.Message;
                    this.txt_Msg.Text = this.txt_Msg.Text + ";" + this.lbl_msg1.Text;
                }

            }

            catch (Exception)
            {
                return;
            }
        }
        private void btnConfirmPayed_Click(object sender, EventArgs e)
        {
            // Records the payment as done with responseCode "0000" and status 1, without asking
            // the gateway.
            PaymentModel.responseCode = "0000";
            this.PaymentModel.status = 1;
            DialogResult = DialogResult.OK;
        }

        private void setConfirmPayed()
        {
            // Shows the manual confirm button and both red hint labels. No code in this class
            // hides the labels again.
            this.btnConfirmPayed.Enabled = true;
            this.btnConfirmPayed.Visible = true;
            label6.Visible = true;
            label7.Visible = true;
        }

        private void setTastState(int type)
        {
            // State 1 is used just before a charge, state 2 while polling, and state 3 after Stop.
            // Any other number changes nothing. The submit button stays hidden in all three
            // states, so the form offers no second submit button once a submission starts.
            if (type == 1)
            {
                this.btnCancel.Enabled = false;

                this.btnStopQuery.Visible = false;
                AppConstVars.isQueryPay = true;
                this.btnQueryAgin.Visible = false;
                this.btnQueryAgin.Enabled = false;
                this.btnConfirmPayed.Visible = false;
                this.btnConfirmPayed.Enabled = false;
                this.pnl_Data.Enabled = false;
                this.btn_SendPay.Visible = false;
            }
            else if (type == 2)
            {
                // Setting the global flag arms the polling loop in A_SxfPayTradeQuery and keeps it
                // running.
                AppConstVars.isQueryPay = true;
                this.btnStopQuery.Visible = true;
                this.btnStopQuery.Enabled = true;
                this.btnQueryAgin.Visible = false;
                this.btnQueryAgin.Enabled = false;
                this.btnConfirmPayed.Visible = false;
                this.btnConfirmPayed.Enabled = false;
                this.btn_SendPay.Visible = false;
                this.pnl_Data.Enabled = false;
                this.btnCancel.Enabled = false;
            }
            else if (type == 3)
            {
                this.btnStopQuery.Visible = false;
                // Clearing the flag is what ends the polling thread. Cancel, query and confirm
                // then come back.
                AppConstVars.isQueryPay = false;
                this.btnQueryAgin.Visible = true;
                this.btnQueryAgin.Enabled = true;
                this.btnConfirmPayed.Visible = true;
                this.btnConfirmPayed.Enabled = true;
                this.btn_SendPay.Visible = false;
                this.pnl_Data.Enabled = false;
                this.btnCancel.Enabled = true;
            }
        }

        private void btnStopQuery_Click(object sender, EventArgs e)
        {
            setTastState(3);
        }

        public void A_SetPaySDK_SXF_ThreadPay()
        {
            // Runs on the worker thread. Invoke blocks here until lo finishes on the UI thread,
            // and any exception thrown inside lo surfaces from Invoke into this catch.
            if (isSendPay) return;
            try
            {
                this.Invoke(new Action(lo));
            }
            catch (Exception ex)
            {
                this.lbl_msg1.Text = "错误：" + ex.Message.Replace("\0", "");
                this.txt_Msg.Text = this.txt_Msg.Text + ";" + this.lbl_msg1.Text;

                this.txtPayCode.Text = "";
                this.txtPayCode.Focus();

                this.btnQueryAgin.Enabled = true;
                this.btnQueryAgin.Visible = true;

                return;
            }
        }

        public void A_SetPaySDK_SXF_Thread()
        {
            // The thread only marshals lo back to the UI thread and is named after the paymentCode
            // held before lo replaces it.
            var _thread = new Thread(() => A_SetPaySDK_SXF_ThreadPay(), 1024 * 512);
            _thread.Name = string.Format("Thread{0}", PaymentModel.paymentCode);
            _thread.Start();
            // On a first submission lo cannot have run yet, because it needs the UI thread that
            // this handler still holds, so isSendPay is false. This call therefore shows the
            // confirm button and hints, writes the not-completed message and returns. lo then
            // resets the buttons to state 1.
            btnQueryAgin_Click(null, null);
        }

        public void A_SetPaySDK_XYX_Thread()
        {
            // An async lambda passed to Thread becomes async void. The thread ends at the first
            // await, and the work carries on through Task.Run.
            var _thread = new Thread(async () => await A_SetPaySDK_XYX_ThreadPay(), 1024 * 512);
            _thread.Name = string.Format("Thread{0}", PaymentModel.paymentCode);
            _thread.Start();
        }

        public async Task A_SetPaySDK_XYX_ThreadPay()
        {
            if (isSendPay) return;
            try
            {
                await Task.Run(() =>
                {
                    // Invoke runs the async lambda on the UI thread only up to its first await and
                    // then returns. The steps after ConsumeAsync resume on the UI thread's
                    // context.
                    this.Invoke(new Action(async () =>
                    {

                        // As on the gateway path, every attempt gets a new trade number.
                        PaymentModel.paymentCode = CommFunc.GetCorpNextId(AppConstVars.sysUser.storeId, YitIdHelper.NextId()).ToString();

                        this.lbl_msg1.Text = "提示：正在处理,请稍候........";

                        this.setTastState(1);
                        isSendPay = true;
                        string strShow = this.txtPayType.Text + ",单号[" + PaymentModel.paymentCode + "]，支付金额[" + this.txtAmount.Text + "]";

                        bool isSuccess = false;
                        string retCode = "";   //应答码
                        String responseCode = ""; //微信平台返回单号

                        try
                        {
                            // sn falls back to a new Yitter id when the disk serial lookup returns
                            // null. goods are joined with commas. amount uses payAmount.ToString()
                            // unformatted, not the two-decimal text shown in txtAmount.
                            var request = new ConsumeRequest()
                            {
                                amount = PaymentModel.payAmount.ToString(),
                                sn = new GetHardwareInfo().GetDiskSerialNumber() ?? YitIdHelper.NextId().ToString(),
                                tradeNo = PaymentModel.paymentCode,
                                cardNo = txtPayCode.Text,
                                goods = string.Join(",", PaymentModel.goods),
                                onlineStatus = "1", // "0" 离线 "1" 在线
                            };

                            // 调用消费支付
                            var payRs = await new CardPaymentService().ConsumeAsync(request);
                        }
                        catch (Exception ex)
                        {
                            // A thrown consume call logs the message and clears isSendPay, so a
                            // later submit is not refused.
                            this.lbl_msg1.Text = "错误：" + ex.Message;
                            this.txt_Msg.Text = this.txt_Msg.Text + ";" + this.lbl_msg1.Text;
                            isSendPay = false;

                            return;
                        }

                        if (isSuccess)
                        {

                            this.txtPayCode.Text = "";
                            this.btnQueryAgin.Enabled = true;
                            this.btnQueryAgin.Visible = true;
                            if (retCode == "2002")   //处理中msg
                            {
                            }
                            else
                            {
                                PaymentModel.responseCode = responseCode;
                                PaymentModel.status = 1;
                                DialogResult = DialogResult.OK;
                            }
                        }
                        else
                        {
                            this.lbl_msg1.Text = "返回失败：" + strShow.Replace("\0", "");
                            this.txt_Msg.Text = this.txt_Msg.Text + ";" + this.lbl_msg1.Text;

                            this.txtPayCode.Text = "";
                            this.txtPayCode.Focus();

                            this.btnQueryAgin.Enabled = true;
                            this.btnQueryAgin.Visible = true;
                        }

                        // Clearing the flag after either branch lets another submission run,
                        // unlike on the gateway path.
                        isSendPay = false;

                    }));
                });
            }
            catch (Exception ex)
            {
                this.lbl_msg1.Text = "错误：" + ex.Message.Replace("\0", "");
                this.txt_Msg.Text = this.txt_Msg.Text + ";" + this.lbl_msg1.Text;

                this.txtPayCode.Text = "";
                this.txtPayCode.Focus();

                this.btnQueryAgin.Enabled = true;
                this.btnQueryAgin.Visible = true;
                isSendPay = false;
            }
        }

        private void btn_SendPay_Click(object sender, EventArgs e)
        {
            // An empty box stops here with a prompt, before any payment type is derived or any
            // thread started.
            if (string.IsNullOrEmpty(txtPayCode.Text))
            {
                UIMessageBox.Show("请扫描付款条码", "提示：", UIStyle.Green, UIMessageBoxButtons.OK);
                txtPayCode.Focus();
                return;
            }
            // The type is derived again from the code actually being submitted, so a scanned code
            // overrides the type set during Load.
            SetAutoPayType();
            this.txtPayType.Text = EnumHelper.GetDescByValue<GlobalEnumVars.Payment>(PaymentModel.paymentId);


            // paymentId 104 goes to the card service whatever mobilePayType is set to. All other
            // types need mobilePayType 1.
            if (this.PaymentModel.paymentId == 104)
            {
                A_SetPaySDK_XYX_Thread();
                return;
            }
            switch (AppConstVars.systemsetup.mobilePayType)
            {
                case 1:
                    A_SetPaySDK_SXF_Thread();
                    break;
                default:
                    this.txt_Msg.Text = "支付参数错误.";
                    break;
            }

        }


        /// <summary>
        /// Gateway payment run on the UI thread through Invoke from A_SetPaySDK_SXF_ThreadPay. It
        /// follows the same steps as A_SetPaySDK_SXF, including polling when the trade is pending or fails.
        /// </summary>
        void lo()
        {
            PaymentModel.paymentCode = CommFunc.GetCorpNextId(AppConstVars.sysUser.storeId, YitIdHelper.NextId()).ToString();

            this.lbl_msg1.Text = "提示：正在处理,请稍候........";

            this.setTastState(1);
            isSendPay = true;
            string strShow = this.txtPayType.Text + ",单号[" + PaymentModel.paymentCode + "]，支付金额[" + this.txtAmount.Text + "]";

            bool isSuccess = false;
            string retCode = "";   //应答码
            string msg = "";
            String responseCode = ""; //微信平台返回单号

            try
            {
                // The exception case is only logged and leaves isSuccess false, so it falls
                // through to the failure branch and its query.
                isSuccess = sxfPay.SetPay(PaymentModel.paymentCode, txtPayCode.Text, txtAmount.Text.ConvertToDecimal(), ref retCode, ref msg, ref responseCode);
            }
            catch (Exception ex)
            {
                this.lbl_msg1.Text = "错误：" + ex.Message;
                this.txt_Msg.Text = this.txt_Msg.Text + ";" + this.lbl_msg1.Text;
            }

            if (isSuccess)
            {

                this.txtPayCode.Text = "";
                this.btnQueryAgin.Enabled = true;
                this.btnQueryAgin.Visible = true;
                if (retCode == "2002")   //处理中msg
                {
                    // isSendPay was set above, so this query starts the polling thread instead of
                    // being refused.
                    btnQueryAgin_Click(null, null);
                }
                else
                {

                    PaymentModel.responseCode = responseCode;
                    PaymentModel.status = 1;
                    DialogResult = DialogResult.OK;
                }
            }
            else
            {
                this.lbl_msg1.Text = "返回失败：" + msg.Replace("\0", "");
                this.txt_Msg.Text = this.txt_Msg.Text + ";" + this.lbl_msg1.Text;

                this.txtPayCode.Text = "";
                this.txtPayCode.Focus();

                this.btnQueryAgin.Enabled = true;
                this.btnQueryAgin.Visible = true;

                // Failure also polls the same trade number, so a charge that went through despite
                // a timeout or error reply can still be confirmed.
                btnQueryAgin_Click(null, null);
            }
        }
    }
}
