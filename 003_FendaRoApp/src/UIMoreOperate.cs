/*
 * Provides a drop-down panel of order actions for one food order and one selected dish row:
 * holding and releasing dishes, urging, marking dishes served, skipping the kitchen print, and
 * reprinting. The constructor stores the order and the row, and the Load handler sets up the
 * single-dish hold button from the row's callType. Whole-order handlers reload the order's rows
 * into orderingDetails, stamp the rows they change with a new batch id, save them, then call
 * SetPrintTask, which selects rows by that id. Most handlers end in btnSetResult, which closes the
 * panel and reports an ActionMode value through DoValueChanged.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Sunny.UI;
using FendaRo.Model;
using FendaRo.Services;
using static FendaRo.Library.GlobalEnumVars;
using SqlSugar;
using FendaRo.Library;
using Yitter.IdGenerator;

namespace FendaRo.App
{
    /// <summary>
    /// 更多操作下拉面板
    /// </summary>
    public class UIMoreOperate : UIDropDownItem
    {
        private UISymbolButton btnCallCloseAll;
        private UISymbolButton btnCallAll;
        private UISymbolButton btnUrgeAll;
        private UISymbolButton btnUrgeFood;
        private UISymbolButton btnCallFood;
        private UISymbolButton btnClose;
        private UISymbolButton btnPresentAll;
        private UISymbolButton btnPresentFood;
        private UISymbolButton btnCancelALl;
        private UISymbolButton btnPrintMore;
        private UISymbolButton btnSendUnprint;

        /// <summary>
        /// Order header; its orderId scopes the whole-order queries and updates, and a deskId of 0
        /// disables the single-dish hold button.
        /// </summary>
        weldetofoodorderingmaster orderingMaster = null;
        /// <summary>
        /// Row chosen by the caller; it may be null, and every single-row handler checks it first.
        /// </summary>
        weldetofoodordering orderingSelected = null;
        /// <summary>
        /// Stays null until a whole-order handler loads it; SetPrintTask with a type other than 1
        /// reads it, so it must be loaded before that call.
        /// </summary>
        List<weldetofoodordering> orderingDetails = null;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Stores both arguments before InitializeComponent, which hooks up the Load handler that
        /// reads them.
        /// </summary>
        public UIMoreOperate(weldetofoodorderingmaster _orderingMaster, weldetofoodordering _orderingSelected)
        {
            orderingSelected = _orderingSelected;
            orderingMaster = _orderingMaster;
            // 固定必须的初始化函数
            InitializeComponent();
        }

        private void UIDeskOperate_Load(object sender, EventArgs e)
        {
            // The button is disabled when no row is selected or the order's deskId is 0; a null
            // orderingMaster alone does not disable it.
            if (orderingSelected == null || (orderingMaster != null && orderingMaster.deskId == 0))
            {
                //叫起菜只有堂食可以使用
                btnCallFood.Enabled = false;
            }
            else
            {
                // The text names the action a click will take: a held dish shows the SendDishes
                // label, a released dish shows its own label with the button disabled, and any
                // other state shows the Await label.
                if (orderingSelected.callType == (int)CallType.Await.GetHashCode())
                {
                    btnCallFood.Text = EnumHelper.GetDescByValue<CallType>(CallType.SendDishes.GetHashCode());
                    btnCallFood.Enabled = true;
                }
                else if (orderingSelected.callType == (int)CallType.SendDishes.GetHashCode())
                {
                    btnCallFood.Text = EnumHelper.GetDescByValue<CallType>(orderingSelected.callType);
                    btnCallFood.Enabled = false;
                }
                else
                {
                    btnCallFood.Text = EnumHelper.GetDescByValue<CallType>(CallType.Await.GetHashCode());
                    btnCallFood.Enabled = true;
                }
            }
        }

       

        /// <summary>
        /// With type 1 only the selected row is used, stamped with batchId; any other type takes
        /// the rows of orderingDetails whose batchId matches. Returns false with a message when no
        /// row matches or the save fails. An Await bill returns true before SavePrintTask is
        /// called, so holding never creates a print task.
        /// </summary>
        private bool SetPrintTask(long batchId, int type, int billtypeId)
        {
            List<weldetofoodordering> listOrdering = new List<weldetofoodordering>();
            if (type == 1)
            {
                orderingSelected.batchId = batchId;
                listOrdering.Add(orderingSelected);
            }
            else
            {
                var kitorders = orderingDetails.Where(p => p.batchId == batchId).ToList();
                listOrdering.AddRange(kitorders);
            }
            if (listOrdering.Count == 0)
            {
                UIMessageBox.Show("没有可打印的数据。", "提示:", UIStyle.Orange);
                return false;
            }
            if (billtypeId == (int)PrintbillType.Await.GetHashCode())
            {
                return true;
            }

            bool falg = new weldetoprinttaskdetailServices().SavePrintTask(listOrdering, orderingMaster, billtypeId, batchId);
            if (!falg)
            {
                UIMessageBox.Show("生成厨打数据失败。", "提示:", UIStyle.Orange);
            }

            return falg;
        }

        /// <summary>
        /// Closes the panel first, then raises DoValueChanged with the ActionMode value as the
        /// result for the handler of the base class event.
        /// </summary>
        private void btnSetResult(object sender, int type)
        {
            Close();
            DoValueChanged(sender, type);
        }

        private void btnCallFood_Click(object sender, EventArgs e)
        {
            if (orderingSelected==null)
            {
                UIMessageBox.Show("没有选择行,无法操作。", "提示:", UIStyle.Orange);
                return;
            }
            // A new generator id for each click groups the rows this click changes, so
            // SetPrintTask can pick them out.
            long batchId = YitIdHelper.NextId();
            int billtypeId = 0;
            // A held dish is released by the click; any other dish is held, as the button text
            // shown by the load handler says. The load handler disables the button once a dish is
            // released, so a released dish is not released again from here.
            if (orderingSelected.callType != (int)CallType.Await.GetHashCode())
            {
                // Holding uses the Await bill type, so SetPrintTask later saves nothing for this
                // path.
                billtypeId = (int)PrintbillType.Await.GetHashCode();                                
                orderingSelected.batchId = batchId;
                orderingSelected.callType = (int)CallType.Await.GetHashCode();
            }
            else
            {
                   billtypeId = (int)PrintbillType.SendDishes.GetHashCode();  
                   orderingSelected.batchId = batchId;
                   orderingSelected.callType = (int)CallType.SendDishes.GetHashCode();               
            }


            // The save comes first; if it fails the handler returns with the panel still open and
            // no print task made.
            var falg = new weldetofoodorderingServices().InsertOrUpdate(orderingSelected);

            if (!falg)
            {
                UIMessageBox.Show("保存失败。", "系统出错-btnParcel_Click:", UIStyle.Orange);
                return;
            }
            // The result is not checked, so the panel closes and reports Edit even when no print
            // task was saved.
            SetPrintTask(batchId, 1, billtypeId);
            btnSetResult(sender, (int)ActionMode.Edit.GetHashCode());
        }

       

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnCallAll_Click(object sender, EventArgs e)
        {
           
            // A null result stops here; an empty list carries on and ends at the no-data message
            // in SetPrintTask.
            orderingDetails = new weldetofoodorderingServices().QueryByOrderId(orderingMaster.orderId);
            if (orderingDetails == null)
            {
                UIMessageBox.Show("没有可叫起的菜品明细。", "提示:", UIStyle.Orange);
                return;
            }
            long batchId = YitIdHelper.NextId();

            foreach (var rdr in orderingDetails)
            {
                // Only rows still in the Default state are held and stamped, yet UpdateRange
                // writes the whole list. If no row was Default, SetPrintTask finds no match and
                // shows its no-data message after the save has already run.
                if (rdr.callType == (int)CallType.Default.GetHashCode())
                {                    
                    rdr.batchId = batchId;
                    rdr.callType = (int)CallType.Await.GetHashCode();                    
                }
            }
           
            var falg =new weldetofoodorderingServices().UpdateRange(orderingDetails);

                if (!falg)
                {
                    UIMessageBox.Show("保存失败。", "系统出错:", UIStyle.Orange);
                    return;
                }
            
            // The Await bill type makes SetPrintTask return true without saving a print task once
            // it has found matching rows.
            SetPrintTask(batchId, 0, (int)PrintbillType.Await.GetHashCode());
            btnSetResult(sender, (int)ActionMode.Add.GetHashCode());
        }

        private void btnCallCloseAll_Click(object sender, EventArgs e)
        {            
            orderingDetails = new weldetofoodorderingServices().QueryByOrderId(orderingMaster.orderId);
            if (orderingDetails == null)
            {
                UIMessageBox.Show("没有可起菜的菜品明细。", "提示:", UIStyle.Orange);
                return;
            }

            long batchId = YitIdHelper.NextId();
            foreach (var rdr in orderingDetails)
            {
                // Only held rows are released. For example, with rows in Await, SendDishes and
                // Default, only the first row gets the new batch id and goes onto the SendDishes
                // print task.
                if (rdr.callType == (int)CallType.Await.GetHashCode())
                {                    
                    rdr.batchId = batchId;
                    rdr.callType = (int)CallType.SendDishes.GetHashCode();                    
                }
            }

            var falg= new weldetofoodorderingServices().UpdateRange(orderingDetails);

            if (!falg)
            {
                UIMessageBox.Show("保存失败。", "系统出错:", UIStyle.Orange);
                return;
            }
            

            SetPrintTask(batchId, 0, (int)PrintbillType.SendDishes.GetHashCode());
            btnSetResult(sender, (int)ActionMode.Add.GetHashCode());
        }

        private void btnUrgeAll_Click(object sender, EventArgs e)
        {            
            orderingDetails = new weldetofoodorderingServices().QueryByOrderId(orderingMaster.orderId);
            
            if (orderingDetails == null)
            {
                UIMessageBox.Show("没有可催菜的菜品明细。", "提示:", UIStyle.Orange);
                return;
            }
            long batchId = YitIdHelper.NextId();
            // Every row gets the batch id in memory only and nothing is saved, so SetPrintTask
            // puts all rows of the order into the urge print task.
            foreach (var rdr in orderingDetails)
            {                
                rdr.batchId = batchId;                
            }
            
            SetPrintTask(batchId, 0, (int)PrintbillType.Urge.GetHashCode());
            btnSetResult(sender, (int)ActionMode.Add.GetHashCode());
        }

        private void btnUrgeFood_Click(object sender, EventArgs e)
        {
            if (orderingSelected==null)
            {
                UIMessageBox.Show("没有选择行,无法操作。", "提示:", UIStyle.Orange);
                return;
            }
            long batchId = YitIdHelper.NextId();            
            // The row is stamped here and again inside SetPrintTask with the same id; the row
            // itself is not saved.
            orderingSelected.batchId = batchId;
            SetPrintTask(batchId, 1, (int)PrintbillType.Urge.GetHashCode());
            btnSetResult(sender, (int)ActionMode.Edit.GetHashCode());
        }

        private void btnPresentFood_Click(object sender, EventArgs e)
        {
            if (orderingSelected==null)
            {
                UIMessageBox.Show("没有选择行,无法操作。", "提示:", UIStyle.Orange);
                return;
            }
           
            // Marks the dish CheckSend and saves it; no print task is made.
            orderingSelected.callType = (int)CallType.CheckSend.GetHashCode();
            var falg = new weldetofoodorderingServices().InsertOrUpdate(orderingSelected);
            if (!falg)
            {
                UIMessageBox.Show("保存失败。", "系统出错-btnParcel_Click:", UIStyle.Orange);
                return;
            }
            btnSetResult(sender, (int)ActionMode.Edit.GetHashCode());            
        }

        private void btnPresentAll_Click(object sender, EventArgs e)
        {
            if (orderingSelected == null)
            {                
                UIMessageBox.Show("没有选择行,无法操作。", "提示:", UIStyle.Orange);
                return;
            }
            // A selected row is required, yet this single update sets CheckSend on every row whose
            // orderId matches the order header.
            bool falg = new weldetofoodorderingServices().Update(p => new weldetofoodordering() {  callType=CallType.CheckSend.GetHashCode() }, p => p.orderId== orderingMaster.orderId);            
            if (!falg)
            {
                UIMessageBox.Show("保存失败。", "系统出错:", UIStyle.Orange);
                return;
            }           
            btnSetResult(sender, (int)ActionMode.Add.GetHashCode());
        }

        private void btnCancelALl_Click(object sender, EventArgs e)
        {
            // No data changes here; the handler only reports Delete through the event.
            btnSetResult(sender, (int)ActionMode.Delete.GetHashCode());
        }

        private void btnPrintMore_Click(object sender, EventArgs e)
        {
            if (orderingSelected == null)
            {
                UIMessageBox.Show("没有选择行,无法操作。", "提示:", UIStyle.Orange);
                return;
            }

            // The dialog receives the row and the order; its result is ignored and the form is
            // disposed after it closes.
            frmFoodKcPrint frm = new frmFoodKcPrint(orderingSelected,orderingMaster);
            if (frm.ShowDialog()== DialogResult.OK)
            {
                
            }
            frm.Dispose();
        }

        private void btnSendUnprint_Click(object sender, EventArgs e)
        {
            if (orderingSelected == null)
            {
                UIMessageBox.Show("没有选择行,无法操作。", "提示:", UIStyle.Orange);
                return;
            }

            // Only rows in the TobePlaced item status may skip kitchen printing, and the user must
            // confirm before anything is saved.
            if (orderingSelected.itemStatus != (int)GlobalEnumVars.OrderingItemStatus.TobePlaced)
            {
                UIMessageBox.Show("选择的菜品不是待下单状态，不能进行操作。", "提示:", UIStyle.Orange);
                return;
            }
            else if (!UIMessageBox.ShowAsk("免厨房打印菜品，会使厨房未打印。确认要免厨房打印选择的菜品吗？", true))
            {
                return;
            }

            orderingSelected.unPrint = true;
            var falg = new weldetofoodorderingServices().InsertOrUpdate(orderingSelected);
            if (!falg)
            {
                UIMessageBox.Show("保存失败。", "系统出错-btnSendUnprint_Click:", UIStyle.Orange);
                return;
            }
            // A temporary UIPage shows the tip, and the panel closes without raising
            // DoValueChanged.
            new UIPage().ShowInfoTip("菜品免厨房打印成功");
            Close();
        }

        /// <summary>
        /// Frees the components container when disposing, then hands off to the base class.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 绘制下拉面板窗体

        /// <summary>
        /// Builds eleven styled buttons in one column at x 29, wires each Click event to its
        /// handler and hooks Load to UIDeskOperate_Load; the Tag values set here are not read by
        /// this class.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnCallCloseAll = new Sunny.UI.UISymbolButton();
            this.btnCallAll = new Sunny.UI.UISymbolButton();            
            this.btnUrgeAll = new Sunny.UI.UISymbolButton();
            this.btnUrgeFood = new Sunny.UI.UISymbolButton();
            this.btnCallFood = new Sunny.UI.UISymbolButton();
            this.btnClose = new Sunny.UI.UISymbolButton();
            this.btnPresentAll = new Sunny.UI.UISymbolButton();            
            this.btnPresentFood = new Sunny.UI.UISymbolButton();
            this.btnCancelALl = new Sunny.UI.UISymbolButton();
            this.btnPrintMore = new Sunny.UI.UISymbolButton();
            this.btnSendUnprint = new Sunny.UI.UISymbolButton();            
            this.SuspendLayout();
            // 
            // btnCallCloseAll
            // 
            this.btnCallCloseAll.BackColor = System.Drawing.Color.White;
            this.btnCallCloseAll.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCallCloseAll.FillColor = System.Drawing.Color.FromArgb(255, 105, 74);
            this.btnCallCloseAll.FillColor2 = System.Drawing.Color.FromArgb(230, 80, 80);
            this.btnCallCloseAll.FillHoverColor = System.Drawing.Color.FromArgb(235, 115, 115);
            this.btnCallCloseAll.FillPressColor = System.Drawing.Color.FromArgb(184, 64, 64);
            this.btnCallCloseAll.FillSelectedColor = System.Drawing.Color.FromArgb(184, 64, 64);
            this.btnCallCloseAll.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnCallCloseAll.Location = new System.Drawing.Point(29, 125);
            this.btnCallCloseAll.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnCallCloseAll.Name = "btnCallCloseAll";
            this.btnCallCloseAll.Radius = 15;
            this.btnCallCloseAll.RectColor = System.Drawing.Color.LightGray;
            this.btnCallCloseAll.RectHoverColor = System.Drawing.Color.FromArgb(235, 115, 115);
            this.btnCallCloseAll.RectPressColor = System.Drawing.Color.FromArgb(184, 64, 64);
            this.btnCallCloseAll.RectSelectedColor = System.Drawing.Color.FromArgb(184, 64, 64);
            this.btnCallCloseAll.Size = new System.Drawing.Size(167, 53);
            this.btnCallCloseAll.Style = Sunny.UI.UIStyle.Custom;
            this.btnCallCloseAll.StyleCustomMode = true;
            this.btnCallCloseAll.Symbol = 0;
            this.btnCallCloseAll.TabIndex = 43;
            this.btnCallCloseAll.Tag = "3";
            this.btnCallCloseAll.Text = "整单起菜";
            this.btnCallCloseAll.TipsFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnCallCloseAll.Click += new System.EventHandler(this.btnCallCloseAll_Click);
            // 
            // btnCallAll
            // 
            this.btnCallAll.BackColor = System.Drawing.Color.White;
            this.btnCallAll.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCallAll.FillColor = System.Drawing.Color.FromArgb(255, 105, 74);
            this.btnCallAll.FillColor2 = System.Drawing.Color.FromArgb(230, 80, 80);
            this.btnCallAll.FillHoverColor = System.Drawing.Color.FromArgb(235, 115, 115);
            this.btnCallAll.FillPressColor = System.Drawing.Color.FromArgb(184, 64, 64);
            this.btnCallAll.FillSelectedColor = System.Drawing.Color.FromArgb(184, 64, 64);
            this.btnCallAll.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnCallAll.Location = new System.Drawing.Point(29, 67);
            this.btnCallAll.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnCallAll.Name = "btnCallAll";
            this.btnCallAll.Radius = 15;
            this.btnCallAll.RectColor = System.Drawing.Color.LightGray;
            this.btnCallAll.RectHoverColor = System.Drawing.Color.FromArgb(235, 115, 115);
            this.btnCallAll.RectPressColor = System.Drawing.Color.FromArgb(184, 64, 64);
            this.btnCallAll.RectSelectedColor = System.Drawing.Color.FromArgb(184, 64, 64);
            this.btnCallAll.Size = new System.Drawing.Size(167, 53);
            this.btnCallAll.Style = Sunny.UI.UIStyle.Custom;
            this.btnCallAll.StyleCustomMode = true;
            this.btnCallAll.Symbol = 0;
            this.btnCallAll.TabIndex = 176;
            this.btnCallAll.Tag = "2";
            this.btnCallAll.Text = "整单叫起";
            this.btnCallAll.TipsFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnCallAll.Click += new System.EventHandler(this.btnCallAll_Click);
            // 
            // btnUrgeAll
            // 
            this.btnUrgeAll.BackColor = System.Drawing.Color.White;
            this.btnUrgeAll.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnUrgeAll.FillColor = System.Drawing.Color.FromArgb(255, 105, 74);
            this.btnUrgeAll.FillColor2 = System.Drawing.Color.FromArgb(230, 80, 80);
            this.btnUrgeAll.FillHoverColor = System.Drawing.Color.FromArgb(235, 115, 115);
            this.btnUrgeAll.FillPressColor = System.Drawing.Color.FromArgb(184, 64, 64);
            this.btnUrgeAll.FillSelectedColor = System.Drawing.Color.FromArgb(184, 64, 64);
            this.btnUrgeAll.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnUrgeAll.Location = new System.Drawing.Point(29, 241);
            this.btnUrgeAll.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnUrgeAll.Name = "btnUrgeAll";
            this.btnUrgeAll.Radius = 15;
            this.btnUrgeAll.RectColor = System.Drawing.Color.LightGray;
            this.btnUrgeAll.RectHoverColor = System.Drawing.Color.FromArgb(235, 115, 115);
            this.btnUrgeAll.RectPressColor = System.Drawing.Color.FromArgb(184, 64, 64);
            this.btnUrgeAll.RectSelectedColor = System.Drawing.Color.FromArgb(184, 64, 64);
            this.btnUrgeAll.Size = new System.Drawing.Size(167, 50);
            this.btnUrgeAll.Style = Sunny.UI.UIStyle.Custom;
            this.btnUrgeAll.StyleCustomMode = true;
            this.btnUrgeAll.Symbol = 0;
            this.btnUrgeAll.TabIndex = 196;
            this.btnUrgeAll.Tag = "5";
            this.btnUrgeAll.Text = "整单催菜";
            this.btnUrgeAll.TipsFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnUrgeAll.Click += new System.EventHandler(this.btnUrgeAll_Click);
            // 
            // btnUrgeFood
            // 
            this.btnUrgeFood.BackColor = System.Drawing.Color.White;
            this.btnUrgeFood.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnUrgeFood.FillColor = System.Drawing.Color.FromArgb(255, 105, 74);
            this.btnUrgeFood.FillColor2 = System.Drawing.Color.FromArgb(230, 80, 80);
            this.btnUrgeFood.FillHoverColor = System.Drawing.Color.FromArgb(235, 115, 115);
            this.btnUrgeFood.FillPressColor = System.Drawing.Color.FromArgb(184, 64, 64);
            this.btnUrgeFood.FillSelectedColor = System.Drawing.Color.FromArgb(184, 64, 64);
            this.btnUrgeFood.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnUrgeFood.Location = new System.Drawing.Point(29, 183);
            this.btnUrgeFood.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnUrgeFood.Name = "btnUrgeFood";
            this.btnUrgeFood.Radius = 15;
            this.btnUrgeFood.RectColor = System.Drawing.Color.LightGray;
            this.btnUrgeFood.RectHoverColor = System.Drawing.Color.FromArgb(235, 115, 115);
            this.btnUrgeFood.RectPressColor = System.Drawing.Color.FromArgb(184, 64, 64);
            this.btnUrgeFood.RectSelectedColor = System.Drawing.Color.FromArgb(184, 64, 64);
            this.btnUrgeFood.Size = new System.Drawing.Size(167, 53);
            this.btnUrgeFood.Style = Sunny.UI.UIStyle.Custom;
            this.btnUrgeFood.StyleCustomMode = true;
            this.btnUrgeFood.Symbol = 0;
            this.btnUrgeFood.TabIndex = 195;
            this.btnUrgeFood.Tag = "4";
            this.btnUrgeFood.Text = "催菜";
            this.btnUrgeFood.TipsFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnUrgeFood.Click += new System.EventHandler(this.btnUrgeFood_Click);
            // 
            // btnCallFood
            // 
            this.btnCallFood.BackColor = System.Drawing.Color.White;
            this.btnCallFood.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCallFood.FillColor = System.Drawing.Color.FromArgb(255, 105, 74);
            this.btnCallFood.FillColor2 = System.Drawing.Color.FromArgb(230, 80, 80);
            this.btnCallFood.FillHoverColor = System.Drawing.Color.FromArgb(235, 115, 115);
            this.btnCallFood.FillPressColor = System.Drawing.Color.FromArgb(184, 64, 64);
            this.btnCallFood.FillSelectedColor = System.Drawing.Color.FromArgb(184, 64, 64);
            this.btnCallFood.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnCallFood.Location = new System.Drawing.Point(29, 9);
            this.btnCallFood.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnCallFood.Name = "btnCallFood";
            this.btnCallFood.Radius = 15;
            this.btnCallFood.RectColor = System.Drawing.Color.LightGray;
            this.btnCallFood.RectHoverColor = System.Drawing.Color.FromArgb(235, 115, 115);
            this.btnCallFood.RectPressColor = System.Drawing.Color.FromArgb(184, 64, 64);
            this.btnCallFood.RectSelectedColor = System.Drawing.Color.FromArgb(184, 64, 64);
            this.btnCallFood.Size = new System.Drawing.Size(167, 53);
            this.btnCallFood.Style = Sunny.UI.UIStyle.Custom;
            this.btnCallFood.StyleCustomMode = true;
            this.btnCallFood.Symbol = 0;
            this.btnCallFood.TabIndex = 202;
            this.btnCallFood.Tag = "1";
            this.btnCallFood.Text = "叫起";
            this.btnCallFood.TipsFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnCallFood.Click += new System.EventHandler(this.btnCallFood_Click);
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.White;
            this.btnClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnClose.FillColor = System.Drawing.Color.White;
            this.btnClose.FillColor2 = System.Drawing.Color.FromArgb(230, 80, 80);
            this.btnClose.FillHoverColor = System.Drawing.Color.FromArgb(235, 115, 115);
            this.btnClose.FillPressColor = System.Drawing.Color.FromArgb(184, 64, 64);
            this.btnClose.FillSelectedColor = System.Drawing.Color.FromArgb(184, 64, 64);
            this.btnClose.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnClose.ForeColor = System.Drawing.Color.Black;
            this.btnClose.Location = new System.Drawing.Point(29, 574);
            this.btnClose.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnClose.Name = "btnClose";
            this.btnClose.Radius = 15;
            this.btnClose.RectColor = System.Drawing.Color.LightGray;
            this.btnClose.RectHoverColor = System.Drawing.Color.FromArgb(235, 115, 115);
            this.btnClose.RectPressColor = System.Drawing.Color.FromArgb(184, 64, 64);
            this.btnClose.RectSelectedColor = System.Drawing.Color.FromArgb(184, 64, 64);
            this.btnClose.Size = new System.Drawing.Size(163, 50);
            this.btnClose.Style = Sunny.UI.UIStyle.Custom;
            this.btnClose.StyleCustomMode = true;
            this.btnClose.Symbol = 0;
            this.btnClose.TabIndex = 203;
            this.btnClose.Tag = "1";
            this.btnClose.Text = "返回";
            this.btnClose.TipsFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnPresentAll
            // 
            this.btnPresentAll.BackColor = System.Drawing.Color.White;
            this.btnPresentAll.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPresentAll.FillColor = System.Drawing.Color.FromArgb(255, 105, 74);
            this.btnPresentAll.FillColor2 = System.Drawing.Color.FromArgb(230, 80, 80);
            this.btnPresentAll.FillHoverColor = System.Drawing.Color.FromArgb(235, 115, 115);
            this.btnPresentAll.FillPressColor = System.Drawing.Color.FromArgb(184, 64, 64);
            this.btnPresentAll.FillSelectedColor = System.Drawing.Color.FromArgb(184, 64, 64);
            this.btnPresentAll.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnPresentAll.Location = new System.Drawing.Point(29, 355);
            this.btnPresentAll.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnPresentAll.Name = "btnPresentAll";
            this.btnPresentAll.Radius = 15;
            this.btnPresentAll.RectColor = System.Drawing.Color.LightGray;
            this.btnPresentAll.RectHoverColor = System.Drawing.Color.FromArgb(235, 115, 115);
            this.btnPresentAll.RectPressColor = System.Drawing.Color.FromArgb(184, 64, 64);
            this.btnPresentAll.RectSelectedColor = System.Drawing.Color.FromArgb(184, 64, 64);
            this.btnPresentAll.Size = new System.Drawing.Size(167, 50);
            this.btnPresentAll.Style = Sunny.UI.UIStyle.Custom;
            this.btnPresentAll.StyleCustomMode = true;
            this.btnPresentAll.Symbol = 0;
            this.btnPresentAll.TabIndex = 205;
            this.btnPresentAll.Tag = "5";
            this.btnPresentAll.Text = "整单划菜";
            this.btnPresentAll.TipsFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnPresentAll.Click += new System.EventHandler(this.btnPresentAll_Click);
            // 
            // btnPresentFood
            // 
            this.btnPresentFood.BackColor = System.Drawing.Color.White;
            this.btnPresentFood.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPresentFood.FillColor = System.Drawing.Color.FromArgb(255, 105, 74);
            this.btnPresentFood.FillColor2 = System.Drawing.Color.FromArgb(230, 80, 80);
            this.btnPresentFood.FillHoverColor = System.Drawing.Color.FromArgb(235, 115, 115);
            this.btnPresentFood.FillPressColor = System.Drawing.Color.FromArgb(184, 64, 64);
            this.btnPresentFood.FillSelectedColor = System.Drawing.Color.FromArgb(184, 64, 64);
            this.btnPresentFood.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnPresentFood.Location = new System.Drawing.Point(29, 296);
            this.btnPresentFood.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnPresentFood.Name = "btnPresentFood";
            this.btnPresentFood.Radius = 15;
            this.btnPresentFood.RectColor = System.Drawing.Color.LightGray;
            this.btnPresentFood.RectHoverColor = System.Drawing.Color.FromArgb(235, 115, 115);
            this.btnPresentFood.RectPressColor = System.Drawing.Color.FromArgb(184, 64, 64);
            this.btnPresentFood.RectSelectedColor = System.Drawing.Color.FromArgb(184, 64, 64);
            this.btnPresentFood.Size = new System.Drawing.Size(167, 53);
            this.btnPresentFood.Style = Sunny.UI.UIStyle.Custom;
            this.btnPresentFood.StyleCustomMode = true;
            this.btnPresentFood.Symbol = 0;
            this.btnPresentFood.TabIndex = 204;
            this.btnPresentFood.Tag = "4";
            this.btnPresentFood.Text = "划菜";
            this.btnPresentFood.TipsFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnPresentFood.Click += new System.EventHandler(this.btnPresentFood_Click);
            // 
            // btnCancelALl
            // 
            this.btnCancelALl.BackColor = System.Drawing.Color.White;
            this.btnCancelALl.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCancelALl.FillColor = System.Drawing.Color.FromArgb(255, 105, 74);
            this.btnCancelALl.FillColor2 = System.Drawing.Color.FromArgb(230, 80, 80);
            this.btnCancelALl.FillHoverColor = System.Drawing.Color.FromArgb(235, 115, 115);
            this.btnCancelALl.FillPressColor = System.Drawing.Color.FromArgb(184, 64, 64);
            this.btnCancelALl.FillSelectedColor = System.Drawing.Color.FromArgb(184, 64, 64);
            this.btnCancelALl.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnCancelALl.Location = new System.Drawing.Point(29, 410);
            this.btnCancelALl.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnCancelALl.Name = "btnCancelALl";
            this.btnCancelALl.Radius = 15;
            this.btnCancelALl.RectColor = System.Drawing.Color.LightGray;
            this.btnCancelALl.RectHoverColor = System.Drawing.Color.FromArgb(235, 115, 115);
            this.btnCancelALl.RectPressColor = System.Drawing.Color.FromArgb(184, 64, 64);
            this.btnCancelALl.RectSelectedColor = System.Drawing.Color.FromArgb(184, 64, 64);
            this.btnCancelALl.Size = new System.Drawing.Size(167, 50);
            this.btnCancelALl.Style = Sunny.UI.UIStyle.Custom;
            this.btnCancelALl.StyleCustomMode = true;
            this.btnCancelALl.Symbol = 0;
            this.btnCancelALl.TabIndex = 206;
            this.btnCancelALl.Tag = "6";
            this.btnCancelALl.Text = "整单取消";
            this.btnCancelALl.TipsFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnCancelALl.Click += new System.EventHandler(this.btnCancelALl_Click);
            // 
            // btnPrintMore
            // 
            this.btnPrintMore.BackColor = System.Drawing.Color.White;
            this.btnPrintMore.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPrintMore.FillColor = System.Drawing.Color.FromArgb(255, 105, 74);
            this.btnPrintMore.FillColor2 = System.Drawing.Color.FromArgb(230, 80, 80);
            this.btnPrintMore.FillHoverColor = System.Drawing.Color.FromArgb(235, 115, 115);
            this.btnPrintMore.FillPressColor = System.Drawing.Color.FromArgb(184, 64, 64);
            this.btnPrintMore.FillSelectedColor = System.Drawing.Color.FromArgb(184, 64, 64);
            this.btnPrintMore.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnPrintMore.Location = new System.Drawing.Point(29, 519);
            this.btnPrintMore.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnPrintMore.Name = "btnPrintMore";
            this.btnPrintMore.Radius = 15;
            this.btnPrintMore.RectColor = System.Drawing.Color.LightGray;
            this.btnPrintMore.RectHoverColor = System.Drawing.Color.FromArgb(235, 115, 115);
            this.btnPrintMore.RectPressColor = System.Drawing.Color.FromArgb(184, 64, 64);
            this.btnPrintMore.RectSelectedColor = System.Drawing.Color.FromArgb(184, 64, 64);
            this.btnPrintMore.Size = new System.Drawing.Size(167, 50);
            this.btnPrintMore.Style = Sunny.UI.UIStyle.Custom;
            this.btnPrintMore.StyleCustomMode = true;
            this.btnPrintMore.Symbol = 0;
            this.btnPrintMore.TabIndex = 207;
            this.btnPrintMore.Tag = "6";
            this.btnPrintMore.Text = "补打厨房单";
            this.btnPrintMore.TipsFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnPrintMore.Click += new System.EventHandler(this.btnPrintMore_Click);
            // 
            // btnSendUnprint
            // 
            this.btnSendUnprint.BackColor = System.Drawing.Color.White;
            this.btnSendUnprint.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSendUnprint.FillColor = System.Drawing.Color.FromArgb(255, 105, 74);
            this.btnSendUnprint.FillColor2 = System.Drawing.Color.FromArgb(230, 80, 80);
            this.btnSendUnprint.FillHoverColor = System.Drawing.Color.FromArgb(235, 115, 115);
            this.btnSendUnprint.FillPressColor = System.Drawing.Color.FromArgb(184, 64, 64);
            this.btnSendUnprint.FillSelectedColor = System.Drawing.Color.FromArgb(184, 64, 64);
            this.btnSendUnprint.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnSendUnprint.Location = new System.Drawing.Point(29, 464);
            this.btnSendUnprint.MinimumSize = new System.Drawing.Size(1, 1);
            this.btnSendUnprint.Name = "btnSendUnprint";
            this.btnSendUnprint.Radius = 15;
            this.btnSendUnprint.RectColor = System.Drawing.Color.LightGray;
            this.btnSendUnprint.RectHoverColor = System.Drawing.Color.FromArgb(235, 115, 115);
            this.btnSendUnprint.RectPressColor = System.Drawing.Color.FromArgb(184, 64, 64);
            this.btnSendUnprint.RectSelectedColor = System.Drawing.Color.FromArgb(184, 64, 64);
            this.btnSendUnprint.Size = new System.Drawing.Size(167, 50);
            this.btnSendUnprint.Style = Sunny.UI.UIStyle.Custom;
            this.btnSendUnprint.StyleCustomMode = true;
            this.btnSendUnprint.Symbol = 0;
            this.btnSendUnprint.TabIndex = 208;
            this.btnSendUnprint.Tag = "6";
            this.btnSendUnprint.Text = "免打厨房单";
            this.btnSendUnprint.TipsFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnSendUnprint.Click += new System.EventHandler(this.btnSendUnprint_Click);
            // 
            // UIMoreOperate
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Black;
            this.Controls.Add(this.btnSendUnprint);
            this.Controls.Add(this.btnPrintMore);
            this.Controls.Add(this.btnCancelALl);
            this.Controls.Add(this.btnPresentAll);
            this.Controls.Add(this.btnPresentFood);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnCallFood);
            this.Controls.Add(this.btnUrgeAll);
            this.Controls.Add(this.btnUrgeFood);
            this.Controls.Add(this.btnCallAll);
            this.Controls.Add(this.btnCallCloseAll);
            this.FillColor = System.Drawing.Color.White;
            this.MaximumSize = new System.Drawing.Size(400, 708);
            this.MinimumSize = new System.Drawing.Size(200, 600);
            this.Name = "UIMoreOperate";
            this.Radius = 9;
            this.RadiusSides = Sunny.UI.UICornerRadiusSides.All;
            this.RectColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.Size = new System.Drawing.Size(230, 630);
            this.Style = Sunny.UI.UIStyle.Custom;
            this.StyleCustomMode = true;
            this.Load += new System.EventHandler(this.UIDeskOperate_Load);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
