/*
 * Builds a drop-down panel that shows one table's open order: head count, opening time, elapsed
 * time, amounts and remark. The constructor stores the order and table name, and the Load handler
 * fills the labels from them, replacing the placeholder text set at design time. Each action
 * button closes the panel and passes the sender and its Tag to DoValueChanged, so the receiver
 * tells the actions apart by Tag: "1", "2", "3" (hidden), "4" or "7".
 */
using FendaRo.Library;
using FendaRo.Model;
using Sunny.UI;
using SqlSugar.Extensions;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace FendaRo.App
{
    public class UIDeskOperate : UIDropDownItem
    {
        /// <summary>
        /// Must be non-null before Load, which reads its members without a check.
        /// </summary>
        weldetofoodorderingmaster orderingMaster = null;
        string deskName = "";
        public UIDeskOperate(weldetofoodorderingmaster _orderingMaster,string _deskName)
        {
            orderingMaster = _orderingMaster;
            deskName = _deskName;

            InitializeComponent();
        }

        public UILabel lbl_caption;
        private UISymbolLabel btnExit;
        private UISymbolButton btnDeskTransfer;
        private UISymbolLabel uiSymbolLabel1;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lblOrderdate;
        private System.Windows.Forms.Label lblTimes;
        private System.Windows.Forms.Label lblPerson;
        private UISymbolButton btnDeskSpell;
        private System.Windows.Forms.Label lblDiscluntAmout;
        private System.Windows.Forms.Label lblsumAmount;
        private System.Windows.Forms.Label lblFoodCount;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label lblsumTaskAmount;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label lblsumFeedAmount;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label lblsumAllAmount;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label20;
        private UITextBox txtRemark;
        private UISymbolButton btnDeskMerge;
        private UISymbolButton btnDeskCancel;
        private UILine uiLine6;
        private UILine uiLine1;
        private UILine uiLine2;
        private UILine uiLine3;
        private UISymbolButton btnEditPerson;
        public string desc = "";
        private System.ComponentModel.IContainer components = null;

        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnYes_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void UIDeskOperate_Load(object sender, EventArgs e)
        {
            // Overrides the designer's Transparent back color so the remark box is drawn on solid
            // white.
            txtRemark.BackColor = txtRemark.FillColor = txtRemark.RectColor = Color.White;
            lbl_caption.Text = deskName;

            lblPerson.Text = orderingMaster.person.ToString() + "人";
            lblOrderdate.Text = orderingMaster.orderDate.ToString("yyyy-MM-dd HH:mm:ss");
            // Builds the elapsed text from days, hours and minutes, adding each part only when it
            // is positive. For example, 1 day 0 hours 5 minutes gives "1天5分钟". Under one minute,
            // or an order date in the future, gives an empty string.
            var cut = DateTime.Now.Subtract(orderingMaster.orderDate);
            string a = "";
            if (cut.Days > 0)
                a = string.Format("{0}天", cut.Days);
            if(cut.Hours>0)
                a +=  string.Format("{0}小时", cut.Hours);
            if (cut.Minutes > 0)
                a += string.Format("{0}分钟", cut.Minutes);
            lblTimes.Text = a;
            lblFoodCount.Text = orderingMaster.foodCount.ObjToDecimal().ToString();
            lblsumAmount.Text = orderingMaster.sumAmount.ObjToDecimal().ToString();
            // Shown as sumRealAmount minus sumAmount, so 1200 against 1258 gives -58.
            lblDiscluntAmout.Text = (orderingMaster.sumRealAmount - orderingMaster.sumAmount).ObjToDecimal().ToString();

            lblsumFeedAmount.Text = orderingMaster.sumFeedAmount.ObjToDecimal().ToString();
            lblsumTaskAmount.Text = orderingMaster.sumTaskAmount.ObjToDecimal().ToString();
            lblsumAllAmount.Text = orderingMaster.sumAllAmount.ObjToDecimal().ObjToString();


            txtRemark.Text = orderingMaster.remark.ObjToString();
        }

        private void btnDeskSpell_Click(object sender, EventArgs e)
        {
            var btn = (UISymbolButton)sender;
            this.Close();
            // Runs after Close, so the panel is already closing when the action value is passed
            // on.
            this.DoValueChanged(sender,btn.Tag);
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
        /// Every button except btnExit shares btnDeskSpell_Click, so adding an action only needs a
        /// new Tag value.
        /// </summary>
        private void InitializeComponent()
        {
            lbl_caption = new UILabel();
            btnExit = new UISymbolLabel();
            btnDeskTransfer = new UISymbolButton();
            uiSymbolLabel1 = new UISymbolLabel();
            label9 = new System.Windows.Forms.Label();
            label3 = new System.Windows.Forms.Label();
            label2 = new System.Windows.Forms.Label();
            lblOrderdate = new System.Windows.Forms.Label();
            lblTimes = new System.Windows.Forms.Label();
            lblPerson = new System.Windows.Forms.Label();
            btnDeskSpell = new UISymbolButton();
            lblDiscluntAmout = new System.Windows.Forms.Label();
            lblsumAmount = new System.Windows.Forms.Label();
            lblFoodCount = new System.Windows.Forms.Label();
            label10 = new System.Windows.Forms.Label();
            label11 = new System.Windows.Forms.Label();
            label12 = new System.Windows.Forms.Label();
            lblsumTaskAmount = new System.Windows.Forms.Label();
            label14 = new System.Windows.Forms.Label();
            lblsumFeedAmount = new System.Windows.Forms.Label();
            label16 = new System.Windows.Forms.Label();
            lblsumAllAmount = new System.Windows.Forms.Label();
            label18 = new System.Windows.Forms.Label();
            label20 = new System.Windows.Forms.Label();
            txtRemark = new UITextBox();
            btnDeskMerge = new UISymbolButton();
            btnDeskCancel = new UISymbolButton();
            uiLine6 = new UILine();
            uiLine1 = new UILine();
            uiLine2 = new UILine();
            uiLine3 = new UILine();
            btnEditPerson = new UISymbolButton();
            SuspendLayout();
            // 
            // lbl_caption
            // 
            lbl_caption.AutoSize = true;
            lbl_caption.BackColor = Color.White;
            lbl_caption.Font = new Font("微软雅黑", 13F, FontStyle.Regular, GraphicsUnit.Point, 134);
            lbl_caption.ForeColor = Color.Black;
            lbl_caption.Location = new Point(41, 20);
            lbl_caption.Name = "lbl_caption";
            lbl_caption.Size = new Size(118, 24);
            lbl_caption.Style = UIStyle.Custom;
            lbl_caption.StyleCustomMode = true;
            lbl_caption.TabIndex = 10;
            lbl_caption.Text = "桌台：浙江老";
            lbl_caption.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // btnExit
            // 
            btnExit.BackColor = Color.White;
            btnExit.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            btnExit.ForeColor = Color.Gray;
            btnExit.Location = new Point(349, 23);
            btnExit.MinimumSize = new Size(1, 1);
            btnExit.Name = "btnExit";
            btnExit.Size = new Size(25, 23);
            btnExit.Style = UIStyle.Custom;
            btnExit.StyleCustomMode = true;
            btnExit.Symbol = 361453;
            btnExit.SymbolColor = Color.Gray;
            btnExit.SymbolOffset = new Point(1, 1);
            btnExit.SymbolSize = 36;
            btnExit.TabIndex = 35;
            btnExit.Click += btnExit_Click;
            // 
            // btnDeskTransfer
            // 
            btnDeskTransfer.BackColor = Color.White;
            btnDeskTransfer.Cursor = Cursors.Hand;
            btnDeskTransfer.FillColor = Color.FromArgb(255, 205, 100);
            btnDeskTransfer.FillColor2 = Color.FromArgb(230, 80, 80);
            btnDeskTransfer.FillHoverColor = Color.FromArgb(235, 115, 115);
            btnDeskTransfer.FillPressColor = Color.FromArgb(184, 64, 64);
            btnDeskTransfer.FillSelectedColor = Color.FromArgb(184, 64, 64);
            btnDeskTransfer.Font = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            btnDeskTransfer.ForeColor = Color.Black;
            btnDeskTransfer.Location = new Point(66, 521);
            btnDeskTransfer.MinimumSize = new Size(1, 1);
            btnDeskTransfer.Name = "btnDeskTransfer";
            btnDeskTransfer.Radius = 15;
            btnDeskTransfer.RectColor = Color.LightGray;
            btnDeskTransfer.RectHoverColor = Color.FromArgb(235, 115, 115);
            btnDeskTransfer.RectPressColor = Color.FromArgb(184, 64, 64);
            btnDeskTransfer.RectSelectedColor = Color.FromArgb(184, 64, 64);
            btnDeskTransfer.Size = new Size(266, 53);
            btnDeskTransfer.Style = UIStyle.Custom;
            btnDeskTransfer.StyleCustomMode = true;
            btnDeskTransfer.Symbol = 0;
            btnDeskTransfer.TabIndex = 43;
            btnDeskTransfer.Tag = "2";
            btnDeskTransfer.Text = "转 台";
            btnDeskTransfer.TipsFont = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            btnDeskTransfer.Click += btnDeskSpell_Click;
            // 
            // uiSymbolLabel1
            // 
            uiSymbolLabel1.BackColor = Color.White;
            uiSymbolLabel1.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            uiSymbolLabel1.ForeColor = Color.Gray;
            uiSymbolLabel1.Location = new Point(11, 24);
            uiSymbolLabel1.MinimumSize = new Size(1, 1);
            uiSymbolLabel1.Name = "uiSymbolLabel1";
            uiSymbolLabel1.Size = new Size(25, 23);
            uiSymbolLabel1.Style = UIStyle.Custom;
            uiSymbolLabel1.StyleCustomMode = true;
            uiSymbolLabel1.Symbol = 358744;
            uiSymbolLabel1.SymbolColor = Color.Gray;
            uiSymbolLabel1.TabIndex = 34;
            // 
            // label9
            // 
            label9.AutoSize = true;
            label9.BackColor = Color.Transparent;
            label9.Font = new Font("微软雅黑", 11F, FontStyle.Regular, GraphicsUnit.Point, 134);
            label9.ForeColor = Color.DimGray;
            label9.Location = new Point(16, 110);
            label9.Name = "label9";
            label9.Size = new Size(84, 20);
            label9.TabIndex = 169;
            label9.Text = "开台时长：";
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.BackColor = Color.Transparent;
            label3.Font = new Font("微软雅黑", 11F, FontStyle.Regular, GraphicsUnit.Point, 134);
            label3.ForeColor = Color.DimGray;
            label3.Location = new Point(16, 142);
            label3.Name = "label3";
            label3.Size = new Size(84, 20);
            label3.TabIndex = 168;
            label3.Text = "开台时间：";
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.BackColor = Color.Transparent;
            label2.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            label2.ForeColor = Color.DimGray;
            label2.Location = new Point(16, 75);
            label2.Name = "label2";
            label2.Size = new Size(58, 21);
            label2.TabIndex = 167;
            label2.Text = "人数：";
            // 
            // lblOrderdate
            // 
            lblOrderdate.AutoSize = true;
            lblOrderdate.BackColor = Color.Transparent;
            lblOrderdate.Font = new Font("微软雅黑", 11F, FontStyle.Regular, GraphicsUnit.Point, 134);
            lblOrderdate.ForeColor = Color.Black;
            lblOrderdate.Location = new Point(103, 142);
            lblOrderdate.Name = "lblOrderdate";
            lblOrderdate.Size = new Size(159, 20);
            lblOrderdate.TabIndex = 173;
            lblOrderdate.Text = "2023-11-10 09:15:15";
            // 
            // lblTimes
            // 
            lblTimes.AutoSize = true;
            lblTimes.BackColor = Color.Transparent;
            lblTimes.Font = new Font("微软雅黑", 11F, FontStyle.Regular, GraphicsUnit.Point, 134);
            lblTimes.ForeColor = Color.Black;
            lblTimes.Location = new Point(103, 110);
            lblTimes.Name = "lblTimes";
            lblTimes.Size = new Size(111, 20);
            lblTimes.TabIndex = 172;
            lblTimes.Text = "1小时15分钟：";
            // 
            // lblPerson
            // 
            lblPerson.AutoSize = true;
            lblPerson.BackColor = Color.Transparent;
            lblPerson.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            lblPerson.ForeColor = Color.Black;
            lblPerson.Location = new Point(103, 76);
            lblPerson.Name = "lblPerson";
            lblPerson.Size = new Size(35, 21);
            lblPerson.TabIndex = 171;
            lblPerson.Text = "6人";
            // 
            // btnDeskSpell
            // 
            btnDeskSpell.BackColor = Color.White;
            btnDeskSpell.Cursor = Cursors.Hand;
            btnDeskSpell.FillColor = Color.FromArgb(255, 205, 100);
            btnDeskSpell.FillColor2 = Color.FromArgb(230, 80, 80);
            btnDeskSpell.FillHoverColor = Color.FromArgb(235, 115, 115);
            btnDeskSpell.FillPressColor = Color.FromArgb(184, 64, 64);
            btnDeskSpell.FillSelectedColor = Color.FromArgb(184, 64, 64);
            btnDeskSpell.Font = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            btnDeskSpell.ForeColor = Color.Black;
            btnDeskSpell.Location = new Point(66, 454);
            btnDeskSpell.MinimumSize = new Size(1, 1);
            btnDeskSpell.Name = "btnDeskSpell";
            btnDeskSpell.Radius = 15;
            btnDeskSpell.RectColor = Color.LightGray;
            btnDeskSpell.RectHoverColor = Color.FromArgb(235, 115, 115);
            btnDeskSpell.RectPressColor = Color.FromArgb(184, 64, 64);
            btnDeskSpell.RectSelectedColor = Color.FromArgb(184, 64, 64);
            btnDeskSpell.Size = new Size(266, 53);
            btnDeskSpell.Style = UIStyle.Custom;
            btnDeskSpell.StyleCustomMode = true;
            btnDeskSpell.Symbol = 0;
            btnDeskSpell.TabIndex = 176;
            btnDeskSpell.Tag = "1";
            btnDeskSpell.Text = "拼 台";
            btnDeskSpell.TipsFont = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            btnDeskSpell.Click += btnDeskSpell_Click;
            // 
            // lblDiscluntAmout
            // 
            lblDiscluntAmout.AutoSize = true;
            lblDiscluntAmout.BackColor = Color.Transparent;
            lblDiscluntAmout.Font = new Font("微软雅黑", 11F, FontStyle.Regular, GraphicsUnit.Point, 134);
            lblDiscluntAmout.ForeColor = Color.Black;
            lblDiscluntAmout.Location = new Point(106, 254);
            lblDiscluntAmout.Name = "lblDiscluntAmout";
            lblDiscluntAmout.Size = new Size(49, 20);
            lblDiscluntAmout.TabIndex = 182;
            lblDiscluntAmout.Text = "58.00";
            // 
            // lblsumAmount
            // 
            lblsumAmount.AutoSize = true;
            lblsumAmount.BackColor = Color.Transparent;
            lblsumAmount.Font = new Font("微软雅黑", 11F, FontStyle.Regular, GraphicsUnit.Point, 134);
            lblsumAmount.ForeColor = Color.Black;
            lblsumAmount.Location = new Point(106, 221);
            lblsumAmount.Name = "lblsumAmount";
            lblsumAmount.Size = new Size(67, 20);
            lblsumAmount.TabIndex = 181;
            lblsumAmount.Text = "1258.00";
            // 
            // lblFoodCount
            // 
            lblFoodCount.AutoSize = true;
            lblFoodCount.BackColor = Color.Transparent;
            lblFoodCount.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            lblFoodCount.ForeColor = Color.Black;
            lblFoodCount.Location = new Point(106, 189);
            lblFoodCount.Name = "lblFoodCount";
            lblFoodCount.Size = new Size(35, 21);
            lblFoodCount.TabIndex = 180;
            lblFoodCount.Text = "6份";
            // 
            // label10
            // 
            label10.AutoSize = true;
            label10.BackColor = Color.Transparent;
            label10.Font = new Font("微软雅黑", 11F, FontStyle.Regular, GraphicsUnit.Point, 134);
            label10.ForeColor = Color.DimGray;
            label10.Location = new Point(14, 253);
            label10.Name = "label10";
            label10.Size = new Size(84, 20);
            label10.TabIndex = 179;
            label10.Text = "折扣金额：";
            // 
            // label11
            // 
            label11.AutoSize = true;
            label11.BackColor = Color.Transparent;
            label11.Font = new Font("微软雅黑", 11F, FontStyle.Regular, GraphicsUnit.Point, 134);
            label11.ForeColor = Color.DimGray;
            label11.Location = new Point(13, 220);
            label11.Name = "label11";
            label11.Size = new Size(84, 20);
            label11.TabIndex = 178;
            label11.Text = "应收金额：";
            // 
            // label12
            // 
            label12.AutoSize = true;
            label12.BackColor = Color.Transparent;
            label12.Font = new Font("微软雅黑", 11F, FontStyle.Regular, GraphicsUnit.Point, 134);
            label12.ForeColor = Color.DimGray;
            label12.Location = new Point(15, 188);
            label12.Name = "label12";
            label12.Size = new Size(69, 20);
            label12.TabIndex = 177;
            label12.Text = "菜品数：";
            // 
            // lblsumTaskAmount
            // 
            lblsumTaskAmount.AutoSize = true;
            lblsumTaskAmount.BackColor = Color.Transparent;
            lblsumTaskAmount.Font = new Font("微软雅黑", 11F, FontStyle.Regular, GraphicsUnit.Point, 134);
            lblsumTaskAmount.ForeColor = Color.Black;
            lblsumTaskAmount.Location = new Point(306, 220);
            lblsumTaskAmount.Name = "lblsumTaskAmount";
            lblsumTaskAmount.Size = new Size(49, 20);
            lblsumTaskAmount.TabIndex = 184;
            lblsumTaskAmount.Text = "58.00";
            // 
            // label14
            // 
            label14.AutoSize = true;
            label14.BackColor = Color.Transparent;
            label14.Font = new Font("微软雅黑", 11F, FontStyle.Regular, GraphicsUnit.Point, 134);
            label14.ForeColor = Color.DimGray;
            label14.Location = new Point(229, 220);
            label14.Name = "label14";
            label14.Size = new Size(84, 20);
            label14.TabIndex = 183;
            label14.Text = "做法加价：";
            // 
            // lblsumFeedAmount
            // 
            lblsumFeedAmount.AutoSize = true;
            lblsumFeedAmount.BackColor = Color.Transparent;
            lblsumFeedAmount.Font = new Font("微软雅黑", 11F, FontStyle.Regular, GraphicsUnit.Point, 134);
            lblsumFeedAmount.ForeColor = Color.Black;
            lblsumFeedAmount.Location = new Point(306, 253);
            lblsumFeedAmount.Name = "lblsumFeedAmount";
            lblsumFeedAmount.Size = new Size(49, 20);
            lblsumFeedAmount.TabIndex = 186;
            lblsumFeedAmount.Text = "58.00";
            // 
            // label16
            // 
            label16.AutoSize = true;
            label16.BackColor = Color.Transparent;
            label16.Font = new Font("微软雅黑", 11F, FontStyle.Regular, GraphicsUnit.Point, 134);
            label16.ForeColor = Color.DimGray;
            label16.Location = new Point(229, 253);
            label16.Name = "label16";
            label16.Size = new Size(84, 20);
            label16.TabIndex = 185;
            label16.Text = "加料加价：";
            // 
            // lblsumAllAmount
            // 
            lblsumAllAmount.AutoSize = true;
            lblsumAllAmount.BackColor = Color.Transparent;
            lblsumAllAmount.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            lblsumAllAmount.ForeColor = Color.Firebrick;
            lblsumAllAmount.Location = new Point(106, 287);
            lblsumAllAmount.Name = "lblsumAllAmount";
            lblsumAllAmount.Size = new Size(68, 21);
            lblsumAllAmount.TabIndex = 188;
            lblsumAllAmount.Text = "1200.00";
            // 
            // label18
            // 
            label18.AutoSize = true;
            label18.BackColor = Color.Transparent;
            label18.Font = new Font("微软雅黑", 11F, FontStyle.Regular, GraphicsUnit.Point, 134);
            label18.ForeColor = Color.DimGray;
            label18.Location = new Point(13, 287);
            label18.Name = "label18";
            label18.Size = new Size(84, 20);
            label18.TabIndex = 187;
            label18.Text = "实收金额：";
            // 
            // label20
            // 
            label20.AutoSize = true;
            label20.BackColor = Color.Transparent;
            label20.Font = new Font("微软雅黑", 11F, FontStyle.Regular, GraphicsUnit.Point, 134);
            label20.ForeColor = Color.DimGray;
            label20.Location = new Point(14, 333);
            label20.Name = "label20";
            label20.Size = new Size(84, 20);
            label20.TabIndex = 190;
            label20.Text = "开台备注：";
            // 
            // txtRemark
            // 
            txtRemark.BackColor = Color.Transparent;
            txtRemark.ButtonSymbolOffset = new Point(0, 0);
            txtRemark.ButtonWidth = 100;
            txtRemark.Cursor = Cursors.IBeam;
            txtRemark.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            txtRemark.Location = new Point(103, 329);
            txtRemark.Margin = new Padding(4, 5, 4, 5);
            txtRemark.MinimumSize = new Size(1, 1);
            txtRemark.Multiline = true;
            txtRemark.Name = "txtRemark";
            txtRemark.Padding = new Padding(5);
            txtRemark.ShowText = false;
            txtRemark.Size = new Size(285, 91);
            txtRemark.Style = UIStyle.Custom;
            txtRemark.TabIndex = 192;
            txtRemark.Text = "系列文章目录\r\n欢迎交流，QQ群： 56829229 (SunnyUI技术交流群)，请给源码项目点个Star吧！！！";
            txtRemark.TextAlignment = ContentAlignment.MiddleLeft;
            txtRemark.Watermark = "";
            // 
            // btnDeskMerge
            // 
            btnDeskMerge.BackColor = Color.White;
            btnDeskMerge.Cursor = Cursors.Hand;
            btnDeskMerge.FillColor = Color.FromArgb(255, 205, 100);
            btnDeskMerge.FillColor2 = Color.FromArgb(230, 80, 80);
            btnDeskMerge.FillHoverColor = Color.FromArgb(235, 115, 115);
            btnDeskMerge.FillPressColor = Color.FromArgb(184, 64, 64);
            btnDeskMerge.FillSelectedColor = Color.FromArgb(184, 64, 64);
            btnDeskMerge.Font = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            btnDeskMerge.ForeColor = Color.Black;
            btnDeskMerge.Location = new Point(66, 646);
            btnDeskMerge.MinimumSize = new Size(1, 1);
            btnDeskMerge.Name = "btnDeskMerge";
            btnDeskMerge.Radius = 15;
            btnDeskMerge.RectColor = Color.LightGray;
            btnDeskMerge.RectHoverColor = Color.FromArgb(235, 115, 115);
            btnDeskMerge.RectPressColor = Color.FromArgb(184, 64, 64);
            btnDeskMerge.RectSelectedColor = Color.FromArgb(184, 64, 64);
            btnDeskMerge.Size = new Size(266, 50);
            btnDeskMerge.Style = UIStyle.Custom;
            btnDeskMerge.StyleCustomMode = true;
            btnDeskMerge.Symbol = 0;
            btnDeskMerge.TabIndex = 196;
            btnDeskMerge.Tag = "3";
            btnDeskMerge.Text = "合 台";
            btnDeskMerge.TipsFont = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            btnDeskMerge.Visible = false;
            btnDeskMerge.Click += btnDeskSpell_Click;
            // 
            // btnDeskCancel
            // 
            btnDeskCancel.BackColor = Color.White;
            btnDeskCancel.Cursor = Cursors.Hand;
            btnDeskCancel.FillColor = Color.FromArgb(255, 205, 100);
            btnDeskCancel.FillColor2 = Color.FromArgb(230, 80, 80);
            btnDeskCancel.FillHoverColor = Color.FromArgb(235, 115, 115);
            btnDeskCancel.FillPressColor = Color.FromArgb(184, 64, 64);
            btnDeskCancel.FillSelectedColor = Color.FromArgb(184, 64, 64);
            btnDeskCancel.Font = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            btnDeskCancel.ForeColor = Color.Black;
            btnDeskCancel.Location = new Point(66, 589);
            btnDeskCancel.MinimumSize = new Size(1, 1);
            btnDeskCancel.Name = "btnDeskCancel";
            btnDeskCancel.Radius = 15;
            btnDeskCancel.RectColor = Color.LightGray;
            btnDeskCancel.RectHoverColor = Color.FromArgb(235, 115, 115);
            btnDeskCancel.RectPressColor = Color.FromArgb(184, 64, 64);
            btnDeskCancel.RectSelectedColor = Color.FromArgb(184, 64, 64);
            btnDeskCancel.Size = new Size(266, 53);
            btnDeskCancel.Style = UIStyle.Custom;
            btnDeskCancel.StyleCustomMode = true;
            btnDeskCancel.Symbol = 0;
            btnDeskCancel.TabIndex = 195;
            btnDeskCancel.Tag = "4";
            btnDeskCancel.Text = "消 台";
            btnDeskCancel.TipsFont = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            btnDeskCancel.Click += btnDeskSpell_Click;
            // 
            // uiLine6
            // 
            uiLine6.BackColor = Color.White;
            uiLine6.FillColor = Color.White;
            uiLine6.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            uiLine6.LineColor = Color.FromArgb(224, 224, 224);
            uiLine6.LineColor2 = Color.FromArgb(80, 160, 255);
            uiLine6.LineDashStyle = UILineDashStyle.Solid;
            uiLine6.Location = new Point(7, 171);
            uiLine6.MinimumSize = new Size(1, 1);
            uiLine6.Name = "uiLine6";
            uiLine6.Size = new Size(387, 10);
            uiLine6.Style = UIStyle.Custom;
            uiLine6.StyleCustomMode = true;
            uiLine6.TabIndex = 198;
            // 
            // uiLine1
            // 
            uiLine1.BackColor = Color.White;
            uiLine1.FillColor = Color.White;
            uiLine1.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            uiLine1.LineColor = Color.FromArgb(224, 224, 224);
            uiLine1.LineColor2 = Color.FromArgb(80, 160, 255);
            uiLine1.LineDashStyle = UILineDashStyle.Solid;
            uiLine1.Location = new Point(7, 313);
            uiLine1.MinimumSize = new Size(1, 1);
            uiLine1.Name = "uiLine1";
            uiLine1.Size = new Size(387, 10);
            uiLine1.Style = UIStyle.Custom;
            uiLine1.StyleCustomMode = true;
            uiLine1.TabIndex = 199;
            // 
            // uiLine2
            // 
            uiLine2.BackColor = Color.White;
            uiLine2.FillColor = Color.White;
            uiLine2.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            uiLine2.LineColor = Color.FromArgb(224, 224, 224);
            uiLine2.LineColor2 = Color.FromArgb(80, 160, 255);
            uiLine2.LineDashStyle = UILineDashStyle.Solid;
            uiLine2.Location = new Point(7, 425);
            uiLine2.MinimumSize = new Size(1, 1);
            uiLine2.Name = "uiLine2";
            uiLine2.Size = new Size(387, 10);
            uiLine2.Style = UIStyle.Custom;
            uiLine2.StyleCustomMode = true;
            uiLine2.TabIndex = 200;
            // 
            // uiLine3
            // 
            uiLine3.BackColor = Color.White;
            uiLine3.FillColor = Color.White;
            uiLine3.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, 134);
            uiLine3.LineColor = Color.FromArgb(224, 224, 224);
            uiLine3.LineColor2 = Color.FromArgb(80, 160, 255);
            uiLine3.Location = new Point(8, 63);
            uiLine3.MinimumSize = new Size(1, 1);
            uiLine3.Name = "uiLine3";
            uiLine3.Size = new Size(382, 3);
            uiLine3.Style = UIStyle.Custom;
            uiLine3.StyleCustomMode = true;
            uiLine3.TabIndex = 201;
            // 
            // btnEditPerson
            // 
            btnEditPerson.BackColor = Color.White;
            btnEditPerson.Cursor = Cursors.Hand;
            btnEditPerson.FillColor = Color.White;
            btnEditPerson.FillColor2 = Color.FromArgb(230, 80, 80);
            btnEditPerson.FillHoverColor = Color.FromArgb(235, 115, 115);
            btnEditPerson.FillPressColor = Color.FromArgb(184, 64, 64);
            btnEditPerson.FillSelectedColor = Color.FromArgb(184, 64, 64);
            btnEditPerson.Font = new Font("微软雅黑", 10.5F);
            btnEditPerson.ForeColor = Color.FromArgb(255, 142, 37);
            btnEditPerson.Location = new Point(314, 68);
            btnEditPerson.MinimumSize = new Size(1, 1);
            btnEditPerson.Name = "btnEditPerson";
            btnEditPerson.RectColor = Color.Transparent;
            btnEditPerson.RectHoverColor = Color.FromArgb(235, 115, 115);
            btnEditPerson.RectPressColor = Color.FromArgb(184, 64, 64);
            btnEditPerson.RectSelectedColor = Color.FromArgb(184, 64, 64);
            btnEditPerson.Size = new Size(75, 34);
            btnEditPerson.Style = UIStyle.Custom;
            btnEditPerson.StyleCustomMode = true;
            btnEditPerson.Symbol = 0;
            btnEditPerson.TabIndex = 203;
            btnEditPerson.Tag = "7";
            btnEditPerson.Text = "修改";
            btnEditPerson.TipsFont = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            btnEditPerson.Click += btnDeskSpell_Click;
            // 
            // UIDeskOperate
            // 
            AutoScaleMode = AutoScaleMode.None;
            BackColor = Color.Black;
            Controls.Add(btnEditPerson);
            Controls.Add(uiLine3);
            Controls.Add(uiLine2);
            Controls.Add(uiLine1);
            Controls.Add(uiLine6);
            Controls.Add(btnDeskMerge);
            Controls.Add(btnDeskCancel);
            Controls.Add(txtRemark);
            Controls.Add(label20);
            Controls.Add(lblsumAllAmount);
            Controls.Add(label18);
            Controls.Add(lblsumFeedAmount);
            Controls.Add(label16);
            Controls.Add(lblsumTaskAmount);
            Controls.Add(label14);
            Controls.Add(lblDiscluntAmout);
            Controls.Add(lblsumAmount);
            Controls.Add(lblFoodCount);
            Controls.Add(label10);
            Controls.Add(label11);
            Controls.Add(label12);
            Controls.Add(btnDeskSpell);
            Controls.Add(lblOrderdate);
            Controls.Add(lblTimes);
            Controls.Add(lblPerson);
            Controls.Add(label9);
            Controls.Add(label3);
            Controls.Add(label2);
            Controls.Add(btnDeskTransfer);
            Controls.Add(btnExit);
            Controls.Add(uiSymbolLabel1);
            Controls.Add(lbl_caption);
            FillColor = Color.White;
            MaximumSize = new Size(400, 708);
            MinimumSize = new Size(400, 600);
            Name = "UIDeskOperate";
            Radius = 9;
            RadiusSides = UICornerRadiusSides.All;
            RectColor = Color.FromArgb(224, 224, 224);
            Size = new Size(400, 660);
            Style = UIStyle.Custom;
            StyleCustomMode = true;
            Load += UIDeskOperate_Load;
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
