/*
 * Edits one weldetopayments record in a dialog. On load the record is bound to the controls. Ok
 * checks the name, copies name, memo and the enabled flag into the record, and sends it to the
 * remote server. A positive id goes to DoEdit and any other id to DoCreate. Each one stores
 * locally only the record the server returns, and closes the dialog only after that local save
 * succeeds. Failures are shown in message boxes, and exceptions pass unchanged to the caller.
 */
using FendaRo.Library;
using FendaRo.Model;
using FendaRo.Services;
using Newtonsoft.Json;
using Sunny.UI;
using System;
using System.ComponentModel;
using System.Net.Http;
using System.Windows.Forms;

namespace FendaRo.App
{
    public class frmPaymentInfo : Sunny.UI.UIForm
    {
        private string postStr;
        private string retStr;
        /// <summary>
        /// Record being edited. The parameterized constructor replaces this default instance with
        /// the caller's record, so changes made on Ok are written into the caller's object.
        /// </summary>
        private weldetopayments payment = new weldetopayments();
        public bool returnValue = false;
        private UITextBox name;
        private System.Windows.Forms.Label label3;
        private UIButton btnOk;
        private UIButton btnCancel;
        private UICheckBox isEnable;
        private System.Windows.Forms.Label label2;
        private UITextBox memo;
        private IContainer components = null;

        public frmPaymentInfo(weldetopayments _payment)
        {
            InitializeComponent();
            this.payment = _payment;
        }

