using Sunny.UI;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace FendaRo.App
{
    /// <summary>
    /// Printer card of FPrinterManage: picture, name, two description lines, address and link
    /// state, and three actions (edit network, operate, print a test page) raised as events with
    /// the card as sender.
    /// </summary>
    public class UIPrinterItem : UIUserControl
    {
        private readonly PictureBox picLogo = new PictureBox { Location = new Point(10, 10), Size = new Size(64, 64), SizeMode = PictureBoxSizeMode.Zoom };
        private readonly Label lblName = new Label { Location = new Point(84, 8), AutoSize = true, Font = new Font("微软雅黑", 12F, FontStyle.Bold) };
        private readonly Label lblDesc1 = new Label { Location = new Point(84, 34), AutoSize = true };
        private readonly Label lblDesc2 = new Label { Location = new Point(84, 54), AutoSize = true };
        private readonly Label lblState = new Label { Location = new Point(10, 84), AutoSize = true };
        private readonly LinkLabel lnkNetwork = new LinkLabel { Text = "修改网段", Location = new Point(10, 110), AutoSize = true };
        private readonly LinkLabel lnkOperate = new LinkLabel { Text = "操作", Location = new Point(110, 110), AutoSize = true };
        private readonly LinkLabel lnkTest = new LinkLabel { Text = "打印测试页", Location = new Point(170, 110), AutoSize = true };
        private string ip = "";
        private bool linked;

        public event EventHandler EditNetwork;
        public event EventHandler ClickOperation;
        public event EventHandler PrintTestPage;

        public UIPrinterItem()
        {
            Size = new Size(300, 140);
            Margin = new Padding(6);
            Font = new Font("微软雅黑", 10F);
            Controls.AddRange(new Control[] { picLogo, lblName, lblDesc1, lblDesc2, lblState, lnkNetwork, lnkOperate, lnkTest });
            lnkNetwork.LinkClicked += (s, e) => EditNetwork?.Invoke(this, EventArgs.Empty);
            lnkOperate.LinkClicked += (s, e) => ClickOperation?.Invoke(this, EventArgs.Empty);
            lnkTest.LinkClicked += (s, e) => PrintTestPage?.Invoke(this, EventArgs.Empty);
            ShowState();
        }

        public string PrinterName { get => lblName.Text; set => lblName.Text = value; }
        public string Desc1 { get => lblDesc1.Text; set => lblDesc1.Text = value; }
        public string Desc2 { get => lblDesc2.Text; set => lblDesc2.Text = value; }
        public bool ShowLogo { get => picLogo.Visible; set => picLogo.Visible = value; }
        public Image Image { get => picLogo.Image; set => picLogo.Image = value; }
        public bool ShowEditNetwork { get => lnkNetwork.Visible; set => lnkNetwork.Visible = value; }
        public string IP { get => ip; set { ip = value ?? ""; ShowState(); } }
        public bool Linked { get => linked; set { linked = value; ShowState(); } }

        private void ShowState()
        {
            lblState.Text = (linked ? "已连接" : "未连接") + (ip.Length > 0 ? "  IP：" + ip : "");
            lblState.ForeColor = linked ? Color.SeaGreen : Color.Firebrick;
        }
    }
}
