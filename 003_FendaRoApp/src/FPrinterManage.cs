/*
 * Builds a printer management page whose cards are filled in only when the page is shown, not at
 * construction. InitializeComponent lays out the fixed header controls and subscribes
 * FPrinterManage_Shown. That handler adds four printer cards from literal values to the flow
 * panel, then one add tile. Each card's three events go to shared handlers, which read the printer
 * name from the sender and show a short info tip. The add tile's event shows a tip too.
 */
using FendaRo.PrintService;
using Sunny.UI;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace FendaRo.App
{
    public class FPrinterManage : UIPage
    {
        private UIFlowLayoutPanel uiFlowLayoutPanel2;
        private UIButton btnPay;
        private UIButton uiButton1;
        private UIButton uiButton2;
        private UILabel uiLabel12;
        private UILabel uiLabel1;
        private UISwitch uiSwitch1;
        /// <summary>
        /// Nothing in the shown code assigns this container, so it stays null and Dispose skips it.
        /// </summary>
        private IContainer components = null;

        public FPrinterManage()
        {
            // Must run first, because it creates uiFlowLayoutPanel2 and wires the Shown handler
            // that adds cards to that panel.
            InitializeComponent();
        }

        private void FPrinterManage_Shown(object sender, EventArgs e)
        {
            // The first card is the only one with Linked true and ShowEditNetwork false. The three
            // cards after it allow network editing and start unlinked.
            var printer1 = new UIPrinterItem();
            printer1.PrinterName = "USB打印机";
            printer1.Desc1 = "USB打印机/美团/80mm";
            printer1.Desc2 = "收银：收银打印配置";
            printer1.ShowLogo = true;
            printer1.IP = "";
            printer1.Linked = true;
            printer1.Image = Properties.Resources.p1;
            printer1.ShowEditNetwork = false;
            // The same handler methods are shared by every card, so each handler tells cards apart
            // only through the sender argument.
            printer1.EditNetwork += new EventHandler(Item_EditNetwork);
            printer1.ClickOperation += new EventHandler(Item_ClickOperation);
            printer1.PrintTestPage += new EventHandler(Item_PrintTestPage);
            uiFlowLayoutPanel2.Add(printer1);

            printer1 = new UIPrinterItem();
            printer1.PrinterName = "烧腊";
            printer1.Desc1 = "网口打印机/通用/80mm";
            printer1.Desc2 = "后厨：烧腊";
            printer1.ShowLogo = false;
            printer1.IP = "IP: 192.168.1.241";
            printer1.Linked = false;
            printer1.ShowEditNetwork = true;
            printer1.Image = Properties.Resources.p2;
            printer1.EditNetwork += new EventHandler(Item_EditNetwork);
            printer1.ClickOperation += new EventHandler(Item_ClickOperation);
            printer1.PrintTestPage += new EventHandler(Item_PrintTestPage);
            uiFlowLayoutPanel2.Add(printer1);

            printer1 = new UIPrinterItem();
            printer1.PrinterName = "点心";
            printer1.Desc1 = "网口打印机/通用/80mm";
            printer1.Desc2 = "后厨：油茶酿菜，早茶点心";
            printer1.ShowLogo = false;
            printer1.IP = "IP: 192.168.1.253";
            printer1.Linked = false;
            printer1.ShowEditNetwork = true;
            printer1.Image = Properties.Resources.p2;
            printer1.EditNetwork += new EventHandler(Item_EditNetwork);
            printer1.ClickOperation += new EventHandler(Item_ClickOperation);
            printer1.PrintTestPage += new EventHandler(Item_PrintTestPage);
            uiFlowLayoutPanel2.Add(printer1);

            printer1 = new UIPrinterItem();
            printer1.PrinterName = "中厨";
            printer1.Desc1 = "网口打印机/通用/80mm";
            printer1.Desc2 = "后厨：中厨";
            printer1.ShowLogo = false;
            printer1.IP = "IP: 192.168.1.246";
            printer1.Linked = false;
            printer1.ShowEditNetwork = true;
            printer1.Image = Properties.Resources.p2;
            printer1.EditNetwork += new EventHandler(Item_EditNetwork);
            printer1.ClickOperation += new EventHandler(Item_ClickOperation);
            printer1.PrintTestPage += new EventHandler(Item_PrintTestPage);
            uiFlowLayoutPanel2.Add(printer1);

            // The add tile is appended after the four cards, so it sits last in the panel's flow
            // order.
            UIAddPrinter uiAdd = new UIAddPrinter();
            uiAdd.AddPrinter += new EventHandler(Add_AddPrinter);
            uiFlowLayoutPanel2.Add(uiAdd);
        }

        private void Add_AddPrinter(object sender, EventArgs e)
        {
            ShowInfoTip("添加打印机", 1000, true);
        }

        private void Item_PrintTestPage(object sender, EventArgs e)
        {
            // The cast relies on this handler being attached only to UIPrinterItem cards, as
            // FPrinterManage_Shown does. A different sender type would throw InvalidCastException.
            var item = (UIPrinterItem)sender;
            ShowInfoTip($"{item.PrinterName}, 打印测试单", 1000, true);
        }

        private void Item_ClickOperation(object sender, EventArgs e)
        {
            var item = (UIPrinterItem)sender;
            ShowInfoTip($"{item.PrinterName}, 点击操作", 1000, true);
        }

        private void Item_EditNetwork(object sender, EventArgs e)
        {
            var item = (UIPrinterItem)sender;
            ShowInfoTip($"{item.PrinterName}, 修改网段", 1000, true);
        }

        protected override void Dispose(bool disposing)
        {
            // The null check lets disposal proceed when no components were ever created.
            // base.Dispose still runs in either case.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout is suspended while every control is configured and resumed once at the end. Shown
        /// is subscribed here, so the cards appear only after the page is displayed.
        /// </summary>
        private void InitializeComponent()
        {
            uiFlowLayoutPanel2 = new Sunny.UI.UIFlowLayoutPanel();
            btnPay = new Sunny.UI.UIButton();
            uiButton1 = new Sunny.UI.UIButton();
            uiButton2 = new Sunny.UI.UIButton();
            uiLabel12 = new Sunny.UI.UILabel();
            uiLabel1 = new Sunny.UI.UILabel();
            uiSwitch1 = new Sunny.UI.UISwitch();
            SuspendLayout();
            // 
            // uiFlowLayoutPanel2
            // 
            uiFlowLayoutPanel2.FillColor = System.Drawing.Color.FromArgb(241, 241, 241);
            uiFlowLayoutPanel2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            uiFlowLayoutPanel2.Location = new System.Drawing.Point(36, 74);
            uiFlowLayoutPanel2.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            uiFlowLayoutPanel2.MinimumSize = new System.Drawing.Size(1, 1);
            uiFlowLayoutPanel2.Name = "uiFlowLayoutPanel2";
            uiFlowLayoutPanel2.Padding = new System.Windows.Forms.Padding(2);
            uiFlowLayoutPanel2.RadiusSides = Sunny.UI.UICornerRadiusSides.None;
            uiFlowLayoutPanel2.RectColor = System.Drawing.Color.FromArgb(241, 241, 241);
            uiFlowLayoutPanel2.ScrollBarBackColor = System.Drawing.Color.FromArgb(241, 241, 241);
            uiFlowLayoutPanel2.ScrollBarColor = System.Drawing.Color.Silver;
            uiFlowLayoutPanel2.ScrollBarHandleWidth = 16;
            uiFlowLayoutPanel2.ScrollBarWidth = 30;
            uiFlowLayoutPanel2.ShowText = false;
            uiFlowLayoutPanel2.Size = new System.Drawing.Size(1312, 623);
            uiFlowLayoutPanel2.Style = Sunny.UI.UIStyle.Custom;
            uiFlowLayoutPanel2.StyleCustomMode = true;
            uiFlowLayoutPanel2.TabIndex = 76;
            uiFlowLayoutPanel2.Text = "uiFlowLayoutPanel2";
            uiFlowLayoutPanel2.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnPay
            // 
            btnPay.BackColor = System.Drawing.Color.FromArgb(241, 241, 241);
            btnPay.Cursor = System.Windows.Forms.Cursors.Hand;
            btnPay.FillColor = System.Drawing.Color.FromArgb(255, 206, 0);
            btnPay.FillColor2 = System.Drawing.Color.FromArgb(255, 190, 0);
            btnPay.FillColorGradient = true;
            btnPay.FillHoverColor = System.Drawing.Color.FromArgb(227, 175, 83);
            btnPay.FillPressColor = System.Drawing.Color.FromArgb(176, 124, 32);
            btnPay.FillSelectedColor = System.Drawing.Color.FromArgb(176, 124, 32);
            btnPay.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            btnPay.ForeColor = System.Drawing.Color.Black;
            btnPay.ForeHoverColor = System.Drawing.Color.Black;
            btnPay.ForePressColor = System.Drawing.Color.Black;
            btnPay.Location = new System.Drawing.Point(890, 25);
            btnPay.MinimumSize = new System.Drawing.Size(1, 1);
            btnPay.Name = "btnPay";
            btnPay.RectColor = System.Drawing.Color.FromArgb(232, 169, 0);
            btnPay.RectHoverColor = System.Drawing.Color.FromArgb(227, 175, 83);
            btnPay.RectPressColor = System.Drawing.Color.FromArgb(176, 124, 32);
            btnPay.RectSelectedColor = System.Drawing.Color.FromArgb(176, 124, 32);
            btnPay.RectSize = 2;
            btnPay.Size = new System.Drawing.Size(123, 40);
            btnPay.Style = Sunny.UI.UIStyle.Custom;
            btnPay.StyleCustomMode = true;
            btnPay.TabIndex = 78;
            btnPay.Tag = "48";
            btnPay.Text = "菜品码打印>";
            btnPay.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            // 
            // uiButton1
            // 
            uiButton1.BackColor = System.Drawing.Color.FromArgb(241, 241, 241);
            uiButton1.Cursor = System.Windows.Forms.Cursors.Hand;
            uiButton1.FillColor = System.Drawing.Color.FromArgb(255, 206, 0);
            uiButton1.FillColor2 = System.Drawing.Color.FromArgb(255, 190, 0);
            uiButton1.FillColorGradient = true;
            uiButton1.FillHoverColor = System.Drawing.Color.FromArgb(227, 175, 83);
            uiButton1.FillPressColor = System.Drawing.Color.FromArgb(176, 124, 32);
            uiButton1.FillSelectedColor = System.Drawing.Color.FromArgb(176, 124, 32);
            uiButton1.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            uiButton1.ForeColor = System.Drawing.Color.Black;
            uiButton1.ForeHoverColor = System.Drawing.Color.Black;
            uiButton1.ForePressColor = System.Drawing.Color.Black;
            uiButton1.Location = new System.Drawing.Point(1030, 25);
            uiButton1.MinimumSize = new System.Drawing.Size(1, 1);
            uiButton1.Name = "uiButton1";
            uiButton1.RectColor = System.Drawing.Color.FromArgb(232, 169, 0);
            uiButton1.RectHoverColor = System.Drawing.Color.FromArgb(227, 175, 83);
            uiButton1.RectPressColor = System.Drawing.Color.FromArgb(176, 124, 32);
            uiButton1.RectSelectedColor = System.Drawing.Color.FromArgb(176, 124, 32);
            uiButton1.RectSize = 2;
            uiButton1.Size = new System.Drawing.Size(123, 40);
            uiButton1.Style = Sunny.UI.UIStyle.Custom;
            uiButton1.StyleCustomMode = true;
            uiButton1.TabIndex = 79;
            uiButton1.Tag = "48";
            uiButton1.Text = "封签单打印>";
            uiButton1.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            // 
            // uiButton2
            // 
            uiButton2.BackColor = System.Drawing.Color.FromArgb(241, 241, 241);
            uiButton2.Cursor = System.Windows.Forms.Cursors.Hand;
            uiButton2.FillColor = System.Drawing.Color.White;
            uiButton2.FillColor2 = System.Drawing.Color.FromArgb(255, 190, 0);
            uiButton2.FillHoverColor = System.Drawing.Color.FromArgb(227, 175, 83);
            uiButton2.FillPressColor = System.Drawing.Color.FromArgb(176, 124, 32);
            uiButton2.FillSelectedColor = System.Drawing.Color.FromArgb(176, 124, 32);
            uiButton2.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            uiButton2.ForeColor = System.Drawing.Color.Black;
            uiButton2.ForeHoverColor = System.Drawing.Color.Black;
            uiButton2.ForePressColor = System.Drawing.Color.Black;
            uiButton2.Location = new System.Drawing.Point(1170, 25);
            uiButton2.MinimumSize = new System.Drawing.Size(1, 1);
            uiButton2.Name = "uiButton2";
            uiButton2.RectColor = System.Drawing.Color.Silver;
            uiButton2.RectHoverColor = System.Drawing.Color.FromArgb(227, 175, 83);
            uiButton2.RectPressColor = System.Drawing.Color.FromArgb(176, 124, 32);
            uiButton2.RectSelectedColor = System.Drawing.Color.FromArgb(176, 124, 32);
            uiButton2.RectSize = 2;
            uiButton2.Size = new System.Drawing.Size(137, 40);
            uiButton2.Style = Sunny.UI.UIStyle.Custom;
            uiButton2.StyleCustomMode = true;
            uiButton2.TabIndex = 80;
            uiButton2.Tag = "48";
            uiButton2.Text = "查看操作日志>";
            uiButton2.TipsFont = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            // 
            // uiLabel12
            // 
            uiLabel12.AutoSize = true;
            uiLabel12.BackColor = System.Drawing.Color.FromArgb(241, 241, 241);
            uiLabel12.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            uiLabel12.ForeColor = System.Drawing.Color.Black;
            uiLabel12.Location = new System.Drawing.Point(40, 35);
            uiLabel12.Name = "uiLabel12";
            uiLabel12.Size = new System.Drawing.Size(170, 21);
            uiLabel12.Style = Sunny.UI.UIStyle.Custom;
            uiLabel12.StyleCustomMode = true;
            uiLabel12.TabIndex = 81;
            uiLabel12.Text = "请选择打印机进行编辑";
            uiLabel12.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // uiLabel1
            // 
            uiLabel1.AutoSize = true;
            uiLabel1.BackColor = System.Drawing.Color.FromArgb(241, 241, 241);
            uiLabel1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            uiLabel1.ForeColor = System.Drawing.Color.Black;
            uiLabel1.Location = new System.Drawing.Point(553, 35);
            uiLabel1.Name = "uiLabel1";
            uiLabel1.Size = new System.Drawing.Size(218, 21);
            uiLabel1.Style = Sunny.UI.UIStyle.Custom;
            uiLabel1.StyleCustomMode = true;
            uiLabel1.TabIndex = 82;
            uiLabel1.Text = "打印页码，便于检查漏打票据";
            uiLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // uiSwitch1
            // 
            uiSwitch1.ActiveColor = System.Drawing.Color.FromArgb(255, 206, 0);
            uiSwitch1.ActiveText = "";
            uiSwitch1.BackColor = System.Drawing.Color.FromArgb(241, 241, 241);
            uiSwitch1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            uiSwitch1.InActiveText = "";
            uiSwitch1.Location = new System.Drawing.Point(788, 26);
            uiSwitch1.MinimumSize = new System.Drawing.Size(1, 1);
            uiSwitch1.Name = "uiSwitch1";
            uiSwitch1.Size = new System.Drawing.Size(67, 38);
            uiSwitch1.Style = Sunny.UI.UIStyle.Custom;
            uiSwitch1.StyleCustomMode = true;
            uiSwitch1.TabIndex = 83;
            uiSwitch1.Text = "uiSwitch1";
            // 
            // FPrinterManage
            // 
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            BackColor = System.Drawing.Color.FromArgb(241, 241, 241);
            ClientSize = new System.Drawing.Size(1366, 708);
            Controls.Add(uiSwitch1);
            Controls.Add(uiLabel1);
            Controls.Add(uiLabel12);
            Controls.Add(uiButton2);
            Controls.Add(uiButton1);
            Controls.Add(btnPay);
            Controls.Add(uiFlowLayoutPanel2);
            Name = "FPrinterManage";
            PageIndex = 2002;
            Style = Sunny.UI.UIStyle.Custom;
            StyleCustomMode = true;
            Text = "FPrinterManage";
            Shown += new EventHandler(FPrinterManage_Shown);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
