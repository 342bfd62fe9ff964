/*
 * Lists settled orders by date range, order type and keyword, and shows the selected order's
 * dishes, payments and totals. When the form is shown it binds the order-type box and starts a
 * timer. The timer's first tick loads up to 200 orders as clickable rows, selects the first and
 * draws its detail. Every action reads the shared SelectOrderMaster, which list loads and row
 * clicks replace. Reopening and cancelling both call the refund step first, and they change order
 * records only when it returns true.
 */
namespace FendaRo.App
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Linq;
    using System.Threading;
    using System.Windows.Forms;
    using Model;
    using Model.FromBody;
    using Library;
    using Newtonsoft.Json;
    using Services;
    using SqlSugar.Extensions;
    using Sunny.UI;

    /// <summary>
    /// Full-screen form whose handlers all read SelectOrderMaster, so each handler that needs an
    /// order checks that it is not null before acting, as the buttons do.
    /// </summary>
    public class frmBusinessData : UIForm
    {
        /// <summary>
        /// The order that the detail pane and all buttons act on. It is set to null at the start of
        /// every list load, then replaced by the first row's order, by a row click, or by the
        /// cancelled order after a refund.
        /// </summary>
        public FendaRo.Model.weldetofoodordermaster SelectOrderMaster = null;

        public frmBusinessData()
        {
            InitializeComponent();

            // Runs after InitializeComponent, so this setting replaces the designer's
            // ShowFullScreen value of true.
            ShowFullScreen = AppConstVars.showFullScreen;
        }

        /// <summary>
        /// Marks the clicked button as selected; the sender must be a UIButton or the cast throws.
        /// </summary>
        private void uiButton1_Click(object sender, EventArgs e)
        {
            UIButton btn = (UIButton)sender;
            btn.Selected = true;
        }

        private void FOrders_Shown(object sender, EventArgs e)  //窗口初始化事件
        {
            // The combo box is bound before the timer starts so that its SelectedValue is already
            // set when the first list load casts it to int.
            BindComboBoxData();

            // The tick handler stops the timer, so the list loads once after the form appears
            // rather than on every interval.
            timer1.Start();
        }

        /// <summary>
        /// Fills the order-type box from the ordertype enum, showing each description and using its
        /// numeric value as SelectedValue.
        /// </summary>
        public void BindComboBoxData()
        {
            try
            {
                ordertype.Items.Clear();
                List<EnumEntity> enumList = EnumHelper.EnumToList<GlobalEnumVars.ordertype>();
                ordertype.DataSource = enumList;
                ordertype.DisplayMember = "description";
                ordertype.ValueMember = "value";

                // Selecting index 0 gives LoadOrderList a value to cast; with an empty enum
                // nothing is selected.
                if (enumList.Count > 0)
                    ordertype.SelectedIndex = 0;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Also wired to layOrderList.DockChanged, so a dock change reloads the list as well.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            // Stopping first keeps this a one-shot load.
            timer1.Stop();
            Thread.Sleep(100);

            layOrderList.Clear();

            LoadOrderList();
        }

        /// <summary>
        /// Queries page 1 with 200 rows per page, so at most 200 orders show and the footer totals
        /// cover only those; dataCount is filled by the service but not displayed.
        /// </summary>
        private void LoadOrderList()
        {
            layOrderList.Clear();
            int? ordertype = null;

            // The cast needs a bound, selected item, because it unboxes SelectedValue directly to
            // int.
            if (this.ordertype != null)
                ordertype = (int)this.ordertype.SelectedValue;

            DateTime startTime = CommFunc.ConvertToDateTime(dateTimeRange.DateTimeStar);
            DateTime endTime = CommFunc.ConvertToDateTime(dateTimeRange.DateTimeEnd);

            int dataCount = 0;
            // Cleared so that an empty result leaves no order selected, and the action buttons
            // then ask the user to choose one.
            SelectOrderMaster = null;
            string searchKey = this.str.Text;

            List<weldetofoodsalemaster> lt = new weldetofoodordermasterServices().SelectByOrdertype(ref dataCount, 1,
                200, ordertype, startTime, endTime, searchKey);

            // The footer totals come from the fetched rows: for three orders of 30, 45.5 and 20 it
            // shows 3 and 95.5.
            sum.Text = lt.Count.ToString();
            amount.Text = lt.Sum(p => p.sumAllAmount).ToString();

            int selectedPosition = 1;

            foreach (weldetofoodsalemaster giem in lt)
            {
                OrderItemInfo info1 = new OrderItemInfo();
                BindOrderItemInfo(info1, giem);

                UIOrderItem lb = new UIOrderItem(info1);
                // The name built from orderId lets RefreshOrderRow find this row again later.
                lb.Name = GetMenuItemName(giem.orderId);
                lb.TableClick += new EventHandler(Detail_OnClick);

                // Only the first row is selected and loaded, so the detail pane opens on the first
                // order in the query's sort order.
                if (selectedPosition == 1)
                {
                    lb.Selected = true;
                    GetSelectOrderMaster(giem.orderId);
                    LoadOrderDetail();
                }

                layOrderList.Add(lb);
                selectedPosition++;
            }
        }

        /// <summary>
        /// Maps a sale record onto a row's display info; both new rows and RefreshOrderRow use it,
        /// so a change here alters both.
        /// </summary>
        private void BindOrderItemInfo(OrderItemInfo info, weldetofoodsalemaster item)
        {
            // Clearing the tags first keeps a rebind from piling up order-type tags on a reused
            // info object.
            info.Tags.Clear();
            info.id = item.orderId;
            info.paymentId = 0;
            info.Name = item.orderNo.ToString();

            string enumText = EnumHelper.GetEnumByValue<GlobalEnumVars.ordertype>(((int)item.ordertype).ObjToInt(0));
            info.AddTag(enumText);
            // The second line joins the order date with the pay-status text looked up from the
            // status number.
            info.Order = item.orderDate.ToString() + " " + EnumHelper.GetEnumByValue<GlobalEnumVars.OrderPayStatus>(((int)item.status).ObjToInt(0));
            info.OrderID = "订单尾号:" + item.orderId.ToString();
            info.MoneyFrom = item.sumAllAmount.ToString();
        }

        /// <summary>
        /// Redraws the selected order's row in place after a change, without reloading the whole
        /// list.
        /// </summary>
        private void RefreshOrderRow()
        {
            try
            {
                // Finds the row by the same name that LoadOrderList gave it; any exception in this
                // block is shown in a message box rather than thrown.
                Control lb = layOrderList.Get(GetMenuItemName(SelectOrderMaster.orderId));
                UIOrderItem lbItem = (UIOrderItem)lb;
                OrderItemInfo info1 = lbItem.Info;

                // The JSON round trip copies the order master into the sale type that
                // BindOrderItemInfo takes, matching fields by name; fields missing on either side
                // keep their defaults.
                string jsonString = JsonConvert.SerializeObject(SelectOrderMaster);
                weldetofoodsalemaster item = JsonConvert.DeserializeObject<weldetofoodsalemaster>(jsonString);

                BindOrderItemInfo(info1, item);

                layOrderList.Refresh();
            }
            catch (Exception ex)
            {
                UIMessageBox.Show(ex.Message, "系统出错-BindOrdering:");
            }
        }

        /// <summary>
        /// Reloads the order by id so the detail pane reads current database values rather than the
        /// list row's copy.
        /// </summary>
        private void GetSelectOrderMaster(long orderId)
        {
            SelectOrderMaster = new weldetofoodordermasterServices().AsQueryable().Where(p => (p.orderId == orderId)).First();
        }

        private void Detail_OnClick(object sender, EventArgs e)
        {
            // The cast relies on TableClick passing the row's OrderItemInfo as sender, whose id
            // holds the orderId.
            OrderItemInfo itemInfo = (OrderItemInfo)sender;
            SelectOrderMaster = new weldetofoodordermasterServices().AsQueryable().Where(p => (p.orderId == itemInfo.id)).First();

            LoadOrderDetail();
        }

        /// <summary>
        /// Fills the detail pane, header labels, payment list and totals from SelectOrderMaster;
        /// with no order it only clears the dish list.
        /// </summary>
        private void LoadOrderDetail()
        {
            layOrderDetail.Clear();

            if (SelectOrderMaster == null)
                return;

            List<FendaRo.Model.weldetofoodorderdetail> list = new weldetofoodorderdetailServices().AsQueryable().Where(p => (p.orderId == SelectOrderMaster.orderId)).ToList();

            // Both buttons start hidden. For status 1, an order with deskId 0 gets the refund
            // button and a desk order gets the reopen button, so at most one of them shows.
            btnSettlementUn.Visible = false;
            btnRefund.Visible = false;
            if (SelectOrderMaster.status == 1)
            {
                if (SelectOrderMaster.deskId == 0)
                    btnRefund.Visible = true;
                else
                    btnSettlementUn.Visible = true;
            }

            foodInfo.Text = SelectOrderMaster.orderNo + "菜品信息";
            foodInfoCount.Text = "共" + SelectOrderMaster.sumQuantity.ToString() + "项：合计￥" + SelectOrderMaster.sumAmount.ToString();

            orderNo.Text = SelectOrderMaster.orderNo;
            orderDate.Text = SelectOrderMaster.orderDate.ToString();
            status.Text = EnumHelper.GetEnumByValue<GlobalEnumVars.OrderPayStatus>(((int)SelectOrderMaster.status).ObjToInt(0));
            person.Text = EnumHelper.GetEnumByValue<GlobalEnumVars.ordertype>(((int)SelectOrderMaster.ordertype).ObjToInt(0)) + SelectOrderMaster.person.ToString() + "人就餐";
            number.Text = SelectOrderMaster.number.ToString();

            // Looks up the operator by sysUserId; if none is found, the label is cleared.
            FendaRo.Model.sysuser sysUser = new sysuserServices().AsQueryable().Where(p => (p.id == SelectOrderMaster.sysUserId)).First();
            if (sysUser != null)
                this.sysUserName.Text = sysUser.userName;
            else
                this.sysUserName.Text = "";

            // 支付信息
            List<weldetofoodorderpayment> list_payment = new weldetofoodorderpaymentServices().AsQueryable().Where(p => (p.orderId == SelectOrderMaster.orderId)).ToList();
            layPayList.Clear();
            if (list_payment.Count > 0)
            {
                // Hiding the panel while rows are added avoids redrawing it once per row.
                layPayList.Visible = false;
                layPayList.Clear();

                foreach (weldetofoodorderpayment item in list_payment)
                {
                    MenuItemInfo info = new MenuItemInfo();
                    // The payment name is the Payment enum text for paymentId, and the count
                    // column is left blank.
                    info.Name = EnumHelper.GetEnumByValue<GlobalEnumVars.Payment>(item.paymentId);
                    info.Count = "";
                    info.Money = item.payAmount.ToString();
                    UIMenuItem item_bill = new UIMenuItem(info);
                    item_bill.SetMinSize(340);

                    layPayList.Add(item_bill);
                }

                layPayList.Visible = true;
            }

            // 汇总：
            decimal sumRealAmount = SelectOrderMaster.sumAmount + SelectOrderMaster.sumTaskAmount + SelectOrderMaster.sumFeedAmount;
            // The discount is what remains after the paid total and the payment reductions. For
            // example, sumAmount 100, sumTaskAmount 10 and sumFeedAmount 5 give 115; with
            // sumAllAmount 100 and sumReduceAmount 5, the discount shown is 10.
            this.sumRealAmount.Text = sumRealAmount.ToString();
            this.discountAmount.Text = (sumRealAmount - SelectOrderMaster.sumAllAmount - SelectOrderMaster.sumReduceAmount).ToString();
            this.sumReduceAmount.Text = SelectOrderMaster.sumReduceAmount.ToString();
            this.sumAllAmount.Text = SelectOrderMaster.sumAllAmount.ToString();


            // 绘制菜品信息
            if (list.Count > 0)
            {
                layOrderDetail.Visible = false;
                foreach (FendaRo.Model.weldetofoodorderdetail item in list)  //绘制当前订单
                {
                    MenuItemInfo info = new MenuItemInfo();
                    info.Name = item.name;
                    info.Count = item.quantity.ToString();
                    info.Money = item.amount.ToString();

                    info.IsReturning = false;
                    // Negative quantities mark returned dishes; they are flagged and tagged with
                    // their remark so the row draws as a return.
                    if (item.quantity < 0)
                    {
                        info.IsReturning = true;
                        info.Tags.Add(item.remark);
                    }
                    
                    UIMenuItem item_menu = new UIMenuItem(info);
                    item_menu.SetMinSize(340);

                    layOrderDetail.Add(item_menu);
                    // Advances the form's status progress once per dish; HideStatusForm closes it
                    // after the loop.
                    StatusFormStepIt();
                }

                layOrderDetail.Visible = true;
                HideStatusForm();
            }

        }

        private void btnHomePage_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Reprints the receipt only if a default print scheme exists, an order is chosen and the
        /// user passes the role check, tested in that order.
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            if (AppConstVars.printServices.PrintSchemeInfo == null)
            {
                UIMessageBox.Show("未设置本地默认打印机，无法打印", "出错:");
                return;
            }
            
            if (this.SelectOrderMaster == null)
            {
                UIMessageBox.Show("请选择一个单据后再打印", "提示:");
                return;
            }

            // GetUserRole decides whether to go on; on false the method returns without a message
            // of its own.
            if (!ProcessUtil.GetUserRole(5, 0))
                return;

            AppConstVars.printServices.SetPrintSettlement(this.SelectOrderMaster);
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Refunds the selected order's payments and returns true when the caller may go on to
        /// change the order. If mobile payments exist, they are refunded first and the
        /// member-wallet refund then runs as well; otherwise only the member-wallet refund runs.
        /// </summary>
        private bool SetRefundPayment()
        {
            // The filter keeps only this order's WeChat, Alipay and UnionPay payment rows.
            var express = global::SqlSugar.Expressionable.Create<weldetofoodorderpayment>();
            express = express.And(p => (p.orderId == SelectOrderMaster.orderId));
            express = express.And(p => (p.paymentId == (int)GlobalEnumVars.Payment.wechatpay ||
                p.paymentId == (int)GlobalEnumVars.Payment.alipay || p.paymentId == (int)GlobalEnumVars.Payment.unionPay));

            List<weldetofoodorderpayment> list_payment = new weldetofoodorderpaymentServices().AsQueryable().Where(express.ToExpression()).ToList();

            if (list_payment != null && list_payment.Count > 0)
            {
                int refundPayTime = (int)AppConstVars.systemsetup.refundPayTime;

                DateTime orderTime = SelectOrderMaster.orderDate;
                DateTime currentTime = DateTime.Now;
                TimeSpan timeDifference = currentTime - orderTime;

                double minutesDifference = timeDifference.TotalMinutes;

                // The window is counted in minutes since orderDate. With refundPayTime 30 and an
                // order at 12:00, a refund at 12:20 passes (20 < 30) but one at 12:40 does not. A
                // setting of 0 or less rejects every mobile refund.
                if (minutesDifference < refundPayTime && refundPayTime > 0)
                {
                    if (!ShowAskDialog("有移动支付，要原路退款并反结账吗？"))
                        return false;

                    string message = "";
                    // The refund is made for the order: its orderId with the total of all its
                    // mobile payment rows.
                    weldetofoodorderpayment orderPayment = list_payment.First();
                    OrderPaymentPost dtoOrder = new OrderPaymentPost
                    {
                        orderId = orderPayment.orderId.ToString(),
                        payAmount = list_payment.Sum(p => p.payAmount)
                    };

                    // The payment service fills message, which is shown whether the refund
                    // succeeded or not; on success the member-wallet refund follows.
                    bool subResult = PaymentUtil.SetRefundMobilePay(dtoOrder, ref message);
                    UIMessageBox.Show(message, "提示:");

                    return subResult && SetRefundMemberPay();
                }
                else
                {
                    UIMessageBox.Show("有移动支付的单据，必须在规定时间内退单！。", "移动支付退款出错:");
                    return false;
                }
            }
            else
                return SetRefundMemberPay();

        }

        /// <summary>
        /// Refunds a wallet payment through a new balance record. It reuses the original balance
        /// record as a negative-amount entry, saves it and sends it to the remote service. On
        /// success it updates the member and both records.
        /// </summary>
        private bool SetRefundMemberPay()
        {
            long userId = SelectOrderMaster.userId.ConvertToBigInt();
            // An order with no member (a userId that converts to 0) needs no wallet refund, so the
            // caller may proceed.
            if (userId == 0)
                return true;

            var member = new weldetouserServices().GetById(userId);
            if (member == null)
            {
                UIMessageBox.Show("有会员支付，但未找到相应的会员资料！。", "会员支付退款出错:");
                return false;
            }

            // 会员余额退款 
            var express = global::SqlSugar.Expressionable.Create<weldetofoodorderpayment>();
            express = express.And(p => (p.orderId == SelectOrderMaster.orderId));
            express = express.And(p => (p.paymentId == (int)GlobalEnumVars.Payment.balancepay));
            List<weldetofoodorderpayment> list_MemPayment = new weldetofoodorderpaymentServices().AsQueryable().Where(express.ToExpression()).ToList();

            if (list_MemPayment != null && list_MemPayment.Count > 0)
            {
                weldetofoodorderpayment orderPayment = list_MemPayment.First();
                var userSasetServices = new FendaRo.Services.weldetouserbalanceServices();
                // The wallet payment's paymentCode holds the id of the balance record that took
                // the money, and the refund is built from that record.
                long sourceId = orderPayment.paymentCode.ConvertToBigInt();
                var source = userSasetServices.GetById(sourceId);
                if (source == null)
                {
                    UIMessageBox.Show("未找到要退款的会员支付订单！。", "会员支付退款出错:");
                    return false;
                }

                // The loaded source object is reused rather than copied, so every field not set
                // below keeps the source's value.
                weldetouserbalance balance = source;
                // A new id from GetCorpNextId, built from the store id and a Yitter id, keeps the
                // inserted refund separate from the source row.
                balance.id = CommFunc.GetCorpNextId(AppConstVars.sysUser.storeId, Yitter.IdGenerator.YitIdHelper.NextId());
                balance.orderId = CommonHelper.GetSerialNumberType(12);
                balance.userId = userId;
                balance.type = 2;
                balance.storeId = AppConstVars.sysUser.storeId;
                // The money is the negative of the paid amount: a 58.00 wallet payment gives
                // -58.00.
                balance.money = -orderPayment.payAmount;
                balance.giftAmount = 0;
                balance.balance = 0;
                balance.giftBalance = 0;
                balance.sourceId = sourceId;
                balance.memo = "会员消费退款";
                balance.createTime = DateTime.Now;
                balance.corpId = AppConstVars.sysUser.corpId;
                balance.cardItemId = 0;
                balance.quantity = 0;
                balance.balanceQuantity = 0;
                balance.sysUserId = AppConstVars.sysUser.id;
                balance.paymentId = (int)GlobalEnumVars.Payment.balancepay;
                balance.paymentCode = "";
                balance.payStatus = (int)GlobalEnumVars.BalanceStatus.UnCheck;// 0
                balance.status = 0;

                // The refund record is saved as unpaid before the remote call, so a remote failure
                // leaves it stored in that state.
                bool InsertResult = userSasetServices.InsertAsync(balance);
                if (InsertResult)
                {
                    string message = "";
                    // DoRefund receives the record by ref, and the member's balance and
                    // giftBalance are then read from it, so they take whatever values that call
                    // leaves there.
                    var result = new PosRemoteServices(AppConstVars.sUrl).DoRefund(ref balance, ref message, AppConstVars.sysUser.ccessToken);
                    if (result)
                    {
                        member.balance = balance.balance;
                        member.giftBalance = balance.giftBalance;
                        new weldetouserServices().UpdateAsync(member);

                        balance.payStatus = (int)GlobalEnumVars.BalanceStatus.IsCheck;
                        balance.status = (int)GlobalEnumVars.BalanceStatus.SuccessRefund;// 3
                        balance.paymentTime = DateTime.Now;
                        userSasetServices.UpdateAsync(balance);

                        // Sets the source balance record, found by sourceId, to the return status.
                        userSasetServices.Update(p => new weldetouserbalance()
                        {
                            status = (int)GlobalEnumVars.BalanceStatus.IsRefund //2
                        }, p => p.id == sourceId);

                        return true;
                    }
                    else
                    {
                        UIMessageBox.Show("会员余额退款失败", "系统提示", UIStyle.Red);
                        return false;
                    }
                }
                else
                {
                    UIMessageBox.Show("会员余额退款失败", "系统提示", UIStyle.Red);
                    return false;
                }
            }
            else
                return true;
        }

        /// <summary>
        /// Reopens a settled desk order. After the checks and refunds, it copies the order and its
        /// details, feeds and tasks from the settled tables into the ordering tables. It then
        /// deletes the settled rows, payments included.
        /// </summary>
        private void btnSettlementUn_Click(object sender, EventArgs e)
        {
            if (this.SelectOrderMaster == null)
            {
                UIMessageBox.Show("请选择一个单据后再反结账", "提示:");
                return;
            }

            // Orders whose classId differs from the current AppConstVars.classId are refused.
            if (this.SelectOrderMaster.classId != AppConstVars.classId)
            {
                UIMessageBox.Show("该单据已交班，不能反结账", "提示:");
                return;
            }

            // A desk that has an ordering master row is in use; reopening is allowed only when
            // none exists.
            if (SelectOrderMaster.deskId > 0)
            {
                FendaRo.Model.weldetofoodorderingmaster masterRecord = new weldetofoodorderingmasterServices().AsQueryable().Where(p => p.deskId == SelectOrderMaster.deskId).First();
                if (masterRecord != null)
                {
                    UIMessageBox.Show("反结账的单据所属桌台必须是空台状态。", "提示:");
                    return;
                }
            }

            if (!ProcessUtil.GetUserRole(9, 0))
                return;

            string strMessage = "确认要反结账选择的单据吗？";
            if (!ShowAskDialog(strMessage))
                return;

            // The records are reloaded by orderId; the refund step runs only after they pass the
            // check below, so a failed refund stops the reopen with nothing changed.
            var masterRecordOrder = new weldetofoodordermasterServices().GetById(SelectOrderMaster.orderId);
            List<weldetofoodorderdetail> detailS = new weldetofoodorderdetailServices().AsQueryable().Where(p => p.orderId == SelectOrderMaster.orderId).ToList();
            List<weldetofoodorderfeed> weldetofoodorderfeeds = new weldetofoodorderfeedServices().AsQueryable().Where(p => p.orderId == SelectOrderMaster.orderId).ToList();
            List<weldetofoodordertask> weldetofoodordertasks = new weldetofoodordertaskServices().AsQueryable().Where(p => p.orderId == SelectOrderMaster.orderId).ToList();

            // A master with no detail rows is not reopened, and the form's DialogResult is set to
            // Cancel.
            if (masterRecordOrder == null || detailS == null || detailS.Count == 0)
            {
                UIMessageBox.Show("没有可反结帐的数据。", "结算出错:");

                this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
                return;
            }

            // 退会员消费 - 移动支付
            if (!SetRefundPayment())
                return;

            bool result = false;
            // Each settled record becomes its ordering counterpart through a JSON round trip that
            // matches fields by name, so the two types must share field names for values to carry
            // over.
            string orderJsonString = JsonConvert.SerializeObject(masterRecordOrder);
            string orderDetailJsonString = JsonConvert.SerializeObject(detailS);
            string orderfeedJsonString = JsonConvert.SerializeObject(weldetofoodorderfeeds);
            string ordertaskJsonString = JsonConvert.SerializeObject(weldetofoodordertasks);

            weldetofoodorderingmaster masterRecordOrderIng = JsonConvert.DeserializeObject<weldetofoodorderingmaster>(orderJsonString);
            masterRecordOrderIng.status = (int)GlobalEnumVars.TableStatus.TobeSettled;
            List<weldetofoodordering> detailOrderIngS = JsonConvert.DeserializeObject<List<weldetofoodordering>>(orderDetailJsonString);
            List<weldetofoodorderingfeed> weldetofoodorderingfeeds = JsonConvert.DeserializeObject<List<weldetofoodorderingfeed>>(orderfeedJsonString);
            List<weldetofoodorderingtask> weldetofoodorderingtasks = JsonConvert.DeserializeObject<List<weldetofoodorderingtask>>(ordertaskJsonString);

            // The master is saved first. Details, feeds and tasks are saved only if it succeeds,
            // and only the detail save's result is carried forward into result.
            result = new weldetofoodorderingmasterServices().InsertOrUpdate(masterRecordOrderIng);

            if (result)
            {
                result = new weldetofoodorderingServices().InsertOrUpdate(detailOrderIngS);
                new weldetofoodorderingfeedServices().InsertOrUpdate(weldetofoodorderingfeeds);
                new weldetofoodorderingtaskServices().InsertOrUpdate(weldetofoodorderingtasks);
            }

            // Settled rows are deleted only after the copy reported success, so a failed copy
            // leaves the settled order in place.
            if (result)
            {
                new weldetofoodordermasterServices().DeleteById(masterRecordOrderIng.orderId);
                new weldetofoodorderdetailServices().Delete(p => p.orderId == masterRecordOrderIng.orderId);
                new weldetofoodorderfeedServices().Delete(p => p.orderId == masterRecordOrderIng.orderId);
                new weldetofoodordertaskServices().Delete(p => p.orderId == masterRecordOrderIng.orderId);
                new weldetofoodorderpaymentServices().Delete(p => p.orderId == masterRecordOrderIng.orderId);

            }

            if (!result)
            {
                UIMessageBox.Show("保存数据出错", "保存数据出错:");
                return;
            }

            // 刷新
            btnRefresh_Click(btnRefresh, null);
            UIMessageBox.Show("反结账成功", "提示:");
        }

        /// <summary>
        /// Builds the control name for an order row: orderId 123 gives "uiMenuItem_123".
        /// LoadOrderList and RefreshOrderRow must both use it for their names to match.
        /// </summary>
        private string GetMenuItemName(long orderingId)
        {
            return "uiMenuItem_" + orderingId.ToString();
        }
        /// <summary>
        /// Cancels a paid order. After the checks and refunds, it sets the status to Cancel, the pay
        /// status to Refund (the takings leave it out) and saves the master, so the order stays in
        /// the list with its new status.
        /// </summary>
        private void btnRefund_Click(object sender, EventArgs e)
        {
            if (this.SelectOrderMaster == null)
            {
                UIMessageBox.Show("请选择一个单据进行退单", "提示:");
                return;
            }

            if (this.SelectOrderMaster.classId != AppConstVars.classId)
            {
                UIMessageBox.Show("该单据已交班，不能退单", "提示:");
                return;
            }

            // Desk orders with sourceType 0 are refused; other desk orders and orders with no desk
            // may proceed.
            if (this.SelectOrderMaster.deskId > 0 && this.SelectOrderMaster.sourceType == 0)
            {
                UIMessageBox.Show("开台的单据，不能退单。", "提示:");
                return;
            }

            var masterRecordOrder = new weldetofoodordermasterServices().GetById(SelectOrderMaster.orderId);
            if (masterRecordOrder == null)
            {
                UIMessageBox.Show("没有可退单的数据。", "结算出错:");
                this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
                return;
            }

            string strMessage = "";
            // Only PayOver orders can be cancelled; for any other status, the refusal message
            // names that status.
            if (masterRecordOrder.status != (int)GlobalEnumVars.OrderPayStatus.IsPay)
            {
                strMessage = "订单状态为["+EnumHelper.GetEnumByValue<GlobalEnumVars.OrderPayStatus>(((int)masterRecordOrder.status).ObjToInt(0)) +"]，不能退单。";
                UIMessageBox.Show(strMessage, "出错:");
                return;
            }

            strMessage = "确认要对选择的单据进行退单吗？";
            if (!ShowAskDialog(strMessage))
                return;

            // 退会员消费
            if (!SetRefundPayment())
                return;

            // The status changes only after SetRefundPayment returned true, so the money is
            // refunded before the order is marked.
            masterRecordOrder.status = (int)GlobalEnumVars.OrderPayStatus.Cancel;
            masterRecordOrder.payStatus = (int)GlobalEnumVars.OrderPayStatus.Refund;
            var result = new weldetofoodordermasterServices().InsertOrUpdate(masterRecordOrder);

            if (!result)
            {
                UIMessageBox.Show("保存数据出错", "保存数据出错:");
                return;
            }

            // Keeping the saved record as the selection lets the row and detail redraw show the
            // new status without reloading the list.
            SelectOrderMaster = masterRecordOrder;
            RefreshOrderRow();
            LoadOrderDetail();
            UIMessageBox.Show("订单退款成功", "提示:");
        }

        /// <summary>
        /// Reloads with the current filters; the reopen handler also calls this after success to
        /// refresh the list.
        /// </summary>
        private void btnRefresh_Click(object sender, EventArgs e)
        {
            LoadOrderList();
        }

        private void FOrderList_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Reprints the label for the selected order through the shared print services.
        /// </summary>
        private void btnPrintLabel_Click(object sender, EventArgs e)
        {
            if (this.SelectOrderMaster == null)
            {
                UIMessageBox.Show("请选择一个单据后再打印", "提示:");
                return;
            }

            AppConstVars.printServices.SetPrintLabel(this.SelectOrderMaster);
        }

        /// <summary>
        /// Disposes the designer container and the components it holds, then the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the designer layout: the filter bar, the order list on the left, the dish list in
        /// the middle, the detail and totals on the right, and the button bar. It also wires the
        /// button, timer and form events.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.uiPanel6 = new UIPanel();
            this.sum = new UILabel();
            this.uiLabel1 = new UILabel();
            this.amount = new UILabel();
            this.uiLabel4 = new UILabel();
            this.btnPrint = new UIButton();
            this.btnSettlementUn = new UIButton();
            this.uiLabel10 = new UILabel();
            this.uiLabel8 = new UILabel();
            this.orderDate = new UILabel();
            this.orderNo = new UILabel();
            this.sysUserName = new UILabel();
            this.uiLabel16 = new UILabel();
            this.status = new UILabel();
            this.sumRealAmount = new UILabel();
            this.uiLabel23 = new UILabel();
            this.uiLine2 = new UILine();
            this.uiLabel26 = new UILabel();
            this.uiLine5 = new UILine();
            this.uiLabel28 = new UILabel();
            this.discountAmount = new UILabel();
            this.sumAllAmount = new UILabel();
            this.uiLabel32 = new UILabel();
            this.uiPanel1 = new UIPanel();
            this.uiPanel2 = new UIPanel();
            this.btnRefresh = new UIButton();
            this.layOrderDetail = new UIFlowLayoutPanel();
            this.uiPanel4 = new UIPanel();
            this.uiLine7 = new UILine();
            this.foodInfo = new UILabel();
            this.foodInfoCount = new UILabel();
            this.layOrderList = new UIFlowLayoutPanel();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.uiPanel5 = new UIPanel();
            this.btnRefund = new UIButton();
            this.btnExit = new UIButton();
            this.ordertype = new UIComboBox();
            this.MyFormTitle = new UIFormTitle();
            this.str = new UIKeyboardTextBox();
            this.dateTimeRange = new UIDateTimeRange();
            this.uiPanel3 = new UIPanel();
            this.person = new UILabel();
            this.uiLabel3 = new UILabel();
            this.uiLine8 = new UILine();
            this.uiLabel17 = new UILabel();
            this.number = new UILabel();
            this.uiLabel19 = new UILabel();
            this.layPayList = new UIFlowLayoutPanel();
            this.uiLine4 = new UILine();
            this.uiLabel2 = new UILabel();
            this.sumReduceAmount = new UILabel();
            this.uiLine1 = new UILine();
            this.btnPrintLabel = new UIButton();
            this.uiPanel6.SuspendLayout();
            this.uiPanel4.SuspendLayout();
            this.uiPanel5.SuspendLayout();
            this.uiPanel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // uiPanel6
            // 
            this.uiPanel6.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.uiPanel6.Controls.Add(this.sum);
            this.uiPanel6.Controls.Add(this.uiLabel1);
            this.uiPanel6.Controls.Add(this.amount);
            this.uiPanel6.Controls.Add(this.uiLabel4);
            this.uiPanel6.FillColor = Color.White;
            this.uiPanel6.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.uiPanel6.Location = new Point(0, 717);
            this.uiPanel6.Margin = new Padding(4, 5, 4, 5);
            this.uiPanel6.MinimumSize = new Size(1, 1);
            this.uiPanel6.Name = "uiPanel6";
            this.uiPanel6.Padding = new Padding(15, 0, 15, 0);
            this.uiPanel6.Radius = 9;
            this.uiPanel6.RadiusSides = UICornerRadiusSides.None;
            this.uiPanel6.RectColor = Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.uiPanel6.RectSides = ToolStripStatusLabelBorderSides.Right;
            this.uiPanel6.Size = new Size(407, 83);
            this.uiPanel6.Style = UIStyle.Custom;
            this.uiPanel6.StyleCustomMode = true;
            this.uiPanel6.TabIndex = 11;
            this.uiPanel6.Text = null;
            this.uiPanel6.TextAlignment = ContentAlignment.MiddleCenter;
            // 
            // sum
            // 
            this.sum.BackColor = Color.White;
            this.sum.Font = new Font("微软雅黑", 10.5F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.sum.ForeColor = Color.Black;
            this.sum.Location = new Point(-22, 13);
            this.sum.Name = "sum";
            this.sum.Size = new Size(120, 25);
            this.sum.Style = UIStyle.Custom;
            this.sum.StyleCustomMode = true;
            this.sum.TabIndex = 13;
            this.sum.Text = "2";
            this.sum.TextAlign = ContentAlignment.MiddleRight;
            // 
            // uiLabel1
            // 
            this.uiLabel1.BackColor = Color.White;
            this.uiLabel1.Font = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.uiLabel1.ForeColor = Color.Gray;
            this.uiLabel1.Location = new Point(286, 37);
            this.uiLabel1.Name = "uiLabel1";
            this.uiLabel1.Size = new Size(74, 28);
            this.uiLabel1.Style = UIStyle.Custom;
            this.uiLabel1.StyleCustomMode = true;
            this.uiLabel1.TabIndex = 11;
            this.uiLabel1.Text = "订单金额";
            this.uiLabel1.TextAlign = ContentAlignment.MiddleRight;
            // 
            // amount
            // 
            this.amount.BackColor = Color.White;
            this.amount.Font = new Font("微软雅黑", 10.5F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.amount.ForeColor = Color.Black;
            this.amount.Location = new Point(240, 13);
            this.amount.Name = "amount";
            this.amount.Size = new Size(120, 25);
            this.amount.Style = UIStyle.Custom;
            this.amount.StyleCustomMode = true;
            this.amount.TabIndex = 10;
            this.amount.Text = "￥90030";
            this.amount.TextAlign = ContentAlignment.MiddleRight;
            // 
            // uiLabel4
            // 
            this.uiLabel4.BackColor = Color.White;
            this.uiLabel4.Font = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.uiLabel4.ForeColor = Color.Gray;
            this.uiLabel4.Location = new Point(23, 37);
            this.uiLabel4.Name = "uiLabel4";
            this.uiLabel4.Size = new Size(74, 28);
            this.uiLabel4.Style = UIStyle.Custom;
            this.uiLabel4.StyleCustomMode = true;
            this.uiLabel4.TabIndex = 8;
            this.uiLabel4.Text = "订单数量";
            this.uiLabel4.TextAlign = ContentAlignment.MiddleRight;
            // 
            // btnPrint
            // 
            this.btnPrint.BackColor = Color.White;
            this.btnPrint.Cursor = Cursors.Hand;
            this.btnPrint.FillColor = Color.White;
            this.btnPrint.FillColor2 = Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(155)))), ((int)(((byte)(40)))));
            this.btnPrint.FillHoverColor = Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(175)))), ((int)(((byte)(83)))));
            this.btnPrint.FillPressColor = Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(124)))), ((int)(((byte)(32)))));
            this.btnPrint.FillSelectedColor = Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(124)))), ((int)(((byte)(32)))));
            this.btnPrint.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.btnPrint.ForeColor = Color.Black;
            this.btnPrint.Location = new Point(5, 17);
            this.btnPrint.MinimumSize = new Size(1, 1);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Radius = 9;
            this.btnPrint.RectColor = Color.Silver;
            this.btnPrint.RectHoverColor = Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(175)))), ((int)(((byte)(83)))));
            this.btnPrint.RectPressColor = Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(124)))), ((int)(((byte)(32)))));
            this.btnPrint.RectSelectedColor = Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(124)))), ((int)(((byte)(32)))));
            this.btnPrint.Size = new Size(140, 52);
            this.btnPrint.Style = UIStyle.Custom;
            this.btnPrint.StyleCustomMode = true;
            this.btnPrint.TabIndex = 55;
            this.btnPrint.Text = "补打小票";
            this.btnPrint.TipsFont = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.btnPrint.Click += new EventHandler(this.btnPrint_Click);
            // 
            // btnSettlementUn
            // 
            this.btnSettlementUn.BackColor = Color.White;
            this.btnSettlementUn.Cursor = Cursors.Hand;
            this.btnSettlementUn.FillColor = Color.White;
            this.btnSettlementUn.FillColor2 = Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(155)))), ((int)(((byte)(40)))));
            this.btnSettlementUn.FillHoverColor = Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(175)))), ((int)(((byte)(83)))));
            this.btnSettlementUn.FillPressColor = Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(124)))), ((int)(((byte)(32)))));
            this.btnSettlementUn.FillSelectedColor = Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(124)))), ((int)(((byte)(32)))));
            this.btnSettlementUn.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.btnSettlementUn.ForeColor = Color.Black;
            this.btnSettlementUn.Location = new Point(307, 17);
            this.btnSettlementUn.MinimumSize = new Size(1, 1);
            this.btnSettlementUn.Name = "btnSettlementUn";
            this.btnSettlementUn.Radius = 9;
            this.btnSettlementUn.RectColor = Color.Silver;
            this.btnSettlementUn.RectHoverColor = Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(175)))), ((int)(((byte)(83)))));
            this.btnSettlementUn.RectPressColor = Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(124)))), ((int)(((byte)(32)))));
            this.btnSettlementUn.RectSelectedColor = Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(124)))), ((int)(((byte)(32)))));
            this.btnSettlementUn.Size = new Size(144, 52);
            this.btnSettlementUn.Style = UIStyle.Custom;
            this.btnSettlementUn.StyleCustomMode = true;
            this.btnSettlementUn.TabIndex = 57;
            this.btnSettlementUn.Text = "反结账";
            this.btnSettlementUn.TipsFont = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.btnSettlementUn.Visible = false;
            this.btnSettlementUn.Click += new EventHandler(this.btnSettlementUn_Click);
            // 
            // uiLabel10
            // 
            this.uiLabel10.AutoSize = true;
            this.uiLabel10.BackColor = Color.White;
            this.uiLabel10.Font = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.uiLabel10.ForeColor = Color.Black;
            this.uiLabel10.Location = new Point(8, 12);
            this.uiLabel10.Name = "uiLabel10";
            this.uiLabel10.Size = new Size(65, 20);
            this.uiLabel10.Style = UIStyle.Custom;
            this.uiLabel10.StyleCustomMode = true;
            this.uiLabel10.TabIndex = 96;
            this.uiLabel10.Text = "订单号：";
            this.uiLabel10.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // uiLabel8
            // 
            this.uiLabel8.AutoSize = true;
            this.uiLabel8.BackColor = Color.White;
            this.uiLabel8.Font = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.uiLabel8.ForeColor = Color.Black;
            this.uiLabel8.Location = new Point(22, 43);
            this.uiLabel8.Name = "uiLabel8";
            this.uiLabel8.Size = new Size(51, 20);
            this.uiLabel8.Style = UIStyle.Custom;
            this.uiLabel8.StyleCustomMode = true;
            this.uiLabel8.TabIndex = 100;
            this.uiLabel8.Text = "时间：";
            this.uiLabel8.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // orderDate
            // 
            this.orderDate.BackColor = Color.White;
            this.orderDate.Font = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.orderDate.ForeColor = Color.Black;
            this.orderDate.Location = new Point(75, 45);
            this.orderDate.Name = "orderDate";
            this.orderDate.Size = new Size(279, 20);
            this.orderDate.Style = UIStyle.Custom;
            this.orderDate.StyleCustomMode = true;
            this.orderDate.TabIndex = 102;
            this.orderDate.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // orderNo
            // 
            this.orderNo.BackColor = Color.White;
            this.orderNo.Font = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.orderNo.ForeColor = Color.Black;
            this.orderNo.Location = new Point(75, 13);
            this.orderNo.Name = "orderNo";
            this.orderNo.Size = new Size(99, 20);
            this.orderNo.Style = UIStyle.Custom;
            this.orderNo.StyleCustomMode = true;
            this.orderNo.TabIndex = 101;
            this.orderNo.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // sysUserName
            // 
            this.sysUserName.BackColor = Color.White;
            this.sysUserName.Font = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.sysUserName.ForeColor = Color.Black;
            this.sysUserName.Location = new Point(76, 150);
            this.sysUserName.Name = "sysUserName";
            this.sysUserName.Size = new Size(196, 20);
            this.sysUserName.Style = UIStyle.Custom;
            this.sysUserName.StyleCustomMode = true;
            this.sysUserName.TabIndex = 109;
            this.sysUserName.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // uiLabel16
            // 
            this.uiLabel16.BackColor = Color.White;
            this.uiLabel16.Font = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.uiLabel16.ForeColor = Color.Black;
            this.uiLabel16.Location = new Point(8, 148);
            this.uiLabel16.Name = "uiLabel16";
            this.uiLabel16.Size = new Size(65, 20);
            this.uiLabel16.Style = UIStyle.Custom;
            this.uiLabel16.StyleCustomMode = true;
            this.uiLabel16.TabIndex = 107;
            this.uiLabel16.Text = "下单人：";
            this.uiLabel16.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // status
            // 
            this.status.BackColor = Color.White;
            this.status.Font = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.status.ForeColor = Color.Gray;
            this.status.Location = new Point(232, 13);
            this.status.Name = "status";
            this.status.Size = new Size(139, 21);
            this.status.Style = UIStyle.Custom;
            this.status.StyleCustomMode = true;
            this.status.TabIndex = 111;
            this.status.Text = "已结账";
            this.status.TextAlign = ContentAlignment.MiddleRight;
            // 
            // sumRealAmount
            // 
            this.sumRealAmount.BackColor = Color.White;
            this.sumRealAmount.Font = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.sumRealAmount.ForeColor = Color.Black;
            this.sumRealAmount.Location = new Point(906, 524);
            this.sumRealAmount.Name = "sumRealAmount";
            this.sumRealAmount.Size = new Size(163, 20);
            this.sumRealAmount.Style = UIStyle.Custom;
            this.sumRealAmount.StyleCustomMode = true;
            this.sumRealAmount.TabIndex = 114;
            this.sumRealAmount.Text = "0.00";
            this.sumRealAmount.TextAlign = ContentAlignment.MiddleRight;
            // 
            // uiLabel23
            // 
            this.uiLabel23.AutoSize = true;
            this.uiLabel23.BackColor = Color.White;
            this.uiLabel23.Font = new Font("微软雅黑", 10.5F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.uiLabel23.ForeColor = Color.Black;
            this.uiLabel23.Location = new Point(804, 523);
            this.uiLabel23.Name = "uiLabel23";
            this.uiLabel23.Size = new Size(79, 19);
            this.uiLabel23.Style = UIStyle.Custom;
            this.uiLabel23.StyleCustomMode = true;
            this.uiLabel23.TabIndex = 113;
            this.uiLabel23.Text = "订单金额：";
            this.uiLabel23.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // uiLine2
            // 
            this.uiLine2.BackColor = Color.White;
            this.uiLine2.FillColor = Color.White;
            this.uiLine2.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.uiLine2.LineColor = Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.uiLine2.LineColor2 = Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(160)))), ((int)(((byte)(255)))));
            this.uiLine2.LineDashStyle = UILineDashStyle.Dash;
            this.uiLine2.Location = new Point(804, 546);
            this.uiLine2.MinimumSize = new Size(1, 1);
            this.uiLine2.Name = "uiLine2";
            this.uiLine2.Size = new Size(370, 3);
            this.uiLine2.Style = UIStyle.Custom;
            this.uiLine2.StyleCustomMode = true;
            this.uiLine2.TabIndex = 116;
            // 
            // uiLabel26
            // 
            this.uiLabel26.AutoSize = true;
            this.uiLabel26.BackColor = Color.White;
            this.uiLabel26.Font = new Font("微软雅黑", 10.5F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.uiLabel26.ForeColor = Color.Black;
            this.uiLabel26.Location = new Point(805, 522);
            this.uiLabel26.Name = "uiLabel26";
            this.uiLabel26.Size = new Size(79, 19);
            this.uiLabel26.Style = UIStyle.Custom;
            this.uiLabel26.StyleCustomMode = true;
            this.uiLabel26.TabIndex = 117;
            this.uiLabel26.Text = "应付金额：";
            this.uiLabel26.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // uiLine5
            // 
            this.uiLine5.BackColor = Color.White;
            this.uiLine5.FillColor = Color.White;
            this.uiLine5.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.uiLine5.LineColor = Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.uiLine5.LineColor2 = Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(160)))), ((int)(((byte)(255)))));
            this.uiLine5.LineDashStyle = UILineDashStyle.Dash;
            this.uiLine5.Location = new Point(804, 672);
            this.uiLine5.MinimumSize = new Size(1, 1);
            this.uiLine5.Name = "uiLine5";
            this.uiLine5.Size = new Size(370, 3);
            this.uiLine5.Style = UIStyle.Custom;
            this.uiLine5.StyleCustomMode = true;
            this.uiLine5.TabIndex = 122;
            // 
            // uiLabel28
            // 
            this.uiLabel28.AutoSize = true;
            this.uiLabel28.BackColor = Color.White;
            this.uiLabel28.Font = new Font("微软雅黑", 10.5F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.uiLabel28.ForeColor = Color.Black;
            this.uiLabel28.Location = new Point(806, 642);
            this.uiLabel28.Name = "uiLabel28";
            this.uiLabel28.Size = new Size(79, 19);
            this.uiLabel28.Style = UIStyle.Custom;
            this.uiLabel28.StyleCustomMode = true;
            this.uiLabel28.TabIndex = 120;
            this.uiLabel28.Text = "支付合计：";
            this.uiLabel28.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // discountAmount
            // 
            this.discountAmount.BackColor = Color.White;
            this.discountAmount.Font = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.discountAmount.ForeColor = Color.Black;
            this.discountAmount.Location = new Point(901, 558);
            this.discountAmount.Name = "discountAmount";
            this.discountAmount.Size = new Size(168, 20);
            this.discountAmount.Style = UIStyle.Custom;
            this.discountAmount.StyleCustomMode = true;
            this.discountAmount.TabIndex = 124;
            this.discountAmount.Text = "0.00";
            this.discountAmount.TextAlign = ContentAlignment.MiddleRight;
            // 
            // sumAllAmount
            // 
            this.sumAllAmount.BackColor = Color.White;
            this.sumAllAmount.Font = new Font("微软雅黑", 10.5F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.sumAllAmount.ForeColor = Color.Black;
            this.sumAllAmount.Location = new Point(901, 642);
            this.sumAllAmount.Name = "sumAllAmount";
            this.sumAllAmount.Size = new Size(168, 20);
            this.sumAllAmount.Style = UIStyle.Custom;
            this.sumAllAmount.StyleCustomMode = true;
            this.sumAllAmount.TabIndex = 126;
            this.sumAllAmount.Text = "0.00";
            this.sumAllAmount.TextAlign = ContentAlignment.MiddleRight;
            // 
            // uiLabel32
            // 
            this.uiLabel32.AutoSize = true;
            this.uiLabel32.BackColor = Color.White;
            this.uiLabel32.Font = new Font("微软雅黑", 10.5F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.uiLabel32.ForeColor = Color.Black;
            this.uiLabel32.Location = new Point(805, 559);
            this.uiLabel32.Name = "uiLabel32";
            this.uiLabel32.Size = new Size(79, 19);
            this.uiLabel32.Style = UIStyle.Custom;
            this.uiLabel32.StyleCustomMode = true;
            this.uiLabel32.TabIndex = 125;
            this.uiLabel32.Text = "折扣金额：";
            this.uiLabel32.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // uiPanel1
            // 
            this.uiPanel1.FillColor = Color.White;
            this.uiPanel1.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.uiPanel1.Location = new Point(4, 65);
            this.uiPanel1.Margin = new Padding(4, 5, 4, 5);
            this.uiPanel1.MinimumSize = new Size(1, 1);
            this.uiPanel1.Name = "uiPanel1";
            this.uiPanel1.RadiusSides = ((UICornerRadiusSides)((UICornerRadiusSides.LeftTop | UICornerRadiusSides.LeftBottom)));
            this.uiPanel1.RectColor = Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.uiPanel1.Size = new Size(86, 36);
            this.uiPanel1.Style = UIStyle.Custom;
            this.uiPanel1.StyleCustomMode = true;
            this.uiPanel1.TabIndex = 131;
            this.uiPanel1.Text = "下单时间";
            this.uiPanel1.TextAlignment = ContentAlignment.MiddleCenter;
            // 
            // uiPanel2
            // 
            this.uiPanel2.FillColor = Color.White;
            this.uiPanel2.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.uiPanel2.Location = new Point(749, 65);
            this.uiPanel2.Margin = new Padding(4, 5, 4, 5);
            this.uiPanel2.MinimumSize = new Size(1, 1);
            this.uiPanel2.Name = "uiPanel2";
            this.uiPanel2.RadiusSides = ((UICornerRadiusSides)((UICornerRadiusSides.LeftTop | UICornerRadiusSides.LeftBottom)));
            this.uiPanel2.RectColor = Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.uiPanel2.Size = new Size(86, 36);
            this.uiPanel2.Style = UIStyle.Custom;
            this.uiPanel2.StyleCustomMode = true;
            this.uiPanel2.TabIndex = 134;
            this.uiPanel2.Text = "关键字";
            this.uiPanel2.TextAlignment = ContentAlignment.MiddleCenter;
            // 
            // btnRefresh
            // 
            this.btnRefresh.BackColor = Color.White;
            this.btnRefresh.Cursor = Cursors.Hand;
            this.btnRefresh.FillColor = Color.White;
            this.btnRefresh.FillColor2 = Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(190)))), ((int)(((byte)(0)))));
            this.btnRefresh.FillHoverColor = Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(175)))), ((int)(((byte)(83)))));
            this.btnRefresh.FillPressColor = Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(124)))), ((int)(((byte)(32)))));
            this.btnRefresh.FillSelectedColor = Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(124)))), ((int)(((byte)(32)))));
            this.btnRefresh.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.btnRefresh.ForeColor = Color.Black;
            this.btnRefresh.ForeHoverColor = Color.Black;
            this.btnRefresh.ForePressColor = Color.Black;
            this.btnRefresh.Location = new Point(1071, 64);
            this.btnRefresh.MinimumSize = new Size(1, 1);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.RectColor = Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btnRefresh.RectHoverColor = Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(175)))), ((int)(((byte)(83)))));
            this.btnRefresh.RectPressColor = Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(124)))), ((int)(((byte)(32)))));
            this.btnRefresh.RectSelectedColor = Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(124)))), ((int)(((byte)(32)))));
            this.btnRefresh.Size = new Size(102, 39);
            this.btnRefresh.Style = UIStyle.Custom;
            this.btnRefresh.StyleCustomMode = true;
            this.btnRefresh.TabIndex = 136;
            this.btnRefresh.Tag = "48";
            this.btnRefresh.Text = "搜索";
            this.btnRefresh.TipsFont = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.btnRefresh.Click += new EventHandler(this.btnRefresh_Click);
            // 
            // layOrderDetail
            // 
            this.layOrderDetail.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left)));
            this.layOrderDetail.FillColor = Color.White;
            this.layOrderDetail.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.layOrderDetail.Location = new Point(412, 189);
            this.layOrderDetail.Margin = new Padding(4, 5, 4, 5);
            this.layOrderDetail.MinimumSize = new Size(1, 1);
            this.layOrderDetail.Name = "layOrderDetail";
            this.layOrderDetail.Padding = new Padding(2);
            this.layOrderDetail.RadiusSides = ((UICornerRadiusSides)((UICornerRadiusSides.RightBottom | UICornerRadiusSides.LeftBottom)));
            this.layOrderDetail.RectColor = Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.layOrderDetail.RectSides = ((ToolStripStatusLabelBorderSides)(((ToolStripStatusLabelBorderSides.Left | ToolStripStatusLabelBorderSides.Top) | ToolStripStatusLabelBorderSides.Right)));
            this.layOrderDetail.ScrollBarBackColor = Color.White;
            this.layOrderDetail.ScrollBarColor = Color.Silver;
            this.layOrderDetail.ScrollBarHandleWidth = 16;
            this.layOrderDetail.ScrollBarWidth = 30;
            this.layOrderDetail.ShowText = false;
            this.layOrderDetail.Size = new Size(375, 523);
            this.layOrderDetail.Style = UIStyle.Custom;
            this.layOrderDetail.StyleCustomMode = true;
            this.layOrderDetail.TabIndex = 139;
            this.layOrderDetail.Text = "uiFlowLayoutPanel1";
            this.layOrderDetail.TextAlignment = ContentAlignment.MiddleCenter;
            // 
            // uiPanel4
            // 
            this.uiPanel4.Controls.Add(this.uiLine7);
            this.uiPanel4.Controls.Add(this.foodInfo);
            this.uiPanel4.Controls.Add(this.foodInfoCount);
            this.uiPanel4.FillColor = Color.White;
            this.uiPanel4.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.uiPanel4.Location = new Point(412, 108);
            this.uiPanel4.Margin = new Padding(4, 5, 4, 5);
            this.uiPanel4.MinimumSize = new Size(1, 1);
            this.uiPanel4.Name = "uiPanel4";
            this.uiPanel4.Padding = new Padding(15, 0, 15, 0);
            this.uiPanel4.Radius = 9;
            this.uiPanel4.RadiusSides = ((UICornerRadiusSides)((UICornerRadiusSides.LeftTop | UICornerRadiusSides.RightTop)));
            this.uiPanel4.RectColor = Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.uiPanel4.RectSides = ToolStripStatusLabelBorderSides.Right;
            this.uiPanel4.Size = new Size(375, 83);
            this.uiPanel4.Style = UIStyle.Custom;
            this.uiPanel4.StyleCustomMode = true;
            this.uiPanel4.TabIndex = 140;
            this.uiPanel4.Text = null;
            this.uiPanel4.TextAlignment = ContentAlignment.MiddleCenter;
            // 
            // uiLine7
            // 
            this.uiLine7.BackColor = Color.White;
            this.uiLine7.FillColor = Color.White;
            this.uiLine7.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.uiLine7.LineColor = Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.uiLine7.LineColor2 = Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(160)))), ((int)(((byte)(255)))));
            this.uiLine7.LineDashStyle = UILineDashStyle.Dash;
            this.uiLine7.Location = new Point(2, 81);
            this.uiLine7.MinimumSize = new Size(1, 1);
            this.uiLine7.Name = "uiLine7";
            this.uiLine7.Size = new Size(371, 1);
            this.uiLine7.Style = UIStyle.Custom;
            this.uiLine7.StyleCustomMode = true;
            this.uiLine7.TabIndex = 123;
            // 
            // foodInfo
            // 
            this.foodInfo.BackColor = Color.White;
            this.foodInfo.Font = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.foodInfo.ForeColor = Color.Black;
            this.foodInfo.Location = new Point(23, 13);
            this.foodInfo.Name = "foodInfo";
            this.foodInfo.Size = new Size(345, 25);
            this.foodInfo.Style = UIStyle.Custom;
            this.foodInfo.StyleCustomMode = true;
            this.foodInfo.TabIndex = 10;
            this.foodInfo.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // foodInfoCount
            // 
            this.foodInfoCount.BackColor = Color.White;
            this.foodInfoCount.Font = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.foodInfoCount.ForeColor = Color.Gray;
            this.foodInfoCount.Location = new Point(23, 41);
            this.foodInfoCount.Name = "foodInfoCount";
            this.foodInfoCount.Size = new Size(345, 28);
            this.foodInfoCount.Style = UIStyle.Custom;
            this.foodInfoCount.StyleCustomMode = true;
            this.foodInfoCount.TabIndex = 8;
            this.foodInfoCount.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // layOrderList
            // 
            this.layOrderList.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left)));
            this.layOrderList.FillColor = Color.White;
            this.layOrderList.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.layOrderList.Location = new Point(0, 109);
            this.layOrderList.Margin = new Padding(4, 5, 4, 5);
            this.layOrderList.MinimumSize = new Size(1, 1);
            this.layOrderList.Name = "layOrderList";
            this.layOrderList.Padding = new Padding(2);
            this.layOrderList.RadiusSides = UICornerRadiusSides.None;
            this.layOrderList.RectColor = Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.layOrderList.RectSides = ((ToolStripStatusLabelBorderSides)(((ToolStripStatusLabelBorderSides.Top | ToolStripStatusLabelBorderSides.Right) | ToolStripStatusLabelBorderSides.Bottom)));
            this.layOrderList.ScrollBarBackColor = Color.White;
            this.layOrderList.ScrollBarColor = Color.Silver;
            this.layOrderList.ScrollBarHandleWidth = 16;
            this.layOrderList.ScrollBarWidth = 30;
            this.layOrderList.ShowText = false;
            this.layOrderList.Size = new Size(405, 602);
            this.layOrderList.Style = UIStyle.Custom;
            this.layOrderList.StyleCustomMode = true;
            this.layOrderList.TabIndex = 141;
            this.layOrderList.Text = "uiFlowLayoutPanel2";
            this.layOrderList.TextAlignment = ContentAlignment.MiddleCenter;
            this.layOrderList.DockChanged += new EventHandler(this.timer1_Tick);
            // 
            // timer1
            // 
            this.timer1.Tick += new EventHandler(this.timer1_Tick);
            // 
            // uiPanel5
            // 
            this.uiPanel5.Anchor = ((AnchorStyles)(((AnchorStyles.Bottom | AnchorStyles.Left) | AnchorStyles.Right)));
            this.uiPanel5.Controls.Add(this.btnPrintLabel);
            this.uiPanel5.Controls.Add(this.btnRefund);
            this.uiPanel5.Controls.Add(this.btnExit);
            this.uiPanel5.Controls.Add(this.btnPrint);
            this.uiPanel5.Controls.Add(this.btnSettlementUn);
            this.uiPanel5.FillColor = Color.White;
            this.uiPanel5.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.uiPanel5.Location = new Point(412, 716);
            this.uiPanel5.Margin = new Padding(4, 5, 4, 5);
            this.uiPanel5.MinimumSize = new Size(1, 1);
            this.uiPanel5.Name = "uiPanel5";
            this.uiPanel5.Padding = new Padding(15, 0, 15, 0);
            this.uiPanel5.Radius = 9;
            this.uiPanel5.RadiusSides = UICornerRadiusSides.None;
            this.uiPanel5.RectColor = Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.uiPanel5.RectSides = ((ToolStripStatusLabelBorderSides)((ToolStripStatusLabelBorderSides.Top | ToolStripStatusLabelBorderSides.Bottom)));
            this.uiPanel5.Size = new Size(937, 84);
            this.uiPanel5.Style = UIStyle.Custom;
            this.uiPanel5.StyleCustomMode = true;
            this.uiPanel5.TabIndex = 142;
            this.uiPanel5.Text = null;
            this.uiPanel5.TextAlignment = ContentAlignment.MiddleCenter;
            // 
            // btnRefund
            // 
            this.btnRefund.BackColor = Color.White;
            this.btnRefund.Cursor = Cursors.Hand;
            this.btnRefund.FillColor = Color.White;
            this.btnRefund.FillColor2 = Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(155)))), ((int)(((byte)(40)))));
            this.btnRefund.FillHoverColor = Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(175)))), ((int)(((byte)(83)))));
            this.btnRefund.FillPressColor = Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(124)))), ((int)(((byte)(32)))));
            this.btnRefund.FillSelectedColor = Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(124)))), ((int)(((byte)(32)))));
            this.btnRefund.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.btnRefund.ForeColor = Color.Black;
            this.btnRefund.Location = new Point(464, 17);
            this.btnRefund.MinimumSize = new Size(1, 1);
            this.btnRefund.Name = "btnRefund";
            this.btnRefund.Radius = 9;
            this.btnRefund.RectColor = Color.Silver;
            this.btnRefund.RectHoverColor = Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(175)))), ((int)(((byte)(83)))));
            this.btnRefund.RectPressColor = Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(124)))), ((int)(((byte)(32)))));
            this.btnRefund.RectSelectedColor = Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(124)))), ((int)(((byte)(32)))));
            this.btnRefund.Size = new Size(144, 52);
            this.btnRefund.Style = UIStyle.Custom;
            this.btnRefund.StyleCustomMode = true;
            this.btnRefund.TabIndex = 148;
            this.btnRefund.Text = "退单退款";
            this.btnRefund.TipsFont = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.btnRefund.Visible = false;
            this.btnRefund.Click += new EventHandler(this.btnRefund_Click);
            // 
            // btnExit
            // 
            this.btnExit.BackColor = Color.White;
            this.btnExit.Cursor = Cursors.Hand;
            this.btnExit.FillColor = Color.White;
            this.btnExit.FillColor2 = Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(155)))), ((int)(((byte)(40)))));
            this.btnExit.FillHoverColor = Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(175)))), ((int)(((byte)(83)))));
            this.btnExit.FillPressColor = Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(124)))), ((int)(((byte)(32)))));
            this.btnExit.FillSelectedColor = Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(124)))), ((int)(((byte)(32)))));
            this.btnExit.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.btnExit.ForeColor = Color.Black;
            this.btnExit.Location = new Point(620, 17);
            this.btnExit.MinimumSize = new Size(1, 1);
            this.btnExit.Name = "btnExit";
            this.btnExit.Radius = 9;
            this.btnExit.RectColor = Color.Silver;
            this.btnExit.RectHoverColor = Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(175)))), ((int)(((byte)(83)))));
            this.btnExit.RectPressColor = Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(124)))), ((int)(((byte)(32)))));
            this.btnExit.RectSelectedColor = Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(124)))), ((int)(((byte)(32)))));
            this.btnExit.Size = new Size(134, 52);
            this.btnExit.Style = UIStyle.Custom;
            this.btnExit.StyleCustomMode = true;
            this.btnExit.TabIndex = 147;
            this.btnExit.Text = "退出";
            this.btnExit.TipsFont = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.btnExit.Click += new EventHandler(this.btnExit_Click);
            // 
            // ordertype
            // 
            this.ordertype.DataSource = null;
            this.ordertype.FillColor = Color.White;
            this.ordertype.FillColor2 = Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(249)))), ((int)(((byte)(241)))));
            this.ordertype.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.ordertype.ForeColor = Color.Gray;
            this.ordertype.ItemHoverColor = Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(235)))), ((int)(((byte)(212)))));
            this.ordertype.ItemRectColor = Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(155)))), ((int)(((byte)(40)))));
            this.ordertype.ItemSelectBackColor = Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(155)))), ((int)(((byte)(40)))));
            this.ordertype.ItemSelectForeColor = Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(249)))), ((int)(((byte)(241)))));
            this.ordertype.Location = new Point(635, 65);
            this.ordertype.Margin = new Padding(4, 5, 4, 5);
            this.ordertype.MinimumSize = new Size(63, 0);
            this.ordertype.Name = "ordertype";
            this.ordertype.Padding = new Padding(0, 0, 30, 2);
            this.ordertype.RectColor = Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.ordertype.Size = new Size(108, 36);
            this.ordertype.Style = UIStyle.Custom;
            this.ordertype.StyleCustomMode = true;
            this.ordertype.TabIndex = 143;
            this.ordertype.Text = "订单类型";
            this.ordertype.TextAlignment = ContentAlignment.MiddleLeft;
            this.ordertype.Watermark = "";
            // 
            // MyFormTitle
            // 
            this.MyFormTitle.BackColor = Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.MyFormTitle.Dock = DockStyle.Top;
            this.MyFormTitle.FillColor = Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.MyFormTitle.Font = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.MyFormTitle.Location = new Point(0, 0);
            this.MyFormTitle.Margin = new Padding(0);
            this.MyFormTitle.MinimumSize = new Size(1, 1);
            this.MyFormTitle.Name = "MyFormTitle";
            this.MyFormTitle.RadiusSides = UICornerRadiusSides.None;
            this.MyFormTitle.RectColor = Color.Silver;
            this.MyFormTitle.RectSides = ((ToolStripStatusLabelBorderSides)((ToolStripStatusLabelBorderSides.Top | ToolStripStatusLabelBorderSides.Bottom)));
            this.MyFormTitle.Size = new Size(1366, 60);
            this.MyFormTitle.Style = UIStyle.Custom;
            this.MyFormTitle.StyleCustomMode = true;
            this.MyFormTitle.TabIndex = 146;
            this.MyFormTitle.Text = "订单详情";
            this.MyFormTitle.TextAlignment = ContentAlignment.MiddleCenter;
            // 
            // str
            // 
            this.str.FillColor = Color.White;
            this.str.FillColor2 = Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(249)))), ((int)(((byte)(241)))));
            this.str.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.str.Location = new Point(838, 65);
            this.str.Margin = new Padding(4, 5, 4, 5);
            this.str.MinimumSize = new Size(63, 0);
            this.str.Name = "str";
            this.str.Padding = new Padding(0, 0, 40, 2);
            this.str.Radius = 9;
            this.str.RadiusSides = UICornerRadiusSides.None;
            this.str.RectColor = Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.str.ShowText = false;
            this.str.Size = new Size(228, 36);
            this.str.Style = UIStyle.Custom;
            this.str.StyleCustomMode = true;
            this.str.SymbolDropDown = 61724;
            this.str.SymbolNormal = 61724;
            this.str.SymbolSize = 24;
            this.str.TabIndex = 135;
            this.str.TextAlignment = ContentAlignment.MiddleLeft;
            this.str.Watermark = "订单号/取单号/电话号码";
            // 
            // dateTimeRange
            // 
            this.dateTimeRange.BackColor = Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(249)))), ((int)(((byte)(255)))));
            this.dateTimeRange.FillColor = Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.dateTimeRange.Font = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.dateTimeRange.Location = new Point(94, 61);
            this.dateTimeRange.Margin = new Padding(0);
            this.dateTimeRange.MinimumSize = new Size(1, 1);
            this.dateTimeRange.Name = "dateTimeRange";
            this.dateTimeRange.RadiusSides = UICornerRadiusSides.None;
            this.dateTimeRange.RectColor = Color.Transparent;
            this.dateTimeRange.RectSides = ToolStripStatusLabelBorderSides.Bottom;
            this.dateTimeRange.Size = new Size(537, 45);
            this.dateTimeRange.Style = UIStyle.Custom;
            this.dateTimeRange.StyleCustomMode = true;
            this.dateTimeRange.TabIndex = 147;
            this.dateTimeRange.Text = null;
            this.dateTimeRange.TextAlignment = ContentAlignment.MiddleCenter;
            // 
            // uiPanel3
            // 
            this.uiPanel3.Controls.Add(this.person);
            this.uiPanel3.Controls.Add(this.uiLabel3);
            this.uiPanel3.Controls.Add(this.uiLine8);
            this.uiPanel3.Controls.Add(this.uiLabel10);
            this.uiPanel3.Controls.Add(this.orderNo);
            this.uiPanel3.Controls.Add(this.status);
            this.uiPanel3.Controls.Add(this.uiLabel8);
            this.uiPanel3.Controls.Add(this.orderDate);
            this.uiPanel3.Controls.Add(this.uiLabel17);
            this.uiPanel3.Controls.Add(this.sysUserName);
            this.uiPanel3.Controls.Add(this.number);
            this.uiPanel3.Controls.Add(this.uiLabel16);
            this.uiPanel3.Controls.Add(this.uiLabel19);
            this.uiPanel3.FillColor = Color.White;
            this.uiPanel3.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.uiPanel3.Location = new Point(798, 109);
            this.uiPanel3.Margin = new Padding(4, 5, 4, 5);
            this.uiPanel3.MinimumSize = new Size(1, 1);
            this.uiPanel3.Name = "uiPanel3";
            this.uiPanel3.Padding = new Padding(15, 0, 15, 0);
            this.uiPanel3.Radius = 9;
            this.uiPanel3.RadiusSides = ((UICornerRadiusSides)((UICornerRadiusSides.LeftTop | UICornerRadiusSides.RightTop)));
            this.uiPanel3.RectColor = Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.uiPanel3.RectSides = ToolStripStatusLabelBorderSides.Right;
            this.uiPanel3.Size = new Size(375, 229);
            this.uiPanel3.Style = UIStyle.Custom;
            this.uiPanel3.StyleCustomMode = true;
            this.uiPanel3.TabIndex = 148;
            this.uiPanel3.Text = null;
            this.uiPanel3.TextAlignment = ContentAlignment.MiddleCenter;
            // 
            // person
            // 
            this.person.BackColor = Color.White;
            this.person.Font = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.person.ForeColor = Color.Black;
            this.person.Location = new Point(74, 112);
            this.person.Name = "person";
            this.person.Size = new Size(104, 20);
            this.person.Style = UIStyle.Custom;
            this.person.StyleCustomMode = true;
            this.person.TabIndex = 126;
            this.person.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // uiLabel3
            // 
            this.uiLabel3.AutoSize = true;
            this.uiLabel3.BackColor = Color.White;
            this.uiLabel3.Font = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.uiLabel3.ForeColor = Color.Black;
            this.uiLabel3.Location = new Point(20, 112);
            this.uiLabel3.Name = "uiLabel3";
            this.uiLabel3.Size = new Size(51, 20);
            this.uiLabel3.Style = UIStyle.Custom;
            this.uiLabel3.StyleCustomMode = true;
            this.uiLabel3.TabIndex = 125;
            this.uiLabel3.Text = "人数：";
            this.uiLabel3.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // uiLine8
            // 
            this.uiLine8.BackColor = Color.White;
            this.uiLine8.FillColor = Color.White;
            this.uiLine8.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.uiLine8.LineColor = Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.uiLine8.LineColor2 = Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(160)))), ((int)(((byte)(255)))));
            this.uiLine8.LineDashStyle = UILineDashStyle.Dash;
            this.uiLine8.Location = new Point(0, 186);
            this.uiLine8.MinimumSize = new Size(1, 1);
            this.uiLine8.Name = "uiLine8";
            this.uiLine8.Size = new Size(371, 1);
            this.uiLine8.Style = UIStyle.Custom;
            this.uiLine8.StyleCustomMode = true;
            this.uiLine8.TabIndex = 123;
            // 
            // uiLabel17
            // 
            this.uiLabel17.AutoSize = true;
            this.uiLabel17.BackColor = Color.White;
            this.uiLabel17.Font = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.uiLabel17.ForeColor = Color.Black;
            this.uiLabel17.Location = new Point(8, 78);
            this.uiLabel17.Name = "uiLabel17";
            this.uiLabel17.Size = new Size(65, 20);
            this.uiLabel17.Style = UIStyle.Custom;
            this.uiLabel17.StyleCustomMode = true;
            this.uiLabel17.TabIndex = 106;
            this.uiLabel17.Text = "流水号：";
            this.uiLabel17.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // number
            // 
            this.number.BackColor = Color.White;
            this.number.Font = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.number.ForeColor = Color.Black;
            this.number.Location = new Point(75, 79);
            this.number.Name = "number";
            this.number.Size = new Size(104, 20);
            this.number.Style = UIStyle.Custom;
            this.number.StyleCustomMode = true;
            this.number.TabIndex = 108;
            this.number.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // uiLabel19
            // 
            this.uiLabel19.BackColor = Color.White;
            this.uiLabel19.Font = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.uiLabel19.ForeColor = Color.Gray;
            this.uiLabel19.Location = new Point(8, 200);
            this.uiLabel19.Name = "uiLabel19";
            this.uiLabel19.Size = new Size(129, 21);
            this.uiLabel19.Style = UIStyle.Custom;
            this.uiLabel19.StyleCustomMode = true;
            this.uiLabel19.TabIndex = 110;
            this.uiLabel19.Text = "支付信息";
            this.uiLabel19.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // layPayList
            // 
            this.layPayList.FillColor = Color.White;
            this.layPayList.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.layPayList.Location = new Point(798, 337);
            this.layPayList.Margin = new Padding(4, 5, 4, 5);
            this.layPayList.MinimumSize = new Size(1, 1);
            this.layPayList.Name = "layPayList";
            this.layPayList.Padding = new Padding(2);
            this.layPayList.RadiusSides = ((UICornerRadiusSides)((UICornerRadiusSides.RightBottom | UICornerRadiusSides.LeftBottom)));
            this.layPayList.RectColor = Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.layPayList.RectSides = ((ToolStripStatusLabelBorderSides)(((ToolStripStatusLabelBorderSides.Left | ToolStripStatusLabelBorderSides.Top) | ToolStripStatusLabelBorderSides.Right)));
            this.layPayList.ScrollBarBackColor = Color.White;
            this.layPayList.ScrollBarColor = Color.Silver;
            this.layPayList.ScrollBarHandleWidth = 16;
            this.layPayList.ScrollBarWidth = 30;
            this.layPayList.ShowText = false;
            this.layPayList.Size = new Size(375, 168);
            this.layPayList.Style = UIStyle.Custom;
            this.layPayList.StyleCustomMode = true;
            this.layPayList.TabIndex = 149;
            this.layPayList.Text = "uiFlowLayoutPanel1";
            this.layPayList.TextAlignment = ContentAlignment.MiddleCenter;
            // 
            // uiLine4
            // 
            this.uiLine4.BackColor = Color.White;
            this.uiLine4.FillColor = Color.White;
            this.uiLine4.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.uiLine4.LineColor = Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.uiLine4.LineColor2 = Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(160)))), ((int)(((byte)(255)))));
            this.uiLine4.LineDashStyle = UILineDashStyle.Dash;
            this.uiLine4.Location = new Point(804, 586);
            this.uiLine4.MinimumSize = new Size(1, 1);
            this.uiLine4.Name = "uiLine4";
            this.uiLine4.Size = new Size(370, 3);
            this.uiLine4.Style = UIStyle.Custom;
            this.uiLine4.StyleCustomMode = true;
            this.uiLine4.TabIndex = 119;
            // 
            // uiLabel2
            // 
            this.uiLabel2.AutoSize = true;
            this.uiLabel2.BackColor = Color.White;
            this.uiLabel2.Font = new Font("微软雅黑", 10.5F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.uiLabel2.ForeColor = Color.Black;
            this.uiLabel2.Location = new Point(805, 601);
            this.uiLabel2.Name = "uiLabel2";
            this.uiLabel2.Size = new Size(79, 19);
            this.uiLabel2.Style = UIStyle.Custom;
            this.uiLabel2.StyleCustomMode = true;
            this.uiLabel2.TabIndex = 152;
            this.uiLabel2.Text = "支付优惠：";
            this.uiLabel2.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // sumReduceAmount
            // 
            this.sumReduceAmount.BackColor = Color.White;
            this.sumReduceAmount.Font = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.sumReduceAmount.ForeColor = Color.Black;
            this.sumReduceAmount.Location = new Point(901, 599);
            this.sumReduceAmount.Name = "sumReduceAmount";
            this.sumReduceAmount.Size = new Size(168, 20);
            this.sumReduceAmount.Style = UIStyle.Custom;
            this.sumReduceAmount.StyleCustomMode = true;
            this.sumReduceAmount.TabIndex = 151;
            this.sumReduceAmount.Text = "0.00";
            this.sumReduceAmount.TextAlign = ContentAlignment.MiddleRight;
            // 
            // uiLine1
            // 
            this.uiLine1.BackColor = Color.White;
            this.uiLine1.FillColor = Color.White;
            this.uiLine1.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.uiLine1.LineColor = Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.uiLine1.LineColor2 = Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(160)))), ((int)(((byte)(255)))));
            this.uiLine1.LineDashStyle = UILineDashStyle.Dash;
            this.uiLine1.Location = new Point(803, 627);
            this.uiLine1.MinimumSize = new Size(1, 1);
            this.uiLine1.Name = "uiLine1";
            this.uiLine1.Size = new Size(370, 3);
            this.uiLine1.Style = UIStyle.Custom;
            this.uiLine1.StyleCustomMode = true;
            this.uiLine1.TabIndex = 150;
            // 
            // btnPrintLabel
            // 
            this.btnPrintLabel.BackColor = Color.White;
            this.btnPrintLabel.Cursor = Cursors.Hand;
            this.btnPrintLabel.FillColor = Color.White;
            this.btnPrintLabel.FillColor2 = Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(155)))), ((int)(((byte)(40)))));
            this.btnPrintLabel.FillHoverColor = Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(175)))), ((int)(((byte)(83)))));
            this.btnPrintLabel.FillPressColor = Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(124)))), ((int)(((byte)(32)))));
            this.btnPrintLabel.FillSelectedColor = Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(124)))), ((int)(((byte)(32)))));
            this.btnPrintLabel.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.btnPrintLabel.ForeColor = Color.Black;
            this.btnPrintLabel.Location = new Point(151, 17);
            this.btnPrintLabel.MinimumSize = new Size(1, 1);
            this.btnPrintLabel.Name = "btnPrintLabel";
            this.btnPrintLabel.Radius = 9;
            this.btnPrintLabel.RectColor = Color.Silver;
            this.btnPrintLabel.RectHoverColor = Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(175)))), ((int)(((byte)(83)))));
            this.btnPrintLabel.RectPressColor = Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(124)))), ((int)(((byte)(32)))));
            this.btnPrintLabel.RectSelectedColor = Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(124)))), ((int)(((byte)(32)))));
            this.btnPrintLabel.Size = new Size(140, 52);
            this.btnPrintLabel.Style = UIStyle.Custom;
            this.btnPrintLabel.StyleCustomMode = true;
            this.btnPrintLabel.TabIndex = 149;
            this.btnPrintLabel.Text = "补打标签";
            this.btnPrintLabel.TipsFont = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.btnPrintLabel.Click += new EventHandler(this.btnPrintLabel_Click);
            // 
            // FOrderList
            // 
            this.AllowShowTitle = false;
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.White;
            this.ClientSize = new Size(1366, 800);
            this.ControlBoxFillHoverColor = Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(175)))), ((int)(((byte)(83)))));
            this.Controls.Add(this.uiLabel2);
            this.Controls.Add(this.sumReduceAmount);
            this.Controls.Add(this.uiLine1);
            this.Controls.Add(this.layPayList);
            this.Controls.Add(this.uiPanel3);
            this.Controls.Add(this.dateTimeRange);
            this.Controls.Add(this.MyFormTitle);
            this.Controls.Add(this.ordertype);
            this.Controls.Add(this.uiPanel5);
            this.Controls.Add(this.uiPanel6);
            this.Controls.Add(this.layOrderList);
            this.Controls.Add(this.uiPanel4);
            this.Controls.Add(this.btnRefresh);
            this.Controls.Add(this.uiPanel2);
            this.Controls.Add(this.str);
            this.Controls.Add(this.uiPanel1);
            this.Controls.Add(this.uiLabel32);
            this.Controls.Add(this.uiLabel28);
            this.Controls.Add(this.uiLabel26);
            this.Controls.Add(this.uiLabel23);
            this.Controls.Add(this.sumAllAmount);
            this.Controls.Add(this.discountAmount);
            this.Controls.Add(this.uiLine5);
            this.Controls.Add(this.uiLine4);
            this.Controls.Add(this.uiLine2);
            this.Controls.Add(this.sumRealAmount);
            this.Controls.Add(this.layOrderDetail);
            this.MaximizeBox = false;
            this.MaximumSize = new Size(1920, 1080);
            this.MinimizeBox = false;
            this.MinimumSize = new Size(1024, 768);
            this.Name = "FOrderList";
            this.Padding = new Padding(0);
            this.RectColor = Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(155)))), ((int)(((byte)(40)))));
            this.ShowFullScreen = true;
            this.ShowInTaskbar = false;
            this.ShowRadius = false;
            this.ShowRect = false;
            this.ShowTitle = false;
            this.Style = UIStyle.Custom;
            this.StyleCustomMode = true;
            this.Text = "订单列表";
            this.TitleColor = Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.WindowState = FormWindowState.Maximized;
            this.ZoomScaleRect = new Rectangle(15, 15, 800, 450);
            this.Load += new EventHandler(this.FOrderList_Load);
            this.Shown += new EventHandler(this.FOrders_Shown);
            this.uiPanel6.ResumeLayout(false);
            this.uiPanel4.ResumeLayout(false);
            this.uiPanel5.ResumeLayout(false);
            this.uiPanel3.ResumeLayout(false);
            this.uiPanel3.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private UIPanel uiPanel6;
        private UILabel amount;
        private UILabel uiLabel4;
        private UILabel uiLabel1;
        private UILabel sum;
        private UIButton btnPrint;
        private UIButton btnSettlementUn;
        private UILabel uiLabel10;
        private UILabel uiLabel8;
        private UILabel orderDate;
        private UILabel orderNo;
        private UILabel sysUserName;
        private UILabel uiLabel16;
        private UILabel status;
        private UILabel sumRealAmount;
        private UILabel uiLabel23;
        private UILine uiLine2;
        private UILabel uiLabel26;
        private UILine uiLine5;
        private UILabel uiLabel28;
        private UILabel discountAmount;
        private UILabel sumAllAmount;
        private UILabel uiLabel32;
        private UIPanel uiPanel1;
        private UIPanel uiPanel2;
        private UIButton btnRefresh;
        /// <summary>
        /// Keyword box whose text is passed unchanged to the order query as searchKey.
        /// </summary>
        private UIKeyboardTextBox str;
        /// <summary>
        /// Middle panel of dish rows, cleared and refilled by LoadOrderDetail.
        /// </summary>
        private UIFlowLayoutPanel layOrderDetail;
        private UIPanel uiPanel4;
        private UILine uiLine7;
        private UILabel foodInfo;
        private UILabel foodInfoCount;
        /// <summary>
        /// Left panel of order rows, each named by GetMenuItemName.
        /// </summary>
        private UIFlowLayoutPanel layOrderList;
        /// <summary>
        /// One-shot timer started when the form is shown.
        /// </summary>
        private System.Windows.Forms.Timer timer1;
        private UIPanel uiPanel5;
        private UIComboBox ordertype;
        private UIButton btnExit;
        private UIFormTitle MyFormTitle;
        private UIButton btnRefund;
        private UIDateTimeRange dateTimeRange;
        private UIPanel uiPanel3;
        private UILine uiLine8;
        private UILabel uiLabel17;
        private UILabel number;
        /// <summary>
        /// Payment rows for the selected order, refilled only when it has payments.
        /// </summary>
        private UIFlowLayoutPanel layPayList;
        private UILabel uiLabel3;
        private UILabel person;
        private UILabel uiLabel19;
        private UILine uiLine4;
        private UILabel uiLabel2;
        private UILabel sumReduceAmount;
        private UILine uiLine1;
        private UIButton btnPrintLabel;
        private System.ComponentModel.IContainer components = null;
    }
}
