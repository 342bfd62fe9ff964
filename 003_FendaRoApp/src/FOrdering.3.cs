/*
 * Runs the ordering page's button, menu and keyboard handlers, all working on the shared current
 * order header `orderingMaster`, its lines `orderingDetail` and the selected line
 * `orderingSelected`. Most actions follow one pattern: check that an order or line exists, open a
 * modal dialog, write the result through a service class, then rebind the order grid, the food
 * list or the desk list so the screen matches the database. Submitting an order runs in a fixed
 * sequence: check stock, assign an order number, mark the lines as ordered, apply discount rules,
 * print kitchen tickets and report sold-out items. The search box drives the paged dish list, and
 * the form-level key handler keeps keyboard focus in that box.
 */
using FendaRo.Library;
using FendaRo.Model;
using FendaRo.Model.UI;
using FendaRo.Services;
using Sunny.UI;
using SqlSugar;
using SqlSugar.Extensions;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace FendaRo.App
{
    public partial class FOrdering : UIPage
    {
        private void btnTableOpt_Click(object sender, EventArgs e)
        {
            // In orderingMode 1, orders are picked up from a list instead of being opened on a
            // table. Any other mode shows the table operation menu instead.
            if (AppConstVars.systemsetup.orderingMode == 1)
            {
                // Picking up another order would replace the lines on screen, so any unsettled
                // detail lines block it.
                if (orderingDetail != null && orderingDetail.Count > 0)
                {
                    UIMessageBox.Show("有未结帐的单据，不能取单.", "提示:", UIStyle.Orange);
                    return;
                }

                frmOrderingData frm = new frmOrderingData(0, 0);
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    //绑定数据
                    BindOrdering(frm.orderId);
                }
                // Each dialog is disposed once it closes, whatever the result, and the same holds
                // for the other dialogs on this page.
                frm.Dispose();
            }
            else
            {
                UIDeskOperate op = new UIDeskOperate(orderingMaster, lblDeskName.Text);
                UIToolStripDropDown menu = new UIToolStripDropDown(op, true);
                menu.ValueChanged += DeskOperate_ValueChanged;
                menu.Show(pnl_center_top_foodtype1, 0, 0);
            }
        }

        /// <summary>
        /// 操作事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="value"></param>
        private void DeskOperate_ValueChanged(object sender, object value)
        {
            // The menu returns 1 to open a table, 2 to edit the opening info, 4 to cancel the
            // opening and 7 to change the guest count. Any other value only refreshes the desks.
            if (CommFunc.ConvertToInt32(value) == 1)
            {
                //桌台开台
                frmDeskOpen frmDesk = new frmDeskOpen(orderingMaster.deskId);
                if (frmDesk.ShowDialog() == DialogResult.OK)
                {
                    //绑定数据
                    BindOrderingMaster(orderingMaster.deskId, frmDesk.orderId);
                }
                frmDesk.Dispose();
            }
            else if (CommFunc.ConvertToInt32(value) == 2)
            {
                //修改开台信息
                frmDeskOperate frmDesk = new frmDeskOperate(orderingMaster, CommFunc.ConvertToInt32(value));
                frmDesk.ShowFullScreen = true;
                if (frmDesk.ShowDialog() == DialogResult.OK)
                {
                    //绑定数据
                    RefreshOrderingMasterDesk(orderingMaster.orderId);
                }
                frmDesk.Dispose();
            }
            else if (CommFunc.ConvertToInt32(value) == 4)
            {
                //取消消台
                CancelOrderingMaster();
            }
            else if (CommFunc.ConvertToInt32(value) == 7)
            {
                //修改就餐人数
                SetEditPerson();
            }

            //刷新台
            Program.frmDesks.GetDeskStatusList();
            // The desk screen is always refreshed after a menu choice, even when a dialog was
            // cancelled, so that table status colours stay current.
            Program.frmDesks.RestoreDeskList();
        }

        private void SetEditPerson()
        {
            if (!IsOrderingMaster()) return;
            // Orders without a table (deskId 0) have no guest count to edit, so the method returns
            // without showing the dialog.
            if (orderingMaster.deskId == 0) return;

            frmInputNumber frmInputNumber = new frmInputNumber(0, "就餐人数");
            frmInputNumber.IsNumber = false;
            if (frmInputNumber.ShowDialog() == DialogResult.OK)
            {
                // Input that does not parse as a number ends up as whatever ConvertToInt32
                // returns. That value is saved directly onto the order header.
                orderingMaster.person = CommFunc.ConvertToInt32(frmInputNumber.txtNumber.Text);
                weldetofoodorderingmasterServices services = new weldetofoodorderingmasterServices();
                services.Update(orderingMaster);
                ShowInfoTip("修改成功。");
            }

            frmInputNumber.Dispose();
        }

        private void CancelOrderingMaster()
        {
            try
            {
                weldetofoodorderingServices foodordersubServices = new weldetofoodorderingServices();
                weldetofoodorderingmasterServices foodorderServices = new weldetofoodorderingmasterServices();
                // A table can only be cancelled while it has no ordered lines. Deleting the header
                // only after this check keeps lines from being left without their order.
                List<weldetofoodordering> subList = foodordersubServices.QueryByOrderId(orderingMaster.orderId);
                if (subList != null && subList.Count > 0)
                {
                    UIMessageBox.Show("有已点菜的数据，不能消台。", "提示:", UIStyle.Orange);
                    return;
                }

                if (!ShowAskDialog("确认要取消桌台开台吗？"))
                    return;

                //删除本台
                var del1 = foodorderServices.DeleteById(orderingMaster.orderId);
                if (!del1)
                {
                    UIMessageBox.Show("消台出错", "出错:", UIStyle.Green);
                    return;
                }

                // After a successful delete the page returns to the table view, because the order
                // shown here no longer exists.
                Program.frmMainWin.ShowTables();
            }
            catch (Exception ex)
            {
                UIMessageBox.Show(ex.Message, "提示:", UIStyle.Orange);
            }
        }

        private void FOrdering_Activated(object sender, EventArgs e)
        {
            WindowState = FormWindowState.Maximized;
        }

        private void GetMemberInfo(bool isSetOrderingData)
        {
            //默认会员值
            long vipMemberId = CommFunc.ConvertToInt64(btnGetMember.Tag);
            // A vipId of 0 means no member, so clearing the member still counts as a change when
            // one was attached before.
            long vipId = 0;

            btnGetMember.Text = "会员登录";
            lblMemberPhone.Text = "";
            lblMemberAmount.Text = "";

            if (member != null)
            {
                btnGetMember.Text = "会员电话";
                lblMemberPhone.Text = member.mobile;
                // The "0.0##" format keeps one to three decimals: 12 shows as "12.0" and 3.14159
                // shows as "3.142".
                lblMemberAmount.Text = "余额：" + member.balance.ObjToString("0.0##");
                vipId = member.id;
            }

            //设置单属会员
            if (vipMemberId != vipId && isSetOrderingData)
            {
                bool res1 = new weldetofoodorderingServices().SetMemberData(orderingMaster.orderId, member);
                RefreshOrderingMaster(orderingMaster.orderId);
                BindOrdering(orderingMaster.orderId);
            }

            btnGetMember.Tag = vipId.ToString();
        }

        private void btnGetMember_Click(object sender, EventArgs e)
        {
            FrmUserGetInfo frm = new FrmUserGetInfo(member);
            frm.Owner = this;
            if (frm.ShowDialog() == DialogResult.OK)
            {
                member = frm.member;
                GetMemberInfo(true);
            }
            frm.Dispose();

            // The customer-facing display is only updated when it exists.
            if (Program.frmCustShow != null)
                Program.frmCustShow.SetCustShowInfo(true);
        }

        private void btnOrderingCheck_Click(object sender, EventArgs e)
        {
            //检查是否超过可售数量
            List<weldetofoodordering> detailCheck = orderingDetail.Where(a => a.itemStatus == 0).ToList();
            if (detailCheck.Count > 0)
            {
                weldetofoodsoldoutServices ss = new weldetofoodsoldoutServices();
                List<weldetofoodsoldout> souldItems = ss.QueryFoodSoldoutByIds(detailCheck.Select(p => p.foodId).ToList());
                if (souldItems.Count > 0)
                {
                    foreach (var item in souldItems)
                    {
                        List<weldetofoodordering> foods = detailCheck.Where(p => p.foodSpecId == item.foodSpecId).ToList();
                        decimal qty = foods.Sum(p => p.quantity);
                        // Quantities are summed per spec across all lines. Two lines of the same
                        // spec with quantities 2 and 3 give 5, which exceeds a sold-out limit of
                        // 4, so the whole submit stops.
                        if (foods.Count > 0 && foods.Sum(p => p.quantity) > item.soldout)
                        {
                            UIMessageBox.Show(foods[0].name + "可售数量不足", "下单失败", UIStyle.Orange);
                            // The food list is rebound so the remaining quantities shown are
                            // current, and foodSoldoutCheck records that the check failed.
                            BindFoodList(mFoodTypeId, 0);
                            this.foodSoldoutCheck = false;
                            return;
                        }
                    }
                }
            }

            if (!IsOrderingMaster()) return;

            // An order number is created on the first submit only. Later submits keep the existing
            // number.
            if (string.IsNullOrEmpty(orderingMaster.orderNo))
            {
                orderingMaster.orderNo = ProcessUtil.GetNumberPos(8);
                new weldetofoodorderingmasterServices().UpdateAsync(orderingMaster);
            }

            List<weldetoprinttaskdetail> listData = null;
            // The last argument tells the service whether a real button click triggered this
            // (sender not null) or whether the method was called directly with null arguments.
            // listData is filled with the print tasks to send.
            bool res1 = new weldetofoodorderingServices().SetOrderingCheck(orderingMaster, ref listData, 0, (sender != null));

            if (res1)
            {
                //添加满减赠
                new weldetodiscountrulesServices().SetOrderingDiscount(orderingMaster.orderId);
                // Discount rules run after the lines are marked as ordered, and the order is
                // rebound only after that, so the grid shows any added discount or gift lines.
                BindOrdering(orderingMaster.orderId);
                BindFoodList(mFoodTypeId, 0);
                PrintUtil util = new PrintUtil();
                util.SetPrintOrdering(listData, orderingMaster);

                // Sold-out entries gathered on the order header are sent to the remote POS service
                // using the logged-in user's token.
                if (orderingMaster.soldList != null && orderingMaster.soldList.Count > 0)
                {
                    //设置沽清
                    AdminUiCallBack res = new PosRemoteServices(AppConstVars.sUrl).SetFoodSoldOut(orderingMaster.soldList, AppConstVars.sysUser.ccessToken);
                }
            }
        }

        private void btnPrintOrdering_Click(object sender, EventArgs e)
        {
            if (!IsOrderingMaster()) return;

            if (AppConstVars.printServices == null)
            {
                UIMessageBox.Show("未设置本地默认打印机，无法打印", "出错:", UIStyle.Green);
                return;
            }

            // The header is reloaded before the pre-bill prints so that its totals include the
            // latest changes.
            RefreshOrderingMaster(orderingMaster.orderId);
            AppConstVars.printServices.SetPrintPrePayment(orderingMaster);
        }

        private void SetDeskNumber(bool editFlag)
        {
            // orderNumberType 0 turns off table-number entry altogether.
            if (AppConstVars.systemsetup.orderNumberType == 0) return;

            if (!IsOrderingMaster()) return;

            if (orderingMaster.deskId > 0) return;
            // When editFlag is false, the prompt only appears if the order has no number yet.
            // Clicking the desk label passes true, which allows an existing number to be
            // overwritten.
            if (!editFlag && !String.IsNullOrEmpty(orderingMaster.number)) return;

            frmInputNumber frmInputNumber = new frmInputNumber(0, "餐牌号输入");
            frmInputNumber.IsNumber = false;
            if (frmInputNumber.ShowDialog() == DialogResult.OK)
            {
                orderingMaster.number = frmInputNumber.txtNumber.Text;
                weldetofoodorderingmasterServices services = new weldetofoodorderingmasterServices();
                services.Update(orderingMaster);

                weldetofooddeskServices services2 = new weldetofooddeskServices();
                weldetofooddesk desk1 = services2.GetById(orderingMaster.deskId);
                if (desk1 != null)
                {
                    lblDeskName.Text = CommFunc.FormatDeskSpellNumber(desk1.name, orderingMaster.number);
                }
            }

            frmInputNumber.Dispose();
        }

        private void lblDeskName_Click(object sender, EventArgs e)
        {
            SetDeskNumber(true);
        }

        private void btnRefund_Click(object sender, EventArgs e)
        {
            GetOrderingSelected();
            if (orderingSelected == null)
            {
                ShowInfoTip("没有选择行,无法退菜。");
                return;
            }

            // Refunds need user role 2. GetUserRole returning false ends the action before the
            // refund dialog opens.
            if (!ProcessUtil.GetUserRole(2)) return;
            frmFoodRefund frm = new frmFoodRefund(orderingSelected);
            frm.Owner = this;
            if (frm.ShowDialog() == DialogResult.OK)
            {
                //绑定数据
                BindOrdering(orderingMaster.orderId);
            }
            frm.Dispose();
        }

        private void txtInput_OkButtonClick(object sender, string value)
        {
            string times = "showlog" + DateTime.Now.ToString("yyyyMMdd");
            // Typing the word "showlog" followed by today's date in yyyyMMdd form, in any letter
            // case, opens the log window. The search still runs afterwards.
            if (value.Equals(times, StringComparison.OrdinalIgnoreCase))
                Program.frmMainWin.ShowLog();

            // Every new search starts again at page 1, and type 0 searches across all food types.
            mFoodPageIndex = 1;
            BindFoodList(0, 0);
        }

        private void btnFoodListPre_Click(object sender, EventArgs e)
        {
            // The page index changes first, then the list is rebound with the current food type.
            mFoodPageIndex--;
            this.BindFoodList(mFoodTypeId, 0);
        }

        private void btnFoodListNext_Click(object sender, EventArgs e)
        {
            mFoodPageIndex++;
            this.BindFoodList(mFoodTypeId, 0);
        }

        private void btnMore_Click(object sender, EventArgs e)
        {
            UIMoreOperate op = new UIMoreOperate(orderingMaster, orderingSelected);
            UIToolStripDropDown menu = new UIToolStripDropDown(op, true);
            menu.ValueChanged += MoreOperate_ValueChanged;
            menu.Show(pnl_center_top_foodtype1, 0, 0);
        }

        private void MoreOperate_ValueChanged(object sender, object value)
        {
            int command = CommFunc.ConvertToInt32(value);
            // Command 0 reloads the whole order and 3 cancels through the cancel button handler.
            // Every other command only redraws the selected row.
            if (command == 0)
                BindOrdering(orderingSelected.orderId);
            else if (command == 3)
                btnCancel_Click(null, null);
            else
                BindOrderingRow(orderingSelected);
        }


        private void pnl_left_number_Click(object sender, EventArgs e)
        {
            GetOrderingSelected();
            if (orderingSelected == null)
            {
                ShowInfoTip("没有选择行,无法操作。");
                return;
            }

            // Lines of itemType 5 (set-meal contents) and itemType 7 (side-dish detail) are not
            // edited on their own.
            if (orderingSelected.itemType == 5)
            {
                ShowInfoTip("套餐内菜品,无法操作");
                return;
            }

            if (orderingSelected.itemType == 7)
            {
                ShowInfoTip("配菜明细菜品,无法操作");
                return;
            }

            weldetofoodspecServices specServices = new weldetofoodspecServices();
            var foodSpec = specServices.GetById(orderingSelected.foodSpecId);
            if (foodSpec == null)
            {
                ShowInfoTip("该菜品规格不存在,无法操作");
                return;
            }

            // A spec with weighType 0, meaning not weighed, cannot change quantity once its line
            // is ordered (itemStatus 1). Weighed specs can still be re-weighed after ordering.
            if (foodSpec.weighType.ObjToInt() == 0 && orderingSelected.itemStatus == 1)
            {
                ShowInfoTip("该菜品已下单,无法操作");
                return;
            }

            frmFoodSpecWeigh frm = new frmFoodSpecWeigh(orderingSelected, foodSpec);
            frm.Owner = Program.frmMainWin;
            if (frm.ShowDialog() == DialogResult.OK)
            {
                //秤台规则
                decimal qty = CommFunc.ConvertToDecimal(frm.mScaleQty);
                orderingSelected.specName = frm.txtSpecName.Text;
                orderingSelected.quantity = CommFunc.ConvertToDecimal(qty);
                // The "0.###" format trims trailing zeros, so a weight of 1.250 shows as "1.25".
                pnl_left_number.Text = orderingSelected.quantity.ToString("0.###");
                // The scale is cleared before saving, so the same reading is not applied twice.
                Program.frmMainWin.SetClearScale();

                //绑定数据
                SaveOrdering(1, 1);
                ShowInfoTip("修改成功。");
            }
            frm.Dispose();
        }


        private void FOrdering_FormClosed(object sender, FormClosedEventArgs e)
        {
        }

        private void btnOpenMoneyBox_Click(object sender, EventArgs e)
        {
            CustomerDisplay.OpenCashbox();
        }

        private void txtInput_TextChanged(object sender, EventArgs e)
        {
            var now = DateTime.Now;
            // This works as a debounce. A keystroke rebinds the list only if more than 100 ms have
            // passed since the previous one, and dLastTime is updated every time. Keys arriving
            // every 40 ms, as from a scanner, therefore rebind only on the first character, and
            // the Enter handler runs the final search.
            if (now.Subtract(dLastTime).TotalMilliseconds > 100)
            {
                mFoodPageIndex = 1;
                BindFoodList(0, 0);
            }
            dLastTime = now;
        }

        private void FOrdering_ReceiveParams(object sender, UIPageParamsArgs e)
        {
            txtInput.Focus();
        }

        private void txtInput_Leave(object sender, EventArgs e)
        {
            isFocusInput = false;
        }

        private void FOrdering_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Key presses anywhere on the page move focus to the search box unless it already has
            // focus. isFocusInput is kept up to date by the Enter and Leave handlers.
            if (isFocusInput == false)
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
            // The header is reloaded using the configured number of decimals for totals before the
            // discount dialog opens. The dialog then works on current amounts and tags.
            orderingMaster = new weldetofoodorderingmasterServices().GetForUpdateOrderingMaster(orderingMaster.orderId, AppConstVars.systemsetup.sumAmountDecimal);
            List<weldetofoodorderingtag> foodtag = new weldetofoodorderingtagServices().QueryByOrderId(orderingMaster.orderId);

            frmSetReduce frm = new frmSetReduce(2);
            frm.orderingMaster = orderingMaster;
            frm.orderingTags = foodtag;
            frm.Owner = this;
            if (frm.ShowDialog() == DialogResult.OK)
            {
                RefreshOrderingMaster(orderingMaster.orderId);
            }
            frm.Dispose();
        }

        private void btnChangePrice_Click(object sender, EventArgs e)
        {
            if (!IsOrderSelected()) return;

            weldetofoodServices fs = new weldetofoodServices();
            var food1 = fs.GetById(orderingSelected.foodId);
            // A missing food record is treated the same as a food without isChangePrice, so only
            // foods that allow a price change reach SetDiscounts(3).
            if (food1 == null || !food1.isChangePrice.ObjToBool())
            {
                UIMessageBox.Show("选择的菜品不允许改价。", "提示:", UIStyle.Orange);
                return;
            }

            SetDiscounts(3);
        }

        private void txtInput_KeyPress(object sender, KeyPressEventArgs e)
        {
            // The handler only acts on Enter, character 13.
            if (e.KeyChar != 13)
                return;

            var foodId = 0L;
            int cc = 0;

            mFoodPageIndex = 1;
            // The search is run again from page 1 before the visible dish tiles are counted, so
            // the count reflects the current text.
            BindFoodList(0, 0);
            //判断菜品是否当页中，则直接加菜？
            foreach (var obj in this.GetControls<UIDishItem>(true))
            {
                if (obj.Visible)
                {
                    ++cc;
                    foodId = CommFunc.ConvertToInt64(obj.Tag);
                }
            }

            // A dish is added directly, with quantity 1, only when exactly one dish tile is
            // visible. With zero or several matches the list is just shown.
            if (cc == 1 && foodId > 0)
                AddDataRow(foodId, 1);
        }

        protected override void Dispose(bool disposing)
        {
            // `components` holds the designer-created components and is disposed only on an
            // explicit dispose, not during finalization.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
