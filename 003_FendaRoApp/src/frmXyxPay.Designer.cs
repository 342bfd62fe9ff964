using System.Drawing;
using System.Windows.Forms;

namespace FendaRo.App
{
    partial class frmXyxPay
    {
        /// <summary>
        ///  Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        ///  Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            pnlTool = new Sunny.UI.UIPanel();
            btnStopQuery = new Sunny.UI.UIButton();
            label7 = new Label();
            label6 = new Label();
            btnConfirmPayed = new Sunny.UI.UIButton();
            btnQueryAgin = new Sunny.UI.UIButton();
            btnCancel = new Sunny.UI.UIButton();
            txtDesc = new TextBox();
            btn_SendPay = new Sunny.UI.UIButton();
            label2 = new Label();
            lbl_msg1 = new Label();
            toolTip1 = new ToolTip(components);
            pnl_Data = new Sunny.UI.UIPanel();
            uiPanel2 = new Sunny.UI.UIPanel();
            uiPanel1 = new Sunny.UI.UIPanel();
            pnlPayName = new Sunny.UI.UIPanel();
            txtPayType = new Sunny.UI.UITextBox();
            txtAmount = new Sunny.UI.UITextBox();
            txtPayCode = new Sunny.UI.UITextBox();
            label5 = new Label();
            txt_Msg = new TextBox();
            pnlTool.SuspendLayout();
            pnl_Data.SuspendLayout();
            SuspendLayout();
            // 
            // pnlTool
            // 
            pnlTool.Controls.Add(btnStopQuery);
            pnlTool.Controls.Add(label7);
            pnlTool.Controls.Add(label6);
            pnlTool.Controls.Add(btnConfirmPayed);
            pnlTool.Controls.Add(btnQueryAgin);
            pnlTool.Controls.Add(btnCancel);
            pnlTool.Controls.Add(txtDesc);
            pnlTool.Controls.Add(btn_SendPay);
            pnlTool.Controls.Add(label2);
            pnlTool.Dock = DockStyle.Bottom;
            pnlTool.Font = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            pnlTool.Location = new Point(0, 415);
            pnlTool.Margin = new Padding(4, 5, 4, 5);
            pnlTool.MinimumSize = new Size(1, 1);
            pnlTool.Name = "pnlTool";
            pnlTool.Radius = 0;
            pnlTool.RectColor = Color.FromArgb(220, 155, 40);
            pnlTool.RectSides = ToolStripStatusLabelBorderSides.Bottom | ToolStripStatusLabelBorderSides.Left | ToolStripStatusLabelBorderSides.Right;
            pnlTool.RectSize = 2;
            pnlTool.Size = new Size(946, 171);
            pnlTool.Style = Sunny.UI.UIStyle.Custom;
            pnlTool.TabIndex = 1;
            pnlTool.Text = null;
            pnlTool.TextAlignment = ContentAlignment.MiddleCenter;
            // 
            // btnStopQuery
            // 
            btnStopQuery.Cursor = Cursors.Hand;
            btnStopQuery.Font = new Font("宋体", 12F, FontStyle.Bold, GraphicsUnit.Point, 134);
            btnStopQuery.Location = new Point(276, 6);
            btnStopQuery.MinimumSize = new Size(1, 1);
            btnStopQuery.Name = "btnStopQuery";
            btnStopQuery.Size = new Size(155, 80);
            btnStopQuery.Style = Sunny.UI.UIStyle.Custom;
            btnStopQuery.TabIndex = 41;
            btnStopQuery.Text = "停止查询(F4)";
            btnStopQuery.TipsFont = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            btnStopQuery.Visible = false;
            btnStopQuery.Click += btnStopQuery_Click;
            // 
            // label7
            // 
            label7.AutoSize = true;
            label7.BackColor = Color.Transparent;
            label7.Font = new Font("微软雅黑", 12F, FontStyle.Bold, GraphicsUnit.Point, 134);
            label7.ForeColor = Color.Red;
            label7.Location = new Point(64, 128);
            label7.Name = "label7";
            label7.Size = new Size(826, 22);
            label7.TabIndex = 40;
            label7.Text = "可以点【确认已付款】返回支付成功。如查询时间过长，可点【停止查询】进行停止，关闭窗口后可重新发起支付。";
            label7.Visible = false;
            // 
            // label6
            // 
            label6.AutoSize = true;
            label6.BackColor = Color.Transparent;
            label6.Font = new Font("微软雅黑", 12F, FontStyle.Bold, GraphicsUnit.Point, 134);
            label6.ForeColor = Color.Red;
            label6.Location = new Point(18, 100);
            label6.Name = "label6";
            label6.Size = new Size(874, 22);
            label6.TabIndex = 39;
            label6.Text = "提示：提交支付后，如果延迟，会进行【查询结果】，在没有查询到支付结果的情况下点【查询结果】，人为确认已支付，";
            label6.Visible = false;
            // 
            // btnConfirmPayed
            // 
            btnConfirmPayed.Cursor = Cursors.Hand;
            btnConfirmPayed.Enabled = false;
            btnConfirmPayed.Font = new Font("宋体", 12F, FontStyle.Bold, GraphicsUnit.Point, 134);
            btnConfirmPayed.Location = new Point(343, 6);
            btnConfirmPayed.MinimumSize = new Size(1, 1);
            btnConfirmPayed.Name = "btnConfirmPayed";
            btnConfirmPayed.Size = new Size(155, 80);
            btnConfirmPayed.Style = Sunny.UI.UIStyle.Custom;
            btnConfirmPayed.TabIndex = 8;
            btnConfirmPayed.Text = "确认已付款(F6)";
            btnConfirmPayed.TipsFont = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            btnConfirmPayed.Visible = false;
            btnConfirmPayed.Click += btnConfirmPayed_Click;
            // 
            // btnQueryAgin
            // 
            btnQueryAgin.Cursor = Cursors.Hand;
            btnQueryAgin.Font = new Font("宋体", 12F, FontStyle.Bold, GraphicsUnit.Point, 134);
            btnQueryAgin.Location = new Point(120, 6);
            btnQueryAgin.MinimumSize = new Size(1, 1);
            btnQueryAgin.Name = "btnQueryAgin";
            btnQueryAgin.Size = new Size(187, 80);
            btnQueryAgin.Style = Sunny.UI.UIStyle.Custom;
            btnQueryAgin.TabIndex = 7;
            btnQueryAgin.Text = "查询结果(F5)";
            btnQueryAgin.TipsFont = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            btnQueryAgin.Visible = false;
            btnQueryAgin.Click += btnQueryAgin_Click;
            // 
            // btnCancel
            // 
            btnCancel.Cursor = Cursors.Hand;
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.Font = new Font("宋体", 12F, FontStyle.Bold, GraphicsUnit.Point, 134);
            btnCancel.Location = new Point(667, 6);
            btnCancel.MinimumSize = new Size(1, 1);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new Size(177, 80);
            btnCancel.Style = Sunny.UI.UIStyle.Custom;
            btnCancel.TabIndex = 5;
            btnCancel.Text = "关闭(Esc)";
            btnCancel.TipsFont = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            btnCancel.Click += btnCancel_Click;
            // 
            // txtDesc
            // 
            txtDesc.BackColor = Color.White;
            txtDesc.BorderStyle = BorderStyle.FixedSingle;
            txtDesc.Enabled = false;
            txtDesc.Font = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            txtDesc.Location = new Point(1041, 58);
            txtDesc.MaxLength = 30;
            txtDesc.Multiline = true;
            txtDesc.Name = "txtDesc";
            txtDesc.ReadOnly = true;
            txtDesc.ScrollBars = ScrollBars.Both;
            txtDesc.Size = new Size(400, 58);
            txtDesc.TabIndex = 7;
            // 
            // btn_SendPay
            // 
            btn_SendPay.BackgroundImage = Properties.Resources.Loading;
            btn_SendPay.BackgroundImageLayout = ImageLayout.Zoom;
            btn_SendPay.Cursor = Cursors.Hand;
            btn_SendPay.Font = new Font("宋体", 12F, FontStyle.Bold, GraphicsUnit.Point, 134);
            btn_SendPay.Location = new Point(500, 6);
            btn_SendPay.MinimumSize = new Size(1, 1);
            btn_SendPay.Name = "btn_SendPay";
            btn_SendPay.Size = new Size(161, 80);
            btn_SendPay.Style = Sunny.UI.UIStyle.Custom;
            btn_SendPay.TabIndex = 4;
            btn_SendPay.Text = "提交支付";
            btn_SendPay.TipsFont = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            btn_SendPay.Click += btn_SendPay_Click;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Font = new Font("微软雅黑", 22F, FontStyle.Bold, GraphicsUnit.Point, 134);
            label2.Location = new Point(1042, 13);
            label2.Name = "label2";
            label2.Size = new Size(167, 40);
            label2.TabIndex = 12;
            label2.Text = "商品明细：";
            // 
            // lbl_msg1
            // 
            lbl_msg1.AutoSize = true;
            lbl_msg1.BackColor = Color.Transparent;
            lbl_msg1.Font = new Font("黑体", 15F, FontStyle.Bold, GraphicsUnit.Point, 134);
            lbl_msg1.ForeColor = Color.DarkOrange;
            lbl_msg1.Location = new Point(240, 347);
            lbl_msg1.Name = "lbl_msg1";
            lbl_msg1.Size = new Size(93, 20);
            lbl_msg1.TabIndex = 29;
            lbl_msg1.Text = "请扫描！";
            // 
            // pnl_Data
            // 
            pnl_Data.Controls.Add(uiPanel2);
            pnl_Data.Controls.Add(uiPanel1);
            pnl_Data.Controls.Add(pnlPayName);
            pnl_Data.Controls.Add(txtPayType);
            pnl_Data.Controls.Add(txtAmount);
            pnl_Data.Controls.Add(txtPayCode);
            pnl_Data.Controls.Add(label5);
            pnl_Data.Controls.Add(txt_Msg);
            pnl_Data.Controls.Add(lbl_msg1);
            pnl_Data.Dock = DockStyle.Top;
            pnl_Data.Font = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            pnl_Data.Location = new Point(0, 0);
            pnl_Data.Margin = new Padding(4, 5, 4, 5);
            pnl_Data.MinimumSize = new Size(1, 1);
            pnl_Data.Name = "pnl_Data";
            pnl_Data.Radius = 0;
            pnl_Data.RectColor = Color.FromArgb(220, 155, 40);
            pnl_Data.RectSides = ToolStripStatusLabelBorderSides.Left | ToolStripStatusLabelBorderSides.Right | ToolStripStatusLabelBorderSides.Top;
            pnl_Data.RectSize = 2;
            pnl_Data.Size = new Size(946, 415);
            pnl_Data.Style = Sunny.UI.UIStyle.Custom;
            pnl_Data.TabIndex = 0;
            pnl_Data.Text = null;
            pnl_Data.TextAlignment = ContentAlignment.MiddleCenter;
            // 
            // uiPanel2
            // 
            uiPanel2.Enabled = false;
            uiPanel2.FillColor = Color.White;
            uiPanel2.Font = new Font("微软雅黑", 13F, FontStyle.Regular, GraphicsUnit.Point, 134);
            uiPanel2.Location = new Point(121, 132);
            uiPanel2.Margin = new Padding(4, 5, 4, 5);
            uiPanel2.MinimumSize = new Size(1, 1);
            uiPanel2.Name = "uiPanel2";
            uiPanel2.RadiusSides = Sunny.UI.UICornerRadiusSides.LeftTop | Sunny.UI.UICornerRadiusSides.LeftBottom;
            uiPanel2.RectColor = Color.FromArgb(224, 224, 224);
            uiPanel2.Size = new Size(120, 57);
            uiPanel2.Style = Sunny.UI.UIStyle.Custom;
            uiPanel2.StyleCustomMode = true;
            uiPanel2.TabIndex = 198;
            uiPanel2.Tag = "5";
            uiPanel2.Text = "支付金额";
            uiPanel2.TextAlignment = ContentAlignment.MiddleCenter;
            // 
            // uiPanel1
            // 
            uiPanel1.FillColor = Color.White;
            uiPanel1.Font = new Font("微软雅黑", 13F, FontStyle.Regular, GraphicsUnit.Point, 134);
            uiPanel1.Location = new Point(121, 233);
            uiPanel1.Margin = new Padding(4, 5, 4, 5);
            uiPanel1.MinimumSize = new Size(1, 1);
            uiPanel1.Name = "uiPanel1";
            uiPanel1.RadiusSides = Sunny.UI.UICornerRadiusSides.LeftTop | Sunny.UI.UICornerRadiusSides.LeftBottom;
            uiPanel1.Size = new Size(120, 57);
            uiPanel1.Style = Sunny.UI.UIStyle.Custom;
            uiPanel1.StyleCustomMode = true;
            uiPanel1.TabIndex = 197;
            uiPanel1.Tag = "5";
            uiPanel1.Text = "支付码";
            uiPanel1.TextAlignment = ContentAlignment.MiddleCenter;
            // 
            // pnlPayName
            // 
            pnlPayName.Enabled = false;
            pnlPayName.FillColor = Color.White;
            pnlPayName.Font = new Font("微软雅黑", 13F, FontStyle.Regular, GraphicsUnit.Point, 134);
            pnlPayName.Location = new Point(120, 41);
            pnlPayName.Margin = new Padding(4, 5, 4, 5);
            pnlPayName.MinimumSize = new Size(1, 1);
            pnlPayName.Name = "pnlPayName";
            pnlPayName.RadiusSides = Sunny.UI.UICornerRadiusSides.LeftTop | Sunny.UI.UICornerRadiusSides.LeftBottom;
            pnlPayName.RectColor = Color.FromArgb(224, 224, 224);
            pnlPayName.Size = new Size(120, 57);
            pnlPayName.Style = Sunny.UI.UIStyle.Custom;
            pnlPayName.StyleCustomMode = true;
            pnlPayName.TabIndex = 196;
            pnlPayName.Tag = "5";
            pnlPayName.Text = "支付方式";
            pnlPayName.TextAlignment = ContentAlignment.MiddleCenter;
            // 
            // txtPayType
            // 
            txtPayType.ButtonFillColor = Color.Transparent;
            txtPayType.ButtonForeColor = Color.Silver;
            txtPayType.ButtonForeHoverColor = Color.FromArgb(64, 128, 204);
            txtPayType.ButtonForePressColor = Color.FromArgb(64, 128, 204);
            txtPayType.ButtonRectColor = Color.Transparent;
            txtPayType.ButtonSymbol = 61453;
            txtPayType.ButtonSymbolOffset = new Point(0, 0);
            txtPayType.Cursor = Cursors.IBeam;
            txtPayType.Enabled = false;
            txtPayType.Font = new Font("微软雅黑", 23F, FontStyle.Regular, GraphicsUnit.Point, 134);
            txtPayType.Location = new Point(239, 41);
            txtPayType.Margin = new Padding(4, 5, 4, 5);
            txtPayType.MinimumSize = new Size(1, 1);
            txtPayType.Name = "txtPayType";
            txtPayType.Padding = new Padding(5);
            txtPayType.Radius = 9;
            txtPayType.RadiusSides = Sunny.UI.UICornerRadiusSides.RightTop | Sunny.UI.UICornerRadiusSides.RightBottom;
            txtPayType.RectColor = Color.FromArgb(224, 224, 224);
            txtPayType.ShowText = false;
            txtPayType.Size = new Size(605, 57);
            txtPayType.Style = Sunny.UI.UIStyle.Custom;
            txtPayType.StyleCustomMode = true;
            txtPayType.TabIndex = 190;
            txtPayType.TextAlignment = ContentAlignment.MiddleLeft;
            txtPayType.Watermark = "";
            // 
            // txtAmount
            // 
            txtAmount.ButtonFillColor = Color.Transparent;
            txtAmount.ButtonForeColor = Color.Silver;
            txtAmount.ButtonForeHoverColor = Color.FromArgb(64, 128, 204);
            txtAmount.ButtonForePressColor = Color.FromArgb(64, 128, 204);
            txtAmount.ButtonRectColor = Color.Transparent;
            txtAmount.ButtonSymbol = 61453;
            txtAmount.ButtonSymbolOffset = new Point(0, 0);
            txtAmount.Cursor = Cursors.IBeam;
            txtAmount.Enabled = false;
            txtAmount.Font = new Font("微软雅黑", 23F, FontStyle.Bold, GraphicsUnit.Point, 134);
            txtAmount.ForeDisableColor = Color.FromArgb(192, 0, 0);
            txtAmount.Location = new Point(240, 132);
            txtAmount.Margin = new Padding(4, 5, 4, 5);
            txtAmount.MinimumSize = new Size(1, 1);
            txtAmount.Name = "txtAmount";
            txtAmount.Padding = new Padding(5);
            txtAmount.Radius = 9;
            txtAmount.RadiusSides = Sunny.UI.UICornerRadiusSides.RightTop | Sunny.UI.UICornerRadiusSides.RightBottom;
            txtAmount.RectColor = Color.FromArgb(224, 224, 224);
            txtAmount.ShowText = false;
            txtAmount.Size = new Size(605, 57);
            txtAmount.Style = Sunny.UI.UIStyle.Custom;
            txtAmount.StyleCustomMode = true;
            txtAmount.TabIndex = 189;
            txtAmount.TextAlignment = ContentAlignment.MiddleLeft;
            txtAmount.Watermark = "";
            // 
            // txtPayCode
            // 
            txtPayCode.ButtonFillColor = Color.Transparent;
            txtPayCode.ButtonForeColor = Color.Silver;
            txtPayCode.ButtonForeHoverColor = Color.FromArgb(64, 128, 204);
            txtPayCode.ButtonForePressColor = Color.FromArgb(64, 128, 204);
            txtPayCode.ButtonRectColor = Color.Transparent;
            txtPayCode.ButtonSymbol = 61453;
            txtPayCode.ButtonSymbolOffset = new Point(0, 0);
            txtPayCode.Cursor = Cursors.IBeam;
            txtPayCode.Font = new Font("微软雅黑", 23F, FontStyle.Regular, GraphicsUnit.Point, 134);
            txtPayCode.Location = new Point(240, 233);
            txtPayCode.Margin = new Padding(4, 5, 4, 5);
            txtPayCode.MinimumSize = new Size(1, 1);
            txtPayCode.Name = "txtPayCode";
            txtPayCode.Padding = new Padding(5);
            txtPayCode.Radius = 9;
            txtPayCode.RadiusSides = Sunny.UI.UICornerRadiusSides.RightTop | Sunny.UI.UICornerRadiusSides.RightBottom;
            txtPayCode.ShowText = false;
            txtPayCode.Size = new Size(605, 57);
            txtPayCode.Style = Sunny.UI.UIStyle.Custom;
            txtPayCode.StyleCustomMode = true;
            txtPayCode.TabIndex = 188;
            txtPayCode.TextAlignment = ContentAlignment.MiddleLeft;
            txtPayCode.Watermark = "";
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.BackColor = Color.Transparent;
            label5.Font = new Font("微软雅黑", 13F, FontStyle.Bold, GraphicsUnit.Point, 134);
            label5.ForeColor = Color.Gray;
            label5.Location = new Point(132, 344);
            label5.Name = "label5";
            label5.Size = new Size(102, 25);
            label5.TabIndex = 38;
            label5.Text = "支付状态：";
            // 
            // txt_Msg
            // 
            txt_Msg.BackColor = Color.White;
            txt_Msg.BorderStyle = BorderStyle.FixedSingle;
            txt_Msg.Enabled = false;
            txt_Msg.Font = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            txt_Msg.Location = new Point(1041, 52);
            txt_Msg.MaxLength = 30;
            txt_Msg.Multiline = true;
            txt_Msg.Name = "txt_Msg";
            txt_Msg.ReadOnly = true;
            txt_Msg.ScrollBars = ScrollBars.Both;
            txt_Msg.Size = new Size(412, 311);
            txt_Msg.TabIndex = 37;
            // 
            // frmXyxPay
            // 
            AllowShowTitle = false;
            AutoScaleMode = AutoScaleMode.None;
            BackColor = Color.FromArgb(243, 251, 227);
            CancelButton = btnCancel;
            ClientSize = new Size(946, 586);
            Controls.Add(pnlTool);
            Controls.Add(pnl_Data);
            KeyPreview = true;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmMobilePay";
            Padding = new Padding(0);
            RectColor = Color.FromArgb(220, 155, 40);
            ShowIcon = false;
            ShowInTaskbar = false;
            ShowTitle = false;
            StartPosition = FormStartPosition.CenterParent;
            Style = Sunny.UI.UIStyle.Custom;
            Text = "选择支付方式";
            ZoomScaleRect = new Rectangle(15, 15, 859, 573);
            FormClosing += frmMicroPay_FormClosing;
            Load += frmMicroPay_Load;
            Shown += frmMicroPay_Shown;
            KeyDown += frmMicroPay_KeyDown;
            pnlTool.ResumeLayout(false);
            pnlTool.PerformLayout();
            pnl_Data.ResumeLayout(false);
            pnl_Data.PerformLayout();
            ResumeLayout(false);
        }

        #endregion
        private Sunny.UI.UIPanel pnlTool;
        private Sunny.UI.UIButton btnCancel;
        private Sunny.UI.UIButton btn_SendPay;
        private System.Windows.Forms.ToolTip toolTip1;
        private Sunny.UI.UIPanel pnl_Data;
        private System.Windows.Forms.Label label2;
        private TextBox txtDesc;
        private System.Windows.Forms.Label lbl_msg1;
        private Sunny.UI.UIButton btnQueryAgin;
        private Label label5;
        private TextBox txt_Msg;
        private Sunny.UI.UIButton btnConfirmPayed;
        private Label label6;
        private Label label7;
        private Sunny.UI.UIButton btnStopQuery;
        private Sunny.UI.UITextBox txtPayCode;
        private Sunny.UI.UITextBox txtAmount;
        private Sunny.UI.UITextBox txtPayType;
        private Sunny.UI.UIPanel uiPanel2;
        private Sunny.UI.UIPanel uiPanel1;
        private Sunny.UI.UIPanel pnlPayName;
    }
}
