/*
 * Handles the ordering page's commands: cancelling an order or a desk opening, desk and "more"
 * popup menus, member login, placing orders, printing the pre-payment bill, refunds, quantity and
 * price edits, and the search/scan input. Most handlers work on the shared orderingMaster,
 * orderingSelected and orderingDetail fields. They make the change through a database service,
 * then rebind the screen with BindOrdering, RefreshOrderingMaster or BindFoodList so it shows what
 * was stored. Placing an order first checks pending items against sell-out limits. It then runs
 * the service check that builds print tasks, applies discount rules, rebinds, prints and sends
 * stock changes to the remote service.
 */
using FendaRo.Library;
using FendaRo.Model;
using FendaRo.Model.UI;
using FendaRo.PrintService;
using FendaRo.Services;
using Newtonsoft.Json;
using SqlSugar;
using SqlSugar.Extensions;
using Sunny.UI;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Windows.Forms;
using Yitter.IdGenerator;

namespace FendaRo.App
{
    public partial class FOrdering : Sunny.UI.UIPage
    {
        private void btnCancel_Click(object sender, EventArgs e)
        {
            try
            {
                // Works on the selected row's order when a row is selected, otherwise on the
                // page's master order.
                var orderId = orderingSelected?.orderId ?? orderingMaster.orderId;
                // Rows with itemStatus 1 are items already placed, and any single one blocks
                // cancelling the order.
                var orderingWhere = Expressionable.Create<weldetofoodordering>()
                    .And(p => p.orderId == orderId)
                    .And(p => p.itemStatus == 1)
                    .ToExpression();
                var ordering = new weldetofoodorderingServices().AsQueryable().Where(orderingWhere).ToList();
                if (ordering.Count > 0)
                {
                    Sunny.UI.UIMessageBox.Show("本单菜品已下单，不能取消。", "提示:", Sunny.UI.UIStyle.Red, Sunny.UI.UIMessageBoxButtons.OK);
                    return;
                }
                var strMsg = "确认要取消本单数据吗？";
                if (!ShowAskDialog(strMsg)) return;
                // Deletes every row of the order; the check above has already shown that none of
                // them are placed.
                var result = new weldetofoodorderingServices().Delete(p => p.orderId == orderId);
                // The selection is cleared before rebinding so the grid does not keep pointing at
                // a deleted row.
                orderingSelected = null;
                if (result)
                    BindOrdering(orderId);
            }
            catch (Exception ex)
            {
                // Any exception from the query or the delete is shown as a message instead of
                // escaping the click handler.
                Sunny.UI.UIMessageBox.Show(ex.Message, "提示:", Sunny.UI.UIStyle.Orange, Sunny.UI.UIMessageBoxButtons.OK);
            }
        }



        private void sbtCallNo_Click(object sender, EventArgs e)
        {
            // Json.NET accepts the single-quoted names in this literal when filling the Hashtable.
            var strJson = "{'F11': '12'}";
            var hash = JsonConvert.DeserializeObject<Hashtable>(strJson);
        }

        private void pnl_top_cmd_Click(object sender, EventArgs e)
        {

        }
        private void btnTableOpt_Click(object sender, EventArgs e)
        {
            // In orderingMode 1 the button fetches a saved order through frmOrderingData; in every
            // other mode it opens the desk operations popup.
            if (AppConstVars.systemsetup.orderingMode == 1)
            {
                // A new order cannot be fetched while the current one still has detail rows on
                // screen.
                if (orderingDetail != null && orderingDetail.Count > 0)
                {
                    Sunny.UI.UIMessageBox.Show("有未结帐的单据，不能取单.", "提示:", Sunny.UI.UIStyle.Orange, Sunny.UI.UIMessageBoxButtons.OK);
                    return;
                }
                var frmOrderingData = new frmOrderingData(0, 0);
                if (frmOrderingData.ShowDialog() == DialogResult.OK)
                {
                    BindOrdering(frmOrderingData.orderId);
                }
                // The dialog is disposed whether or not it returned OK.
                frmOrderingData.Dispose();
            }
            else
            {
                // The popup hosts a UIDeskOperate control, and the value picked in it is handled
                // by DeskOperate_ValueChanged.
                var itemGroup = new UIDeskOperate(orderingMaster, lblDeskName.Text);
                var popMenu = new Sunny.UI.UIToolStripDropDown(itemGroup, true);
                popMenu.ValueChanged += DeskOperate_ValueChanged;
                popMenu.Show(this.pnl_center_top_foodtype1, 0, 0);
            }
        }

