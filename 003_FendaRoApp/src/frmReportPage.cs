using FendaRo.Library;
using FendaRo.Model;
using FendaRo.Model.FromBody;
using FendaRo.Repository;
using System;
using System.Windows.Forms;

namespace FendaRo.App
{
    public partial class frmReportPage : Sunny.UI.UIAsideHeaderMainFooterFrame
    {
        public int mPageIndex=(int)GlobalEnumVars.RptPageIndex.Page1001;

        public frmReportPage()
        {
            InitializeComponent();
            this.ShowFullScreen = AppConstVars.showFullScreen;

            this.Aside.TabControl = this.MainTabControl;

            //添加订单列表
            AddPage(new fpgOrderList(),(int)GlobalEnumVars.RptPageIndex.Page1000);
            //添加订单明细
            AddPage(new fpgOrderDetail(),(int)GlobalEnumVars.RptPageIndex.Page1001);
            //添加订单统计
            AddPage(new fpgOrderSum(), (int)GlobalEnumVars.RptPageIndex.Page1002);
            //添加支付明细
            AddPage(new fpgPaymentDetail(), (int)GlobalEnumVars.RptPageIndex.Page1003);
            //添加支付统计
            AddPage(new fpgPaymentSum(), (int)GlobalEnumVars.RptPageIndex.Page1004);
            //添加赠品统计
            AddPage(new fpgGiftSum(), (int)GlobalEnumVars.RptPageIndex.Page1005);
            //分类销售统计
            AddPage(new fpgClassList(), (int)GlobalEnumVars.RptPageIndex.Page1006);
            //收银员交接班统计
            AddPage(new fpgSysUserSum(), (int)GlobalEnumVars.RptPageIndex.Page1007);

            this.Aside.CreateNode("", (int)GlobalEnumVars.RptPageIndex.Page1000);
            this.Aside.CreateNode("", (int)GlobalEnumVars.RptPageIndex.Page1001);
            this.Aside.CreateNode("", (int)GlobalEnumVars.RptPageIndex.Page1002);
            this.Aside.CreateNode("", (int)GlobalEnumVars.RptPageIndex.Page1003);
            this.Aside.CreateNode("", (int)GlobalEnumVars.RptPageIndex.Page1004);
            this.Aside.CreateNode("", (int)GlobalEnumVars.RptPageIndex.Page1005);
            this.Aside.CreateNode("", (int)GlobalEnumVars.RptPageIndex.Page1006);
            this.Aside.CreateNode("", (int)GlobalEnumVars.RptPageIndex.Page1007);

            this.Aside.SelectFirst();
            // Mono's modal loop disables every other open form, the pages (Forms) among them.
            this.Shown += (s, e) => { foreach (TabPage tab in MainTabControl.TabPages) foreach (Control page in tab.Controls) page.Enabled = true; };
        }


        #region 事件

        private void ubtn_exit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void Aside_MenuItemClick(TreeNode node, Sunny.UI.NavMenuItem item, int pageIndex)
        {
            mPageIndex = pageIndex;
            btn1_serach_Click(null,null);
        }


        #endregion

        private void btn1_serach_Click(object sender, EventArgs e)
        {
            SetParaToPage(0);
        }

        private void SetParaToPage(int type)
        {
            PosReportRequest postData = new PosReportRequest()
            {
                starTime = CommFunc.ConvertToDateTime(dateTimeRange.DateTimeStar),
                endTime = CommFunc.ConvertToDateTime(dateTimeRange.DateTimeEnd),
                type = type
            };

            switch (mPageIndex)
            {
                case (int)GlobalEnumVars.RptPageIndex.Page1000:
                    SendParamToPage((int)GlobalEnumVars.RptPageIndex.Page1000, postData);
                    break;
                case (int)GlobalEnumVars.RptPageIndex.Page1001:
                    SendParamToPage((int)GlobalEnumVars.RptPageIndex.Page1001, postData);
                    break;
                case (int)GlobalEnumVars.RptPageIndex.Page1002:
                    SendParamToPage((int)GlobalEnumVars.RptPageIndex.Page1002, postData);
                    break;
                case (int)GlobalEnumVars.RptPageIndex.Page1003:
                    SendParamToPage((int)GlobalEnumVars.RptPageIndex.Page1003, postData);
                    break;
                case (int)GlobalEnumVars.RptPageIndex.Page1004:
                    SendParamToPage((int)GlobalEnumVars.RptPageIndex.Page1004, postData);
                    break;
                case (int)GlobalEnumVars.RptPageIndex.Page1005:
                    SendParamToPage((int)GlobalEnumVars.RptPageIndex.Page1005, postData);
                    break;
                case (int)GlobalEnumVars.RptPageIndex.Page1006:
                    SendParamToPage((int)GlobalEnumVars.RptPageIndex.Page1006, postData);
                    break;
                case (int)GlobalEnumVars.RptPageIndex.Page1007:
                    SendParamToPage((int)GlobalEnumVars.RptPageIndex.Page1007, postData);
                    break;
                default:
                    break;
            }
        }

        private void btnExport_Click(object sender, EventArgs e)
        {
            SetParaToPage(1);
        }
    }
}
