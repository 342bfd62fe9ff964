using FendaRo.Library;
using FendaRo.Services;
using Sunny.UI;
using System;
using System.Data;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

using SqlSugar;
using SqlSugar.Extensions;
using Enum = System.Enum;
using DataTable = System.Data.DataTable;

namespace FendaRo.App
{
    public partial class FMainWin : UIAsideMainFrame
    {
        public delegate void SetWeighQty(decimal dQty);
        public System.IO.Ports.SerialPort comport = new System.IO.Ports.SerialPort();
        public Label lblScaleQty;//电子秤有效数量
        private UIPanel pnlScaleQty;
        private Panel pnl_port;
        private RichTextBox rtb_log;
        string InputData = string.Empty;
        public FMainWin()
        {
            InitializeComponent();
            Aside.Visible = false;
            comport.DataReceived += new System.IO.Ports.SerialDataReceivedEventHandler(this.port_DataReceived);
            ShowTitle = !AppConstVars.showFullScreen;
            ShowFullScreen = AppConstVars.showFullScreen;
            Aside.TabControl = MainTabControl;
            if (Program.frmDesks == null)
            {
                Program.frmDesks = new frmDeskMain();
            }
            if (Program.frmOrdering == null)
            {
                Program.frmOrdering = new FOrdering();
            }
            AddPage(new FNavigation(), 1001);
            AddPage(Program.frmDesks, 1002);
            AddPage(Program.frmOrdering, 1003);
            Aside.CreateNode("", 1001);
            Aside.CreateNode("", 1002);
            Aside.CreateNode("", 1003);
            Aside.SelectFirst();
        }


        private void FMainWin_Load(object sender, EventArgs e)
        {
            string strSysName = IniFiles.ReadIniData("Local", "SysName").ObjToString().Decrypt();
            this.Text = strSysName + "前台";
            ProcessUtil.GetSystemPara();
            SetupScalePara();
            ProcessUtil.GetClassData(AppConstVars.sysUser.id);
            // 自动称重模块
            if (AppConstVars.systemsetup.orderingMode == 5)
            {
                frmWeighing frm = new frmWeighing();
                frm.Owner = Program.frmMainWin;
                frm.ShowDialog();
            }
        }

        public void ShowTables()
        {
            Program.frmDesks.GetDeskStatusList();
            Program.frmDesks.RestoreDeskList();
            Aside.SelectPage(1002);
        }

        public void ShowNavigation()
        {
            Aside.SelectPage(1001);
        }

        public void ShowOrdering(long teskId, long orderId = 0)
        {
            Aside.SelectPage(1003);
            Program.frmOrdering.BindOrderingMaster(teskId, orderId);
            SendParamToPage(1003, "传值给页面");
        }