        /// <summary>
        /// Menu values: 1 opens the desk, 2 runs the full-screen desk operation form, 4 cancels the
        /// desk opening, 7 edits the guest count. Any other value changes nothing, but the desk
        /// list below is still reloaded for every value.
        /// </summary>
        private void DeskOperate_ValueChanged(object sender, object value)
        {
            if (CommFunc.ConvertToInt32(value) == 1)
            {
                var frmDeskOpen = new frmDeskOpen(orderingMaster.deskId);
                if (frmDeskOpen.ShowDialog() == DialogResult.OK)
                {
                    BindOrderingMaster(orderingMaster.deskId, frmDeskOpen.orderId);
                }
                frmDeskOpen.Dispose();
            }
            else if (CommFunc.ConvertToInt32(value) == 2)
            {
                var frmOperate = new frmDeskOperate(orderingMaster, CommFunc.ConvertToInt32(value));
                frmOperate.ShowFullScreen = true;
                if (frmOperate.ShowDialog() == DialogResult.OK)
                {
                    RefreshOrderingMasterDesk(orderingMaster.orderId);
                }
                frmOperate.Dispose();
            }
            else if (CommFunc.ConvertToInt32(value) == 4)
            {
                CancelOrderingMaster();
            }
            else if (CommFunc.ConvertToInt32(value) == 7)
            {
                SetEditPerson();
            }
            //重新获取状态信息
            Program.frmDesks.GetDeskStatusList();
            Program.frmDesks.RestoreDeskList();
        }

        /// <summary>
        /// Runs only when a master order exists and it belongs to a real desk (deskId not 0);
        /// takeaway orders keep their guest count.
        /// </summary>
        private void SetEditPerson()
        {
            if (!IsOrderingMaster()) return;
            if (orderingMaster.deskId == 0) return;
            var frmKeyboardNumber = new frmInputNumber(0, "就餐人数");
            frmKeyboardNumber.IsNumber = false;
            if (frmKeyboardNumber.ShowDialog() == DialogResult.OK)
            {
                orderingMaster.person = CommFunc.ConvertToInt32(frmKeyboardNumber.txtNumber.Text);
                // The whole master record is written back, not only the person field.
                new weldetofoodorderingmasterServices().Update(orderingMaster);
                ShowInfoTip("修改成功。", 1000);
            }
            frmKeyboardNumber.Dispose();
        }

        /// <summary>
        /// Refuses when the order has any rows at all, placed or not; btnCancel_Click only refuses
        /// on placed rows.
        /// </summary>
        private void CancelOrderingMaster()
        {
            try
            {
                var tempList = new weldetofoodorderingServices().QueryByOrderId(orderingMaster.orderId);
                if (tempList != null && tempList.Count > 0)
                {
                    Sunny.UI.UIMessageBox.Show("有已点菜的数据，不能消台。", "提示:", Sunny.UI.UIStyle.Orange, Sunny.UI.UIMessageBoxButtons.OK);
                    return;
                }
                var strMsg = "确认要取消桌台开台吗？";
                if (!ShowAskDialog(strMsg)) return;
                var result = new weldetofoodorderingmasterServices().DeleteById(orderingMaster.orderId);
                if (!result)
                {
                    Sunny.UI.UIMessageBox.Show("消台出错", "出错:", Sunny.UI.UIStyle.Green, Sunny.UI.UIMessageBoxButtons.OK);
                    return;
                }
                // After a successful delete the main window goes back to the tables view, because
                // this page no longer has an order.
                Program.frmMainWin.ShowTables();
            }
            catch (Exception ex)
            {
                Sunny.UI.UIMessageBox.Show(ex.Message, "提示:", Sunny.UI.UIStyle.Orange, Sunny.UI.UIMessageBoxButtons.OK);
            }
        }

