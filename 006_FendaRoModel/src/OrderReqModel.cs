using System.Collections.Generic;

namespace FendaRo.Model
{
    /// <summary>
    /// Bundle of order rows, kept as parallel lists of master, detail, task, add-on, payment and
    /// balance rows, plus one takeout detail.
    /// </summary>
    public class OrderReqModel
    {
        /// <summary>
        /// 订单表
        /// </summary>
        public List<weldetofoodordermaster> orderMasterList { get; set; }
        /// <summary>
        /// 详情表
        /// </summary>
        public List<weldetofoodorderdetail> orderDetailList { get; set; }
        /// <summary>
        /// 任务
        /// </summary>
        public List<weldetofoodordertask>  orderTaskList { get; set; }
        /// <summary>
        /// 加料
        /// </summary>
        public List<weldetofoodorderfeed> orderFeedList { get; set; }
        /// <summary>
        /// 支付表
        /// </summary>
        public List<weldetofoodorderpayment> orderPaymentList { get; set; }
        /// <summary>
        /// 余额更新表
        /// </summary>
        public List<weldetouserbalance> userBalanceList { get; set; }
        /// <summary>
        /// 外卖详情
        /// </summary>
        public weldetotakeoutdetail takeoutdetail { get; set; }

    }
}