        public frmPaymentInfo()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The only rule checked is that the name is not empty; a name of spaces passes. It warns
        /// the user and returns false so btnOk_Click stops before touching the record.
        /// </summary>
        private bool CheckData1()
        {
            if (string.IsNullOrEmpty(name.Text))
            {
                UIMessageBox.Show("请输入名称", "提示", UIStyle.Green, UIMessageBoxButtons.OK);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Binding runs on Load, after the constructor has already assigned payment, so the
        /// controls show the passed record. The checkbox is then set explicitly from isEnable
        /// through ConvertToBooten.
        /// </summary>
        private void FrmEditInputs_Load(object sender, EventArgs e)
        {
            ControlsDataBinding.DataBind(payment, this, DataSourceUpdateMode.OnPropertyChanged);
            isEnable.Checked = CommFunc.ConvertToBooten(payment.isEnable);
        }

        /// <summary>
        /// The server is called first, and the local insert uses the record it returns rather than
        /// the form's own copy. A null result means the server did not save, and retMsg, filled
        /// through ref, is appended to the error shown.
        /// </summary>
        private void DoCreate()
        {
            try
            {
                string retMsg = null;
                PosRemoteServices postMsg = new PosRemoteServices(AppConstVars.sUrl);
                weldetopayments pr = postMsg.DoCreatePayment(payment, AppConstVars.sysUser.ccessToken, ref retMsg);
                if (pr != null)
                {
                    weldetopaymentsService bll = new weldetopaymentsService();
                    if (bll.InsertAsync(pr))
                    {
                        ShowSuccessTip("保存成功", 1000);
                        this.Close();
                        return;
                    }
                    else
                    {
                        UIMessageBox.Show("保存失败", "系统提示", UIStyle.Red, UIMessageBoxButtons.OK);
                        return;
                    }
                }
                else
                {
                    UIMessageBox.Show("保存失败" + retMsg, "系统提示", UIStyle.Red, UIMessageBoxButtons.OK);
                    return;
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Empties every UITextBox placed directly on the form and resets payment.id to 0, so a
        /// later Ok on the same form takes the create path.
        /// </summary>
        private void SetControlClear()
        {
            foreach (Control ctrl in Controls)
            {
                if (ctrl is UITextBox)
                {
                    ctrl.Text = "";
                }
            }

            payment.id = 0;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            try
            {
                if (!CheckData1())
                    return;
                payment.name = name.Text;
                payment.memo = memo.Text;
                payment.isEnable = isEnable.Checked;
                // An id above zero is sent as an edit of an existing record; zero or a negative id
                // creates a new one.
                if (payment.id > 0)
                {
                    DoEdit();
                }
                else
                {
                    DoCreate();
                }
                // Runs after the create path returns, whether that path succeeded or showed an
                // error.
                if (payment.id <= 0)
                    this.SetControlClear();
            }
            catch (Exception)
            {
                throw;
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Same flow as DoCreate, but the returned record is stored through InsertOrUpdate instead
        /// of InsertAsync. retMsg starts empty, so a failed call with no message shows only the
        /// fixed text.
        /// </summary>
        private void DoEdit()
        {
            try
            {
                string retMsg = "";
                PosRemoteServices posRemote = new PosRemoteServices(AppConstVars.sUrl);
                weldetopayments pr = posRemote.DoEditPayment(payment, AppConstVars.sysUser.ccessToken, ref retMsg);
                if (pr != null)
                {
                    weldetopaymentsService bll = new weldetopaymentsService();
                    bool isSucc = bll.InsertOrUpdate(pr);
                    if (!isSucc)
                    {
                        UIMessageBox.Show("保存失败", "系统提示", UIStyle.Red, UIMessageBoxButtons.OK);
                        return;
                    }

                    ShowSuccessTip("保存成功", 1000);
                    this.Close();
                }
                else
                {
                    UIMessageBox.Show("保存失败" + retMsg, "系统提示", UIStyle.Red, UIMessageBoxButtons.OK);
                    return;
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// The designer container is released only on explicit disposal; the base form is always
        /// disposed.
        /// </summary>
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
            this.name = new Sunny.UI.UITextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.btnOk = new Sunny.UI.UIButton();
            this.btnCancel = new Sunny.UI.UIButton();
            this.isEnable = new Sunny.UI.UICheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.memo = new Sunny.UI.UITextBox();
            this.SuspendLayout();
            // 
            // name
            // 
            this.name.ButtonSymbolOffset = new System.Drawing.Point(0, 0);
            this.name.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.name.Font = new System.Drawing.Font("微软雅黑", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.name.Location = new System.Drawing.Point(183, 83);
            this.name.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.name.MaxLength = 16;
            this.name.MinimumSize = new System.Drawing.Size(1, 1);
            this.name.Name = "name";
            this.name.Padding = new System.Windows.Forms.Padding(5);
            this.name.RectColor = System.Drawing.Color.DarkGray;
            this.name.ShowText = false;
            this.name.Size = new System.Drawing.Size(372, 35);
            this.name.Style = Sunny.UI.UIStyle.Custom;
            this.name.StyleCustomMode = true;
            this.name.TabIndex = 120;
            this.name.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.name.Watermark = "";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label3.ForeColor = System.Drawing.Color.DimGray;
            this.label3.Location = new System.Drawing.Point(50, 88);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(126, 25);
            this.label3.TabIndex = 108;
            this.label3.Text = "付款方式名称";
            // 
            // btnOk
            // 
            this.btnOk.BackColor = System.Drawing.Color.White;
            this.btnOk.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnOk.FillColor = System.Drawing.Color.FromArgb(255, 206, 0);
            this.btnOk.FillColor2 = System.Drawing.Color.FromArgb(255, 206, 0);
            this.btnOk.FillHoverColor = System.Drawing.Color.FromArgb(227, 175, 83);
            this.btnOk.FillPressColor = System.Drawing.Color.FromArgb(176, 124, 32);
            this.btnOk.FillSelectedColor = System.Drawing.Color.FromArgb(255, 189, 0);
            this.btnOk.Font = new System.Drawing.Font("宋体", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnOk.ForeColor = System.Drawing.Color.Black;
            this.btnOk.ForeHoverColor = System.Drawing.Color.Black;
            this.btnOk.ForePressColor = System.Drawing.Color.Black;
            this.btnOk.ForeSelectedColor = System.Drawing.Color.Black;
            this.btnOk.Location = new System.Drawing.Point(249, 275);
            this.btnOk.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnOk.Name = "btnOk";
            this.btnOk.Radius = 9;
            this.btnOk.RectColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.btnOk.RectHoverColor = System.Drawing.Color.FromArgb(227, 175, 83);
            this.btnOk.RectPressColor = System.Drawing.Color.FromArgb(176, 124, 32);
            this.btnOk.RectSelectedColor = System.Drawing.Color.FromArgb(255, 189, 0);
            this.btnOk.ShowTips = true;
            this.btnOk.Size = new System.Drawing.Size(135, 41);
            this.btnOk.Style = Sunny.UI.UIStyle.Custom;
            this.btnOk.StyleCustomMode = true;
            this.btnOk.TabIndex = 168;
            this.btnOk.Text = "确定";
            this.btnOk.TipsFont = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.White;
            this.btnCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCancel.FillColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.btnCancel.FillColor2 = System.Drawing.Color.FromArgb(140, 140, 140);
            this.btnCancel.FillHoverColor = System.Drawing.Color.FromArgb(227, 175, 83);
            this.btnCancel.FillPressColor = System.Drawing.Color.FromArgb(176, 124, 32);
            this.btnCancel.FillSelectedColor = System.Drawing.Color.FromArgb(255, 189, 0);
            this.btnCancel.Font = new System.Drawing.Font("宋体", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnCancel.ForeColor = System.Drawing.Color.Black;
            this.btnCancel.ForeHoverColor = System.Drawing.Color.Black;
            this.btnCancel.ForePressColor = System.Drawing.Color.Black;
            this.btnCancel.ForeSelectedColor = System.Drawing.Color.Black;
            this.btnCancel.Location = new System.Drawing.Point(418, 275);
            this.btnCancel.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Radius = 9;
            this.btnCancel.RectColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.btnCancel.RectHoverColor = System.Drawing.Color.FromArgb(227, 175, 83);
            this.btnCancel.RectPressColor = System.Drawing.Color.FromArgb(176, 124, 32);
            this.btnCancel.RectSelectedColor = System.Drawing.Color.FromArgb(255, 189, 0);
            this.btnCancel.ShowTips = true;
            this.btnCancel.Size = new System.Drawing.Size(135, 41);
            this.btnCancel.Style = Sunny.UI.UIStyle.Custom;
            this.btnCancel.StyleCustomMode = true;
            this.btnCancel.TabIndex = 167;
            this.btnCancel.Text = "取消";
            this.btnCancel.TipsFont = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // isEnable
            // 
            this.isEnable.BackColor = System.Drawing.Color.Transparent;
            this.isEnable.CheckBoxColor = System.Drawing.Color.DarkGray;
            this.isEnable.Checked = true;
            this.isEnable.Cursor = System.Windows.Forms.Cursors.Hand;
            this.isEnable.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.isEnable.ForeColor = System.Drawing.Color.Black;
            this.isEnable.Location = new System.Drawing.Point(183, 196);
            this.isEnable.MinimumSize = new System.Drawing.Size(1, 1);
            this.isEnable.Name = "isEnable";
            this.isEnable.Size = new System.Drawing.Size(127, 29);
            this.isEnable.Style = Sunny.UI.UIStyle.Custom;
            this.isEnable.StyleCustomMode = true;
            this.isEnable.TabIndex = 176;
            this.isEnable.Text = "是否显示";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.ForeColor = System.Drawing.Color.DimGray;
            this.label2.Location = new System.Drawing.Point(50, 143);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(126, 25);
            this.label2.TabIndex = 178;
            this.label2.Text = "付款方式说明";
            // 
            // memo
            // 
            this.memo.ButtonSymbolOffset = new System.Drawing.Point(0, 0);
            this.memo.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.memo.Font = new System.Drawing.Font("微软雅黑", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.memo.Location = new System.Drawing.Point(181, 140);
            this.memo.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.memo.MinimumSize = new System.Drawing.Size(1, 1);
            this.memo.Name = "memo";
            this.memo.Padding = new System.Windows.Forms.Padding(5);
            this.memo.RectColor = System.Drawing.Color.DarkGray;
            this.memo.ShowText = false;
            this.memo.Size = new System.Drawing.Size(372, 35);
            this.memo.Style = Sunny.UI.UIStyle.Custom;
            this.memo.StyleCustomMode = true;
            this.memo.TabIndex = 179;
            this.memo.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.memo.Watermark = "";
            // 
            // frmPaymentInfo
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(650, 350);
            this.ControlBoxFillHoverColor = System.Drawing.Color.FromArgb(227, 175, 83);
            this.Controls.Add(this.memo);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.isEnable);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.name);
            this.Controls.Add(this.label3);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmPaymentInfo";
            this.RectColor = System.Drawing.Color.FromArgb(220, 155, 40);
            this.ShowInTaskbar = false;
            this.ShowTitleIcon = true;
            this.Style = Sunny.UI.UIStyle.Custom;
            this.Text = "付款方式信息";
            this.TitleColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.ZoomScaleRect = new System.Drawing.Rectangle(15, 15, 800, 373);
            this.Load += new System.EventHandler(this.FrmEditInputs_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