        private void FOrdering_Activated(object sender, EventArgs e)
        {
            WindowState = FormWindowState.Maximized;
        }
        /// <summary>
        /// The member shown last is remembered as an id string in btnGetMember.Tag, and comparing
        /// it with the current member tells whether the member changed. Example: Tag "0", member id
        /// 5, isSetOrderingData true, so the member is written to the order, master and rows are
        /// reloaded, and Tag becomes "5". With false, only the labels change.
        /// </summary>
        private void GetMemberInfo(bool isSetOrderingData)
        {
            var oldMemberId = CommFunc.ConvertToInt64(btnGetMember.Tag);
            var keepMemberId = 0L;
            btnGetMember.Text = "会员登录";
            lblMemberPhone.Text = "";
            lblMemberAmount.Text = "";
            if (member != null)
            {
                //有会员数据 
                btnGetMember.Text = "会员电话";
                lblMemberPhone.Text = member.mobile;
                lblMemberAmount.Text = "余额：" + member.balance.ObjToString("0.0##");
                keepMemberId = member.id;
            }
            // The order is rewritten only when the member really changed, so reopening the same
            // member does not reload the order.
            if (!oldMemberId.Equals(keepMemberId) & isSetOrderingData)
                //确保会员数据不一样，再刷新
            {
                var result = new weldetofoodorderingServices().SetMemberData(orderingMaster.orderId, member);
                RefreshOrderingMaster(orderingMaster.orderId);
                BindOrdering(orderingMaster.orderId);
            }
            // Stored last so the next call compares against this member; having no member stores
            // "0".
            btnGetMember.Tag = keepMemberId.ToString();
        }

        private void btnGetMember_Click(object sender, EventArgs e)
        {
            // The dialog starts with the current member, and after OK the page takes whatever
            // member the dialog holds.
            var frmUserGetInfo = new FrmUserGetInfo(member);
            frmUserGetInfo.Owner = this;
            if (frmUserGetInfo.ShowDialog() == DialogResult.OK)
            {
                member = frmUserGetInfo.member;
                GetMemberInfo(true);
            }
            frmUserGetInfo.Dispose();
            // The customer display is refreshed after the dialog closes, whatever its result.
            if (Program.frmCustShow != null) Program.frmCustShow.SetCustShowInfo(true);
        }

        /// <summary>
        /// 下单模块
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOrderingCheck_Click(object sender, EventArgs e)
        {
            #region 下单检验限定数量

            // Only items still waiting to be placed are counted against the limits; placed items
            // were checked when they were placed.
            var itemsOrdering = orderingDetail.Where(a => a.itemStatus == (int)GlobalEnumVars.OrderingItemStatus.TobePlaced).ToList();
            if (itemsOrdering.Count > 0)
            {
                var soldoutService = new weldetofoodsoldoutServices();
                // Limits are looked up by food id and then matched against the pending rows by
                // spec id.
                var lsSoldout = soldoutService.QueryFoodSoldoutByIds(itemsOrdering.Select(p => p.foodId).ToList());

                if (lsSoldout.Count > 0)
                {
                    foreach (var item in lsSoldout)
                    {
                        // Quantities of one spec are summed across rows. Example: two rows of 2
                        // and 3 with a limit of 4 give 5 > 4, so the order fails. The message
                        // names the first row, and the food list is rebound to show current
                        // availability. The handler returns before anything is saved.
                        var itemList = itemsOrdering.Where(p => p.foodSpecId == item.foodSpecId).ToList();
                        var decNum = itemList.Sum(p => p.quantity);
                        if (itemList.Count > 0 && itemList.Sum(p => p.quantity) > item.soldout)
                        {
                            Sunny.UI.UIMessageBox.Show(itemList[0].name + "可售数量不足", "下单失败", Sunny.UI.UIStyle.Orange, Sunny.UI.UIMessageBoxButtons.OK);
                            BindFoodList(mFoodTypeId, 0);
                            foodSoldoutCheck = false;
                            return;
                        }
                    }
                }
            }

            #endregion 下单检验限定数量

            if (!IsOrderingMaster()) return;
            // The order number is assigned only once, the first time the order is placed, and the
            // in-memory value is used from here on while the update is saved.
            if (string.IsNullOrEmpty(orderingMaster.orderNo))
            {
                orderingMaster.orderNo = ProcessUtil.GetNumberPos(8);
                new weldetofoodorderingmasterServices().UpdateAsync(orderingMaster);
            }
            List<weldetoprinttaskdetail> stlPrintTask = null;
            // SetOrderingCheck fills stlPrintTask through ref. Its last argument is true for a
            // real click and false when the handler is called with a null sender.
            if (new weldetofoodorderingServices().SetOrderingCheck(orderingMaster, ref stlPrintTask, 0, sender != null))
            {
                // BindOrdering replaces orderingMaster: the stock rows the check left on it are kept here.
                var soldList = orderingMaster.soldList;
                // Discount rules run after placing and before rebinding, so the rebound order
                // already shows discounted amounts.
                new weldetodiscountrulesServices().SetOrderingDiscount(orderingMaster.orderId);
                BindOrdering(orderingMaster.orderId);
                BindFoodList(mFoodTypeId, 0);
                // Set on the master just before printing so the kitchen tickets carry the store
                // name.
                orderingMaster.storeName = AppConstVars.sysStore.storeName;
                new PrintUtil().SetPrintOrdering(stlPrintTask, orderingMaster);
                // Stock rows are sent to the remote service only when the check produced some.
                if (soldList != null && soldList.Count > 0)
                {
                    var adminUICallBack = new PosRemoteServices(AppConstVars.sUrl).SetFoodSoldOut(soldList, AppConstVars.sysUser.ccessToken);
                }
            }
        }