        private void FMainWin_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!ShowAskDialog("确认要退出系统吗？"))
                e.Cancel = true;
        }

        private void FMainWin_FormClosed(object sender, FormClosedEventArgs e)
        {
        }

        public void SetMainwinClose()
        {
            this.Close();
        }

        public void ShowLog()
        {
            Aside.Visible = true;
            rtb_log.Visible = true;
            pnl_port.Visible = true;
        }

        public event SetWeighQty setWeighQty;

        public void SetClearScale()
        {
            if (AppConstVars.mScaleType == 0)
                return;
            if (setWeighQty != null)
            {
                this.setWeighQty = null;
                if (comport != null && comport.IsOpen)
                {
                    comport.DiscardOutBuffer();
                }
            }
        }
        private void SetupScalePara()
        {
            if (AppConstVars.mScaleType == 0)
                return;
            try
            {
                if (comport.IsOpen) return;
                if (comport.IsOpen)
                    comport.Close();
                else
                {
                    try
                    {
                        int mBaudRate = CommFunc.ConvertToInt32(IniFiles.ReadIniData("Weight", "BaudRate"));
                        if (mBaudRate < 4800)
                            mBaudRate = 9600;
                        this.comport.BaudRate = mBaudRate;
                        this.comport.DataBits = 8;
                        this.comport.StopBits = (System.IO.Ports.StopBits)Enum.Parse(typeof(System.IO.Ports.StopBits), "One");
                        this.comport.Parity = (System.IO.Ports.Parity)Enum.Parse(typeof(System.IO.Ports.Parity), "None");
                        this.comport.PortName = CommFunc.ConvertToString(IniFiles.ReadIniData("Weight", "ComPort"));
                        if (!comport.IsOpen)
                        {
                            this.comport.Open();
                            ReadPortUnderMono();
                            this.comport.DiscardOutBuffer();
                            this.ShowInfoTip("电子秤打开成功", 1000, true);
                        }
                    }
                    catch (Exception ex1)
                    {
                        this.comport.Close();
                        UIMessageBox.Show("this.comport.Close()", "提示：", UIStyle.Blue, UIMessageBoxButtons.OK, true);
                        Thread td = new Thread(A_AutoOpenPort);
                        td.IsBackground = true;
                        td.Start();
                    }
                }
            }
            catch (Exception err)
            {
                UIMessageBox.Show(err.Message, "提示：错误代码：4002", UIStyle.Blue, UIMessageBoxButtons.OK, true);
            }
        }

        void port_DataReceived(object sender, System.IO.Ports.SerialDataReceivedEventArgs e)
        {
            string sInput = comport.ReadExisting();
            SetPortText(sInput);
        }

        /// <summary>
        /// Mono's SerialPort never raises DataReceived: under Mono the open port is read here.
        /// </summary>
        private void ReadPortUnderMono()
        {
            if (Type.GetType("Mono.Runtime") == null) return;
            Thread td = new Thread(() =>
            {
                try
                {
                    while (comport.IsOpen)
                    {
                        if (comport.BytesToRead > 0) port_DataReceived(comport, null);
                        Thread.Sleep(100);
                    }
                }
                catch (Exception) { }
            });
            td.IsBackground = true;
            td.Start();
        }

        public void A_SetLog(string msg)
        {
            try
            {
                Invoke(new Action(() =>
                {
                    if (rtb_log.Visible && Aside.Visible)
                    {
                        if (rtb_log.Text.Length > 5000) rtb_log.Text = string.Empty;
                        rtb_log.AppendText(msg);
                        rtb_log.HideSelection = false;
                    }
                }));
            }
            catch (Exception err)
            {

            }
        }
        private void OpenPort()
        {
            try
            {
                if (comport.IsOpen)
                    comport.Close();
                else
                {
                    this.comport.Open();
                    ReadPortUnderMono();
                    UIMessageBox.Show("this.comport.Open()", "提示：", UIStyle.Blue, UIMessageBoxButtons.OK, true);
                }
            }
            catch (Exception err)
            {
                this.comport.Close();
                UIMessageBox.Show(err.Message, "提示：错误代码：4003", UIStyle.Blue, UIMessageBoxButtons.OK, true);
            }
        }
        /// <summary>
        /// 自动打开串口
        /// </summary>
        private void A_AutoOpenPort()
        {
            Thread.Sleep(5000);
            this.OpenPort();
        }
        /// <summary>
        /// 电子称端口处理.电机
        /// </summary>
        private void SetPortText_DJ_Time(string data)
        {
            try
            {
                this.InputData += data;
                A_SetLog(data);
                if (this.InputData.Length > 16)
                {
                    string sQty = this.InputData.Substring(this.InputData.Length - 16);
                    int n = sQty.IndexOf("kg");
                    if (n > 6)
                    {
                        string sQtyStr = sQty.Substring(n - 6, 6);
                        Invoke(new Action(() =>
                        {
                            decimal mOden = CommFunc.ConvertToDecimal(sQtyStr);
                            if (AppConstVars.mConvert == 2)
                                this.pnlScaleQty.Text = mOden.ToString() + "公斤";
                            else AppConstVars.mConvert = 1;
                            this.lblScaleQty.Text = (mOden * AppConstVars.mConvert).ToString();
                        }));
                        this.InputData = string.Empty;
                    }
                }
                if (this.InputData.Length > 20)
                    this.InputData = string.Empty;
            }
            catch (Exception err)
            {
                A_SetLog(err.Message);
            }
        }
        /// <summary>
        /// 电子称端口处理.东集
        /// </summary>
        private void SetPortText_DJ(string data)
        {
            try
            {
                this.InputData += data;
                A_SetLog(data);
                int n = this.InputData.LastIndexOf("S");
                int m = this.InputData.LastIndexOf("kg");
                if (n > 0 && m > n)
                {
                    string sQtyStr = this.InputData.Substring(n, 10);
                    m = sQtyStr.IndexOf("kg");
                    if (m > 0)
                    {
                        sQtyStr = sQtyStr.Replace("S", "").Replace("kg", "").Trim();
                        Invoke(new Action(() =>
                        {
                            decimal mOden = CommFunc.ConvertToDecimal(sQtyStr);
                            if (AppConstVars.mConvert == 2)
                                this.pnlScaleQty.Text = mOden.ToString() + "公斤";
                            else AppConstVars.mConvert = 1;
                            this.lblScaleQty.Text = (mOden * AppConstVars.mConvert).ToString();
                        }));
                        this.InputData = string.Empty;
                    }
                }
                if (this.InputData.Length > 20)
                    this.InputData = string.Empty;
            }
            catch (Exception err)
            {
                A_SetLog(err.Message);
            }
        }
        /// <summary>
        /// 电子称端口处理.德赫
        /// </summary>
        private void SetPortText_DH(string data)
        {
            if (AppConstVars.mReadType == 0)
            {
                SetPortText_DJ_Time(data);
            }
            else
            {
                try
                {
                    this.InputData += data;
                    string dd = this.InputData.Trim().Replace("\n", ",").Trim();
                    string[] lists = dd.Split(',');
                    if (lists.Length > 1)
                    {
                        int nLen = lists.Length;
                        for (int i = 1; i < nLen; i++)
                        {
                            dd = lists[i].Trim().Replace(" ", "");
                            if (dd.Length >= 4)
                            {
                                Invoke(new Action(() =>
                                {
                                    decimal mOden = CommFunc.ConvertToDecimal(dd) / 1000;
                                    if (AppConstVars.mConvert == 2)
                                        this.pnlScaleQty.Text = mOden.ToString() + "公斤";
                                    else AppConstVars.mConvert = 1;
                                    this.lblScaleQty.Text = (mOden * AppConstVars.mConvert).ToString();
                                }));
                                this.InputData = string.Empty;
                            }
                            else
                            {
                                string dd1 = lists[i].Trim().Replace(" ", ",");
                                string[] parts1 = dd1.Split(',');
                                //有克重的转换成公斤
                                if (parts1.Length > 5)
                                {
                                    Invoke(new Action(() =>
                                    {
                                        decimal mOden = CommFunc.ConvertToDecimal(parts1[0]) / 1000;
                                        if (AppConstVars.mConvert == 2)
                                            this.pnlScaleQty.Text = mOden.ToString() + "公斤";
                                        else AppConstVars.mConvert = 1;
                                        this.lblScaleQty.Text = (mOden * AppConstVars.mConvert).ToString();
                                    }));
                                    this.InputData = string.Empty;
                                }
                            }
                        }
                    }
                    if (this.InputData.Length > 50)
                        this.InputData = string.Empty;
                }
                catch (Exception err)
                {
                    A_SetLog(err.Message);
                }
            }
        }
        /// <summary>
        /// 电子称端口处理
        /// </summary>
        public void SetPortText(string data)
        {
            switch (AppConstVars.mScaleType)
            {
                case 1://德赫
                    this.SetPortText_DH(data);
                    break;
                case 2://东集
                    this.SetPortText_DJ(data);
                    break;
            }

        }

        private void lblScaleQty_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (setWeighQty != null)
                    setWeighQty(CommFunc.ConvertToDecimal(lblScaleQty.Text));
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message);
            }
        }

        private void CreateCustDisplay()
        {
            int nFlag = CommFunc.ConvertToInt32(IniFiles.ReadIniData("CustShow", "ShowFlag"));
            if (nFlag == 1)
            {
                if (Screen.AllScreens.Count() >= 1)
                {
                    if (Program.frmCustShow == null)
                    {
                        Program.frmCustShow = new frmCustomerDisplay();
                        Program.frmCustShow.Show();
                    }
                }
            }
        }

        private void FMainWin_Shown(object sender, EventArgs e)
        {
            CreateCustDisplay();
        }
    }
}
