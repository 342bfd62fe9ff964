using FendaRo.GBPrint;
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
        public int mPageIndex=(int)enumReportPage.fgpOrderDetail;

        public frmReportPage()
        {
            InitializeComponent();
            this.ShowFullScreen = AppConstVars.showFullScreen;

            this.Aside.TabControl = this.MainTabControl;

            //添加订单列表
            AddPage(new fpgOrderList(),(int)enumReportPage.fpgOrderList);
            //添加订单明细
            AddPage(new fpgOrderDetail(),(int)enumReportPage.fgpOrderDetail);
            //添加订单统计
            AddPage(new fpgOrderSum(), (int)enumReportPage.fgpOrderSum);
            //添加支付明细
            AddPage(new fpgPaymentDetail(), (int)enumReportPage.fgpPaymentDetail);
            //添加支付统计
            AddPage(new fpgPaymentSum(), (int)enumReportPage.fgpPaymentSum);
            //添加赠品统计
            AddPage(new fpgGiftSum(), (int)enumReportPage.fpgGiftSum);
            //分类销售统计
            AddPage(new fpgClassList(), (int)enumReportPage.fpgClassList);
            //收银员交接班统计
            AddPage(new fpgSysUserSum(), (int)enumReportPage.fpgSysUserSum);

            this.Aside.CreateNode("", (int)enumReportPage.fpgOrderList);
            this.Aside.CreateNode("", (int)enumReportPage.fgpOrderDetail);
            this.Aside.CreateNode("", (int)enumReportPage.fgpOrderSum);
            this.Aside.CreateNode("", (int)enumReportPage.fgpPaymentDetail);
            this.Aside.CreateNode("", (int)enumReportPage.fgpPaymentSum);
            this.Aside.CreateNode("", (int)enumReportPage.fpgGiftSum);
            this.Aside.CreateNode("", (int)enumReportPage.fpgClassList);
            this.Aside.CreateNode("", (int)enumReportPage.fpgSysUserSum);

            this.Aside.SelectFirst();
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
                case (int)enumReportPage.fpgOrderList:
                    SendParamToPage((int)enumReportPage.fpgOrderList, postData);
                    break;
                case (int)enumReportPage.fgpOrderDetail:
                    SendParamToPage((int)enumReportPage.fgpOrderDetail, postData);
                    break;
                case (int)enumReportPage.fgpOrderSum:
                    SendParamToPage((int)enumReportPage.fgpOrderSum, postData);
                    break;
                case (int)enumReportPage.fgpPaymentDetail:
                    SendParamToPage((int)enumReportPage.fgpPaymentDetail, postData);
                    break;
                case (int)enumReportPage.fgpPaymentSum:
                    SendParamToPage((int)enumReportPage.fgpPaymentSum, postData);
                    break;
                case (int)enumReportPage.fpgGiftSum:
                    SendParamToPage((int)enumReportPage.fpgGiftSum, postData);
                    break;
                case (int)enumReportPage.fpgClassList:
                    SendParamToPage((int)enumReportPage.fpgClassList, postData);
                    break;
                case (int)enumReportPage.fpgSysUserSum:
                    SendParamToPage((int)enumReportPage.fpgSysUserSum, postData);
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