        private void btnPrintOrdering_Click(object sender, EventArgs e)
        {
            if (!IsOrderingMaster()) return;
            // Without a local default printer the bill cannot print, so the handler stops with a
            // message.
            if (AppConstVars.printServices == null)
            {
                Sunny.UI.UIMessageBox.Show("未设置本地默认打印机，无法打印", "出错:", Sunny.UI.UIStyle.Green, Sunny.UI.UIMessageBoxButtons.OK);
                return;
            }
            // The master is reloaded first so the pre-payment bill uses the stored totals rather
            // than values shown on screen.
            RefreshOrderingMaster(orderingMaster.orderId);
            AppConstVars.printServices.SetPrintPrePayment(orderingMaster);
        }

        /// <summary>
        /// editFlag true, from clicking the desk label, lets an existing number be replaced; false
        /// only fills an empty number. Nothing happens when number mode is off (orderNumberType 0).
        /// </summary>
        private void SetDeskNumber(bool editFlag)
        {
            if (AppConstVars.systemsetup.orderNumberType == 0) return;
            if (!IsOrderingMaster()) return;
            //开台有号，不能改变
            if (orderingMaster.deskId > 0) return;
            //无号或操作员开台不号时，才能改
            if (!editFlag && !string.IsNullOrEmpty(orderingMaster.number)) return;
            var frmKeyboardNumber = new frmInputNumber(0, "餐牌号输入");
            frmKeyboardNumber.IsNumber = false;
            if (frmKeyboardNumber.ShowDialog() == DialogResult.OK)
            {
                orderingMaster.number = frmKeyboardNumber.txtNumber.Text;
                new weldetofoodorderingmasterServices().Update(orderingMaster);
                var deskData = new weldetofooddeskServices().GetById(orderingMaster.deskId);
                if (deskData != null)
                {
                    // The label is rebuilt from desk name and number only when the desk record is
                    // found.
                    lblDeskName.Text = CommFunc.FormatDeskSpellNumber(deskData.name, orderingMaster.number);
                }
            }
            frmKeyboardNumber.Dispose();
        }

        private void lblDeskName_Click(object sender, EventArgs e)
        {
            SetDeskNumber(true);
        }

        /// <summary>
        /// 退菜
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnRefund_Click(object sender, EventArgs e)
        {
            // Reloads the selection from the grid before checking it, so a row cleared on screen
            // is not refunded.
            GetOrderingSelected();
            if (orderingSelected == null)
            {
                ShowInfoTip("没有选择行,无法退菜。", 1000);
                return;
            }
            // The refund right is checked with a zero amount; without it the handler returns and
            // the role check handles any prompt.
            if (!ProcessUtil.GetUserRole((int)GlobalEnumVars.UserRoleType.isFoodRefund, decimal.Zero)) return;
            var frmFoodRefund = new frmFoodRefund(orderingSelected);
            frmFoodRefund.Owner = this;
            if (frmFoodRefund.ShowDialog() == DialogResult.OK)
            {
                BindOrdering(orderingMaster.orderId);
            }
            frmFoodRefund.Dispose();
        }

        private void txtInput_OkButtonClick(object sender, string value)
        {
            // A secret command typed in the search box: "showlog" followed by today's date as
            // yyyyMMdd, case-insensitive, opens the log window.
            var showLogStr = "showlog" + DateTime.Now.ToString("yyyyMMdd");//显示日志密文
            if (value.Equals(showLogStr, StringComparison.OrdinalIgnoreCase))
                Program.frmMainWin.ShowLog();

            // Every submitted value also restarts the search on page 1 across all food types.
            this.mFoodPageIndex = 1;
            mFoodTypeId = 0;
            BindFoodList(0, 0);
        }

