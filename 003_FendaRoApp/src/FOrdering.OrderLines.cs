/*
 * Drives the order-line panel of the ordering page, which is where a ticket is opened, lines are
 * added, edited and gifted, and payment starts. BindOrderingMaster loads or creates the order
 * header (orderingMaster) for a desk or for a deskless quick order, then fills the line list.
 * Button handlers act on the selected line (orderingSelected), which MenuItem_Click loads from the
 * database. Most handlers call GetOrderingSelected to reload the line and IsOrderSelected to
 * validate it, then save through a service and rebind one row or the whole order. The in-memory
 * line list (orderingDetail) is filled by AddDataRow and is saved in bulk by SaveOrdering's
 * non-row path.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Sunny.UI;
using FendaRo.Model;
using FendaRo.Library;
using FendaRo.Services;
using FendaRo.App;
using System.Speech.Synthesis;
using SqlSugar;
using SqlSugar.Extensions;

namespace FendaRo.App
{
    public partial class FOrdering : UIPage
    {
        #region Public
        /// <summary>
        /// 绑定开单订单数据
        /// </summary>
        /// <param name="item"></param>
        private void BindOrderingRow(weldetofoodordering item)
        {
            // A null item means the row cannot be redrawn alone, so the whole order is rebound, or
            // the list is cleared when no header is loaded. Any failure below, such as the row not
            // being found in layOrdering or a missing header, ends in the message box.
            try
            {
                //刷新整个菜单
                if (item == null)
                {
                    if (orderingMaster != null)
                    {
                        BindOrdering(orderingMaster.orderId);
                    }
                    else
                    {
                        this.layOrdering.Clear();
                    }
                    return;
                }

                // Each row is found by a name derived from the line id, and its Info object is
                // changed in place rather than rebuilt.
                var info = this.layOrdering.Get(GetMenuItemName(item.id));
                var item1 = (UIMenuItem)info;
                var Info = item1.Info;

                Info.Name = item.name;
                // "0.###" drops trailing zeros, so a quantity of 2.500 shows as "2.5" and 3.000
                // shows as "3".
                Info.Count = item.quantity.ToString("0.###");
                Info.Money = item.allAmount.ToString("0.##");
                // Lines that belong to a package (foodPackId > 0) get a ">" prefix and grey text
                // to set them apart from their parent.
                if (item.foodPackId>0)
                {
                    Info.Name = ">" + item.name;
                    Info.ForeColor = Color.Gray;
                }
                else
                {
                    Info.Name = item.name;
                    Info.Money = item.allAmount.ToString("0.##");
                }

                // dataType -1 marks a returned line and 0 marks a gifted line; btnPresent_Click
                // switches between 0 and 1.
                if (item.dataType == -1) Info.IsReturning = true;
                if (item.dataType == 0) Info.IsPresent = true;

                // The tags are cleared first so that redrawing the same row does not add duplicate
                // tags.
                Info.Tags.Clear();
                if (!string.IsNullOrEmpty(item.taskTitle)) Info.Tags.Add("做法：" + item.taskTitle);
                if (!string.IsNullOrEmpty(item.feedTitle)) Info.Tags.Add("加料：" + item.feedTitle);
                // parcel is either empty or "打包", as set by btnParcel_Click; any non-empty value
                // adds the package tag.
                if (!string.IsNullOrEmpty(item.parcel)) Info.Tags.Add("<打包>");
                if (item.callType>0) Info.Tags.Add(EnumHelper.GetDescByValue<GlobalEnumVars.CallType>(item.callType));
                if (!string.IsNullOrEmpty(item.remark)) Info.Tags.Add("备注：" + item.remark);

                // After the row is redrawn, the header totals are recomputed from the database and
                // the full list is rebound, so the row's change is reflected in the totals.
                this.layOrdering.Refresh();
                //重新获取开单单头
               RefreshOrderingMaster(orderingMaster.orderId);

                //重新刷新列表
                BindOrdering(orderingMaster.orderId);

                //更新客显
                if (Program.frmCustShow != null) Program.frmCustShow.SetCustShowInfo(true);
            }
            catch (Exception ex)
            {
                UIMessageBox.Show(ex.Message, "系统出错-BindOrdering:", UIStyle.Green, UIMessageBoxButtons.OK, true, true);
            }
        }

        /// <summary>
        /// 菜单口味做法设置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSetTask_Click(object sender, EventArgs e)
        {
            // The line is reloaded first so that a row removed at another station is seen;
            // IsOrderSelected then rejects a null selection.
            GetOrderingSelected();
            if (!IsOrderSelected()) return;

            frmfoodtask frm = new frmfoodtask();
            frm.Owner = this;

            // taskType 0 means the change reaches beyond this line, so the whole order is rebound;
            // any other value redraws only this row.
            if (frm.ShowDialog() == DialogResult.OK)
            {
                if (frm.taskType == 0)
                    BindOrdering(orderingSelected.orderId);
                else
                    BindOrderingRow(orderingSelected);
            }
            frm.Dispose();
        }

        /// <summary>
        /// modifyFlag adds edit rules on top of the null check: lines already sent (itemStatus 1)
        /// and items inside a set meal (itemType 5) are refused. The checks run in this order, so
        /// only the first failure shows a tip.
        /// </summary>
        private bool IsOrderSelected(bool modifyFlag = false)
        {
            if (orderingSelected == null)
            {
                ShowInfoTip("没有选择行,无法操作。", 1000);
                return false;
            }
            else if (modifyFlag && orderingSelected.itemStatus == 1)
            {
                ShowInfoTip("该菜品已下单,无法操作", 1000);
                return false;
            }
            else if (modifyFlag && orderingSelected.itemType==5)
            {
                ShowInfoTip("套餐内菜品,无法操作", 1000);
                return false;
            }
            else
                return true;
        }

        /// <summary>
        /// Opens the extra-toppings dialog for the selected line and redraws that row when the
        /// dialog closes with OK.
        /// </summary>
        private void btnSetFeed_Click(object sender, EventArgs e)
        {
            GetOrderingSelected();
            if (!IsOrderSelected()) return;

            frmfoodfeed frm = new frmfoodfeed();
            frm.Owner = this;

            if (frm.ShowDialog() == DialogResult.OK)
            {
                BindOrderingRow(orderingSelected);
            }
            frm.Dispose();
        }
        #endregion

        #region BindOrdering
        /// <summary>
        /// 绑定开单信息
        /// </summary>
        /// <param name="deskId"></param>
        /// <param name="orderId"></param>
        public void BindOrderingMaster(long deskId ,long orderId = 0)
        {
            // The print button colour is reset to the check button's colour first; it is turned
            // yellow again only if the loaded order has status 4.
            btnPrintOrdering.FillColor = btnOrderingCheck.FillColor;

            // deskId 0 is the quick-service path. orderingMode 1 relabels the two buttons as
            // retrieve and hang up, and any other mode shows the desk button.
            if (deskId == 0)
            {
                //快餐无桌台开单
                if (AppConstVars.systemsetup.orderingMode == 1)
                {
                    //现翻模式
                    btnTableOpt.Text = "取单";
                    this.btnTableOpt.Visible = true;
                    this.btnGotoTables.Text = "挂单";
                    this.btnGotoTables.Visible = true;
                }
                else
                {
                    //烧烤模式
                    this.btnGotoTables.Text = "桌台";
                    this.btnTableOpt.Visible = false;
                }

                // Gets the open quick order for this user, shift and store, with desk 0 and the
                // configured first serial number.
                orderingMaster = new weldetofoodorderingmasterServices().GetOrderingMaster(0, AppConstVars.sysUser.id, AppConstVars.classId, AppConstVars.sysUser.storeId, AppConstVars.systemsetup.serialNumberFirst);

                // For number types 1 and 2 the ticket number is blanked and saved here. AddDataRow
                // (type 1) or SetPayment (type 2) then assigns it through SetDeskNumber.
                if (AppConstVars.systemsetup.orderNumberType == 1 || AppConstVars.systemsetup.orderNumberType == 2)
                {
                    orderingMaster.number = "";
                    new weldetofoodorderingmasterServices().Update(orderingMaster);
                }
            }
            else
            {
                //有桌台开单
                this.btnTableOpt.Visible = true;
                // With a desk, the order is looked up by desk, and orderId picks a specific order
                // when it is non-zero.
                orderingMaster = new weldetofoodorderingmasterServices().QueryByDeskId(deskId: deskId, orderId);
            }

            // When no order is found, the page keeps its previous state and nothing else is bound.
            if (orderingMaster == null) return;

            if (orderingMaster.status == 4)
                btnPrintOrdering.FillColor = ColorTranslator.FromHtml("#FFCD64");

            // The old selection is dropped because it may belong to the previous order.
            orderingSelected = null;

            // The desk name is shown together with the ticket number. With deskId 0 this lookup is
            // still made, and the label only changes if a desk comes back.
            var _desk = new weldetofooddeskServices().GetById(deskId);
            if (_desk != null) lblDeskName.Text = CommFunc.FormatDeskSpellNumber(_desk.name, orderingMaster.number);

            //绑定会员信息
            if (orderingMaster.userId != null && orderingMaster.userId > 0)
            {
                // The member is looked up locally first. If none is found and the store belongs to
                // a corporation (corpId > 0), the remote shared-member service is asked and the
                // first match is used.
                member = new weldetouserServices().SelectUserById(CommFunc.ConvertToInt64(orderingMaster.userId));
                if (member == null && AppConstVars.sysStore.corpId>0)
                {
                    PosRemoteServices posRemote = new PosRemoteServices(AppConstVars.sUrl);
                    var list = posRemote.QueryShareMemberList(AppConstVars.sysUser.ccessToken, orderingMaster.userId.ToString());

                    if(list.Count >0)
                    {
                        member = list[0];
                    }
                }
            }
            else
            {
                // Orders without a user id clear any member left over from the previous order.
                member = null;
            }

            // After the member is set: BindOrdering refreshes the customer display's greeting.
            BindOrdering(orderingMaster.orderId);
            GetMemberInfo(false);
            BindFoodList(0, 0);
            txtInput.Focus();
        }
        #endregion

        #region SetRowModifyState
        /// <summary>
        /// 设置选择行操作按钮，是否可用
        /// </summary>
        /// <param name="isModify"></param>
        private void SetRowModifyState(bool isModify)
        {
            // isModify is true only for unsent lines (see GetItemStatus). Refund gets the opposite
            // value, so editing and refunding are never enabled together at this step.
            btnAddQty.Enabled = isModify;
            btnCutQty.Enabled = isModify;
            btnRemoveRow.Enabled = isModify;
            btnSetFeed.Enabled = isModify;
            btnSetTask.Enabled = isModify;
            btnRefund.Enabled = !isModify;
          
            // With no selection only the base enable states apply; the labels below need a line.
            if (orderingSelected == null) return;

            // The labels show the action that a click would perform: un-package when a parcel is
            // set, and cancel gift when dataType is 0.
            if (string.IsNullOrEmpty(orderingSelected.parcel))
                btnParcel.Text = "打包";
            else
                btnParcel.Text = "取消打包";

            if (orderingSelected.dataType == 0)
                btnPresent.Text = "取消赠送";
            else
                btnPresent.Text = "赠送";

            // itemType 2 lines (packages in AddDataRow) cannot take cooking methods or toppings.
            if (orderingSelected.itemType == 2)
            {
                btnSetTask.Enabled = false;
                btnSetFeed.Enabled = false;
            }

            // Package members lose gift, discount, remove, quantity and refund. Only non-member
            // lines turn gift and discount back on, because nothing else in this method enables
            // them.
            if(orderingSelected.foodPackId>0)
            {
                btnPresent.Enabled = false;
                btnSetDiscount.Enabled = false;
                btnRemoveRow.Enabled = false;
                btnAddQty.Enabled = false;
                btnCutQty.Enabled = false;
                btnRefund.Enabled = false;
            }
            else
            {
                btnPresent.Enabled = true;
                btnSetDiscount.Enabled = true;
            }

            // A returned line, or a line not yet sent, cannot be refunded, whatever was set above.
            if (orderingSelected.dataType == -1 || orderingSelected.itemStatus == 0) {
                btnRefund.Enabled = false;
            }
        }
        #endregion

        #region RefreshOrderingMaster
        /// <summary>
        /// 刷新当前订单信息
        /// </summary>
        public void RefreshOrderingMasterDesk(long orderId)
        {
            // Reloads the header by id and then reruns the full bind with that header's own desk,
            // so a moved order binds to its current desk.
            orderingMaster = new weldetofoodorderingmasterServices().GetById(orderId);
            if (orderingMaster != null)
            {
                BindOrderingMaster(orderingMaster.deskId, orderingMaster.orderId);
            }
        }

        /// <summary>
        /// 刷新开单单头和扣数量
        /// </summary>
        /// <param name="orderId"></param>
        public void RefreshOrderingMaster(long orderId)
        {
            // Labels are zeroed first so they read zero if the header cannot be loaded.
            lblAllAmount.Text = "0.00";
            lblSumQuantity.Text = string.Format("共{0}项", 0);
            lblAmount.Text = "0";

            // The service recomputes the header totals, using the configured number of decimals
            // for the summed amount.
            orderingMaster = new weldetofoodorderingmasterServices().GetForUpdateOrderingMaster(orderId, AppConstVars.systemsetup.sumAmountDecimal);

            if (orderingMaster != null)
            {
                lblAllAmount.Text = orderingMaster.sumAllAmount.ToString("#0.0#");
                lblSumQuantity.Text = string.Format("共{0}项", orderingMaster.foodCount);
                // The payable amount is computed as dishes + toppings + methods − gifts; for
                // example 100 + 5 + 3 − 10 = 98, shown as "98.0".
                lblAmount.Text = (orderingMaster.sumAmount + orderingMaster.sumFeedAmount + orderingMaster.sumTaskAmount - orderingMaster.sumPresentAmount).ToString("0.0#");

                //更新客显
                CustomerDisplay.SetLedShow(lblAllAmount.Text, 2);
            }
        }

        public bool GetOrderingSelected()
        {
            // Returns false when there is no selection, and also when isMoreSite is false; in that
            // case the in-memory line is kept without reloading. Callers ignore the result and
            // rely on IsOrderSelected.
            if (orderingSelected == null) return false;
            if (AppConstVars.isMoreSite == false) return false;

            long id = orderingSelected.id;
            // In multi-station mode the line is reread by id. If it was deleted elsewhere, the
            // list is rebound or cleared and the selection becomes null.
            orderingSelected = new weldetofoodorderingServices().GetById(id);
            if (orderingSelected == null)
            {
                if (orderingMaster != null)
                {
                    BindOrdering(orderingMaster.orderId);
                }
                else
                {
                    this.layOrdering.Clear();
                }
            }

            if (orderingSelected != null)
                return true;
            else
                return false;
        }
        #endregion

        #region GetItemStatus
        private void GetItemStatus(weldetofoodordering entry)
        {
            // Only unsent lines (itemStatus 0) turn on the edit buttons.
            if (entry.itemStatus == 0)
            {
                SetRowModifyState(true);
            }
            else
            {
                SetRowModifyState(false);
            }
        }
        #endregion

        #region FoodOrdering
        /// <summary>
        /// 开单相关的数据操作
        /// </summary>
        /// <param name="saveType"></param>
        /// <param name="editFieldType">editFieldType  0:数量 1:单价 2:折扣</param>
        private void SaveOrdering(int saveType, int editFieldType)
        {
            // editFieldType 1 or 2 recomputes the row amounts before saving. The quantity buttons
            // pass 1, so a quantity change also goes through this step.
            bool flag = false;

            if (editFieldType == 1 || editFieldType == 2)
            {
                // Example: quantity 3, realPrice 12.5 gives realAmount 37.5. With a method amount
                // of 2 and a topping amount of 1, allAmount is 40.5, rounded to the row decimal
                // setting.
                orderingSelected.amount = orderingSelected.quantity * orderingSelected.price;
                orderingSelected.realAmount = CommFunc.GetRowAmount(orderingSelected.quantity * orderingSelected.realPrice, AppConstVars.systemsetup.rowAmountDecimal);
                orderingSelected.taskAmount = new weldetofoodorderingtaskServices().GetOrderingTaskAmount(orderingSelected);
                orderingSelected.allAmount = CommFunc.GetRowAmount(orderingSelected.realAmount + orderingSelected.taskAmount + orderingSelected.feedAmount, AppConstVars.systemsetup.rowAmountDecimal);
            }

            // saveType 1 saves only the selected line and then redraws it from a fresh read. Other
            // values save the whole orderingDetail list in one update.
            if (saveType == 1)
            {
                //保存选择行
                flag = new weldetofoodorderingServices().SaveOrderingSelected(orderingSelected);
                if (!flag)
                    UIMessageBox.Show("选择行保存失败。", "系统出错-SaveOrdering:", UIStyle.Orange, UIMessageBoxButtons.OK, true, true);
                else
                {
                    orderingSelected = new weldetofoodorderingServices().GetById(orderingSelected.id);
                    BindOrderingRow(orderingSelected);

                    // Lines of item types 2, 4 or 6 that have a source line (sourceId > 0) affect
                    // other rows, so the full order is rebound as well.
                    if ((orderingSelected.itemType == 2 || orderingSelected.itemType == 6 || orderingSelected.itemType == 4) && orderingSelected.sourceId > 0)
                        BindOrdering(orderingSelected.orderId);
                }
            }
            else
            {
                flag = new weldetofoodorderingServices().UpdateRange(orderingDetail);

                if (!flag)
                    UIMessageBox.Show("订单数据保存失败。", "系统出错-SaveOrdering:", UIStyle.Orange, UIMessageBoxButtons.OK, true, true);
                else
                    BindOrdering(orderingSelected.orderId);
            }
        }

        /// <summary>
        /// 添加新的数据
        /// </summary>
        /// <param name="foodId"></param>
        public void AddDataRow(long foodId, decimal hQty)
        {
            // A line cannot be added without a loaded header.
            if (orderingMaster == null)
            {
                UIMessageBox.Show("所选择的未开单成功，添加失败。", "系统提示", UIStyle.Orange, UIMessageBoxButtons.OK, true, true);
                return;
            }

            // The current lines are reloaded so that the merge check below sees rows added by
            // other stations.
            orderingDetail = new weldetofoodorderingServices().QueryByOrderId(orderingMaster.orderId);
            weldetofoodordering ordering = ProcessUtil.CreateByFoodId(Program.frmMainWin, foodId, member);

            // Merge mode: for a plain, non-weighed item whose spec already has an unsent line,
            // that line is selected and its quantity placed in the number panel. btnCutQty_Click
            // then adds 1 and saves, so a line of 2 becomes 3 instead of a second line being
            // added.
            if (AppConstVars.IsSummation && ordering != null && ordering.itemType == 1 && ordering.weighType == 0 && orderingDetail.Exists(p => p.foodSpecId == ordering.foodSpecId && p.itemStatus == 0))
            {
                orderingSelected = orderingDetail.Find(p => p.foodSpecId == ordering.foodSpecId && p.itemStatus == 0);
                this.pnl_left_number.Text = orderingSelected.quantity.ToString("0.###");
                btnCutQty_Click(null, null);
                return;
            }

            if (ordering == null)
            {
                UIMessageBox.Show("所选择的菜品不存在或没有选择菜品规格。", "系统提示", UIStyle.Orange, UIMessageBoxButtons.OK, true, true);
                return;
            }

            // A zero quantity from the factory, for example a cancelled weighing, adds nothing.
            if (ordering.quantity == 0) return;
            Program.frmMainWin.SetClearScale();

            txtInput.Clear();
            txtInput.Focus();

            // Number type 1 assigns the quick-order ticket number when a line is added.
            if (orderingMaster.deskId == 0 && AppConstVars.systemsetup.orderNumberType == 1) SetDeskNumber(false);

            //套餐、打包类型
            if (ordering.itemType == 2 || ordering.itemType == 4)
            {
                if (new OrderingUtil().AddDataPack(orderingMaster, ordering, this))
                    BindOrdering(orderingMaster.orderId);
                return;
            }

            //分组套餐
            if (ordering.hasGroup)
            {
                if (new OrderingUtil().AddDataGroup(orderingMaster, ordering, this))
                    BindOrdering(orderingMaster.orderId);
                return;
            }

            //独立菜品
            ordering.realAmount = CommFunc.GetRowAmount(ordering.realPrice * ordering.quantity, AppConstVars.systemsetup.rowAmountDecimal);
            ordering.orderId = orderingMaster.orderId;
            long rowId = new weldetofoodorderingServices().InsertReturnBigIdentity(ordering);
            orderingSelected = new weldetofoodorderingServices().QueryById(rowId);

            if (orderingSelected == null)
            {
                UIMessageBox.Show("保存失败", "系统提示", UIStyle.Orange, UIMessageBoxButtons.OK, true, true);
                return;
            }

            BindOrdering(orderingMaster.orderId);

            //有口味做法，调取口味设置
            if (new weldetofooddetailtaskServices().GetList().Exists(p => p.foodId == foodId && p.isDelete == false && p.isDefault == true) == true)
            {
                btnSetTask_Click(null, null);
            }
        }
        #endregion

        #region BindFoodList
        /// <summary>
        /// 添加菜品
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Item_Click(object sender, EventArgs e)
        {
            // The dish tile's Tag holds the food id, and each tap adds a quantity of 1.
            var item = (UIDishItem)sender;
            AddDataRow(CommFunc.ConvertToBigInt(item.Tag), 1);
        }



        /// <summary>
        /// 列表菜品类别
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAllType_Click(object sender, EventArgs e)
        {
            // Clears the category filter: the category page goes back to 1, the type id to 0, and
            // the unfiltered dish list is bound.
            BindFoodType();
            SetFoodTypeUnSelect();
            mTypePageIndex = 1;
            mFoodTypeId = 0;
            BindFoodList(0, 0);
        }
        #endregion

        private void btnGotoTables_Click(object sender, EventArgs e)
        {           
            /////挂单
            if (AppConstVars.systemsetup.orderingMode == 1)
            {
                if (orderingMaster == null || orderingDetail == null || orderingDetail.Count == 0)
                {
                    ShowInfoTip("没有开单,无法操作", 1000);
                    return;
                }

                if (String.IsNullOrEmpty(orderingMaster.orderNo)) orderingMaster.orderNo = ProcessUtil.GetNumberPos(8);

                orderingMaster = new weldetofoodorderingmasterServices().SetOrderingHangup(orderingMaster, AppConstVars.sysUser.id, AppConstVars.classId, AppConstVars.sysUser.storeId);
                BindOrdering(orderingMaster.orderId);
                return;
            }   

            Program.frmMainWin.ShowTables();
        }


        private void sbtHome_Click(object sender, EventArgs e)
        {
            //取单
            if (AppConstVars.systemsetup.orderingMode == 1)
            {
                Program.frmMainWin.ShowNavigation();
                return;
            }
            Program.frmMainWin.ShowTables();
        }

        private void btnFoodType_1_Click(object sender, EventArgs e)
        {
            // The category button's Tag holds the type id, and the dish list restarts at page 1
            // for that type.
            UIButton ibtn = (UIButton)sender;
            ibtn.Selected = true;
            mFoodPageIndex = 1;
            mFoodTypeId = CommFunc.ConvertToInt64(ibtn.Tag);
            BindFoodList(mFoodTypeId, 0);
        }

        private void btnFoodTypeNext_Click(object sender, EventArgs e)
        {
            // Only the page index is changed here; BindFoodType redraws the category page from it.
            mTypePageIndex++;
            BindFoodType();
        }

        private void btnFoodTypePre_Click(object sender, EventArgs e)
        {
            mTypePageIndex--;
            BindFoodType();
        }

        #region 订单打折
        private void btnSetDiscount_Click(object sender, EventArgs e)
        {
            SetDiscounts(1);
        }

        /// <summary>
        /// 菜品折扣相关设置
        /// </summary>
        private void SetDiscounts(int type)
        {
            // Discounts require a selected line and permission 3. The drop-down is shown anchored
            // to the category panel, and the result comes back through Discounts_ValueChanged.
            if (!IsOrderSelected()) return;
            if (!ProcessUtil.GetUserRole(3)) return;

            UIDiscounts dropDown = new UIDiscounts(orderingSelected, type);
            dropDown.lbl_caption.Text = orderingSelected.name;
            UIToolStripDropDown stripDropDown = new UIToolStripDropDown(dropDown, true);
            stripDropDown.ValueChanged += Discounts_ValueChanged;
            stripDropDown.Show(pnl_center_top_foodtype1, 0, 0);
        }

        /// <summary>
        /// 菜品折扣相关事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="value"></param>
        private void Discounts_ValueChanged(object sender, object value)
        {
            // The line is reloaded before the discount is applied, because it may have changed
            // while the drop-down was open.
            GetOrderingSelected();
            if (!IsOrderSelected()) return;

            DicountInfo itemInfo = (DicountInfo)value;

            if (!new weldetofoodorderingServices().UpdateDiscount(orderingSelected, itemInfo))
            {
                UIMessageBox.Show("打折保存失败", "错误：", UIStyle.Green, UIMessageBoxButtons.OK, true, true);
            }
            else
            {
                BindOrdering(orderingSelected.orderId);

                // The success tip names the discount mode taken from itemInfo.Type.
                string strText = EnumHelper.GetDescByValue<GlobalEnumVars.DiscountMode>(itemInfo.Type) + "成功。";
                ShowInfoTip(btnSetDiscount, strText, 1000);
            }
        }
        #endregion

        private void MenuItem_Click(object sender, EventArgs e)
        {
            // The menu row's Tag holds the line id, and the line is read fresh from the database.
            uiMenuItemSelected = (UIMenuItem)sender;
            long _rowId = CommFunc.ConvertToInt64(uiMenuItemSelected.Tag);
            //获取选择行
            orderingSelected = new weldetofoodorderingServices().QueryById(_rowId);

            if (orderingSelected == null)
            {
                UIMessageBox.Show("获取数据失败", "系统提示", UIStyle.Green, UIMessageBoxButtons.OK, true, true);
                return;
            }

            // Passing the quantity through the "0.###" text keeps the in-memory value equal to
            // what is shown; for example 1.2345 becomes "1.235" and 1.235.
            this.pnl_left_number.Text = orderingSelected.quantity.ToString("0.###");
            orderingSelected.quantity = pnl_left_number.Text.ObjToDecimal();
            // Sets the button states from whether the line has been sent.
            GetItemStatus(orderingSelected);
        }

        private void btnAddQty_Click(object sender, EventArgs e)
        {
            GetOrderingSelected();

            // Lowers the panel quantity by 1 only while it is above 1, so a line never drops below
            // 1 here. The in-memory list is then updated to match the saved line.
            if (!IsOrderSelected(true)) return;

            if (pnl_left_number.Text.ObjToDecimal() > 1)
            {
                this.pnl_left_number.Text = (this.pnl_left_number.Text.ObjToDecimal() - 1).ToString();
                orderingSelected.quantity = pnl_left_number.Text.ObjToDecimal(0);
                SaveOrdering(1, 1);
            }

            orderingDetail.Find(p => p.id == orderingSelected.id).quantity = orderingSelected.quantity;
        }

        private void btnCutQty_Click(object sender, EventArgs e)
        {
            GetOrderingSelected();

            if (!IsOrderSelected(true)) return;

            // Raises the panel quantity by 1 and saves the row with its amounts recomputed;
            // AddDataRow's merge path also relies on this.
            this.pnl_left_number.Text = (this.pnl_left_number.Text.ObjToDecimal() + 1).ToString();
            orderingSelected.quantity = pnl_left_number.Text.ObjToDecimal(0);
            SaveOrdering(1, 1);

            // Keeps orderingDetail in step, so that a later bulk save or kitchen check sees the
            // new quantity.
            orderingDetail.Find(p => p.id == orderingSelected.id).quantity = orderingSelected.quantity;
        }

        private void btnRemoveRow_Click(object sender, EventArgs e)
        {
            if (!IsOrderSelected(true)) return;
            if (!ShowAskDialog("确认要删除当前选择的菜品吗？", false) ) return;

            // The order id is kept before the selection is cleared, because the rebind after the
            // delete needs it.
            long orderId = orderingSelected.orderId;
            bool flag = new weldetofoodorderingServices().DeleteBySelected(orderingSelected);
            orderingSelected = null;

            if (flag) BindOrdering(orderId);
        }

        private bool IsOrderingMaster()
        {
            if (orderingMaster == null)
            {
                ShowInfoTip("没有开单,无法操作", 1000);
                return false;
            }

            // With no shift loaded, shift data is fetched once for the user; payment is refused if
            // there is still no shift.
            if (AppConstVars.classId == 0)
            {
                ProcessUtil.GetClassData(AppConstVars.sysUser.id);
                if (AppConstVars.classId == 0)
                {
                    UIMessageBox.Show("当前用户没有当班,无法结算", "系统提示", UIStyle.Green, UIMessageBoxButtons.OK, true, true);
                    return false;
                }
            }

            return true;
        }

        #region 结算收款
        private void btnSetPayment_Click(object sender, EventArgs e)
        {
            SetPayment("");
        }

        private void SetPayment(string mPayCode)
        {
            // foodSoldoutCheck starts true and is read after btnOrderingCheck_Click, which can set
            // it to false to stop the payment.
            foodSoldoutCheck = true;
            //检查数据
            if (IsOrderingMaster() == false) return;

            //后厨模式,检查菜品是否下菜
            if (AppConstVars.systemsetup.isKitchen)
            {
                List<weldetofoodordering> hList = orderingDetail.Where(a => a.itemStatus == 0).ToList();
                if (hList.Count > 0)
                {
                    if (orderingMaster.deskId > 0)
                    {
                        UIMessageBox.Show("菜品：" + hList[0].name + "未下单，无法结账", "", UIStyle.Orange, UIMessageBoxButtons.OK, true, true);
                        return;
                    }
                }
            }

            btnOrderingCheck_Click(null, null);
            if (!foodSoldoutCheck) return;

            //后付账开单桌台单号
            if (orderingMaster.deskId == 0 && AppConstVars.systemsetup.orderNumberType == 2) SetDeskNumber(false);

            //检查订单折扣
            new weldetodiscountrulesServices().SetOrderingDiscount(orderingMaster.orderId);

            //结账
            frmSetBalance frm = new frmSetBalance(member, orderingMaster.orderId, mPayCode);

            //对话框结算成功，关闭打开的面板
            if (frm.ShowDialog() == DialogResult.OK)
                BindOrderingMaster(0, 0);

            if (frm.DialogResult == DialogResult.OK && AppConstVars.systemsetup.orderingMode != 1)
                btnGotoTables_Click(btnGotoTables, null);
            else
                RefreshOrderingMaster(orderingMaster.orderId);

            frm.Dispose();

            txtInput.Text = "";
        }
        #endregion

        #region 订单备注
        private void btnRowRemark_Click(object sender, EventArgs e)
        {
            GetOrderingSelected();
            if (!IsOrderSelected()) return;

            frmfoodtag frm = new frmfoodtag();
            frm.Owner = this;

            if (frm.ShowDialog() == DialogResult.OK)
            {
                // remarkType 1 redraws only this row; any other value rebinds the whole order.
                if (frm.remarkType == 1)
                    BindOrderingRow(orderingSelected);
                else
                    BindOrdering(orderingSelected.orderId);
            }
            frm.Dispose();
        }
        #endregion

        #region 打包
        private void btnOrderData_Click(object sender, EventArgs e)
        {
            // With no open order, 0 is passed as both the order id and the desk id.
            long orderId = 0;
            if (orderingMaster != null) orderId = orderingMaster.orderId;

            frmOrderingData frm = new frmOrderingData(orderId, orderingMaster != null ? orderingMaster.deskId : 0);
            frm.ShowDialog();
            frm.Dispose();
        }

        private void btnParcel_Click(object sender, EventArgs e)
        {
            GetOrderingSelected();
            if (orderingSelected == null)
            {
                ShowInfoTip("没有选择行,无法标记打包。", 1000);
                return;
            }

            // Switches the parcel flag between "打包" and empty and sets the button label to the
            // next action, then saves and redraws the row with its parcel tag.
            if (string.IsNullOrEmpty(orderingSelected.parcel))
            {
                orderingSelected.parcel = "打包";
                btnParcel.Text = "取消打包";
            }
            else
            {
                orderingSelected.parcel = "";
                btnParcel.Text = "打包";
            }

            bool flag = new weldetofoodorderingServices().InsertOrUpdate(orderingSelected);
            if (!flag)
            {
                UIMessageBox.Show("保存失败。", "系统出错-btnParcel_Click:", UIStyle.Orange, UIMessageBoxButtons.OK, true, true);
            }
            else
                BindOrderingRow(orderingSelected);
        }
        #endregion

        #region  赠送
        private void btnPresent_Click(object sender, EventArgs e)
        {
            GetOrderingSelected();
            if (!IsOrderSelected()) return;

            // Returned lines cannot be gifted, and gifting needs permission 7.
            if (orderingSelected.dataType == -1)
            {
                ShowInfoTip("退菜明细，不允许赠送。", 1000);
                return;
            }

            if (!ProcessUtil.GetUserRole(7)) return;

            // A line with more than 1 unit that is not yet gifted opens a dialog for a partial
            // gift. Single units, and lines that are already gifted, switch state directly.
            if (orderingSelected.quantity > 1 && orderingSelected.dataType != 0)
            {
                frmFoodPresent frm = new frmFoodPresent(orderingSelected);
                frm.Owner = this;

                if (frm.ShowDialog() == DialogResult.OK)
                {
                    BindOrdering(orderingMaster.orderId);
                }
                frm.Dispose();
            }
            else
            {
                if (orderingSelected.dataType == 0)
                {
                    // Cancelling a gift restores the price kept in sourcePrice. Gifting stores the
                    // current price there first and then sets it to 0.
                    orderingSelected.dataType = 1;
                    orderingSelected.realPrice = orderingSelected.sourcePrice;
                    btnPresent.Text = "赠送";
                }
                else
                {
                    orderingSelected.dataType = 0;
                    orderingSelected.sourcePrice = orderingSelected.realPrice;
                    orderingSelected.realPrice = 0;
                    btnPresent.Text = "取消赠送";
                }

                // Example: quantity 1 at 20 with a topping of 2. Gifting gives realAmount 0 and
                // allAmount 2; cancelling gives 20 and 22.
                orderingSelected.realAmount = CommFunc.GetRowAmount(orderingSelected.realPrice * orderingSelected.quantity, AppConstVars.systemsetup.rowAmountDecimal);
                orderingSelected.allAmount = CommFunc.GetRowAmount(orderingSelected.realAmount + orderingSelected.feedAmount + orderingSelected.taskAmount, AppConstVars.systemsetup.rowAmountDecimal);

                bool flag = new weldetofoodorderingServices().InsertOrUpdate(orderingSelected);
                if (!flag)
                {
                    UIMessageBox.Show("保存失败。", "系统出错-btnGive_Click:", UIStyle.Orange, UIMessageBoxButtons.OK, true, true);
                }
                else
                    BindOrdering(orderingSelected.orderId);
            }
        }
        #endregion
    }
}
