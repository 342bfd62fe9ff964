/*
 * Handles the order list of the ordering page. Most row handlers follow the same path:
 * GetOrderingSelected rereads the clicked row, IsOrderSelected checks it, a
 * weldetofoodorderingServices call saves the change, and then either BindOrderingRow redraws that
 * one row or BindOrdering rebuilds the whole list. The handlers share four pieces of form state:
 * orderingMaster (the order header), orderingSelected (the row clicked in the list),
 * orderingDetail (the loaded rows) and member. BindOrderingMaster has to load a header first,
 * because AddDataRow refuses to add dishes without one. Checkout runs through btnSetPayment_Click,
 * which checks for unsent and sold-out dishes before it opens the balance dialog.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using FendaRo.Library;
using FendaRo.Model;
using FendaRo.Services;
using Sunny.UI;
using SqlSugar;
using Newtonsoft.Json;
using System.Collections;
using FendaRo.Repository;
using FendaRo.Services.BLL;


namespace FendaRo.App
{
    public partial class FOrdering : UIPage
    {

        #region "菜品方法.."
     

  
        /// <summary>
        /// Redraws a single row in place instead of rebuilding the list, then rereads the order
        /// totals and updates the customer display.
        /// </summary>
        private void BindOrderingRow(weldetofoodordering item)
        {
            try
            {
                // A null item means the row no longer exists. The whole order is then rebound, or
                // the list is cleared when there is no header.
                if (item == null)
                {
                    if (orderingMaster != null)
                        BindOrdering(orderingMaster.orderId);
                    else
                        layOrdering.Clear();
                    return;
                }
                // The control is found by the name GetMenuItemName builds from the row id. If no
                // such control exists, the cast throws and the catch below shows the message.
                Control c = layOrdering.Get(GetMenuItemName(item.id));
                UIMenuItem m = (UIMenuItem)c;
                var info = m.Info;
                info.Name = item.name;
                // The "0.###" format keeps up to three decimals, so 1.500 shows as 1.5 and 2.000
                // as 2.
                info.Count = item.quantity.ToString("0.###");
                info.Money = item.allAmount.ToString("0.##");

                // Rows that belong to a package (foodPackId > 0) get a ">" prefix and grey text,
                // so they read as children of the package line.
                if (item.foodPackId > 0)
                {
                    info.Name = ">" + item.name;
                    info.ForeColor = Color.Gray;
                }
                else
                {
                    info.Name = item.name;
                    info.Money = item.allAmount.ToString("0.##");
                }
                // A dataType of -1 marks the row as returned and 0 marks it as gifted.
                if (item.dataType == -1) info.IsReturning = true;
                if (item.dataType == 0) info.IsPresent = true;
                // Tags are cleared and rebuilt in a fixed order (preparation, toppings, packing,
                // call type, remark), so repeated redraws never duplicate them.
                info.Tags.Clear();
                if (!string.IsNullOrEmpty(item.taskTitle)) {  info.Tags.Add("做法：" + item.taskTitle);}
                if (!string.IsNullOrEmpty(item.feedTitle)) { info.Tags.Add("加料：" + item.feedTitle); }
                if (!string.IsNullOrEmpty(item.parcel)) { info.Tags.Add("<打包>"); }
                // Call types above zero are shown by the description of their
                // GlobalEnumVars.CallType value.
                if (item.callType > 0) info.Tags.Add(EnumHelper.GetDescByValue<GlobalEnumVars.CallType>(item.callType));
                if (!string.IsNullOrEmpty(item.remark)) { info.Tags.Add("备注：" + item.remark); }
                layOrdering.Refresh();
                // The row change alters the header sums, so the totals are recomputed from the
                // database.
                RefreshOrderingMaster(orderingMaster.orderId);
                if (Program.frmCustShow != null) Program.frmCustShow.SetCustShowInfo(true);
            }
            catch (Exception ex)
            {
                UIMessageBox.Show(ex.Message, "系统出错-BindOrdering:", UIStyle.Green);
            }
        }

        /// <summary>
        /// Opens the preparation dialog with this page as Owner. After OK, a taskType of 0 rebinds
        /// the whole order and any other value redraws only the selected row.
        /// </summary>
        private void btnSetTask_Click(object sender, EventArgs e)
        {
            GetOrderingSelected();
            if (!IsOrderSelected()) return;
            var form = new frmfoodtask();
            form.Owner = this;
            if (form.ShowDialog() == DialogResult.OK)
            {
                if (form.taskType == 0)
                    BindOrdering(orderingSelected.orderId);
                 else
                    BindOrderingRow(orderingSelected);
            }
            form.Dispose();
           
        }

        /// <summary>
        /// Every check shows a one-second tip when it fails. With modifyFlag set, it also refuses
        /// rows with itemStatus 1 (already ordered, per the message) and rows with itemType 5
        /// (inside a set meal).
        /// </summary>
        private bool IsOrderSelected(bool modifyFlag = false)
        {
            if (orderingSelected == null)
            {
              ShowInfoTip("没有选择行,无法操作。", 1000, true);
                return false;
            }
            if (modifyFlag && orderingSelected.itemStatus == 1)
            {
                ShowInfoTip("该菜品已下单,无法操作", 1000, true);
                return false;
            }
            if (modifyFlag && orderingSelected.itemType == 5)
            {
                ShowInfoTip("套餐内菜品,无法操作", 1000, true);
                return false;
            }
            return true;
        }
        /// <summary>
        /// After the toppings dialog returns OK, only the selected row is redrawn, and that redraw
        /// also refreshes the totals.
        /// </summary>
        private void btnSetFeed_Click(object sender, EventArgs e)
        {
            GetOrderingSelected();
            if (!IsOrderSelected()) return;
            var form = new frmfoodfeed();
            form.Owner = this;
            if (form.ShowDialog() == DialogResult.OK)
            {
               
                   BindOrderingRow(orderingSelected);
                
            }
            form.Dispose();
        }

        /// <summary>
        /// 绑菜品订单记录
        /// </summary>
        /// <param name="deskId">桌台ID</param>
        /// <param name="orderId">订单ID</param>
        public void BindOrderingMaster(long deskId,long orderId=0)
        {
            // The print button colour is reset to the check button's colour first, so the
            // highlight applied for status 4 below appears only on orders that have that status.
            btnPrintOrdering.FillColor = btnOrderingCheck.FillColor;
            // Desk 0 is the counter path. Its header is fetched for the current user, shift and
            // store, and the take-order button is shown only when orderingMode is 1.
            if (deskId == 0)
            {
                if (AppConstVars.systemsetup.orderingMode==1)
                {
                    this.btnTableOpt.Text = "取单";
                    this.btnTableOpt.Visible =true;
                }
                else
                {
                    this.btnTableOpt.Visible =false;
                }
             
                orderingMaster =  new weldetofoodorderingmasterServices().GetOrderingMaster(0, AppConstVars.sysUser.id, AppConstVars.classId, AppConstVars.sysUser.storeId);
                // With orderNumberType 1 or 2, the counter number is cleared and saved.
                // SetDeskNumber assigns a new one later, on the first dish for type 1 or at
                // checkout for type 2.
                if (AppConstVars.systemsetup.orderNumberType==1|| AppConstVars.systemsetup.orderNumberType == 2)
                {
            
                    orderingMaster.number = "";
                    new weldetofoodorderingmasterServices().Update(orderingMaster);
                }
            }
            else 
            {
                this.btnTableOpt.Visible = true;
                orderingMaster = new weldetofoodorderingmasterServices().QueryByDeskId(deskId, orderId);
          
            }
            // Without a header the method stops, leaving the labels and member as they were.
            if (orderingMaster == null) return;
            if (orderingMaster.status == 4) btnPrintOrdering.FillColor = Color.FromArgb(255, 205, 100);
            // The selection is cleared because it may point to a row of the previously shown
            // order.
            orderingSelected = null;
            BindOrdering(orderingMaster.orderId);
            var dest = new weldetofooddeskServices().GetById(deskId);
            // When no desk is found, as is usual for desk 0, the desk label keeps its previous
            // text.
            if (dest != null) lblDeskName.Text = CommFunc.FormatDeskSpellNumber(dest.name,orderingMaster.number);

            if (orderingMaster.userId > 0)
            {
                // The member is looked up locally first. If none is found and the store has a
                // corpId, the shared member list is queried from the remote service with the
                // user's token, and its first entry is used.
                member = new weldetouserServices().SelectUserById(CommFunc.ConvertToInt64(orderingMaster.userId));
                if (member == null && AppConstVars.sysStore.corpId > 0)
                {
                    var remote = new PosRemoteServices(Program.frmMainWin.sUrl);
                    var userList = remote.QueryShareMemberList(AppConstVars.sysUser.ccessToken, orderingMaster.userId.ToString());
                    if (userList.Count > 0) member = userList[0];
                }
            }
            else
            {
                // Orders without a user id clear member, so GetMemberInfo and
                // ProcessUtil.CreateByFoodId do not use the previous order's member.
                member = null;
            }
            GetMemberInfo(false);
            BindFoodList();
            txtInput.Focus();
        }

        /// <summary>
        /// 设置按钮状态
        /// </summary>
        /// <param name="isModify"></param>
        private void SetRowModifyState(bool isModify)
        {
            // isModify true is used for unsent rows: it enables the edit buttons and disables
            // refund. false does the reverse. The per-row rules below then narrow this further.
            btnAddQty.Enabled = isModify;
            btnCutQty.Enabled = isModify;
            btnRemoveRow.Enabled = isModify;
            btnSetFeed.Enabled = isModify;
            btnSetTask.Enabled = isModify;
            btnRefund.Enabled = !isModify;
            // The labels and the row-specific limits below need a selected row. Without one, only
            // the base enable state is applied.
            if (orderingSelected == null) return;
            if (string.IsNullOrEmpty(orderingSelected.parcel))
                btnParcel.Text = "打包";
            else btnParcel.Text = "取消打包";
            if (orderingSelected.dataType == 0)
                btnPresent.Text = "取消赠送";
            else btnPresent.Text = "赠送";
            // Rows with itemType 2 never get the preparation or toppings buttons.
            if (orderingSelected.itemType == 2)
            {
                btnSetTask.Enabled = false;
                btnSetFeed.Enabled = false;
            }
            // Package child rows lock gifting, discounting, removal, quantity changes and refund.
            // For other rows, gift and discount are re-enabled, because an earlier selection may
            // have disabled them.
            if (orderingSelected.foodPackId > 0)
            {
                btnPresent.Enabled = false;
                btnSetDiscount.Enabled = false;
                btnRemoveRow.Enabled = false;
                btnAddQty.Enabled = false;
                 btnCutQty.Enabled = false;
                btnRefund.Enabled  = false;
            }
            else
            {
                btnPresent.Enabled = true;
                btnSetDiscount.Enabled = true;
            }
            // Refund stays available only for rows that have been sent and are not themselves
            // returns.
            if (orderingSelected.dataType==-1
               || orderingSelected.itemStatus==0 
              )
            {
                btnRefund.Enabled = false;
            }


        }


        /// <summary>
        /// Rereads the header by id, then runs the full BindOrderingMaster with the header's own
        /// desk and order id.
        /// </summary>
        public void RefreshOrderingMasterDesk(long orderId)
        {
            orderingMaster = new weldetofoodorderingmasterServices().GetById(orderId);
            if (orderingMaster == null) return;
            BindOrderingMaster(orderingMaster.deskId, orderingMaster.orderId);
        }

        /// <summary>
        /// The labels are zeroed first, so they read zero when the header is missing.
        /// </summary>
        public void RefreshOrderingMaster(long orderId)
        {
            lblAllAmount.Text = "0.00";
            lblSumQuantity.Text = string.Format("共{0}项", 0);
            lblAmount.Text = "0";
            // GetForUpdateOrderingMaster returns the header with its sums recomputed to
            // sumAmountDecimal places.
            orderingMaster = new weldetofoodorderingmasterServices().GetForUpdateOrderingMaster(orderId, AppConstVars.systemsetup.sumAmountDecimal);
            if (orderingMaster == null) return;
            lblAllAmount.Text = orderingMaster.sumAllAmount.ToString("#0.0#");
            lblSumQuantity.Text = string.Format("共{0}项", orderingMaster.foodCount);
            // The shown amount is sumAmount + sumFeedAmount + sumTaskAmount − sumPresentAmount.
            // For example, 100 + 5 + 3 − 10 gives 98, which the format shows as "98.0".
            lblAmount.Text = (orderingMaster.sumAmount + orderingMaster.sumFeedAmount + orderingMaster.sumTaskAmount - orderingMaster.sumPresentAmount).ToString("0.0#");
            CustomerDisplay.SetLedShow(lblAllAmount.Text, 2);
        }
    

        /// <summary>
        /// 获取菜品记录
        /// </summary>
        public  bool GetOrderingSelected()
        {

            // Returns false without any reload when nothing is selected or AppConstVars.isMoreSite
            // is false. Callers ignore the result and rely on IsOrderSelected afterwards.
            if (orderingSelected == null) return false;
            if (!AppConstVars.isMoreSite) return false;
            // The row is reread by id. If it has been deleted, the list is rebound so the stale
            // row disappears.
            orderingSelected = new weldetofoodorderingServices().GetById(orderingSelected.id);
            if (orderingSelected == null)
            {
           
                if (orderingMaster  != null)
                    BindOrdering(orderingMaster.orderId);
                else
                    layOrdering.Clear();
            }
            if (orderingSelected == null) return false;
            return true;
        }

        private void GetItemStatus(weldetofoodordering entry)
        {
            // Only rows with itemStatus 0 get the editable button set.
            if (entry.itemStatus == 0)
            {
                SetRowModifyState(true);
            }
            else
            {
                SetRowModifyState(false);
            }
        }

        /// <summary>
        /// 保存点菜记录
        /// </summary>
        /// <param name="saveType"></param>
        /// <param name="editFieldType"></param>
        private void SaveOrdering(int saveType, int editFieldType)
        {
            // saveType 1 saves only orderingSelected. Any other value saves the whole
            // orderingDetail list and rebinds the order.
            bool isSave = false;
            if (editFieldType == 1 || editFieldType == 2)
            {
                // Amounts are recomputed for edit types 1 and 2. For example, quantity 2, price
                // 30, realPrice 25, task 4 and feed 3 give amount 60, realAmount 50 and allAmount
                // 57, each rounded to rowAmountDecimal.
                orderingSelected.amount = orderingSelected.quantity * orderingSelected.price;
                orderingSelected.realAmount = CommFunc.GetRowAmount(orderingSelected.quantity * orderingSelected.realPrice, AppConstVars.systemsetup.rowAmountDecimal);
                orderingSelected.taskAmount = new weldetofoodorderingtaskServices().GetOrderingTaskAmount(orderingSelected); ;
                orderingSelected.allAmount = CommFunc.GetRowAmount(orderingSelected.realAmount + orderingSelected.taskAmount + orderingSelected.feedAmount, AppConstVars.systemsetup.rowAmountDecimal);
            }
            if (saveType == 1)
            {
                isSave = new weldetofoodorderingServices().SaveOrderingSelected(orderingSelected);
                if (!isSave)
               
                    UIMessageBox.Show("选择行保存失败。", "系统出错-SaveOrdering:", UIStyle.Orange);
                else
                {
                    // The row is reread after saving, so the redraw shows the stored values.
                    orderingSelected =new weldetofoodorderingServices().GetById(orderingSelected.id);
                    BindOrderingRow(orderingSelected);
                    // Rows with itemType 2, 4 or 6 that carry a sourceId also rebind the whole
                    // order, so rows linked to them are redrawn as well.
                    if ((orderingSelected.itemType == 2 || orderingSelected.itemType == 6 || orderingSelected.itemType == 4) && orderingSelected.sourceId>0) BindOrdering(orderingSelected.orderId);
                }

                
            }
            else
            {
                isSave = new weldetofoodorderingServices().UpdateRange(orderingDetail);
                if (!isSave)
                   
                    UIMessageBox.Show("订单数据保存失败。", "系统出错-SaveOrdering:", UIStyle.Orange);
                else BindOrdering(orderingSelected.orderId);
            }
        }

        /// <summary>
        /// 添加菜品
        /// </summary>
        /// <param name="foodId"></param>
        /// <param name="hQty"></param>
        private void AddDataRow(long foodId, decimal hQty)
        {

            // Dishes can be added only to an opened order header.
            if (orderingMaster == null)
            {
                UIMessageBox.Show("所选择的未开单成功，添加失败。", "系统提示", UIStyle.Orange);
                return;
            }
            // CreateByFoodId builds the row from the food id and the current member. A null result
            // means the dish is missing or no specification was chosen, per the message.
            weldetofoodordering entry = ProcessUtil.CreateByFoodId(Program.frmMainWin, foodId, member);
            if (entry == null)
            {
                UIMessageBox.Show("所选择的菜品不存在或没有选择菜品规格。", "系统提示", UIStyle.Orange);
                return;
            }
            // A zero quantity returns silently, before any input is cleared.
            if (entry.quantity == decimal.Zero) return;
            Program.frmMainWin.SetClearScale();       
            this.txtInput.Clear();
            this.txtInput.Focus();


            // With orderNumberType 1, the counter order gets its number as soon as a dish is
            // added.
            if (orderingMaster.deskId == 0 && AppConstVars.systemsetup.orderNumberType == 1) SetDeskNumber(false);
        

            // Rows with itemType 2 or 4 go through AddDataPack, and group dishes go through
            // AddDataGroup. Both rebuild the list only when the helper reports success.
            if (entry.itemType == 2 || entry.itemType == 4)//普通套餐
            {
                var ok =new OrderingUtil().AddDataPack(orderingMaster,entry, this);
                if (ok)  BindOrdering(orderingMaster.orderId);
               
            }
            else if (entry.hasGroup)//组合菜
            {
                var ok =new OrderingUtil().AddDataGroup(orderingMaster, entry, this);
                if (ok) BindOrdering(orderingMaster.orderId);

            }

            else
            {
                // For a plain dish, realAmount is realPrice × quantity rounded to
                // rowAmountDecimal. For example, 12.5 × 2 gives 25.
                entry.realAmount = CommFunc.GetRowAmount(entry.realPrice * entry.quantity, AppConstVars.systemsetup.rowAmountDecimal);
                entry.orderId = orderingMaster.orderId;
                var ida = new weldetofoodorderingServices().InsertReturnBigIdentity(entry);
                // The inserted row is reread by its new id and becomes the selection, so the next
                // edit acts on the stored row.
                orderingSelected =new weldetofoodorderingServices().QueryById(ida);
                if(orderingSelected==null)
                {
                    UIMessageBox.Show("保存失败", "系统提示", UIStyle.Orange);
                    return;
                }
              
                BindOrdering(orderingMaster.orderId);
            }
        }

      
        /// <summary>
        /// 点餐接口..
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Item_Click(object sender, EventArgs e)
        {
            // The dish tile's Tag holds the food id, and each click adds a quantity of 1.
            UIDishItem item = (UIDishItem)sender;
            AddDataRow(CommFunc.ConvertToBigInt(item.Tag), 1);
        }
        #endregion

        #region "分类方法..."
        //全部分类..
        private void btnAllType_Click(object sender, EventArgs e)
        {
            // Showing all categories restarts category paging at page 1 and sets the type id to 0
            // before the food list is reloaded.
            BindFoodType();
            SetFoodTypeUnSelect();
            mTypePageIndex = 1;
            mFoodTypeId = 0;
            BindFoodList();
        }
        #endregion

        #region "事件方法..."
        /// <summary>
        /// 挂单接口....
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnGotoTables_Click(object sender, EventArgs e)
        {
            // In counter mode this parks the current order. It needs at least one row, gets an
            // order number if it has none, and continues with the header returned by
            // SetOrderingHangup.
            if (AppConstVars.systemsetup.orderingMode == 1)//散点模式
            {
                if (orderingMaster == null || orderingDetail == null || orderingDetail.Count == 0)
                {
                    ShowInfoTip("没有开单,无法操作", 1000, true);
                    return;
                }
                if (string.IsNullOrEmpty(orderingMaster.orderNo)) orderingMaster.orderNo = ProcessUtil.GetNumberPos(1);
                orderingMaster = new weldetofoodorderingmasterServices().SetOrderingHangup(orderingMaster, AppConstVars.sysUser.id,AppConstVars.classId, AppConstVars.sysUser.storeId);
                BindOrdering(orderingMaster.orderId);
            }
            else
                Program.frmMainWin.ShowTables();
        }

        /// <summary>
        /// 返回首界面
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void sbtHome_Click(object sender, EventArgs e)
        {
            if (AppConstVars.systemsetup.orderingMode == 1)//散点模式
            {
                // Counter mode returns to navigation, and every other mode returns to the table
                // view.
                Program.frmMainWin.ShowNavigation();
                
            }
            else Program.frmMainWin.ShowTables();
        }
        #endregion

        private void btnFoodType_1_Click(object sender, EventArgs e)
        {
            // The category button's Tag holds the type id. Choosing a category restarts food
            // paging at page 1.
            UIButton btn = (UIButton)sender;
            btn.Selected = true;
            mFoodPageIndex = 1;
            mFoodTypeId = CommFunc.ConvertToInt64(btn.Tag);
            BindFoodList(mFoodTypeId);
        }

        private void btnFoodTypeNext_Click(object sender, EventArgs e)
        {
            // Only the category page index changes here, and BindFoodType redraws the category
            // buttons for that page.
            mTypePageIndex += 1;
            BindFoodType();
        }

        private void btnFoodTypePre_Click(object sender, EventArgs e)
        {
            mTypePageIndex -= 1;
            BindFoodType();
        }

        private void btnSetDiscount_Click(object sender, EventArgs e)
        {
            SetDiscounts(1);
        }

        private void SetDiscounts(int type)
        {
            // Discounts need a selected row and role 3. The dropdown is anchored to the category
            // panel, and its result arrives in Discounts_ValueChanged.
            if (!IsOrderSelected()) return;
            if (!ProcessUtil.GetUserRole(3, 0)) return;
            UIDiscounts control = new UIDiscounts(orderingSelected,type);
            control.lbl_caption.Text = orderingSelected.name;
            UIToolStripDropDown dropdown = new UIToolStripDropDown(control, true);
            dropdown.ValueChanged += Discounts_ValueChanged;
            dropdown.Show(pnl_center_top_foodtype1, 0, 0);
        }
        private void Discounts_ValueChanged(object sender, object value)
        {
            // The row is reread before saving, because the dropdown stays open while the data may
            // change.
            GetOrderingSelected();
            if (!IsOrderSelected()) return;
            DicountInfo data = (DicountInfo)value;
            if (!new weldetofoodorderingServices().UpdateDiscount(orderingSelected, data))
            {
                UIMessageBox.Show("打折保存失败", "错误：", UIStyle.Green);
                return;
            }
            BindOrdering(orderingSelected.orderId);
            // The success tip names the discount mode through the description of data.Type.
            string msg = EnumHelper.GetDescByValue<GlobalEnumVars.DiscountMode>(data.Type) + "成功。";
            ShowInfoTip(btnSetDiscount, msg, 1000, true);

        }
        private void MenuItem_Click(object sender, EventArgs e)
        {
            // The list item's Tag holds the ordering row id, and the row is loaded fresh from the
            // database.
            uiMenuItemSelected = (UIMenuItem)sender;
            long orderingId = CommFunc.ConvertToInt64(uiMenuItemSelected.Tag);
            orderingSelected =new weldetofoodorderingServices().QueryById(orderingId);
            if(orderingSelected==null)
            {
                UIMessageBox.Show("获取数据失败", "系统提示", UIStyle.Green);
                return;
            }
           
            // The quantity box shows up to three decimals, and the button state then follows the
            // row's itemStatus.
            pnl_left_number.Text = orderingSelected.quantity.ToString("0.###");
            orderingSelected.quantity =pnl_left_number.Text.ObjToDecimal(0);
            GetItemStatus(orderingSelected);
        }

        /// <summary>
        /// Lowers the quantity by one, and only while it is above 1. For example, 3 becomes 2, but
        /// 1 stays 1 and nothing is saved.
        /// </summary>
        private void btnAddQty_Click(object sender, EventArgs e)
        {
            GetOrderingSelected();
            if (!IsOrderSelected(true)) return;
            if (pnl_left_number.Text.ObjToDecimal() > decimal.One)
            {
                pnl_left_number.Text = (pnl_left_number.Text.ObjToDecimal() - 1).ToString();
                orderingSelected.quantity = pnl_left_number.Text.ObjToDecimal(0);
                SaveOrdering(1, 1);
            }
            // The new quantity is copied into orderingDetail so the cached list matches the saved
            // row.
            orderingDetail.Find(p => p.id == orderingSelected.id).quantity = orderingSelected.quantity;
        }

        /// <summary>
        /// Raises the quantity by one (for example, 2 becomes 3) and saves it with the amounts
        /// recomputed.
        /// </summary>
        private void btnCutQty_Click(object sender, EventArgs e)
        {
            GetOrderingSelected();
            if (!IsOrderSelected(true)) return;
            pnl_left_number.Text = (pnl_left_number.Text.ObjToDecimal() + 1).ToString();
            orderingSelected.quantity = pnl_left_number.Text.ObjToDecimal(0);
            SaveOrdering(1, 1);
            orderingDetail.Find(p => p.id == orderingSelected.id).quantity = orderingSelected.quantity;
        }

        private void btnRemoveRow_Click(object sender, EventArgs e)
        {
            if (!IsOrderSelected(true)) return;
            if (!ShowAskDialog("确认要删除当前选择的菜品吗？")) return;
            // The order id is kept before the selection is cleared, because the rebind after a
            // successful delete still needs it.
            var orderId =orderingSelected.orderId;
            var ok =new weldetofoodorderingServices().DeleteBySelected(orderingSelected);
            orderingSelected = null;
            if (ok) BindOrdering(orderId);
        }

        private bool IsOrderingMaster()
        {
            if (orderingMaster == null)
            {
                ShowInfoTip("没有开单,无法操作", 1000, true);
                return false;
            }
            // If no shift is loaded, GetClassData is tried once. If classId is still 0, checkout
            // is refused.
            if (AppConstVars.classId == 0)
            {
                ProcessUtil.GetClassData(AppConstVars.sysUser.id);
                if (AppConstVars.classId == 0)
                {
                    UIMessageBox.Show("当前用户没有当班,无法结算", "系统提示", UIStyle.Green);

                    return false;
                }
            }
            return true;

        }
        private void btnSetPayment_Click(object sender, EventArgs e)
        {
            // The flag starts true, and btnOrderingCheck_Click may clear it when dishes are sold
            // out. Checkout continues only if it is still true.
            foodSoldoutCheck = true;
            if (!IsOrderingMaster()) return;
            // With kitchen processing enabled, desk orders that still have unsent rows are
            // refused, naming the first such row. Counter orders skip this check.
            if (AppConstVars.systemsetup.isKitchen)//启用处理器
            {
                var remainList = orderingDetail.Where(a => a.itemStatus==0).ToList();
                if (remainList.Count > 0&&orderingMaster.deskId>0)
                {
                    UIMessageBox.Show("菜品：" + remainList[0].name + "未下单，无法结账", "", UIStyle.Orange);
                    return;
                }
            }
            btnOrderingCheck_Click(null, null);
            if (!foodSoldoutCheck) return;
            // With orderNumberType 2, the counter number is assigned only at checkout.
            if (orderingMaster.deskId == 0 && AppConstVars.systemsetup.orderNumberType == 2) SetDeskNumber(false);
            // Discount rules are applied to the order before the balance dialog reads its amounts.
            new weldetodiscountrulesServices().SetOrderingDiscount(orderingMaster.orderId);
            var setForm = new frmSetBalance(member,orderingMaster.orderId, "");
            // After a successful payment, a fresh counter header is bound. Non-counter modes then
            // go to the table view, and otherwise the totals are refreshed.
            if (setForm.ShowDialog() == DialogResult.OK) BindOrderingMaster(0);//刷新桌台
            if (setForm.DialogResult == DialogResult.OK && AppConstVars.systemsetup.orderingMode != 1 )
                btnGotoTables_Click(btnGotoTables, null);
            else
                RefreshOrderingMaster(orderingMaster.orderId);
            setForm.Dispose();

        }

        /// <summary>
        /// After the remark dialog returns OK, remarkType 1 redraws only the row and any other
        /// value rebinds the whole order.
        /// </summary>
        private void btnRowRemark_Click(object sender, EventArgs e)
        {
            GetOrderingSelected();
            if (!IsOrderSelected()) return;
            var form = new frmfoodtag();
            form.Owner = this;
            if (form.ShowDialog() == DialogResult.OK)
            {
                if (form.remarkType == 1)
                    BindOrderingRow(orderingSelected);
                else BindOrdering(orderingSelected.orderId);
            }
            form.Dispose();
        }

        private void btnOrderData_Click(object sender, EventArgs e)
        {
            // With no header, the order data form receives order id 0 and desk 0.
            var orderId = 0L;
            if (orderingMaster != null) orderId = orderingMaster.orderId;
            var form = new frmOrderingData(orderId, orderingMaster?.deskId ?? 0);
            form.ShowDialog();
            form.Dispose();
        }
        private void btnParcel_Click(object sender, EventArgs e)
        {
            GetOrderingSelected();
            if (orderingSelected == null)
            {
                ShowInfoTip("没有选择行,无法标记打包。", 1000, true);
                return;
            }
            // Packing is toggled by setting parcel to "打包" or to an empty string. BindOrderingRow
            // shows the packing tag for any non-empty value.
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
            var ok = new weldetofoodorderingServices().InsertOrUpdate(orderingSelected);
            if (!ok)
            {
               
                UIMessageBox.Show("保存失败。", "系统出错-btnParcel_Click:", UIStyle.Orange);
            }
            else BindOrderingRow(orderingSelected);
        }

        private void btnPresent_Click(object sender, EventArgs e)
        {
            GetOrderingSelected();
            if (!IsOrderSelected()) return;
            // Returned rows (dataType -1) cannot be gifted, and gifting needs role 7.
            if (orderingSelected.dataType == -1)
            {

                ShowInfoTip("退菜明细，不允许赠送。", 1000, true);
                return;
            }
            if (!ProcessUtil.GetUserRole(7,0)) return;
            // A row with a quantity above 1 that is not already gifted opens frmFoodPresent, which
            // can gift part of the quantity.
            if (orderingSelected.quantity > decimal.One && orderingSelected.dataType != 0)
            {
                var form = new frmFoodPresent(orderingSelected);
                form.Owner = this;
                if (form.ShowDialog() == DialogResult.OK)
                {
                    BindOrdering(orderingMaster.orderId);
                }
                form.Dispose();
                return;
            }
            // Ungifting restores realPrice from sourcePrice. Gifting stores realPrice in
            // sourcePrice and sets it to 0, so with price 20, quantity 1 and feed 2, allAmount
            // drops from 22 to 2.
            if (orderingSelected.dataType == 0)
            {
                
                orderingSelected.dataType = 1;
                orderingSelected.realPrice=orderingSelected.sourcePrice;
                btnPresent.Text = "赠送";
            }
            else
            {
                
                orderingSelected.dataType = 0;
                orderingSelected.sourcePrice = orderingSelected.realPrice;
                orderingSelected.realPrice = 0;
                btnPresent.Text = "取消赠送";
            }
            orderingSelected.realAmount = CommFunc.GetRowAmount(orderingSelected.realPrice * orderingSelected.quantity, AppConstVars.systemsetup.rowAmountDecimal);
            orderingSelected.allAmount = CommFunc.GetRowAmount(orderingSelected.realAmount + orderingSelected.feedAmount + orderingSelected.taskAmount, AppConstVars.systemsetup.rowAmountDecimal);
            var ok =new weldetofoodorderingServices().InsertOrUpdate(orderingSelected);
            if (!ok)
            {
                
                UIMessageBox.Show("保存失败。", "系统出错-btnGive_Click:", UIStyle.Orange);
            }
            else BindOrdering(orderingSelected.orderId);
        }


        /// <summary>
        /// 取消本单数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            try
            {
                // The order cannot be cancelled if any of its rows has itemStatus 1. Otherwise
                // every row of the order is deleted after confirmation, and any exception is shown
                // as a message.
                var orderId =orderingSelected?.orderId ?? orderingMaster.orderId;
                
                var wx = Expressionable.Create<weldetofoodordering>();
                wx = wx.And(p => p.orderId == orderId).And(p => p.itemStatus ==1);
                var queryList = new weldetofoodorderingServices().AsQueryable().Where(wx.ToExpression()).ToList();
                if (queryList.Count > 0)
                {
                    UIMessageBox.Show("本单菜品已下单，不能取消。", "提示:", UIStyle.Red);
                    return;
                }
                if (!ShowAskDialog("确认要取消本单数据吗？")) return;
                bool flag =new weldetofoodorderingServices().Delete(p=>p.orderId==orderId);
                orderingSelected = null;
                if (flag)
                    BindOrdering(orderId);
            }
            catch (Exception ex)
            {
                UIMessageBox.Show(ex.Message, "提示:", UIStyle.Orange);
            }
        }

        private void sbtCallNo_Click(object sender, EventArgs e)
        {
           string s = "{'F11': '12'}";
            var jsonDic = JsonConvert.DeserializeObject<Hashtable>(s);
        }

        private void pnl_top_cmd_Click(object sender, EventArgs e)
        {

        }

    }
}