        private void btnFoodListPre_Click(object sender, EventArgs e)
        {
            // Paging keeps the current food type and only moves the page index before rebinding.
            this.mFoodPageIndex--;
            BindFoodList(mFoodTypeId, 0);
        }

        private void btnFoodListNext_Click(object sender, EventArgs e)
        {
            this.mFoodPageIndex++;
            BindFoodList(mFoodTypeId, 0);
        }
        private void btnMore_Click(object sender, EventArgs e)
        {
            // The popup gets both the master and the selected row, and its result comes back
            // through MoreOperate_ValueChanged.
            var itemGroup1 = new UIMoreOperate(orderingMaster, orderingSelected);
            var popMenu = new Sunny.UI.UIToolStripDropDown(itemGroup1, true);
            popMenu.ValueChanged += MoreOperate_ValueChanged;
            popMenu.Show(this.pnl_center_top_foodtype1, 0, 0);
        }

        private void MoreOperate_ValueChanged(object sender, object value)
        {
            // 0 rebinds the whole order, 3 reuses the cancel handler with null arguments, and any
            // other value rebinds only the selected row. Every branch except 3 reads
            // orderingSelected.
            var nValue = CommFunc.ConvertToInt32(value);
            if (nValue == 0) BindOrdering(orderingSelected.orderId);
            else if (nValue == 3) btnCancel_Click(null, null);
            else BindOrderingRow(orderingSelected);
        }
        private void pnl_left_number_Click(object sender, EventArgs e)
        {
            GetOrderingSelected();
            if (orderingSelected == null)
            {
                ShowInfoTip("没有选择行,无法操作。", 1000);
                return;
            }
            // Rows inside a set meal or a side-dish group take their quantity from their parent,
            // so they cannot be edited alone.
            if (orderingSelected.itemType == (int)GlobalEnumVars.FoodType.PackChild)
            {
                ShowInfoTip("套餐内菜品,无法操作", 1000);
                return;
            }
            if (orderingSelected.itemType == (int)GlobalEnumVars.FoodType.GroupChild)
            {
                ShowInfoTip("配菜明细菜品,无法操作", 1000);
                return;
            }
            var foodSpec = new weldetofoodspecServices().GetById(orderingSelected.foodSpecId);
            if (foodSpec == null)
            {
                ShowInfoTip("该菜品规格不存在,无法操作", 1000);
                return;
            }
            // Placed items can still be edited when their spec is weighed (weighType non-zero);
            // placed unweighed items are locked.
            if (foodSpec.weighType.ObjToInt() == 0 && orderingSelected.itemStatus == 1)
            {
                ShowInfoTip("该菜品已下单,无法操作", 1000);
                return;
            }
            var frmNumber = new frmFoodSpecWeigh(orderingSelected, foodSpec);
            frmNumber.Owner = Program.frmMainWin;
            if (frmNumber.ShowDialog() == DialogResult.OK)
            {
                // The new quantity comes from the dialog's scale reading, and the spec name may
                // also have been changed in the dialog.
                var newQuantity = CommFunc.ConvertToDecimal(frmNumber.mScaleQty);
                orderingSelected.specName = frmNumber.txtSpecName.Text;
                orderingSelected.quantity = CommFunc.ConvertToDecimal(newQuantity);
                pnl_left_number.Text = orderingSelected.quantity.ToString("0.###");
                // Clearing the scale buffer stops the next weighing from reusing this reading.
                Program.frmMainWin.SetClearScale();//清一下秤的缓冲区数据
                // Saves the edited row so the change persists before the success tip.
                SaveOrdering(1, 1);
                ShowInfoTip("修改成功。", 1000);
            }
            frmNumber.Dispose();
        }

        private void FOrdering_FormClosed(object sender, FormClosedEventArgs e)
        {

        }

        /// <summary>
        /// 打开钱箱
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>

        private void btnOpenMoneyBox_Click(object sender, EventArgs e)
        {
            // Opens the cash drawer through the customer display device.
            CustomerDisplay.OpenCashbox();
        }

        private void txtInput_TextChanged(object sender, EventArgs e)
        {
            // Debounce: the list is rebound only when more than 100 ms passed since the previous
            // change. dLastTime is updated on every change, so a scanner typing characters 20 ms
            // apart triggers only on its first character. The final Enter then rebinds with the
            // full text.
            var now = DateTime.Now;
            if (now.Subtract(dLastTime).TotalMilliseconds > 100)
            {
                this.mFoodPageIndex = 1;
                mFoodTypeId = 0;
                BindFoodList(0, 0);
            }
            dLastTime = now;
        }

        private void FOrdering_ReceiveParams(object sender, Sunny.UI.UIPageParamsArgs e)
        {
            // Whenever the page receives parameters, focus goes back to the search box so scans
            // land there.
            txtInput.Focus();
        }

        private void txtInput_Leave(object sender, EventArgs e)
        {
            // isFocusInput follows focus through the Enter and Leave events of the search box.
            isFocusInput = false;
        }

        private void FOrdering_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Keys pressed elsewhere on the page move focus to the search box, so typing or a scan
            // is not lost.
            if (!isFocusInput)
            {
                txtInput.Focus();
            }

        }

        private void txtInput_Enter(object sender, EventArgs e)
        {
            isFocusInput = true;
        }

        private void btnSetReduceAmount_Click(object sender, EventArgs e)
        {
            // The master is reloaded with the configured total rounding before the reduce dialog,
            // so the reduction starts from stored amounts.
            orderingMaster = new weldetofoodorderingmasterServices().GetForUpdateOrderingMaster(orderingMaster.orderId, AppConstVars.systemsetup.sumAmountDecimal);
            var tags = new weldetofoodorderingtagServices().QueryByOrderId(orderingMaster.orderId);//删除全单的时候，可能还会有其他备注
            var frmSetFree = new frmSetReduce(2);
            frmSetFree.orderingMaster = orderingMaster;
            frmSetFree.orderingTags = tags;
            frmSetFree.Owner = this;
            if (frmSetFree.ShowDialog() == DialogResult.OK)
            {
                RefreshOrderingMaster(orderingMaster.orderId);
            }
            frmSetFree.Dispose();
        }
        private void btnChangePrice_Click(object sender, EventArgs e)
        {
            // Price change needs a selected row whose food record has isChangePrice set; a missing
            // food record is refused the same way.
            if (!IsOrderSelected(false)) return;
            var foodData = new weldetofoodServices().GetById(orderingSelected.foodId);
            if (foodData == null || !foodData.isChangePrice.ObjToBool())
            {
                Sunny.UI.UIMessageBox.Show("选择的菜品不允许改价。", "提示:", Sunny.UI.UIStyle.Orange, Sunny.UI.UIMessageBoxButtons.OK);
                return;
            }
            // The change is then done through the shared discount routine in mode 3.
            SetDiscounts(3);
        }
        private void txtInput_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only Enter acts; other keys are left to TextChanged.
            if (e.KeyChar != '\r') return;
            var foodId = 0L;
            var foodCount = 0;
            this.mFoodPageIndex = 1;
            mFoodTypeId = 0;
            BindFoodList(0, 0);
            // After rebinding, the visible dish tiles are counted. An exact single match with a
            // positive id is added with quantity 1.
            foreach (UIDishItem c in this.GetControls<UIDishItem>(true))
            {
                if (c.Visible)
                {
                    foodCount++;
                    foodId = CommFunc.ConvertToInt64(c.Tag);
                }
            }
            if (foodCount == 1 && foodId > 0)
            {
                AddDataRow(foodId, 1);
            }
            else
            {
                // Otherwise the text is taken as a payment code. Texts longer than 15 characters
                // are ignored unless mobile pay on the POS is enabled. Example: an 18-digit code
                // with mobilePayOnPos false returns here.
                if (txtInput.Text.Length > 15 && !AppConstVars.mobilePayOnPos) return;
                SetPayment(txtInput.Text);
            }
        }

        private void sbtMore_Click(object sender, EventArgs e)
        {

            // Opens the dish list form modally and disposes it after it closes.
            var frmFoodListCzlAI = new frmFoodListCzlAI();
            frmFoodListCzlAI.Owner = this;
            frmFoodListCzlAI.ShowDialog();
            frmFoodListCzlAI.Dispose();
        }

        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on an explicit dispose, before the base page
            // cleans up.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
